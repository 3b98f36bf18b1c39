using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;




namespace AlreVo
{
    /// <summary>
    /// This class manages the alarm data
    /// </summary>
    public static class Allarmi
    {
        private static ListViewItem li;
        private static ListView lva;
        private static TextBox tba;

        private static ushort valAlarm;
        public static int numeroAllarme;

        public static string textDett;

        static string allstr = System.Text.Encoding.UTF8.GetString(stringhe.allarmi);
        static string[] all = System.Text.RegularExpressions.Regex.Split(allstr, "\r\n|\r|\n");

        /// <summary>
        /// Initializes the listview that shows the alarms list
        /// </summary> 
        /// <param name="lv">the instance of the listview</param>
        /// <param name="tb">the instance of the textbox</param>
        public static void SetGrpBox(ListView lv, TextBox tb)
        {
            lva = lv;
            tba = tb;

            for (int i = 0; i < 6; i++)
            {
                li = lv.Items.Add(all[i]);
                li.ImageIndex = 0;
            }

        }

        /// <summary>
        /// updates the list of alarms
        /// </summary>
        public static void GetValue()
        {

            if (Protocol.Lettura(Protocol.tipoRecord.Allarmi, 0, 0))
            {
                valAlarm = Convert.ToUInt16(Protocol.Val);

                lva.Invoke(new EventHandler(SetListView));

            }
        }

        /// <summary>
        /// event handler of the lva.Invoke in GetValue() above
        /// </summary>
        public static void SetListView(object sender, EventArgs e)
        {
            for (int i = 4; i < 10; i++)
            {
                // Rows 0–5 show bits 3–8 of the alarm word: row i-4 uses bit i-1.
                lva.Items[i - 4].ImageIndex = Convert.ToBoolean(Protocol.Val & (1 << i - 1)) ? 3 : 0;
            }
            
        }


        /// <summary>
        /// it gets the details of an alarm from the details string array
        /// </summary>
        public static void GetValueDett()
        {
            string outs = "";
            int num = numeroAllarme;
            // Detail records start at index 4, so alarm n is read as record n+4.
            if (Protocol.Lettura(Protocol.tipoRecord.Allarmi, num + 4, 0))
            {

                for (int i = 0; i < 16; i++)
                {
                    if (Convert.ToBoolean(Protocol.Val & (1 << i)))
                    {
                        // Each alarm has a block of 17 lines starting at 7 + 17*num, with the
                        // first line skipped. Bit i's text is at 8 + 17*num + i; for example alarm
                        // 1, bit 0 is line 25.
                        outs +=  all[7 + 17 * num + 1 + i]; 
                        outs += "\r\n";
                    }
                }
                textDett = outs;
            }
            else
            {
                textDett = "";
            }

                tba.Invoke(new EventHandler(SetTBdett));
            
        }

        /// <summary>
        /// event handler of the tba.Invoke in GetValueDett() above
        /// </summary>
        public static void SetTBdett(object sender, EventArgs e)
        {
            tba.Text = textDett;
            tba.Update();
        }

    }
}
