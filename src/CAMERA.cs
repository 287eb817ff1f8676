/*
 * Wraps a NetSDK network camera for live view and still snapshots. The static init must run first:
 * it starts the SDK, registers the disconnect and snapshot callbacks, and creates the shared bm
 * dictionary. Each CameraProcess then takes a camobject with its connection settings. start logs
 * in, which also pushes a snapshot configuration, then plays live video into a PictureBox,
 * reserves a bm entry for its login id and asks for a snapshot. The picture comes back later
 * through SnapRev, which replaces that entry under bmLock. stop ends playback and logs out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NetSDK;
using PlaySDK;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;

namespace LorveLio
{
    /// <summary>
    /// Settings holder read by CameraProcess: ip, port, username and password go to NETLogin, and
    /// defaulcam picks the channel for live view, snapshot config and snapshots.
    /// </summary>
    public class camobject
    {
        private string _ip;
        private string _username;
        private string _password;
        private int _defaultcam;
        private UInt16 _port;
        public string ip
        {
            get { return _ip; }
            set { _ip = value; }
        }
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        public int defaulcam
        {
            get { return _defaultcam; }
            set { _defaultcam = value; }
        }
        public UInt16 port
        {
            get { return _port; }
            set { _port = value; }
        }

    }
    public class CameraProcess
    {
        /// <summary>
        /// Kept in a static field so the delegate passed to NETInit stays referenced while native
        /// code can still call it; snapRecv is held the same way.
        /// </summary>
        static private fDisConnect disConnect;
        public NET_DEVICEINFO deviceinfo;
        public int loginid;
        static private fSnapRev snapRecv;
        fRealDataCallBack cbRealData;

        public string title;
        /// <summary>
        /// Shared by all instances and keyed by the login id as text, for example "5" for login id
        /// 5. It holds the latest snapshot per login, or null. It is only created in init, and
        /// every access goes through bmLock.
        /// </summary>
        public static Dictionary<string, Bitmap> bm;
        private static readonly object bmLock = new object();
        public Bitmap thisbm;
        public int uRealHandle;
        static bool bInit = false;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        NETDEV_SNAP_CFG[] m_stuSnapCfg;
        camobject cam;
        static string mycam = "1";
        System.Threading.Thread snapcontinue;
        #region event
        /// <summary>
        /// Snapshot callback. It copies RevLen bytes from the native buffer and decodes them as an
        /// image. It stores a fresh Bitmap copy, because the decoded bmp depends on the
        /// MemoryStream that both usings dispose. If decoding or copying throws, the entry for that
        /// login is set to null.
        /// </summary>
        static void SnapRev(int lLoginID, IntPtr pBuf, UInt32 RevLen, UInt32 EncodeType, UInt32 CmdSerial, UInt32 dwUser)
        {
            try
            {
                byte[] bPicture = new byte[RevLen];
                Marshal.Copy(pBuf, bPicture, 0, (Int32)RevLen);
                using (MemoryStream ms = new MemoryStream(bPicture))
                using (Bitmap bmp = (Bitmap)Bitmap.FromStream(ms))
                {
                    Bitmap old;
                    lock (bmLock)
                    {
                        bm.TryGetValue(lLoginID.ToString(), out old);
                        bm[lLoginID.ToString()] = new Bitmap(bmp);
                    }
                    // The replaced bitmap is disposed only after the dictionary no longer refers
                    // to it, outside the lock.
                    if (old != null) old.Dispose();
                }
            }
            catch { lock (bmLock) { bm[lLoginID.ToString()] = null; } }
        }
        #endregion

        #region method
        /// <summary>
        /// Must run once before any instance is used, since start adds to bm. Any exception is
        /// swallowed, so a failed init leaves bm or bInit unset without notice.
        /// </summary>
        public static void init()
        {
            try
            {
                bm = new Dictionary<string, Bitmap>();
                disConnect = DisConnectEvent;
                bInit = NETClient.NETInit(disConnect, IntPtr.Zero);
                snapRecv = SnapRev;
                NETClient.NETSetSnapRevCallBack(snapRecv, 0);
            }
            catch
            {

            }
        }
        public bool isloginsucess = false;
        public CameraProcess(camobject cam)
        {
            try
            {
                // Builds 32 snapshot configs, each with 32 encoder options. login marshals all of
                // them, so cam.defaulcam must index into this range.
                m_stuSnapCfg = new NETDEV_SNAP_CFG[32];
                for (int i = 0; i < 32; i++)
                {
                    m_stuSnapCfg[i].struSnapEnc = new NET_VIDEOENC_OPT[32];
                }
                this.cam = cam;
            }
            catch
            {

            }
        }

        void cbRealDataFun(int lRealHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser)
        {
            NETPlay.NETPlayControl(PLAY_COMMAND.PLAY_INPUTDATA, 0, pBuffer, dwBufSize);
        }

        static void DisConnectEvent(int lLoginID, StringBuilder pchDVRIP, Int32 nDVRPort, IntPtr dwUser)
        {
            MessageBox.Show("Device offline!");
        }

        public bool login()
        {
            try
            {
                int error = 0;
                loginid = NETClient.NETLogin(cam.ip, cam.port, cam.username, cam.password, out deviceinfo, out error);
                // A non-zero login id means success. Index 0 of the default channel's encoder
                // options gets size code 0, quality 100 and 1 frame per second. All other entries
                // stay at their zeroed defaults.
                if (loginid != 0)
                {
                    //Snap config:NETDEV_SNAP_CFG
                    m_stuSnapCfg[cam.defaulcam].struSnapEnc[0].byImageSize = 0;
                    m_stuSnapCfg[cam.defaulcam].struSnapEnc[0].byImageQlty = 100;
                    m_stuSnapCfg[cam.defaulcam].struSnapEnc[0].byFramesPerSec = 1;
                    IntPtr snapIntPtr;
                    snapIntPtr = new IntPtr();
                    // The 32 structs are packed back to back into one unmanaged block. Struct i
                    // goes at offset i times the struct size. The block is freed right after
                    // NETSetDevConfig returns.
                    snapIntPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NETDEV_SNAP_CFG)) * (int)32);
                    for (int i = 0; i < 32; ++i)
                    {
                        Marshal.StructureToPtr(m_stuSnapCfg[i], snapIntPtr + i * Marshal.SizeOf(typeof(NETDEV_SNAP_CFG)), false);
                    }
                    NETClient.NETSetDevConfig(loginid, CONFIG_COMMAND.NET_SNAP_CFG, cam.defaulcam, snapIntPtr, (uint)(Marshal.SizeOf(typeof(NETDEV_SNAP_CFG)) * (int)32), 1000);
                    Marshal.FreeHGlobal(snapIntPtr);
                    return true;
                }
            }
            catch { return false; }
            return false;
        }

        public bool logout()
        {
            try
            {
                NETClient.NETLogout(loginid);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// The result of login is ignored, and loginid decides instead; a zero id returns false
        /// before live view starts. A defaulcam outside 0 to 31 throws inside login, which returns
        /// false and leaves loginid at its previous value.
        /// </summary>
        public bool start(PictureBox pic)
        {
            try
            {
                login();
                if (loginid != 0)
                {
                    uRealHandle = NETClient.NETRealPlay(loginid, cam.defaulcam, pic.Handle);
                    cbRealData = new fRealDataCallBack(cbRealDataFun);
                }
                else
                {
                    return false;
                }
                // Dictionary.Add throws if this login id already has an entry, and the catch turns
                // that into false. The null entry marks the slot until SnapRev fills it.
                lock (bmLock) { bm.Add(loginid.ToString(), null); }
                snapPic();
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Stops live view, stops the play port's video and audio, and repaints the box. The login
        /// ends last.
        /// </summary>
        public bool stop(PictureBox pic)
        {
            try
            {
                NETClient.NETStopRealPlay(uRealHandle);
                NETPlay.NETPlayControl(PLAY_COMMAND.PLAY_STOP, 0);
                NETPlay.NETPlayControl(PLAY_COMMAND.PLAY_STOPAUDIO, 0);
                pic.Refresh();
                logout();
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Requests one snapshot of the default channel with mode 1 and serial 1. The call only
        /// reports whether the request was accepted, and the image itself reaches bm later through
        /// SnapRev.
        /// </summary>
        public bool snapPic()
        {
            try
            {
                SNAP_PARAMS snapParam = new SNAP_PARAMS();
                snapParam.Channel = (uint)cam.defaulcam;
                snapParam.mode = 1;
                snapParam.CmdSerial = 1;
                mycam = cam.defaulcam.ToString();
                bool s = NETClient.NETSnapPicture(loginid, snapParam);
                return s;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
