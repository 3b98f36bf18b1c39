using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace AlreVo
{
    /// <summary>
    /// This class manages the state machine data
    /// </summary>
    public static class StatoMacchina
    {

        private static ListViewItem li;
        private static ListView lvi;
        private static ListView lvo;

        private static ushort stInput;
        private static byte stOutput;

        static string dgstr = System.Text.Encoding.UTF8.GetString(stringhe.digital);
        /// <summary>
        /// Splitting on any line break style keeps '\r' out of the labels.
        /// </summary>
        static string[] dig = System.Text.RegularExpressions.Regex.Split(dgstr, "\r\n|\r|\n");

        /// <summary>
        /// sets the input visualization
        /// </summary>
        /// <param name="lv">the instance of the listview</param>
        public static void SetGrpBoxIn(ListView lv)
        {

            lvi = lv;
            
            // Line 0 and line 17 are not used as labels. Lines 1–16 are the 16 input names and
            // lines 18–25 are the 8 output names.
            for (int i = 1; i < 17; i++)
            {
                li = lv.Items.Add(dig[i]);
                li.ImageIndex = 0;
            }

        }

        /// <summary>
        /// sets the output visualization
        /// </summary>
        /// <param name="lv">the instance of the listview</param>
        public static void SetGrpBoxOut(ListView lv)
        {
            lvo = lv;

            for (int i = 18; i < 26; i++)
            {
                li = lv.Items.Add(dig[i]);
                li.ImageIndex = 0;
            }

        }
        
        /// <summary>
        /// it gets the value of the inputs and outputs from the AzMC
        /// </summary>
        /// <param name="draw">if true the input and output are also drawn in the relative listview</param>
        /// <returns>the success of the operation</returns>
        public static bool GetValue(bool draw)
        {
            if (Protocol.Lettura(Protocol.tipoRecord.Stato, 0, 0))
            {
                stInput = Protocol.ValU;
                stOutput = Protocol.Val1;



                if (draw == true)
                {
                    Communication.form1.Invoke(new EventHandler(setLV));
                }
                return true;

            }
            return false;
        }

     /// <summary>
     /// event handler of Communication.form1.Invoke in the function above
     /// </summary>
        public static void setLV(object sender, EventArgs e)
        {   
               // Bit i of the word gives the image for row i. The rows must already exist from
               // SetGrpBoxIn and SetGrpBoxOut, or the indexing throws.
               for (int i = 0; i < 16; i++)
                   lvi.Items[i].ImageIndex = Convert.ToBoolean(stInput & (1 << i)) ? 1: 0;

               for (int i = 0; i < 8; i++)
                   lvo.Items[i].ImageIndex =Convert.ToBoolean(stOutput & (1 << i)) ? 1: 0;   

        }


    }
}
