/*
 * Wraps one serial port that an RFID reader uses both to push card frames and to serve explicit
 * read, write and key operations. Incoming bytes go to comPort_DataReceived, which turns a frame
 * into an 8-character code through ByteToHex, keeps the previous code in ticketOldCode and raises
 * OndataChanged. ReadData, WriteData and ChangeKey close the listening port first, pass the same
 * COM number to RfidSdk, and reopen the port afterwards, because both cannot hold it at once.
 * ticketError holds the last failure text and is cleared after each success.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace LorveLio
{
    public class CommunicationManager
    {
        public delegate void DataChangedEventHandler(CommunicationManager communicationManager, EventArgs e);
        /// <summary>
        /// Raised on the serial port's receive thread after a new code is stored, so handlers that
        /// touch controls must marshal to the UI thread.
        /// </summary>
        public event DataChangedEventHandler OndataChanged;

        public string _ticketError
        {
            get
            {
                return ticketError;
            }
            set
            {
                ticketError = value;
            }
        }

        public string _ticketCode
        {
            get
            {
                return ticketCode;
            }
            set
            {
                ticketCode = value;
            }
        }

        public string _ticketData
        {
            get
            {
                return ticketData;
            }
            set
            {
                ticketData = value;
            }
        }

        public string _ticketOldCode
        {
            get
            {
                return ticketOldCode;
            }
            set
            {
                ticketOldCode = value;
            }
        }


        private RfidSdk rfidSdk;
        private SerialPort comPort = new SerialPort();
        private int port = 0;
        private string PortName = "";
        private string ticketCode = "";
        private string ticketData = "";
        private string ticketError = "";
        private string ticketOldCode = "";
        private bool isOpen = false;
        /// <summary>
        /// flag drops receive events that arrive while a frame is still being handled.
        /// </summary>
        private bool flag = true;

        /// <summary>
        /// name must have the form COMn. The port is opened first and n is then parsed for RfidSdk.
        /// A failed open leaves ticketError as "NO COMn" but still creates the object, while a name
        /// with no number after COM makes int.Parse throw.
        /// </summary>
        public CommunicationManager(string name)
        {
            OpenPort(name);
            port = int.Parse(name.Replace("COM", ""));
            rfidSdk = new RfidSdk();
        }

        /// <summary>
        /// Sets 19200 baud, 8 data bits, one stop bit, no parity and 500 ms timeouts, stores the
        /// name for later reopening, and reports the result through isOpen and ticketError.
        /// </summary>
        private bool OpenPort(string portName)
        {
            try
            {
                comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
                if (comPort.IsOpen)
                    comPort.Close();
                comPort.BaudRate = 19200;
                comPort.DataBits = 8;
                comPort.StopBits = StopBits.One;
                comPort.Parity = Parity.None;
                comPort.PortName = portName;
                PortName = portName;
                comPort.ReadTimeout = 500;
                comPort.WriteTimeout = 500;
                comPort.Open();
                ticketError = "";
                isOpen = true;
                return true;
            }
            catch (Exception)
            {
                isOpen = false;
                ticketError = "NO " + portName;
                return false;
            }
        }

        /// <summary>
        /// With isFirst true, it repeats the full setup on the stored PortName. With false, it only
        /// reopens a closed port and leaves isOpen and ticketError unchanged.
        /// </summary>
        public bool OpenPort(bool isFirst)
        {
            try
            {

                if (isFirst)
                {
                    comPort.DataReceived -= new SerialDataReceivedEventHandler(comPort_DataReceived);
                    comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
                    if (comPort.IsOpen)
                        comPort.Close();
                    comPort.BaudRate = 19200;
                    comPort.DataBits = 8;
                    comPort.StopBits = StopBits.One;
                    comPort.Parity = Parity.None;
                    comPort.PortName = PortName;
                    comPort.ReadTimeout = 500;
                    comPort.WriteTimeout = 500;
                    if (comPort != null && !comPort.IsOpen)
                        comPort.Open();
                    ticketError = "";
                    isOpen = true;
                    return true;
                }
                if (comPort != null && !comPort.IsOpen)
                    comPort.Open();
                return true;

            }
            catch (Exception)
            {
                isOpen = false;
                ticketError = "NO " + PortName;
                return false;
            }
        }

        public bool IsOpen
        {
            get
            {
                return isOpen;
            }
            set
            {
                isOpen = value;
            }
        }

        public bool ClosePort()
        {
            try
            {
                if (comPort.IsOpen)
                    comPort.Close();
                isOpen = false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void ReopenPort()
        {
            try
            {
                if (comPort != null && !comPort.IsOpen)
                    comPort.Open();
            }
            catch { }
        }

        /// <summary>
        /// Returns the trimmed code read through RfidSdk. On any failure it returns an empty string
        /// and sets ticketError.
        /// </summary>
        public string ReadData()
        {
            try
            {
                if (comPort.IsOpen)
                    comPort.Close();
                rfidSdk.OpenSerialPort(port);
                String _ticketCode = "";
                _ticketCode = rfidSdk.ReadDataRFID().Trim();
                rfidSdk.CloseSerialPort();
                if (comPort != null && !comPort.IsOpen)
                    comPort.Open();
                ticketError = "";
                return _ticketCode.Trim();
            }
            catch
            {
                try { rfidSdk.CloseSerialPort(); } catch { }
                ReopenPort();
                ticketError = "NO READ DATA " + port.ToString();
                return "";
            }
        }

        public bool WriteData(string msg)
        {
            try
            {
                // When WriteRFID is configured as 0, writing is turned off and the method reports
                // success without touching the card or the port.
                if (MyServerConfig.serverConfigObj.WriteRFID.ToString() == "0")
                    return true;
                if (comPort.IsOpen)
                    comPort.Close();
                rfidSdk.OpenSerialPort(port);
                bool isWrite = rfidSdk.WriteDataRFID(msg);
                rfidSdk.CloseSerialPort();
                if (comPort != null && !comPort.IsOpen)
                    comPort.Open();
                ticketError = "";
                if (isWrite)
                    return true;
                return false;
            }
            catch
            {
                try { rfidSdk.CloseSerialPort(); } catch { }
                ReopenPort();
                ticketError = "NO READ DATA " + port.ToString();
                return false;
            }
        }

        /// <summary>
        /// Runs RfidSdk.WriteSector with the same close, use and reopen steps as WriteData and
        /// returns its result.
        /// </summary>
        public bool ChangeKey()
        {
            try
            {
                if (comPort.IsOpen)
                    comPort.Close();
                rfidSdk.OpenSerialPort(port);
                bool isWrite = rfidSdk.WriteSector();
                rfidSdk.CloseSerialPort();
                if (comPort != null && !comPort.IsOpen)
                    comPort.Open();
                ticketError = "";
                if (isWrite)
                    return true;
                return false;
            }
            catch
            {
                try { rfidSdk.CloseSerialPort(); } catch { }
                ReopenPort();
                ticketError = "NO READ DATA " + port.ToString();
                return false;
            }
        }

        /// <summary>
        /// Waits 10 ms so the rest of the frame can arrive, then reads everything buffered. It
        /// closes the port while subscribers run so that no new frames queue up. Only an
        /// 8-character code replaces ticketCode and raises the event, followed by a 200 ms pause
        /// before the port is reopened.
        /// </summary>
        private void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (!flag)
                    return;
                flag = false;
                if (!comPort.IsOpen)
                {
                    flag = true;
                    return;
                }
                System.Threading.Thread.Sleep(10);
                int n = comPort.BytesToRead;
                byte[] comBuffer = new byte[n];
                comPort.Read(comBuffer, 0, n);
                // ticketOldCode takes the previous code on every frame, even one that yields no
                // new code.
                ticketOldCode = ticketCode;
                string buffer = ByteToHex(comBuffer);
                comPort.Close();
                if (buffer.Length == 8)
                {
                    ticketCode = buffer;
                    OndataChanged?.Invoke(this, e);
                    SystemGC.FreeGC();
                    ticketError = "";
                    System.Threading.Thread.Sleep(200);
                }
                if (comPort != null && !comPort.IsOpen)
                    comPort.Open();
                flag = true;
            }
            catch
            {
                ReopenPort();
                ticketError = "NO READ CODE " + port.ToString();
            }
            flag = true;
        }

        /// <summary>
        /// 显示端口接收到的数据
        /// </summary>
        public string DisplayData(string msg)
        {
            // Shows a message box only for 8-character codes and returns msg unchanged in every
            // case.
            if (msg.Length == 8)
                MessageBox.Show(msg);
            return msg;
        }

        /// <summary>
        /// 按字节显示端口接收到的数据
        /// </summary>
        private string ByteToHex(byte[] comByte)
        {
            // Each byte becomes two lowercase hex digits plus a space, three characters per byte.
            StringBuilder builder = new StringBuilder(comByte.Length * 3);

            foreach (byte data in comByte)
            {
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));
            }

            // At least 42 characters means at least 14 bytes. With the spaces removed, characters
            // 18 to 25 are bytes 9 to 12 (counting from 0), returned in uppercase as the code.
            // Shorter frames give an empty string.
            if (builder.Length >= 42)
                return builder.Replace(" ", "").ToString().Substring(18, 8).ToString().ToUpper();
            else
                return "";
        }
    }
}
