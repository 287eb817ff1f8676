using System;
using System.Runtime.InteropServices;
using LorveLio.C.Other.RfidInterface;

namespace LorveLio
{
    /// <summary>
    /// The Mifare S70 card reader that CommunicationManagerv7 polls, over the MasterRD.dll entry
    /// points that RfidSdk declares. The port is opened by rf_init_com before reading.
    /// </summary>
    public class Reader_S70
    {
        private const short Device = 0;

        /// <summary>
        /// Finds the card on the reader, gives its serial number in keys and returns the 16 bytes of
        /// the block after authenticating with the key (12 hex digits). Returns null with keys null
        /// when no card answers, and null with the serial when the key or the read is refused.
        /// </summary>
        public byte[] ReadData(KeyModeEnum keyMode, byte block, string key, out byte[] keys)
        {
            keys = null;
            ushort tagType = 0;
            if (RfidSdk.rf_request(Device, 0x52, ref tagType) != 0) return null;
            IntPtr buffer = Marshal.AllocHGlobal(64);
            try
            {
                byte length = 0;
                if (RfidSdk.rf_anticoll(Device, 4, buffer, ref length) != 0 || length == 0) return null;
                keys = new byte[length];
                Marshal.Copy(buffer, keys, 0, length);
                sbyte size = 0;
                if (RfidSdk.rf_select(Device, buffer, length, ref size) != 0) return null;
                byte[] keyBytes = RfidSdk.ToDigitsBytes(key);
                Marshal.Copy(keyBytes, 0, buffer, keyBytes.Length);
                if (RfidSdk.rf_M1_authentication2(Device, (byte)keyMode, block, buffer) != 0) return null;
                if (RfidSdk.rf_M1_read(Device, block, buffer, ref length) != 0 || length != 16) return null;
                byte[] data = new byte[16];
                Marshal.Copy(buffer, data, 0, 16);
                return data;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        public string GetStringByData(byte[] data)
        {
            return data == null ? string.Empty : RfidSdk.ToHexString(data);
        }

        public void CloseCom()
        {
            RfidSdk.rf_ClosePort();
        }
    }
}
