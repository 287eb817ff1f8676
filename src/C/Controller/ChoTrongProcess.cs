/*
 * Manages rows of the ChoTrong table, keyed by MaBai, each holding a name (TenBai) and two
 * free-space counts. The static getters read rows directly. The insert, update and delete methods
 * act on the ChoTrong held in the Chotrong property, so a caller fills that object first and then
 * calls one of them. Each write that reports more than zero affected rows adds an audit entry
 * through LogProcess.insertLog, naming the given staff member and this machine, and returns
 * thanhcong. Otherwise it returns thatbai and writes no log entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using System.Data.SqlClient;
using System.Management;

namespace LorveLio.C.Controller
{
    public class ChoTrongProcess
    {
        ChoTrong _chotrong;
        public ChoTrong Chotrong { get { return _chotrong; } set { _chotrong = value; } }
        DataTable dtChoTrong = null;
        /// <summary>
        /// Only UpdateChoTrong and SelectChoTrongToList use this field; InsertChoTrong and
        /// DeleteChoTrong build their SQL in local variables of the same name.
        /// </summary>
        String sql = "";


        public ChoTrongProcess()
        {
            _chotrong = new ChoTrong();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside the quoted SQL literals built below,
        /// e.g. a'b becomes a''b; a null value is returned as null.
        /// </summary>
        static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


        public static DataTable getChoTrong()
        {

            string sql = "select * from ChoTrong";
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Returns the first row whose MaBai matches, or null when the query gives no table or no
        /// rows.
        /// </summary>
        public static DataRow getChoTrong(string mabai)
        {
            string sql = "select * from ChoTrong where MaBai = '" + Escape(mabai) + "'";
            DataTable table = UsingSql.GetQuery(sql);
            if (table != null && table.Rows.Count > 0)
            {
                return table.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// A MaBai that already exists is refused with trungmathe before any insert. The insert
        /// names no columns, so its five values (MaBai, TenBai, the two counts, a new GUID) must
        /// follow the table's column order.
        /// </summary>
        public ChoTrongStatus InsertChoTrong(String nhanvien)
        {

            string sql = "select * from ChoTrong where MaBai='" + Escape(_chotrong.MaBai) + "'";
            DataTable tb = UsingSql.GetQuery(sql);
            if (tb != null && tb.Rows.Count > 0)
                return ChoTrongStatus.trungmathe;

            sql = "insert into ChoTrong values (N'" + Escape(_chotrong.MaBai) + "',N'" + Escape(_chotrong.TenBai) + "',"
             + " '" + _chotrong.ChoTrongToiDa.ToString() + "'"

             + " ,'" + _chotrong.ChoTrongHienTai.ToString() + "',newid())";
            ;
            if (UsingSql.Proccess(UsingSql.insertQuery("ChoTrong", sql)) > 0)
            {
                Log log = new Log();
                log.loaiThaoTac = "tạo mới chỗ trống ";
                log.may = Environment.MachineName;
                log.nguoiXuLy = nhanvien;
                log.ngayXuLy = DateTime.Now;

                log.thongTin += "\n   -Mã bãi : " + _chotrong.MaBai;
                log.thongTin += "\n   -Tên bãi : " + _chotrong.TenBai;
                log.thongTin += "\n   -Chỗ trống tối đa : " + _chotrong.ChoTrongToiDa.ToString();
                log.thongTin += "\n   -Chỗ trống hiện tại  : " + _chotrong.ChoTrongHienTai.ToString();

                LogProcess.insertLog(log);

                return ChoTrongStatus.thanhcong;
            }
            else
                return ChoTrongStatus.thatbai;

        }

        /// <summary>
        /// Deletes by MaBai alone; the name and counts in the log entry come from the held object,
        /// not from the row that was removed.
        /// </summary>
        public ChoTrongStatus DeleteChoTrong(String nhanvien)
        {

            string sql = "delete ChoTrong where MaBai = '" + Escape(_chotrong.MaBai) + "'";

            if (UsingSql.Proccess(UsingSql.insertQuery("ChoTrong", sql)) > 0)
            {

                Log log = new Log();
                log.loaiThaoTac = "Xóa chỗ trống ";
                log.may = Environment.MachineName;
                log.nguoiXuLy = nhanvien;
                log.ngayXuLy = DateTime.Now;

                log.thongTin += "\n   -Mã bãi : " + _chotrong.MaBai;
                log.thongTin += "\n   -Tên bãi : " + _chotrong.TenBai;
                log.thongTin += "\n   -Chỗ trống tối đa : " + _chotrong.ChoTrongToiDa.ToString();
                log.thongTin += "\n   -Chỗ trống hiện tại  : " + _chotrong.ChoTrongHienTai.ToString();

                LogProcess.insertLog(log);
                return ChoTrongStatus.thanhcong;
            }
            else
                return ChoTrongStatus.thatbai;

        }

        /// <summary>
        /// Finds the row by MaBai and overwrites its name and both counts. If Proccess reports no
        /// affected rows, for example because no row has that MaBai, the method returns thatbai
        /// without logging.
        /// </summary>
        public ChoTrongStatus UpdateChoTrong(String nhanvien)
        {
            sql = "update ChoTrong set TenBai=N'" + Escape(_chotrong.TenBai) + "', "
             + "ChoTrongToiDa='" + _chotrong.ChoTrongToiDa.ToString() + "', "
             + "ChoTrongHienTai='" + _chotrong.ChoTrongHienTai.ToString() + "'"
             + " where MaBai='" + Escape(_chotrong.MaBai) + "'";
            ;
            if (UsingSql.Proccess(sql) > 0)
            {
                Log log = new Log();
                log.loaiThaoTac = "Cập nhật chỗ trống ";
                log.may = Environment.MachineName;
                log.nguoiXuLy = nhanvien;
                log.ngayXuLy = DateTime.Now;

                log.thongTin += "\n   -Mã bãi : " + _chotrong.MaBai;
                log.thongTin += "\n   -Tên bãi : " + _chotrong.TenBai;
                log.thongTin += "\n   -Chỗ trống tối đa : " + _chotrong.ChoTrongToiDa.ToString();
                log.thongTin += "\n   -Chỗ trống hiện tại  : " + _chotrong.ChoTrongHienTai.ToString();

                LogProcess.insertLog(log);
                return ChoTrongStatus.thanhcong;
            }
            else
                return ChoTrongStatus.thatbai;

        }

        /// <summary>
        /// A row matches on either MaBai or TenBai, so one field alone is enough to find it. When
        /// nothing matches the method returns null, not an empty list, and the fetched table stays
        /// in dtChoTrong.
        /// </summary>
        public List<ChoTrong> SelectChoTrongToList(ChoTrong ct)
        {
            sql = "select * from ChoTrong where MaBai = '" + Escape(ct.MaBai) + "' or TenBai = N'" + Escape(ct.TenBai) + "'";
            dtChoTrong = UsingSql.GetQuery(sql);
            if (dtChoTrong != null && dtChoTrong.Rows.Count > 0)
            {
                return ConvertData.ConvertTo<ChoTrong>(dtChoTrong);
            }
            return null;
        }
    }
}
