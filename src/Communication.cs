using System;
using System.Linq;
using System.IO.Ports;
using System.Timers;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;

namespace AlreVo
{
    /// <summary>
    /// This class manages the communication functionalities of the application
    /// </summary>
    public static class Communication
    {
       
        public static SerialPort COM = new SerialPort();
        public static byte[] buftx = new byte[16];

        public static byte[] bufrx = new byte[512];

        public static byte slave_address = 0xff;

        public static int ptr = 0;

        public static int cnttx, cntrx;

        public static volatile bool pktReceived = false, pktTimeout = false, pktSent = false;

        private static System.Timers.Timer tmrTimeout = new System.Timers.Timer(200);
        private static System.Timers.Timer tmrSend = new System.Timers.Timer(1);


        public static string comPort = "COM11";

        public static int baudRate = 9600;

        public static bool incoming_pkt = false;

        public static string[] theSerialPortNames = SerialPort.GetPortNames();


        public static string status;


        public static int nErrCom = 0;

        public static bool lastComm = false;

        public static Form1 form1;


        /// <summary>
        /// Initializes the communication, sets the handler for the incoming data
        /// </summary>
        public static void Init()
        {

            COM.DataReceived += new SerialDataReceivedEventHandler(DataReceived);

             tmrTimeout.Elapsed += new ElapsedEventHandler(CommTimeout);
             tmrSend.Elapsed += new ElapsedEventHandler(sendData);

            // Mono never raises DataReceived: there a background thread polls the port and hands
            // the arrived bytes to the same handler.
            if (Type.GetType("Mono.Runtime") != null)
            {
                Thread poll = new Thread(PollReceived);
                poll.IsBackground = true;
                poll.Start();
            }

            status = stringhe.comStatusClosed;
        }

        /// <summary>
        /// Opens the serial port using the proper baud rate and port number
        /// </summary>
        public static void Open()
        {
           
            COM.PortName = comPort;
            COM.BaudRate = baudRate;

            try
            {
                status = stringhe.comStatusOpen;

                COM.Open();
            }
            catch
            {
                status = stringhe.comStatusClosed;
            }
    
        }


        /// <summary>
        /// Closes the serial port
        /// </summary>
        public static void Close()
        {
            tmrSend.Stop();
            tmrTimeout.Stop();
            COM.Close();
        }


        /// <summary>
        /// Creates a packet to be sent to the board
        /// </summary>
        /// <param name="cmd">the record to be read/written</param>
        /// <param name="data">the data bytes to be put in the packet</param>
        /// <param name="len">the number of data bytes</param>
        public static void CreatePkt(byte cmd, byte[] data, byte len)
        {
            byte i;
            byte chk = 0;

            // Frame layout: 0x28, slave address, record code, data length, data bytes, XOR of
            // everything before it, 0x29. With four data bytes the frame is 10 bytes.
            buftx[0] = 0x28;
            buftx[1] = slave_address;
            buftx[2] = cmd;
            buftx[3] = len;
            
            for (i = 0; i < len; i++)
            {
                    buftx[4 + i] = data[i ];

            }

            // The checksum covers the start byte and header as well as the data, so 4 + len bytes
            // go into the XOR.
            for (i = 0; i < (len + 4); i++)
            {
                chk = (byte)(chk ^ buftx[i]);
                    
            }

            buftx[4 + len] = chk;

            buftx[5 + len] = 0x29;

            // buftx holds 16 bytes, so len must be at most 10; a larger len overruns the buffer.
            cnttx = len + 6;


        }

