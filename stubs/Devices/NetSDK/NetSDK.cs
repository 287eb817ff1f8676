// Stand-in for the IP camera vendor's network SDK wrapper (namespace NetSDK): the calls CAMERA.cs
// makes, answering as the SDK does when no camera can be reached. NETInit reports that the native
// library is not there, NETLogin gives login id 0 with an error code, and nothing is ever snapped.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace NetSDK
{
    public delegate void fDisConnect(int lLoginID, StringBuilder pchDVRIP, int nDVRPort, IntPtr dwUser);
    public delegate void fSnapRev(int lLoginID, IntPtr pBuf, uint RevLen, uint EncodeType, uint CmdSerial, uint dwUser);
    public delegate void fRealDataCallBack(int lRealHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser);

    public enum CONFIG_COMMAND { NET_SNAP_CFG }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEVICEINFO
    {
        public int nChanNum;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_VIDEOENC_OPT
    {
        public byte byImageSize;
        public byte byImageQlty;
        public byte byFramesPerSec;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NETDEV_SNAP_CFG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public NET_VIDEOENC_OPT[] struSnapEnc;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct SNAP_PARAMS
    {
        public uint Channel;
        public uint mode;
        public uint CmdSerial;
    }

    public static class NETClient
    {
        /// <summary>The error code NETLogin gives when no device answers at the address.</summary>
        public const int NET_NETWORK_ERROR = 2;

        public static bool NETInit(fDisConnect cbDisConnect, IntPtr dwUser) { return false; }

        public static void NETSetSnapRevCallBack(fSnapRev OnSnapRevMessage, int dwUser) { }

        public static int NETLogin(string pchDVRIP, ushort wDVRPort, string pchUserName, string pchPassword, out NET_DEVICEINFO lpDeviceInfo, out int error)
        {
            lpDeviceInfo = new NET_DEVICEINFO();
            error = NET_NETWORK_ERROR;
            return 0;
        }

        public static bool NETSetDevConfig(int lLoginID, CONFIG_COMMAND type, int lChannel, IntPtr lpInBuffer, uint dwInBufferSize, int waittime) { return false; }

        public static bool NETLogout(int lLoginID) { return false; }

        public static int NETRealPlay(int lLoginID, int nChannelID, IntPtr hWnd) { return 0; }

        public static bool NETStopRealPlay(int lRealHandle) { return false; }

        public static bool NETSnapPicture(int lLoginID, SNAP_PARAMS par) { return false; }
    }
}

namespace PlaySDK
{
    public enum PLAY_COMMAND { PLAY_INPUTDATA, PLAY_STOP, PLAY_STOPAUDIO }

    /// <summary>Stand-in for the vendor's playback library: with no stream, every command fails.</summary>
    public static class NETPlay
    {
        public static bool NETPlayControl(PLAY_COMMAND cmd, int port) { return false; }

        public static bool NETPlayControl(PLAY_COMMAND cmd, int port, IntPtr buffer, uint size) { return false; }
    }
}
