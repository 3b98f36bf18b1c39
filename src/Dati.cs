/*
 * Loads the parameter, reference, switch and measured-quantity tables from resource text, and
 * converts raw board values to and from display strings. Init must run before anything indexes
 * par, rifer, swi, gnd or pwm. Each entry then reads or writes its own record through Protocol,
 * which leaves the reply in shared static fields that the entry copies out at once. ConvPar and
 * InverseConvPar are the common scaling pair. Their absolute branch depends on abs_sw and on
 * par[81] to par[83], and SetAbs_sw refreshes all of these.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AlreVo
{
    /// <summary>
    /// This class deals with the internal representation of the parameters, switch, grandezze
    /// </summary>   
    public static class Dati
    {
        public static int totPars;
        public static int totSwis;
        public static int totGnd;
        public static int totPwm;
        public static int totRifs;

        /// <summary>
        /// Parameters, switches and references are stored at their 1-based number, so index 0 of
        /// par, swi and rifer stays null. gnd and pwm are filled from 0, and their last slot stays
        /// null.
        /// </summary>
        public static Parametro[] par = new Parametro[100];
        public static Switch[] swi = new Switch[71];
        public static Grandezza[] gnd = new Grandezza[36];
        public static Grandezza[] pwm = new Grandezza[32];
        public static Riferimento[] rifer = new Riferimento[3];

        public static int nPar = 1;
        public static int nSwitch = 1;
        public static int nGnd = 0;
        public static int nPwm = 1;
        public static int nRif = 1;

        /// <summary>
        /// Selects the absolute branch of ConvPar and InverseConvPar. SetAbs_sw sets it from switch
        /// 5.
        /// </summary>
        public static bool abs_sw = false;

       


        /// <summary>
        /// Iniziatore  
        /// </summary>     
        public static void Init()
        {
            string par = System.Text.Encoding.UTF8.GetString(stringhe.par);
            string[] st_par = par.Split('\n');

            totPars = 99;

            for (int i = 1; i <= totPars; i++)
            {
               
                    Dati.par[i] = new Parametro(st_par[i + 1], i);

            }


            string riferimenti = System.Text.Encoding.UTF8.GetString(stringhe.riferimenti);
            string[] st_rif = riferimenti.Split('\n');

            totRifs = 2;

            for (int i = 1; i <= totRifs; i++)
            {

                    Dati.rifer[i] = new Riferimento(st_rif[i - 1], i);

            }


            string switc = System.Text.Encoding.UTF8.GetString(stringhe._switch);
            string[] st_switch = switc.Split('\n');

            totSwis = 70;

            for (int i = 1; i <= totSwis; i++)
            {
                Dati.swi[i] = new Switch(st_switch[i + 32], i);
                
                if (Dati.swi[i].opzcode != "0")
                {
                    // Lines 1 to 32 are searched. The first field of a line is its option code,
                    // and the later fields are the option labels, so opzioni[1] is the first
                    // label.
                    for (int j = 1; j <= 32; j++)
                    {
                        // The loop doesn't stop at a match, so the last matching line wins; if
                        // none matches, opzioni stays null. The Trim in the Switch constructor
                        // removes the '\r' that the '\n' split leaves on opzcode, so the
                        // comparison can succeed.
                        if (st_switch[j].Split('§')[0] == Dati.swi[i].opzcode)
                            Dati.swi[i].opzioni = st_switch[j].Split('§');

                    }
                
                }
            }

            string grandezze = System.Text.Encoding.UTF8.GetString(stringhe.visualiz);
            string[] st_gnd = grandezze.Split('\n');

            totGnd = 35;
            for (int i = 0; i < totGnd; i++)
            {
                Dati.gnd[i] = new Grandezza(st_gnd[i + 1], i);
                    

            }

            totPwm = 31;
            for (int i = 0; i < totPwm; i++)
            {
                Dati.pwm[i] = new Grandezza(st_gnd[i + 37 ], i);


            }

        }
    

        /// <summary>
        /// Swparam picks the scale unless abs_sw is set and formAss isn't -1. With 0 the value is a
        /// percentage of fscala (512 of 1024 gives 50.0), 1 divides by 10 (235 gives 23.5), 2 keeps
        /// the integer and 3 divides by 100 (1234 gives 12.34); any other swParam gives "". The
        /// absolute branch multiplies value/fscala by par[80 + formAss].ramValue / 10: formAss 1,
        /// ramValue 500, value 512 and fscala 1024 give 25.0. Text uses the current culture's
        /// decimal separator.
        /// </summary>
        public static string ConvPar(int value, int swParam, int fscala, int formAss)
        {
            string outstr = "";
            double abs;

            if ((abs_sw == false) || (formAss == -1 ))
            {
                switch (swParam)
                {
                    case 0: outstr = String.Format("{0:0.0}", 100.0 * Convert.ToDouble(value) / Convert.ToDouble(fscala)); break;
                    case 1: outstr = String.Format("{0:0.0}", Convert.ToDouble(value) / 10.0); break;
                    case 2: outstr = String.Format("{0:0}", value); break;
                    case 3: outstr = String.Format("{0:0.00}", Convert.ToDouble(value) / 100.0); break;
                }
            }
            else
            {
                abs = Convert.ToDouble(Dati.par[80 + formAss].ramValue);
                outstr = String.Format("{0:0.0}", abs /10.0 *(Convert.ToDouble(value) / Convert.ToDouble(fscala)));
            }

            return outstr;
        }

               
        /// <summary>
        /// converts a parameter string to the value stored in AzMC memory
        /// </summary>   
        /// <param name="value">the string with the value to convert</param>
        /// <param name="swParam">the switch parameter</param>
        /// <param name="fscala">the value of the parameter when it is 100%</param>
        /// <param name="formAss">the parameter for the current absorption format</param>
        /// <returns>the integer</returns>
        public static int InverseConvPar(string value, int swParam, int fscala, int formAss)
        {

            int outint = 0;
            double abs;

            // Mirrors ConvPar and parses with the current culture, so text from ConvPar converts
            // back. Convert.ToInt32 rounds to the nearest integer with halves going to even, so
            // "50.0" with fscala 1024 gives 512. An unknown swParam returns 0.
            if ((abs_sw == false) || (formAss == -1))
            {
                switch (swParam)
                {
                    case 0: outint = Convert.ToInt32(Convert.ToDouble(value) * Convert.ToDouble(fscala) / 100.0); break;
                    case 1: outint = Convert.ToInt32(Convert.ToDouble(value) * 10.0);break;
                    // No double parse happens here, so a string such as "12.5" throws
                    // FormatException.
                    case 2: outint = Convert.ToInt32(value ); break;
                    case 3: outint = Convert.ToInt32(Convert.ToDouble(value) * 100.0); break;
                }
            }
            else
            {
                abs = Convert.ToDouble(Dati.par[80 + formAss].ramValue);
                // This inverts the absolute branch: "25.0" × 10 × 1024 / 500 gives 512. If
                // ramValue is 0 the result is infinite, and Convert.ToInt32 throws
                // OverflowException.
                outint = Convert.ToInt32(Convert.ToDouble(value) * 10.0 * Convert.ToDouble(fscala) / abs);
            }

            return outint;

        }



        /// <summary>
        /// it populates the switch listview with the allowed values for the switch
        /// </summary> 
        /// <param name="nswitch">the number of the switch</param>
        /// <param name="lv">the listview instance</param>
        public static void GetSwitch(int nswitch, ListView lv)
        {
            
            // Item i of the list stands for option value i. When form1.setColleg is true, each
            // label added gets a light green background.
            lv.Items.Clear();

            ListViewItem li;
                        
            if (Dati.swi[nswitch].opzcode != "0")
            {

                for (int i = 0; i < Dati.swi[nSwitch].nopz; i++)
                {
                    // opzioni[0] holds the option code, so the labels start at index 1.
                    li = lv.Items.Add(Dati.swi[nSwitch].opzioni[i + 1]);
                    if (Communication.form1.setColleg == true)
                        li.BackColor = Color.LightGreen;
                }

            }
            else
            {
                // For option code "0" the list is built from quantity descriptions. Any switch
                // other than 1 and 11 to 14 is left with an empty list.
                switch (nswitch)
                {
                    case 1:
                        for (int i = 0; i < Dati.swi[nSwitch].nopz; i++)
                        {
                            // A quantity whose pwm flag isn't 1 still gets an empty item, so each
                            // later item stays at its option index.
                            if (Dati.gnd[i].pwm == 1)
                            {
                                li = lv.Items.Add(Dati.gnd[i].descr); if (Communication.form1.setColleg == true) li.BackColor = Color.LightGreen;
                            }
                            else
                                li = lv.Items.Add("");
                        }
                    break;

                    case 11:
                    case 12:
                    case 13:
                    case 14:
                        for (int i = 0; i < Dati.swi[nSwitch].nopz; i++)
                        {
                            li = lv.Items.Add(Dati.gnd[i].descr); if (Communication.form1.setColleg == true) li.BackColor = Color.LightGreen;

                        }
                    break;

                }
            }
          
        }

        /// <summary>
        /// it updates the valid values of the voltage and currents according to the abs format
        /// </summary>
        public static void SetAbs_sw()
        {
            // Switch.GetValue leaves ramValue unchanged when the read fails, so the choice then
            // follows the last value read; that value starts at 0, which gives abs_sw false.
            Dati.swi[5].GetValue();
            
            if (Dati.swi[5].ramValue == 0) 
            {
                Dati.abs_sw = false;
            }
            else
            {
                Dati.abs_sw = true;
                // These reads refresh the ramValue of par[81] to par[83], which ConvPar and
                // InverseConvPar use when formAss is 1 to 3.
                Dati.par[81].GetValue();
                Dati.par[82].GetValue();
                Dati.par[83].GetValue();

            }

        }

        /// <summary>
        /// get values for the three phases simultaneously
        /// </summary>
        /// <returns>the successfullness of the operation</returns>
        public static bool GetMultiVision()
        {
            // On success the four values are left in Protocol.G0 to G3.
            return Protocol.Lettura(Protocol.tipoRecord.Multip, 0, 0);
        }

    }

    public class Parametro
    {
        public string descr;
        public int indPar;
        public string range;
        public int len;
        public int fscala;
        public int swParam;
        public int formAss;
        public int ramValue;
        public int EEValue;
        public string txt;
        public string txt1;

        /// <summary>
        /// sets the description, range, length, fullscale for the current parameter
        /// </summary>
        /// <param name="d">the description</param>
        /// <param name="r">the allowed values</param>
        /// <param name="l">the displayed length</param>
        /// <param name="f">the fullscale value</param>
        public void Set(string d, string r, int l, int f, int d1, int d2)
        {
            // Only these four fields change; swParam, formAss and indPar keep their constructor
            // values.
            descr = d;
            range = r;
            len = l;
            fscala = f;
        }

        /// <summary>
        /// constructor for the class Parametro
        /// </summary>
        /// <param name="s">the string read from par.txt</param>
        /// <param name="i">the index of the parameter</param>
        public Parametro(string s, int i)
        {
            // Fields are separated by '§' in this order: description, range, length, full scale,
            // swParam, formAss. Fewer than six fields throw IndexOutOfRangeException, and
            // non-numeric ones throw FormatException.
            string[] pars = s.Split('§');
            descr = pars[0];
            range = pars[1];
            len = Convert.ToInt32(pars[2]);
            fscala = Convert.ToInt32(pars[3]);
            swParam = Convert.ToInt32(pars[4]);
            formAss = Convert.ToInt32(pars[5]);
            indPar = i;
        }

        /// <summary>
        /// it gets the converted (string format) of the current parameter from AzMC 
        /// </summary>
        public void GetValueConv()
        {
            // Protocol.Val is overwritten by every exchange, so each result is converted right
            // after its read. The K = 0 value goes to txtActPar and the K = 1 value to txtEEPar.
            // The text boxes change only if both reads succeed.
            if (Protocol.Lettura(Protocol.tipoRecord.Param, indPar, 0))
            {
                txt = Dati.ConvPar(Protocol.Val, swParam, fscala, formAss);

                if (Protocol.Lettura(Protocol.tipoRecord.Param, indPar, 1))
                {
                    txt1 = Dati.ConvPar(Protocol.Val, swParam, fscala, formAss);
                    
                    if (Communication.form1.IsHandleCreated)
                         Communication.form1.Invoke(new EventHandler(SetText));
                }
            }
        }

        /// <summary>
        /// it sets the converted (string format) of the current parameter stored in AzMC
        /// </summary>
        /// <param name="val">the value to set</param>
        /// <returns>the successfullness of the operation</returns>
        public bool SetValueConv(string val)
        {
            // The text is scaled back to a raw integer with this entry's swParam, fscala and
            // formAss before the write.
            return SetValue(Dati.InverseConvPar(val, swParam, fscala, formAss));

        }

        public bool SetValue(int val)
        {
            return Protocol.Scrittura(Protocol.tipoRecord.Param, indPar, val, 0);
        }

        /// <summary>
        /// event handler of the Communication.form1.Invoke in GetValueConv() above
        /// </summary>
        public void SetText(object sender, EventArgs e)
        {
            Communication.form1.txtActPar.Text = txt;
            Communication.form1.txtEEPar.Text = txt1;
        }

        public int GetValue()
        {
            // A failed read returns 0 and leaves ramValue unchanged, so the return value can't
            // tell a failure from a real 0.
            if (Protocol.Lettura(Protocol.tipoRecord.Param, indPar, 0))
            {
                ramValue = Protocol.Val;
                return ramValue;
            }

            return 0;
        }


    }
    public class Switch
    {
        public string descr;
        public int indSwitch;
        public int len;
        public int nopz;
        public string opzcode;
        public string[] opzioni;
        public int ramValue;
        public int EEValue;

        /// <summary>
        /// Fields are description, length, option count and option code. Dati.Init fills opzioni
        /// afterwards by matching opzcode.
        /// </summary>
        public Switch(string s, int i)
        {
            string[] pars = s.Split('§');
            descr = pars[0];
            len = Convert.ToInt32(pars[1]);
            nopz = Convert.ToInt32(pars[2]);
            opzcode = pars[3].Trim() ;
            indSwitch = i;
        }

        public void GetValueL()
        {
            if (Protocol.Lettura(Protocol.tipoRecord.Colleg, indSwitch, 0))
            {
                // Invoke waits for SetLV, so this thread can't start another exchange that
                // overwrites Protocol.Val1 before SetLV reads it.
                Communication.form1.Invoke(new EventHandler(SetLV));
            }
        }
        public void SetLV(object sender, EventArgs e)
        {
            ListView lv = Communication.form1.lvColleg;

            // When the list is empty or Val1 is past its end, no item is marked, but the number is
            // still shown in txtActColleg.
            if ((lv.Items.Count > 0) && (Protocol.Val1 < lv.Items.Count))
            {
                lv.Items[Protocol.Val1].ImageIndex = 2;
                lv.EnsureVisible(Protocol.Val1);
            }

            Communication.form1.txtActColleg.Text = Protocol.Val1.ToString();
        }


        public int GetValue()
        {
            if (Protocol.Lettura(Protocol.tipoRecord.Colleg, indSwitch, 0))
            {
                ramValue = Protocol.Val1;
                return ramValue;
            }

            return 0;
        }


        public bool SetValue(int val)
        {
            // Scrittura sends a Colleg value as one byte through Convert.ToByte, so val outside 0
            // to 255 throws OverflowException.
            return Protocol.Scrittura(Protocol.tipoRecord.Colleg, indSwitch, val, 0);
        }

    }

    public class Grandezza
    {
        public string descr;
        public int indG;
        public string um;
        public int fscala;
        public int swParam;
        public int formAss;
        public int pwm;
        public int ramValue;
        public int EEValue;

        /// <summary>
        /// Fields are description, unit, full scale, swParam, formAss and the pwm flag.
        /// Dati.GetSwitch lists a quantity among switch 1's options only when pwm is 1.
        /// </summary>
        public Grandezza(string s, int i)
        {
            string[] pars = s.Split('§');
            descr = pars[0];
            um = pars[1];
            fscala = Convert.ToInt32(pars[2]);
            swParam = Convert.ToInt32(pars[3]);
            formAss = Convert.ToInt32(pars[4]);
            pwm = Convert.ToInt32(pars[5]);
            indG = i;

        }

        public bool GetValue()
        {
            if (Protocol.Lettura(Protocol.tipoRecord.Grand, indG, 0))
            {
                ramValue = Protocol.Val;
                return true;
            }
            return false;
        }

        public string GetValueConv()
        {

            string ris = "";

            // An empty string means the read failed.
            if (GetValue())
            {
                ris = Dati.ConvPar(ramValue, swParam,
                   fscala, formAss);
            }

            return ris;

        }


    }

    public class Riferimento
    {
        public string descr;
        public int indR;
        public string range;
        public int fscala;
        public int swParam;
        public int formAss;
        public int pwm;
        public int ramValue;
        public int EEValue;

        public Riferimento(string s, int i)
        {
            string[] pars = s.Split('§');
            descr = pars[0];
            range = pars[1];
            // Field 2 is not read, so the full scale comes from field 3.
            fscala = Convert.ToInt32(pars[3]);
            swParam = Convert.ToInt32(pars[4]);
            formAss = Convert.ToInt32(pars[5]);
            indR = i;

        }

        public bool GetValue()
        {
            if (Protocol.Lettura(Protocol.tipoRecord.Riferim, indR, 0))
            {
                ramValue = Protocol.Val;
                return true;
            }
            return false;
        }

        public string Conv()
        {

            // Uses ramValue from the last successful GetValue, so GetValue has to run first to get
            // current text.
            return Dati.ConvPar(ramValue, swParam,
                fscala,  formAss);
        }

        public void SetValueConv(string val)
        {
            Protocol.Scrittura(Protocol.tipoRecord.Riferim, indR, Dati.InverseConvPar(val, swParam, fscala, formAss), 0);
        }

    }

}
