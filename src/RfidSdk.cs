/*
 * Drives a MasterRD card reader over a serial port. It reads and writes one 16-byte data block of
 * the sector named by sector, after authenticating that sector with key A (mode 0x60).
 * OpenSerialPort must succeed first, because every card method checks bConnectedDevice. When the
 * portable config asks for a key change, WriteDataRFID first calls WriteSector. WriteSector reads
 * the sector trailer with oldKey through ReadInWrite, then rewrites the trailer with newKey as key
 * A, and it counts each rewrite in countTicket.txt. Keys and data pass to the native calls through
 * short-lived unmanaged buffers built by the hex helpers.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
namespace LorveLio
{
    public class RfidSdk
    {
        #region Variable

        private bool bConnectedDevice = false;
        /// <summary>
        /// Keys are hex strings that ToDigitsBytes turns into bytes. oldKey authenticates a card
        /// before its trailer is rewritten, and newKey, read from the portable config, is used
        /// afterwards.
        /// </summary>
        private string oldKey = "FFFFFFFFFFFF";
        private string newKey = PorttableConfig.PorttableObj.Key;
        /// <summary>
        /// Filled by ReadInWrite from the sector trailer as hex: 12, 8 and 12 characters for its 6,
        /// 4 and 6 bytes.
        /// </summary>
        private string keyA2 = "";
        private string key2 = "";
        private string keyB2 = "";
        /// <summary>
        /// Parsed with Convert.ToByte on each use. With sector "1", the sector's first block is 1 *
        /// 4 = 4 and its trailer is 3 + 4 = 7.
        /// </summary>
        private string block = "0";
        private string sector = "1";
        #endregion

        #region PInvoke
        [DllImport("kernel32.dll")]
        static extern void Sleep(int dwMilliseconds);

        [DllImport("MasterRD.dll", EntryPoint = "lib_ver")]
        static extern int lib_ver(ref uint pVer);

        [DllImport("MasterRD.dll", EntryPoint = "rf_init_com")]
        internal static extern int rf_init_com(int port, int baud);

        [DllImport("MasterRD.dll", EntryPoint = "rf_ClosePort")]
        internal static extern int rf_ClosePort();
        [DllImport("MasterRD.dll", EntryPoint = "rf_antenna_sta")]
        static extern int rf_antenna_sta(Int16 icdev, byte mode);

        [DllImport("MasterRD.dll", EntryPoint = "rf_init_type")]
        static extern int rf_init_type(Int16 icdev, byte type);

        [DllImport("MasterRD.dll", EntryPoint = "rf_request")]
        internal static extern int rf_request(Int16 icdev, byte mode, ref UInt16 pTagType);

        [DllImport("MasterRD.dll", EntryPoint = "rf_anticoll")]
        internal static extern int rf_anticoll(Int16 icdev, byte bcnt, IntPtr pSnr, ref byte pRLength);

        [DllImport("MasterRD.dll", EntryPoint = "rf_select")]
        internal static extern int rf_select(Int16 icdev, IntPtr pSnr, byte srcLen, ref sbyte Size);

        [DllImport("MasterRD.dll", EntryPoint = "rf_halt")]
        static extern int rf_halt(Int16 icdev);


        [DllImport("MasterRD.dll", EntryPoint = "rf_M1_authentication2")]
        internal static extern int rf_M1_authentication2(Int16 icdev, byte mode, byte secnr, IntPtr key);

        [DllImport("MasterRD.dll", EntryPoint = "rf_UC_authentication")]
        static extern int rf_UC_authentication(Int16 icdev, IntPtr key);

        [DllImport("MasterRD.dll", EntryPoint = "rf_M1_initval")]
        static extern int rf_M1_initval(Int16 icdev, byte adr, Int32 value);

        [DllImport("MasterRD.dll", EntryPoint = "rf_M1_increment")]
        static extern int rf_M1_increment(Int16 icdev, byte adr, Int32 value);

        [DllImport("MasterRD.dll", EntryPoint = "rf_M1_decrement")]
        static extern int rf_M1_decrement(Int16 icdev, byte adr, Int32 value);

        [DllImport("MasterRD.dll", EntryPoint = "rf_M1_readval")]
        static extern int rf_M1_readval(Int16 icdev, byte adr, ref Int32 pValue);

        [DllImport("MasterRD.dll", EntryPoint = "rf_M1_read")]
        internal static extern int rf_M1_read(Int16 icdev, byte adr, IntPtr pData, ref byte pLen);

        [DllImport("MasterRD.dll", EntryPoint = "rf_M1_write")]
        static extern int rf_M1_write(Int16 icdev, byte adr, IntPtr pData);

        [DllImport("MasterRD.dll", EntryPoint = "rf_UC_changekey")]
        static extern int rf_UC_changekey(Int16 icdev, char[] pKey);

        [DllImport("MasterRD.dll", EntryPoint = "rf_beep")]
        static extern int rf_beep(Int16 icdev, char msec);

        [DllImport("MasterRD.dll", EntryPoint = "rf_light")]
        static extern int rf_light(Int16 icdev, char color);
        #endregion

        #region Constructor
        public RfidSdk()
        {

        }
        #endregion

        #region Common Method
        static char[] hexDigits =
        {
        '0', '1', '2', '3', '4', '5', '6', '7',
        '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'
        };
        /// <summary>
        /// Turns one ASCII hex digit into its value. '0' to '9' (48 to 57) give 0 to 9, 'A' to 'F'
        /// (65 to 70) and 'a' to 'f' (97 to 102) give 10 to 15, and any other byte gives 0. For
        /// example, 'C' (67) gives 67 - 55 = 12.
        /// </summary>
        static byte GetHexBitsValue(byte ch)
        {
            byte val = 0;
            if ((ch >= 48) && (ch <= 57))
                val = (byte)(ch - 48);
            if ((ch >= 65) && (ch <= 70))
                val = (byte)(ch - 55);
            if ((ch >= 97) && (ch <= 102))
                val = (byte)(ch - 87);
            return val;
        }
        /// <summary>
        /// High nibble then low nibble, always two uppercase characters. For example, 0x3F gives
        /// "3F" and 10 gives "0A".
        /// </summary>
        private static string byteHEX(byte ib)
        {
            string strTemp = string.Empty;
            try
            {
                char[] Digit = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
                char[] ob = new char[2];
                ob[0] = Digit[(ib >> 4) & 0xF];
                ob[1] = Digit[ib % 16];
                strTemp = new string(ob);

            }
            catch (Exception e) { }
            return strTemp;
        }
        /// <summary>
        /// Concatenates byteHEX for each byte, so the result is twice the array length. For
        /// example, {0xAB, 0x01} gives "AB01".
        /// </summary>
        internal static string ToHexString(byte[] bytes)
        {
            string strResult = string.Empty;
            for (int i = 0; i < bytes.Length; i++)
                strResult += byteHEX(bytes[i]);

            return strResult;
        }
        /// <summary>
        /// An odd-length string gets a '0' as the missing low nibble: "ABC" gives {0xAB, 0xC0}.
        /// Non-hex characters count as 0.
        /// </summary>
        internal static byte[] ToDigitsBytes(string theHex)
        {
            byte[] result = new byte[theHex.Length / 2 + (theHex.Length % 2 > 0 ? 1 : 0)];
            for (int i = 0; i < result.Length; i++)
            {
                char highChar = theHex[i * 2];
                char lowChar = (i * 2 + 1 < theHex.Length ? theHex[i * 2 + 1] : '0');

                int high = GetHexBitsValue((byte)highChar);
                int low = GetHexBitsValue((byte)lowChar);
                result[i] = (byte)((high << 4) + low);
            }
            return result;
        }

        #endregion


        #region SerialPort
        /// <summary>
        /// An already open port is closed and then reopened on the new number. The port always runs
        /// at 19200 baud, and only a return of 0 from rf_init_com counts as connected.
        /// </summary>
        public bool OpenSerialPort(int port)
        {
            if (!bConnectedDevice)
            {
                int ret = rf_init_com(port, 19200);
                if (ret == 0)
                    bConnectedDevice = true;
                else
                    bConnectedDevice = false;
            }
            else
            {
                rf_ClosePort();
                int ret = rf_init_com(port, 19200);
                if (ret == 0)
                    bConnectedDevice = true;
                else
                    bConnectedDevice = false;
            }
            return bConnectedDevice;
        }
        /// <summary>
        /// The flag is cleared even though the native result is not checked.
        /// </summary>
        public bool CloseSerialPort()
        {
            try
            {
                rf_ClosePort();
                bConnectedDevice = false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the 16 bytes of the sector's first block as ASCII text. It returns "" if the
        /// port is not open, authentication with newKey fails, or the read fails or returns
        /// anything but 16 bytes. Both unmanaged buffers are freed on every path.
        /// </summary>
        public string ReadDataRFID()
        {
            Int16 icdev = 0;
            int retval;
            byte mode = 0x60;//mode(0x60:keyA 0x61: keyB)
            byte sectorAddr = 0;

            if (bConnectedDevice == false)
            {

                return "";
            }
            sectorAddr = Convert.ToByte(sector);
            byte blockaddress = (byte)(Convert.ToByte(block) + (sectorAddr * 4));
            //Authentication
            string ret = "";
            IntPtr buffer;

            buffer = Marshal.AllocHGlobal(1024);
            byte[] bKey = ToDigitsBytes(newKey);
            for (int i = 0; i < bKey.Length; i++)
                Marshal.WriteByte(buffer, i, bKey[i]);

            // Authenticates key A against the sector's first block (sector * 4). A card whose
            // trailer still holds another key fails here.
            retval = rf_M1_authentication2(icdev, mode, (byte)(sectorAddr * 4), buffer);

            Marshal.FreeHGlobal(buffer);
            //Read

            if (retval != 0)
            {
                return "";
            }
            IntPtr buffer2;

            buffer2 = Marshal.AllocHGlobal(1024);
            byte length = 0;
            retval = rf_M1_read(icdev, (byte)(sectorAddr * 4), buffer2, ref length);
            if (retval != 0 || length != 16)
            {
                Marshal.FreeHGlobal(buffer2);
                return "";
            }
            {
                byte[] readBytes = new byte[16];
                for (int i = 0; i < readBytes.Length; i++)
                    readBytes[i] = Marshal.ReadByte(buffer2, i);
                Encoding enc = Encoding.ASCII;

                ret = enc.GetString(readBytes);
                // A successful read signals with a beep and a light.
                rf_beep(icdev, Convert.ToChar(20));
                rf_light(icdev, Convert.ToChar(2));
            }
            Marshal.FreeHGlobal(buffer2);
            return ret;
        }

        /// <summary>
        /// Writes up to 16 characters into the sector's first data block, authenticating with
        /// newKey. It returns false if the port is closed, authentication fails, the text is longer
        /// than 16 characters, or the write fails.
        /// </summary>
        public bool WriteDataRFID(string data)
        {

            // The key change runs first, and its result is ignored. It must come before the newKey
            // authentication below, since a card that still holds only the old key would fail
            // there.
            if (PorttableConfig.PorttableObj.IsChangeKey != "0")
                WriteSector();

            Int16 icdev = 0;
            int retval;
            byte mode = 0x60;//mode(0x60:keyA 0x61: keyB)
            byte sectorAddr = 0;

            if (bConnectedDevice == false)
            {


                return false;
            }
            sectorAddr = Convert.ToByte(sector);
            //Authentication
            byte blockaddress = (byte)(Convert.ToByte(block) + (sectorAddr * 4));
            IntPtr buffer;
            buffer = Marshal.AllocHGlobal(1024);
            byte[] bKey = ToDigitsBytes(newKey);
            for (int i = 0; i < bKey.Length; i++)
                Marshal.WriteByte(buffer, i, bKey[i]);

            retval = rf_M1_authentication2(icdev, mode, (byte)(sectorAddr * 4), buffer);

            Marshal.FreeHGlobal(buffer);

            if (retval != 0)
            {
                return false;
            }
            //Write
            if (data.Length > 16)
                return false;
            // Pads with spaces to 32 characters. For example, "AB12" becomes "AB12" plus 28
            // spaces.
            for (int i = data.Length; i < 32; i++)
                data = data + " ";

            byte[] bValue;
            bValue = Encoding.ASCII.GetBytes(data);
            data = ToHexString(bValue);
            bValue = ToDigitsBytes(data);

            IntPtr buffer2;
            buffer2 = Marshal.AllocHGlobal(1024);
            for (int i = 0; i < bValue.Length; i++)
                Marshal.WriteByte(buffer2, i, bValue[i]);

            // Writes to blockaddress. With block "0" and sector "1", that is block 0 + 4 = 4.
            retval = rf_M1_write(icdev, blockaddress, buffer2);
            Marshal.FreeHGlobal(buffer2);
            if (retval != 0)
            {
                return false;
            }
            rf_beep(icdev, Convert.ToChar(20));
            return true;
        }

        #endregion
        /// <summary>
        /// Replaces key A in the sector trailer with newKey. It keeps the 4 middle bytes and key B
        /// exactly as ReadInWrite found them. ReadInWrite must succeed first, and both steps
        /// authenticate with oldKey, so a card already moved to newKey returns false here. A
        /// successful rewrite beeps and adds one to the file counter.
        /// </summary>
        public bool WriteSector()
        {
            if (!ReadInWrite())
                return false;
            Int16 icdev = 0;
            int retval;
            byte mode = 0x60;//mode(0x60:keyA 0x61: keyB)
            byte secnr = 0;

            if (bConnectedDevice == false)
            {
                return false;
            }

            secnr = Convert.ToByte(sector);
            // Block 3 of the sector is its trailer, for example 3 + 1 * 4 = 7 for sector 1.
            byte block = (byte)(Convert.ToByte("3") + (secnr * 4));
            IntPtr buffer;
            buffer = Marshal.AllocHGlobal(1024);
            byte[] bKey = ToDigitsBytes(oldKey);
            for (int i = 0; i < bKey.Length; i++)
                Marshal.WriteByte(buffer, i, bKey[i]);

            retval = rf_M1_authentication2(icdev, mode, (byte)(secnr * 4), buffer);

            Marshal.FreeHGlobal(buffer);

            //Write
            if (retval != 0)
            {
                return false;
            }
            byte[] bWriteBytes;
            // 12 + 8 + 12 hex characters give the 16 trailer bytes, assuming newKey is 12 hex
            // characters.
            string data = newKey + key2 + keyB2;
            bWriteBytes = ToDigitsBytes(data);

            IntPtr buffer2;
            buffer2 = Marshal.AllocHGlobal(1024);
            for (int i = 0; i < bWriteBytes.Length; i++)
                Marshal.WriteByte(buffer2, i, bWriteBytes[i]);

            retval = rf_M1_write(icdev, block, buffer2);
            Marshal.FreeHGlobal(buffer2);
            if (retval != 0)
            {
                return false;
            }
            rf_beep(icdev, Convert.ToChar(60));
            // The counter file is updated only after the trailer write succeeds, and its result is
            // not checked.
            WriteFile();
            return true;
        }

        /// <summary>
        /// Authenticates the sector with oldKey and reads all 4 of its blocks. Each block must
        /// return exactly 16 bytes. The key fields are cleared first, so any failure leaves them
        /// empty.
        /// </summary>
        private bool ReadInWrite()
        {
            Int16 icdev = 0;
            int retval;
            byte mode = 0x60;//mode(0x60:keyA 0x61: keyB)
            byte secnr = 0;
            if (bConnectedDevice == false)
            {
                return false;
            }
            keyA2 = "";
            key2 = "";
            keyB2 = "";
            secnr = Convert.ToByte(sector);
            //Authentication
            IntPtr buffer;

            buffer = Marshal.AllocHGlobal(256);
            byte[] bKey = ToDigitsBytes(oldKey);
            for (int i = 0; i < bKey.Length; i++)
                Marshal.WriteByte(buffer, i * Marshal.SizeOf(typeof(byte)), bKey[i]);

            retval = rf_M1_authentication2(icdev, mode, (byte)(secnr * 4), buffer);

            Marshal.FreeHGlobal(buffer);

            if (retval != 0)
            {
                return false;
            }

            IntPtr buffer2;

            buffer2 = Marshal.AllocHGlobal(256);
            //Read
            for (int i = 0; i < 4; i++)
            {
                byte length = 0;
                retval = rf_M1_read(icdev, (byte)(secnr * 4 + i), buffer2, ref length);
                if (retval != 0 || length != 16)
                {
                    Marshal.FreeHGlobal(buffer2);
                    return false;
                }
                byte[] readBytes = new byte[16];
                for (int j = 0; j < readBytes.Length; j++)
                    readBytes[j] = Marshal.ReadByte(buffer2, j);

                // Only the trailer, the fourth block, is kept. Bytes 0 to 5 go to keyA2, bytes 6
                // to 9 to key2, and bytes 10 to 15 to keyB2.
                if (i == 3)
                {
                    byte[] cKeyA = new byte[6];
                    byte[] cKey = new byte[4];
                    byte[] cKeyB = new byte[6];

                    for (int k = 0; k < 16; k++)
                    {
                        if (k < 6)
                            cKeyA[k] = readBytes[k];
                        else if (k >= 6 && k < 10)
                            cKey[k - 6] = readBytes[k];
                        else
                            cKeyB[k - 10] = readBytes[k];
                    }

                    keyA2 = ToHexString(cKeyA);
                    key2 = ToHexString(cKey);
                    keyB2 = ToHexString(cKeyB);
                }
            }
            Marshal.FreeHGlobal(buffer2);
            return true;
        }

        /// <summary>
        /// Reads the first line of countTicket.txt in the current directory. A missing file, an I/O
        /// error or a non-number gives 0.
        /// </summary>
        public int ReadFile()
        {
            try
            {
                System.IO.StreamReader sr = new System.IO.StreamReader("countTicket.txt");
                string TicketCount = sr.ReadLine();
                int iTicketCount = 0;
                int.TryParse(TicketCount, out iTicketCount);
                sr.Close();
                return iTicketCount;
            }
            catch { }
            return 0;
        }
        /// <summary>
        /// Read, add one, overwrite: a file holding "41" ends up holding "42". A missing file
        /// starts the count at 1.
        /// </summary>
        public bool WriteFile()
        {
            try
            {
                int iTicketCount = ReadFile();
                System.IO.StreamWriter sw = new System.IO.StreamWriter("countTicket.txt");
                sw.WriteLine((iTicketCount + 1).ToString());
                sw.Close();
                return true;
            }
            catch { }
            return false;
        }

    }
}
