/*
 * Turns typed record reads and writes into request and reply exchanges over Communication. Lettura
 * and Scrittura pack a 4-byte request. CommExchange sends it, waits for the receive handler or the
 * timeout timer to set a flag, and then copies the payload out. The results go into shared static
 * fields that callers must read before the next exchange replaces them. After each read, the
 * status byte Y sets the alarm button colour on the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace AlreVo
{
    public static class Protocol
    {

        /// <summary>
        /// The value becomes the frame's command byte. Writes and direct commands send it plus 32,
        /// so Param (5) is sent as 37.
        /// </summary>
        public enum tipoRecord : int { Stato = 0x01, Predisp = 0x02, Grand, Allarmi,
            Param, ParamV, Colleg, Riferim, Menu, ComDir, Emulaz, Multip  }; 
        /// <summary>
        /// Results of the last exchange: Val is signed 16-bit, ValU is unsigned 16-bit, Val1 is one
        /// byte, and bit 0x80 of Y sets the alarms flag.
        /// </summary>
        public static byte Y;
        public static short Val;

        public static short G0;
        public static short G1;
        public static short G2;
        public static short G3;

        public static ushort ValU;
        public static byte Val1;

        /// <summary>
        /// The post-increment test runs the loop exactly maxRetry times, so there are 2 tries.
        /// </summary>
        public static int maxRetry = 2;
        public static bool alarms = false;

        public static bool CommExchange(tipoRecord tr, byte[] datain, ref byte[] dataout)
        {
            int ret = 0;
            bool done = false;


            while (ret++ < maxRetry)
            {
                // Every request has 4 data bytes, so each frame is 10 bytes.
                Communication.CreatePkt(Convert.ToByte(tr), datain , 4);

                Communication.SendPkt();
               // pktTimeout comes from the timeout timer, or at once from SendPkt when the port is
               // closed.
               while ((Communication.pktTimeout == false) && (Communication.pktReceived == false))
                {
                    Thread.Sleep( 1);
                }

                if (Communication.pktReceived == true)
                {
                    // The copy is limited both by the reply's length byte and by the size of
                    // dataout.
                    for (int i = 4; (i < Communication.bufrx[3] + 4) && (i - 4 < dataout.Length); i++)
                    {
                        dataout[i - 4] = Communication.bufrx[i];
                    }

                    done = true;
                    break;
                }
                else
                {
                    Thread.Sleep( 100);
                }
            }

            if (done == false)
            {
                // The error counter goes up once per failed exchange, not once per attempt.
                Communication.nErrCom++;
                Communication.form1.BeginInvoke(new EventHandler(Communication.form1.updateErrComm));
            }
            return done;
        }

        /// <summary>
        /// Convert.ToByte throws OverflowException when np is outside 0 to 255. dataout is freshly
        /// zeroed, and it is decoded even after a failure, so the fields each case sets become 0.
        /// </summary>
        public static bool Lettura( tipoRecord tr, int np, byte K)
        {
            byte[] datain = new byte[4];
            byte[] dataout = new byte[12];

            bool done = false; 

            
            // Types without a case, such as Predisp or Menu, send nothing and return false.
            switch (tr)
            {
                case tipoRecord.Param:
                    datain[0] = Convert.ToByte(np);
                    datain[1] = 0;
                    datain[2] = 0;
                    datain[3] = K;

                    done = CommExchange( tr, datain, ref dataout);

                    // BitConverter uses the machine's byte order; on a little-endian machine,
                    // bytes 0x34 and 0x12 give 0x1234.
                    Val = BitConverter.ToInt16(dataout, 1);
                    Y = dataout[3];

                    break;
                case tipoRecord.Stato:
                    datain[0] = Convert.ToByte(np);
                    datain[1] = 0;
                    datain[2] = 0;
                    datain[3] = 0;

                    done = CommExchange(tr, datain, ref dataout);

                    ValU = Convert.ToUInt16(dataout[0] + 256 * dataout[1]);
                    Val1 = dataout[2];
                    Y = dataout[3];

                    break;

                case tipoRecord.Allarmi:
                    datain[0] = Convert.ToByte(np);
                    datain[1] = 0;
                    datain[2] = 0;
                    datain[3] = 0;

                    done = CommExchange(tr, datain, ref dataout);

                    // This case doesn't set Y, and neither does Multip, so the alarm check below
                    // uses Y from the previous exchange.
                    Val = BitConverter.ToInt16(dataout, 1);
                    Val1 = dataout[3];

                    break;


                case tipoRecord.Colleg:
                    datain[0] = Convert.ToByte(np);
                    datain[1] = 0;
                    datain[2] = 0;
                    datain[3] = K;

                    done = CommExchange(tr, datain, ref dataout);

                    Val1 = dataout[1];
                    Y = dataout[3];

                    break;


                case tipoRecord.ComDir:
                    datain[0] = Convert.ToByte(np);
                    datain[1] = 0;
                    datain[2] = 0;
                    datain[3] = 0;

                    done = CommExchange((Protocol.tipoRecord)((int)tr + 32), datain, ref dataout);

                    ValU = BitConverter.ToUInt16(dataout, 0);
                    Val1 = dataout[2];
                    Y = dataout[3];

                    break;

                case tipoRecord.Riferim:
                    datain[0] = Convert.ToByte(np);
                    datain[1] = 0;
                    datain[2] = 0;
                    datain[3] = K;

                    done = CommExchange(tr, datain, ref dataout);

                    Val = BitConverter.ToInt16(dataout, 1);
                    Y = dataout[3];

                    break;

                case tipoRecord.Grand:
                    datain[0] = Convert.ToByte(np);
                    datain[1] = 0;
                    datain[2] = 0;
                    datain[3] = 0;

                    done = CommExchange(tr, datain, ref dataout);

                    Val = BitConverter.ToInt16(dataout, 1);
                    Y = dataout[3];

                    break;

                case tipoRecord.Multip:
                    datain[0] = 0;
                    datain[1] = 0;
                    datain[2] = 0;
                    datain[3] = 0;

                    done = CommExchange(tr, datain, ref dataout);

                    G0 = BitConverter.ToInt16(dataout, 4);
                   G1 = BitConverter.ToInt16(dataout, 6);
                   G2 = BitConverter.ToInt16(dataout, 8);
                   G3 = BitConverter.ToInt16(dataout, 10);

                    break;



            }

            

            //we update the allarm marker
            if (Communication.form1.IsHandleCreated)
            {
                // A failed read of a type that sets Y decodes Y as 0, which clears the alarms
                // flag.
                if ((Y & 0x80) == 0x80)
                {
                    alarms = true;
                }
                else
                {
                    alarms = false;
                }
                // BeginInvoke doesn't wait, so updAlarmButton reads the alarms flag as it stands
                // when it runs.
                Communication.form1.BeginInvoke(new EventHandler(updAlarmButton));
            }


            return done;

        }

        public static void updAlarmButton(object sender, EventArgs  e)
        {
            if (alarms == true)
            {
                Communication.form1.cmdAggiornaAllarmi.ForeColor = Color.Red;
            }
            else
            {
                Communication.form1.cmdAggiornaAllarmi.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                // The text copied here is the alarm detail text last built by
                // Allarmi.GetValueDett.
                Communication.form1.textAllarmi.Text = Allarmi.textDett;

            }

        }

        /// <summary>
        /// Writes don't update the alarm marker. Only Param, Colleg and Riferim are handled; other
        /// types send nothing and return false.
        /// </summary>
        public static bool Scrittura(tipoRecord tr, int np, int V2, byte V1)
        {
            byte[] datain = new byte[4];
            byte[] dataout = new byte[4];

            bool done = false; 
            switch (tr)
            {
                case tipoRecord.Param:
                    datain[0] = Convert.ToByte(np);
                    // The value is sent low byte first and only its lowest 16 bits go out: 300
                    // becomes 0x2C 0x01, and -1 becomes 0xFF 0xFF.
                    datain[1] = Convert.ToByte(V2 & 0xFF);
                    datain[2] = Convert.ToByte((V2 >> 8) & 0xFF);
                    datain[3] = 0;

                    done =  CommExchange( (tipoRecord)((int)tr + 32), datain, ref dataout);

                    Val = BitConverter.ToInt16(dataout, 1);
                    Y = dataout[3];
                    break;

                case tipoRecord.Colleg:
                    datain[0] = Convert.ToByte(np);
                    datain[1] = Convert.ToByte(V2);
                    datain[2] = 0;
                    datain[3] = 0;

                    done = CommExchange((tipoRecord)((int)tr + 32), datain, ref dataout);

                    Val1 = dataout[1];
                    Y = dataout[3];

                    break;

                case tipoRecord.Riferim:
                    datain[0] = Convert.ToByte(np);
                    datain[1] = Convert.ToByte(V2 & 0xFF);
                    datain[2] = Convert.ToByte((V2 >> 8) & 0xFF);
                    datain[3] =  0;

                    done = CommExchange( (tipoRecord)((int)tr + 32), datain, ref dataout);

                    Val = BitConverter.ToInt16(dataout, 1);
                    Y = dataout[3];

                    break;

            }
            return done;

        }
    }

}
