/*
 * Win32 and resource helpers for the host machine. They hide or show the window of class
 * Shell_TrayWnd, and they can set the user locale's date formats to MM/dd/yyyy. playSound maps
 * each sound enum value to a WAV file embedded in the assembly, and playSoundFromResource plays
 * it, with errors swallowed. It also declares the types and imports needed to install a low-level
 * keyboard hook.
 */
using System;
using System.Runtime.InteropServices;
using System.Media;
using System.Reflection;
using System.IO;
using System.Management;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace LorveLio
{
    public class SystemManager
    {
        /// <summary>
        /// Sequential layout so the fields line up with the native struct that a low-level keyboard
        /// hook receives through lParam.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct KBDLLHOOKSTRUCT
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public int dwExtraInfo;

        }
        public delegate int LowLevelKeyboardProcDelegate(int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam);
        /// <summary>
        /// Hook type id that SetWindowsHookEx expects for a low-level keyboard hook.
        /// </summary>
        public const int WH_KEYBOARD_LL = 13;

        #region api function
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        [DllImport("user32.dll")]
        public static extern int FindWindow(string className, string windowText);
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 1;
        private const int WM_SETTINGCHANGE = 26;
        private const int LOCALE_SSHORTDATE = 31;
        private const int LOCALE_SLONGDATE = 32;
        [DllImport("user32.dll")]
        public static extern int ShowWindow(int hwnd, int command);

        /// <summary>
        /// Bound to the ANSI export SetWindowsHookExA. A caller must keep the delegate it passes
        /// referenced for as long as the hook stays installed.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetWindowsHookExA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        extern public static int SetWindowsHookEx(int idHook, LowLevelKeyboardProcDelegate lpfn, int hMod, int dwThreadId);

        [DllImport("user32", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        extern public static int CallNextHookEx(int hHook, int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam);

        [DllImport("kernel32", SetLastError = true, ExactSpelling = true)]
        extern public static int GetUserDefaultLCID();

        [DllImport("kernel32", SetLastError = true, ExactSpelling = true)]
        extern public static long SetLocaleInfoA(int newLCDID, int constDate, string newFormat);

        [DllImport("kernel32", SetLastError = true, ExactSpelling = true)]
        extern public static long GetProfileStringA(string a, string b, string c, string d, int f);

        public static bool isAllExist = false;
        public bool bDisableTaskManager = false;

        #endregion


        #region method

        /// <summary>
        /// Compares the first two patterns from GetAllDateTimePatterns with MM/dd/yyyy. If the
        /// first differs, it writes LOCALE_SSHORTDATE (0x1f). If the second differs, it writes
        /// LOCALE_SLONGDATE (0x20). Both writes go to the user default locale, and the function
        /// throws if fewer than two patterns come back.
        /// </summary>
        private void setDateTimeSettings()
        {
            string newdatefomat = "MM/dd/yyyy";
            string currentdatefomat = "";
            string ReturnString = new string('1', 25);
            long x = GetProfileStringA("Intl", "sShortDate", "", ReturnString, ReturnString.Length);
            string[] all = System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAllDateTimePatterns();
            currentdatefomat = all[0].ToString();
            if (System.Convert.ToString(newdatefomat) != System.Convert.ToString(currentdatefomat))
            {
                int pc = GetUserDefaultLCID();
                SetLocaleInfoA(pc, 0x1f, newdatefomat);
            }
            currentdatefomat = all[1].ToString();
            if (System.Convert.ToString(newdatefomat) != System.Convert.ToString(currentdatefomat))
            {
                int pc = GetUserDefaultLCID();
                SetLocaleInfoA(pc, 0x20, newdatefomat);
            }
        }
        /// <summary>
        /// Looks up the window by class name and hides it with SW_HIDE (0). ShowStartMenu shows it
        /// again with SW_SHOW (1).
        /// </summary>
        static public void KillStartMenu()
        {
            int hwnd = FindWindow("Shell_TrayWnd", "");
            ShowWindow(hwnd, 0);
        }
        static public void ShowStartMenu()
        {
            int hwnd = FindWindow("Shell_TrayWnd", "");
            ShowWindow(hwnd, 1);
        }
        /// <summary>
        /// Resource names take the form root namespace, folder and file name joined by dots. A
        /// missing name or a load failure is swallowed, so nothing plays and nothing is reported.
        /// </summary>
        public static void playSoundFromResource(string st)
        {
            try
            {
                Assembly asm = Assembly.GetExecutingAssembly();
                using (System.IO.Stream istrm = asm.GetManifestResourceStream(st))
                using (SoundPlayer sp = new SoundPlayer(istrm))
                {
                    sp.Load();
                    sp.Play();
                }
            }
            catch { }
        }
        /// <summary>
        /// Each listed enum value plays its own embedded file. Any other value reaches default and
        /// plays nothing.
        /// </summary>
        public static void playSound(sound sound)
        {
            try
            {
                switch (sound)
                {
                    case sound.chuaDangNhap:
                        playSoundFromResource("LorveLio.Sounds.1-chuadangnhap.wav");
                        break;
                    case sound.matKetNoi:
                        playSoundFromResource("LorveLio.Sounds.2-matketnoi.wav");
                        break;
                    case sound.chuaDKThe:
                        playSoundFromResource("LorveLio.Sounds.3-chuadkthe.wav");
                        break;
                    case sound.theDaHuy:
                        playSoundFromResource("LorveLio.Sounds.4-thedahuy.wav");
                        break;
                    case sound.theDaDung:
                        playSoundFromResource("LorveLio.Sounds.5-thedadung.wav");
                        break;
                    case sound.trungSo:
                        playSoundFromResource("LorveLio.Sounds.6-trungso.wav");
                        break;
                    case sound.moiXeVao:
                        playSoundFromResource("LorveLio.Sounds.7-moixevao.wav");
                        break;
                    case sound.veThangVao:
                        playSoundFromResource("LorveLio.Sounds.8-vethangvao.wav");
                        break;
                    case sound.moiXeRa:
                        playSoundFromResource("LorveLio.Sounds.9-moixera.wav");
                        break;
                    case sound.veThangRa:
                        playSoundFromResource("LorveLio.Sounds.10-vethangra.wav");
                        break;
                    case sound.xeKoTrongBai:
                        playSoundFromResource("LorveLio.Sounds.11-kotrongbai.wav");
                        break;
                    case sound.veThangHetHan:
                        playSoundFromResource("LorveLio.Sounds.12_vthethan.wav");
                        break;
                    case sound.kiemTra:
                        playSoundFromResource("LorveLio.Sounds.13_warm.wav");
                        break;
                    case sound.biensoden:
                        playSoundFromResource("LorveLio.Sounds.14_soden.wav");
                        break;
                    default:
                        break;
                }
            }
            catch { }
        }
        #endregion
    }
}
