/*
 * Holds one audit entry: the action type, free-text details, the user, the time and the machine
 * name, which LogProcess.insertLog trims, defaults and stores.
 */
using System;

namespace LorveLio.C.Controller
{
    public class Log
    {
        string loaithaotac;
        string thongtin;
        string nguoixuly;
        DateTime ngayxuly;
        string _may;

        public string loaiThaoTac { get { return loaithaotac; } set { loaithaotac = value; } }
        public string thongTin { get { return thongtin; } set { thongtin = value; } }
        public string nguoiXuLy { get { return nguoixuly; } set { nguoixuly = value; } }
        /// <summary>
        /// If this is left at DateTime.MinValue, insertLog uses the current time instead.
        /// </summary>
        public DateTime ngayXuLy { get { return ngayxuly; } set { ngayxuly = value; } }
        public string may { get { return _may; } set { _may = value; } }

        public Log()
        {
        }
    }
}
