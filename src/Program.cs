/*
 * Startup runs the settings loads, then the database load, then sign-in. A failed database load
 * only warns, and cancelling sign-in exits before any main window opens. Besides the entry point,
 * the file declares enums for result states, card and car status, and ticket types.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using LorveLio;
using LorveLio.C.Controller;
using LorveLio.C.Other.RfidInterface;

namespace LorveLio
{
    /// <summary>
    /// The start: the station's XML settings from beside LorveLio.exe, this machine's settings from
    /// the database, the sign-in, then the main window for the signed-in user.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // BaseDirectory is used rather than the current working directory, so starting the
            // program from another folder still finds the files.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            MyServerConfig.InitServer(Path.Combine(folder, "ServerConfig.xml"));
            CamConfig.InitServer(Path.Combine(folder, "CamConfig.xml"));
            PorttableConfig.InitServer(Path.Combine(folder, "Porttable.xml"));
            // A failed database load only shows LastError; startup continues to sign-in.
            if (!MyServerConfig.LoadServerConfigFromDatabase())
                MessageBox.Show(MyServerConfig.LastError, "Cấu hình máy trạm", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            UserCar user;
            using (LoginForm signIn = new LoginForm())
            {
                // Any result other than OK from the sign-in dialog ends the program; the dialog is
                // disposed before the main form runs.
                if (signIn.ShowDialog() != DialogResult.OK) return;
                user = signIn.SignedInUser;
            }
            Application.Run(new ModernMainForm(user));
        }
    }
    /// <summary>
    /// Same five members as ChoTrongStatus.
    /// </summary>
    public enum PartStatus
    {
        thanhcong,
        thatbai,
        trungmathe,
        trungten,
        trungkyhieu,
    }
    public enum UserCarStatus
    {
        Exist,
        NotExist
    }
    public enum CarStatus
    {
        ChuaDK,//0
        DaSuDung,//1
        KoTrongBai,//2
        Trungso,//3
        Ok,//4
        Error,//5
        KLuuHinh,//6
        Limit//7
    }

    public enum InsertUserCarStatus
    {
        trungmathe,
        trungusername,
        thanhcong,
        thatbai
    }
    /// <summary>
    /// Only the first three values are explicit; the rest continue at 3, 4 and 5.
    /// </summary>
    public enum TicketType
    {
        Hethan = 0,
        ConHan = 1,
        MienPhiTuDo = 2,
        MienPhiKoTuDo,
        GioiHanTGTuDo,
        GioiHanTGkoTUDo
    }
}
