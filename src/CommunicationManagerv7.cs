/*
 * Polls an RFID reader through one static Reader_S70 object on a background thread and reports
 * each read through the static OnTagRead event. OpenCom opens the port through the native
 * rf_init_com. On success, a short thread calls StartReadingTags, which starts the polling loop
 * and returns. The loop calls ReadDataV7 every 500 ms until StopReadingTags clears _isReading;
 * ClosePort and Disconnect both call StopReadingTags. Because the reader, thread and flags are
 * static, all instances share a single polling loop.
 */
using System;
using System.IO.Ports;
using System.Linq;
using LorveLio.C.Other.RfidInterface;
using System.Windows.Forms;
using System.Threading;
namespace LorveLio
{
    /// <summary>
    /// Communication Manager Class
    /// </summary>
    public class CommunicationManagerv7
    {
        private static Reader_S70 readerObj = new Reader_S70();
        public SerialPort comPort = new SerialPort();
        public int port = 0;
        public bool isOpen = false;
        public static Thread _readThread;
        public static bool _isReading = false; // Cờ để kiểm soát việc đọc

        /// <summary>
        /// Raised on the polling thread for every non-empty read, so a card left on the reader
        /// fires about every 500 ms. UI handlers must marshal to the UI thread.
        /// </summary>
        public static event Action<string> OnTagRead; // Event khi phát hiện tag

        /// <summary>
        /// The digits after COM become the port number; for example, "COM3" gives 3. This thread is
        /// not marked as a background thread, unlike the one TryConnect starts.
        /// </summary>
        public CommunicationManagerv7(string name)
        {
            ushort comNo = Convert.ToUInt16(name.ToString().Substring(3));
            if (OpenCom(comNo, 19200))
            {
                Thread t = new Thread(ConnectDeviceThread);
                t.Start();
            }

        }

        public static void Connect(string name)
        {
            TryConnect(name);
        }

        public static bool TryConnect(string name)
        {
            // While polling is already running, the method returns true at once, so repeat calls
            // neither reopen the port nor start a second loop.
            if (_isReading) return true;

            ushort comNo = Convert.ToUInt16(name.ToString().Substring(3));
            if (OpenCom(comNo, 19200))
            {
                Thread t = new Thread(ConnectDeviceThread);
                t.IsBackground = true;
                t.Start();
                return true;
            }

            return false;
        }
        /// <summary>
        /// 打开指定COM口
        /// </summary>
        /// <param name="comNo">COM口，从com1开始</param>
        /// <param name="baud">波特率</param>
        public static bool OpenCom(ushort comNo, ushort baud)
        {
            try
            {
                // rf_init_com returns 0 on success. The call always passes 19200, and any
                // exception is replaced by a new Exception that does not carry the original.
                int iRet = RfidSdk.rf_init_com(comNo, 19200);
                return iRet != 0 ? false : true;
            }
            catch
            {
                throw new Exception("调用 rf_init_com 函数失败!");
            }
        }

        #region Method Declaration
        /// <summary>
        /// Bool Check Port Is Opened Or Not
        /// </summary>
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

        /// <summary>
        /// Close the port
        /// </summary>
        /// <returns>Close Is Successfully Or Not</returns>
        public bool ClosePort()
        {
            try
            {
                if (comPort.IsOpen)
                    comPort.Close();
                isOpen = false;
                StopReadingTags();
                try { readerObj.CloseCom(); } catch { }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool flag = true;
        private static readonly object _startLock = new object();


        /// <summary>
        /// Reads block 0 with Key A and returns GetStringByData of the Keys output rather than of
        /// the block data. It returns null when another read is running or an exception occurs, and
        /// an empty string when the reader gave no data.
        /// </summary>
        public static string ReadDataV7()
        {
            try
            {
                if (!flag)
                    return null;
                flag = false;

                var keyMode = KeyModeEnum.KeyA;//校验Key A还是 Key B
                byte block = Convert.ToByte("0");//扇区
                byte[] buffer = null; //读取到的数据
                string buffString = null;//存储读到的数据，以16进制存储

                string e = string.Empty;
                string _ticketCode = "";
                byte[] Keys;
                var key = "FFFFFFFFFFFF";

                buffer = readerObj.ReadData(keyMode, block, key, out Keys);
                if (buffer != null)
                {
                    buffString = readerObj.GetStringByData(buffer);
                    e = readerObj.GetStringByData(Keys);
                }
                _ticketCode = e;
                if (_ticketCode.Length == 8)
                {
                    flag = true;
                    return _ticketCode;

                }
                flag = true;
                return _ticketCode;

            }
            catch
            {
                flag = true;
                return null;

            }


        }

        /// <summary>
        /// Connect Thread
        /// </summary>
        public static void ConnectDeviceThread()
        {
            StartReadingTags();
        }

        public static void StartReadingTags()
        {
            lock (_startLock)
            {
            if (_isReading) return;
            _isReading = true;
            _readThread = new Thread(() =>
            {
                while (_isReading)
                {
                    string message = ReadDataV7();
                    if (!string.IsNullOrEmpty(message))
                    {
                        OnTagRead?.Invoke(message); // Bắn event
                    }
                    Thread.Sleep(500);
                }
            });
            _readThread.IsBackground = true;
            _readThread.Start();
            }
        }

        /// <summary>
        /// Join blocks the caller until the loop sees the cleared flag, which can take one read
        /// plus the 500 ms sleep. It must not be called inside an OnTagRead handler, because that
        /// handler runs on the thread being joined.
        /// </summary>
        public static void StopReadingTags()
        {
            _isReading = false;
            if (_readThread != null && _readThread.IsAlive)
            {
                _readThread.Join(); // Đợi thread thoát
                _readThread = null;
            }
        }

        /// <summary>
        /// Stops polling before closing the reader so that the loop no longer reads from it. Errors
        /// on close are ignored.
        /// </summary>
        public static void Disconnect()
        {
            StopReadingTags();
            try { readerObj.CloseCom(); } catch { }
        }

        #endregion
    }
}