        /// <summary>
        /// Sends the packet stored in the buftx buffer, starting from the cnttx index
        /// </summary>
        public static void SendPkt()
        {
            if (COM.IsOpen)
            { 
                //if the packet is not sent, then the packet is sent and the timeout timer is started
                //if the packet is sent, it is possible to send the next packet only when the previous one is received or timed out
                if ((pktSent == false) || (pktSent == true && (pktReceived == true || pktTimeout == true)))
                {
                    pktSent = false;
                
                    // This is the time to shift cnttx bytes out at 10 bits each, counted in
                    // Stopwatch ticks. For example, 10 bytes at 9600 baud take 100/9600 s, about
                    // 10.4 ms.
                    long delay = Stopwatch.Frequency * cnttx * 10 / baudRate; //(calculated in ticks)
                    Thread.Sleep( 10);

                    Stopwatch sw = new Stopwatch();
                    // The reply flags are cleared and the 200 ms timeout started before the write,
                    // so a reply that arrives while the frame is still going out is kept.
                    tmrTimeout.Start();
                    pktReceived = false;
                    pktTimeout = false;
                    try
                     {
                         // RTS is held low while the frame is written and raised only after the
                         // busy-wait, so the line stays driven until the last byte has had time to
                         // leave.
                         COM.RtsEnable = false;
                         COM.DtrEnable = true;
                         COM.Write(buftx, 0, cnttx);

                         sw.Reset();
                         sw.Start();
                         // This spins instead of sleeping because Thread.Sleep has about
                         // millisecond resolution, which is too coarse for this delay.
                         do
                         {
                         } while (sw.ElapsedTicks < delay);
                         COM.RtsEnable = true;//RTS blocked
                         COM.DtrEnable = true;
                     }
                    catch 
                     {

                         MessageBox.Show(messages.msg[27] ,"", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        status = stringhe.comStatusClosed;
                        COM.Close();
                    }
                    pktSent = true;
                }
            }
            else
            {
                // With the port closed, this marks the frame as sent and timed out, so callers
                // polling the flags do not wait forever.
                pktSent = true; //force a timeout for the packet
                pktTimeout = true;
            }
        }


        /// <summary>
        /// Handles the incoming data
        /// </summary>
        private static void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int count = COM.BytesToRead;
            byte[] data = new byte[count];
            COM.Read(data, 0, count);
            for (int i = 0; i < count; i++)
            {
                // Bytes before 0x28 are dropped. ptr and incoming_pkt persist between events, so a
                // frame split across several DataReceived calls is put back together.
                if ((data[i] == 0x28) && (incoming_pkt == false)) //packet start
                    incoming_pkt = true;
                if (incoming_pkt == true)
                {
                    // If a frame would overflow the 512-byte buffer, it is abandoned and the next
                    // 0x28 starts again.
                    if (ptr >= bufrx.Length) //packet longer than the receive buffer, discard it
                    {
                        incoming_pkt = false;
                        ptr = 0;
                        continue;
                    }
                    bufrx[ptr] = data[i];
                    ptr++;
                    // The frame ends when its length byte (bufrx[3]) says it is complete and the
                    // closing 0x29 is there; the checksum is not verified.
                    if ((ptr >= bufrx[3] + 6) && (data[i] == 0x29)) //packet end
                    {
                        // The timeout is stopped before pktReceived is set, so CommTimeout cannot
                        // mark a frame as timed out after it has been answered.
                        tmrTimeout.Stop();
                        lastComm = true;
                        if (form1.IsHandleCreated)
                            form1.BeginInvoke(new EventHandler(form1.updateErrComm));

                        incoming_pkt = false;
                        pktReceived = true;
                        cntrx = ptr;
                        ptr = 0;
                    }
                }
            }


        }

        /// <summary>
        /// Under Mono, hands the bytes that have arrived to DataReceived
        /// </summary>
        private static void PollReceived()
        {
            while (true)
            {
                try
                {
                    if (COM.IsOpen && COM.BytesToRead > 0)
                        DataReceived(COM, null);
                }
                catch
                {
                }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Handler for the communication timeout
        /// </summary>
        private static void CommTimeout(object sender, EventArgs e)
        {
            // This runs on a timer thread and only sets flags; the thread waiting in CommExchange
            // notices the change.
            tmrTimeout.Stop();
            pktTimeout = true;
            lastComm = false;
        }

        /// <summary>
        /// This mirrors the send sequence of SendPkt without the port or state checks. It runs when
        /// tmrSend elapses.
        /// </summary>
        private static void sendData(object sender, EventArgs e)
        {
            tmrSend.Stop();

            long delay = Stopwatch.Frequency * cnttx * 10 / baudRate; //(calculated in ticks)
            Thread.Sleep(10);

            Stopwatch sw = new Stopwatch();

            tmrTimeout.Start();
            pktReceived = false;
            pktTimeout = false;
            COM.RtsEnable = false;
            COM.DtrEnable = true;
            COM.Write(buftx, 0, cnttx);

            sw.Reset();
            sw.Start();
            do
            {
            } while (sw.ElapsedTicks < delay);
            COM.RtsEnable = true;//RTS blocked
            COM.DtrEnable = true;

            pktSent = true;
        }


    }

    
}
