/*
 * Sends framed text commands over a serial port. The constructor sets 9600 baud, 8 data bits, no
 * parity and one stop bit, then opens COM plus the given number. Every call reports success as a
 * bool, and on failure it leaves "No COMn" in Error, which a successful call clears.
 */
using System;
using System.Media;
using System.Management;
using System.Data.SqlClient;
using System.IO.Ports;
namespace LorveLio
{
    public class SerialPortManager
    {
        SerialPort portControl =new SerialPort();

        public string Error = "";

        public SerialPortManager(int com)
        {
            portControl.PortName = "COM" + com.ToString();
            portControl.BaudRate = 9600;
            portControl.DataBits = 8;
            portControl.Parity = Parity.None;
            portControl.StopBits = StopBits.One;
            portControl.ReadTimeout = 1000;
            // Opening here means a failed open only shows in Error. The instance is still created,
            // and Open can be called again.
            Open();
        }
        public bool Open()
        {
            try
            {
                
                portControl.Open();
                Error = "";
                return true;
            }
            catch
            {
                Error = "No " + portControl.PortName;
                return false;
            }
        }
        public bool Close()
        {
            try
            {
                portControl.Close();
                Error = "";
                return true;
            }
            catch
            {
                Error = "No " + portControl.PortName;
                return false;
            }
        }
        /// <summary>
        /// Strips spaces, then turns each pair of hex characters into one byte: "0A 1B" gives
        /// {0x0A, 0x1B}. An odd length makes the last Substring throw.
        /// </summary>
        private byte[] HexStringToByteArray(String s)
        {
            s = s.Replace(" ", "");
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }

        /// <summary>
        /// First replaces each "000" with "0", then left-pads with zeros to at least 5 characters,
        /// then frames the text as "$...#". For example, "12" gives "$00012#" and "1000" gives
        /// "10", which becomes "$00010#". WriteLine appends the port's NewLine.
        /// </summary>
        public bool WriteDataLed(string data)
        {
            try
            {
                if (portControl.IsOpen)
                {
                    data = data.Replace("000", "0");
                    int leng = data.Length;
                    string Smess = data;
                    for (; Smess.Length < 5; Smess = "0" + Smess)
                        ;
                    portControl.WriteLine("$" + Smess + "#");
                    Error = "";
                    return true;
                }
                else
                {
                    Error = "No " + portControl.PortName;
                    return false;
                }
            }
            catch
            {
                Error = "No " + portControl.PortName;
                return false;
            }
        }
        /// <summary>
        /// Sends the text unchanged as "$" + data + "#" followed by the port's NewLine.
        /// </summary>
        public bool WriteDataParie(string data)
        {
            try
            {
                if (portControl.IsOpen)
                {
                    portControl.WriteLine("$" + data + "#");
                    Error = "";
                    return true;
                }
                else
                {
                    Error = "No " + portControl.PortName;
                    return false;
                }
            }
            catch
            {
                Error = "No " + portControl.PortName;
                return false;
            }
        }
    }
}
