/*
 * Handles smart card records in the SmartCard table, plus the related part lookups and ticketmonth
 * renewals. Most queries go through UsingSql as SQL text, with string values passed through Escape
 * first. Static methods return DataTables, DataRows or SmartCardM objects for lists, statistics
 * and imports. Instance methods work on the SmartCardM held in the smartCard property, so a caller
 * sets that card (for example with the id constructor) before calling InsertSmartCard or
 * CheckSmartCard. Success of a write is read from UsingSql.Proccess: a result above zero counts as
 * success, and the import loops treat 0 or -1 as a failed row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;


namespace LorveLio
{
    public class SmartCardProcess
    {
        
        
        /// <summary>
        /// Static, so the Count property reads and writes one value shared by every
        /// SmartCardProcess instance.
        /// </summary>
        private static int count;
        
        /// <summary>
        /// The card that InsertSmartCard and CheckSmartCard read from and write into; each
        /// constructor creates one, so it starts non-null.
        /// </summary>
        private SmartCardM SmartCard;

        //Index
        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        /// <summary>
        /// Replacing this object changes which card the instance methods act on.
        /// </summary>
        public SmartCardM smartCard
        {
            get { return SmartCard; }
            set { SmartCard = value; }
        }

        //Constructor
        public SmartCardProcess()
        {
            SmartCard = new SmartCardM();
        }

        /// <summary>
        /// Only Id is set here, which is enough for CheckSmartCard to look the card up and fill in
        /// the remaining fields.
        /// </summary>
        public SmartCardProcess(string id)
        {
            SmartCard = new SmartCardM();
            this.SmartCard.Id = id;
        }

        public static DataTable getSmartCard()
        {
            DataTable dt;
            // The case expression turns the using flag into a display label, and the subquery
            // takes the part name whose id equals the card's type, so typename is null when no
            // part matches.
            string sql = @"select identify, id, using,type, ( case using when 'True' then N'Dùng' else N'Không dùng' end ) as isUsing ,(select top 1 name from part where id = type) as typename from SmartCard order by identify";
            dt = UsingSql.GetQuery(sql);
            // Both columns are computed by the query; they are made writable so callers can edit
            // these cells in the returned table.
            dt.Columns["typename"].ReadOnly = false;
            dt.Columns["isUsing"].ReadOnly = false;
            return dt;
        }
        public static DataTable getSmartCardStt(string id)
        {
            DataTable dt;
            // Looks the card up by its Identify number, and matches part rows on part.Identify =
            // type rather than on part.id as the id-based overload does.
            string sql = @"select *,(select top 1 amount from part where Identify = type) as amount,
                        (select top 1 name from part where Identify = type) as name from smartcard where Identify = '" + Escape(id) + "'";
            dt = UsingSql.GetQuery(sql);
            dt.Columns["amount"].ReadOnly = false;
            dt.Columns["name"].ReadOnly = false;
            return dt;
        }
        /// <summary>
        /// May return several rows when the same id occurs more than once, and zero rows when it is
        /// absent.
        /// </summary>
        public static DataTable getSmartCardId(string id)
        {
            DataTable dt;
            string sql = @"select Identify from smartcard where id = '" + Escape(id) + "'";
            dt = UsingSql.GetQuery(sql);
            return dt;
        }
        // Get Identify from card id         
        public static bool TryGetIdentifyByCardId(string cardId, out int identify)
        {
            // identify is set before any return so the out value is 0 on every false result.
            identify = 0;

            if (string.IsNullOrWhiteSpace(cardId))
                return false;

            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(C.Controller.LogProcess.GetConnectionString()))
            using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(
                @"
select top (1) Identify
from dbo.SmartCard
where ID = @cardId
order by Identify;", connection))
            {
                // The value is trimmed and sent as a typed NVarChar(50) parameter rather than
                // concatenated into the text.
                command.Parameters.Add("@cardId", System.Data.SqlDbType.NVarChar, 50).Value = cardId.Trim();
                connection.Open();

                object value = command.ExecuteScalar();
                // False when no row matches, the column is NULL, or the value does not parse as an
                // int; if several cards share the id, the lowest Identify wins because of the
                // order by.
                return value != null && value != DBNull.Value && int.TryParse(Convert.ToString(value), out identify);
            }
        }

        public static DataTable getSmartCardExport()
        {
            // Returns every column of every card, in Identify order.
            return UsingSql.GetQuery("select * from SmartCard order by identify");
        }
        public static DataTable getSmartCard(string id)
        {
            DataTable dt;
            // Same as getSmartCardStt but keyed on the card id, with part rows matched on part.id
            // = type.
            string sql = @"select *,(select top 1 amount from part where id = type) as amount,
                        (select top 1 name from part where id = type) as name from smartcard where id = '" + Escape(id) + "'";
            dt = UsingSql.GetQuery(sql);
            dt.Columns["amount"].ReadOnly = false;
            dt.Columns["name"].ReadOnly = false;
            return dt;
        }
        public static DataRow getSmartCardRow(string id)
        {
         
                DataTable dt;
                DataRow dr = null;
                string sql = @"select identify, id, using,type, ( case using when 'True' then N'Dùng' else N'Không dùng' end ) as isUsing ,(select top 1 name from part where id = type) as typename from SmartCard where id = '" + Escape(id) + "' order by identify";
                dt = UsingSql.GetQuery(sql);
                // A null result from GetQuery or no match gives null; otherwise only the first row
                // is returned, still attached to its table.
                if (dt != null && dt.Rows.Count > 0)
            {
                dt.Columns["typename"].ReadOnly = false;
                dt.Columns["isUsing"].ReadOnly = false;
                dr = dt.Rows[0];
                   
            }
                return dr;
           
        }
        //Thống kê
        public static DataTable getTotalSmartCard()
        {
            DataTable dt;
            // Per-type counts grouped by type and using, plus three summary rows with type -1 (in
            // use), -2 (not in use) and -3 (all cards); ordering by type ascending puts the
            // summary rows ahead of any real type above -3.
            string sql = @"select * from (
                            (select count(identify) as total,(select top 1 name from part where id = type) as typename,type, (case using when 'True' then N'Dùng' else N'Không dùng' end) as isusing,using from smartcard group by [type], using )
                            union 
                            (select count(identify) as total, N'Tổng thẻ đang dùng'  as typename,-1 as type,N'Dùng' as isusing, 1 as using from smartcard where using = 1)
                            union 
                            (select count(identify) as total, N'Tổng thẻ không dùng'  as typename,-2 as type,N'Không Dùng' as isusing, 1 as using from smartcard where using = 0)
                            union 
                            (select count(identify) as total, N'Tổng thẻ'  as typename,-3 as type,N'Dùng & Không' as isusing, 1 as using from smartcard )) a
                            order by type asc";
            dt = UsingSql.GetQuery(sql);
            // The columns are made writable so the caller can adjust the statistics cells.
            dt.Columns["total"].ReadOnly = false;
            dt.Columns["type"].ReadOnly = false;
            dt.Columns["isusing"].ReadOnly = false;
            return dt;
        }

        public static int getMaxSmartCard(int loai)
        {
            int identify = 0;
            // Highest Identify already used for this type, so new cards can be numbered after it.
            string sql = @"select max(identify) from smartcard where type='" + loai.ToString() + "'";
            DataTable dt = UsingSql.GetQuery(sql);
            // An empty table gives max() NULL, whose text is empty, so TryParse fails and identify
            // stays 0; the method then returns 1. A max of 41 returns 42.
            if (dt != null && dt.Rows.Count > 0)
                int.TryParse(dt.Rows[0][0].ToString(), out identify);
            return identify+1;
        }
        /*
         * Controller
         */
        public SmartCardStatus InsertSmartCard()
        {
            string sql;

            // Checks the id first so a duplicate returns trungmathe without attempting the insert.
            sql = @"select * from smartcard where id = '" + Escape(smartCard.Id) + "'";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
                return SmartCardStatus.trungmathe;
            // The values are positional: Identify, Id, Using (as "True"/"False"), Type, the server
            // time and a new GUID, so they follow the table's column order.
            sql = @"insert into SmartCard values(" + smartCard.Identify.ToString() + ",'" + Escape(smartCard.Id) + "','" + smartCard.Using.ToString()  + "'," + smartCard.Type.ToString() + ",getdate(),newid())";
            if (UsingSql.Proccess(UsingSql.insertQuery("SmartCard",sql)) >  0)
                return SmartCardStatus.thanhcong;
            else
                return SmartCardStatus.thatbai;
        }
        /// <summary>
        /// For each id, appends a log insert and an update that resets dayunlimit to the server
        /// time, then sends the whole batch in one call.
        /// </summary>
        public static bool kichhoatVe(List<string> rowid, string nhanvien)
        {
            string sql = "";
             
            foreach (string i in rowid)
            {
                // The log text holds the card id and today's date in dd/MM/yyyy; the machine name
                // is taken from the local environment.
                sql = sql + "insert into  log values (N'Kích hoạt thẻ',N'Mã thẻ : " + Escape(i) + " \n Ngày kích hoạt : " + DateTime.Now.ToString("dd/MM/yyyy") + "','" +  Escape(nhanvien) + "',getdate(),'" + System.Environment.MachineName + "',newid()) \n";
                sql = sql + "update smartcard set dayunlimit = getdate() where id = '" + Escape(i) + "'";
                
                
            }
                DataSet ds = new DataSet();
                // The batch runs through the DataSet overload of GetQuery; true is returned only
                // when it yields at least one table.
                ds = UsingSql.GetQuery(UsingSql.insertQuery("log", sql), (string)null);
                if (ds != null && ds.Tables.Count > 0)
                    
                
                    return true;
            
                return false;
        }
        /// <summary>
        /// Looks up smartCard.Id and, on a match, copies Identify, Using and Type from the first
        /// row into smartCard and sets isExist; on no match only isExist changes.
        /// </summary>
        public bool CheckSmartCard()
        {
            string sql = @"select * from SmartCard where id = '" + Escape(smartCard.Id) + "'";
            DataTable dt = new DataTable();
            dt = UsingSql.GetQuery(sql);
            if (dt == null)
            {
                smartCard.isExist = SmartCardStatus.no;
                return false;
            }
            else
            {
                if (dt.Rows.Count == 0)
                {
                    smartCard.isExist = SmartCardStatus.no;
                    return false;
                }
                else
                {
                    smartCard.isExist = SmartCardStatus.yes;
                    smartCard.Identify = int.Parse(dt.Rows[0]["identify"].ToString());
                    // The direct cast assumes the using column comes back as a bool.
                    smartCard.Using = (bool)dt.Rows[0]["using"];
                    smartCard.Type = int.Parse(dt.Rows[0]["type"].ToString());
                    return true;
                }
            }
            
        }

        /// <summary>
        /// Returns null when no card has this Identify; otherwise a new SmartCardM built from the
        /// first row, without touching the instance's card.
        /// </summary>
        public SmartCardM getSmartCardbyIdnetify(int identify)
        {
            SmartCardM s = null;
            string sql = "select * from smartcard where identify = " + identify.ToString() + "";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                s = new SmartCardM();
                s.Id = dt.Rows[0]["id"].ToString();
                s.Identify = int.Parse(dt.Rows[0]["identify"].ToString());
                // bool.Parse accepts "True"/"False", which is how a bit column converts to text.
                s.Using = bool.Parse(dt.Rows[0]["using"].ToString());
                s.Type = int.Parse(dt.Rows[0]["type"].ToString());
            }
            return s;
        }

        /// <summary>
        /// Same mapping as getSmartCardbyIdnetify, keyed on the card id; forceDeleteCard uses it to
        /// capture the card before deleting it.
        /// </summary>
        public static SmartCardM getSmartCardbyId(string id)
        {
            SmartCardM s = null;
            string sql = "select * from smartcard where id = '" + Escape(id) + "'";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                s = new SmartCardM();
                s.Id = dt.Rows[0]["id"].ToString();
                s.Identify = int.Parse(dt.Rows[0]["identify"].ToString());
                s.Using = bool.Parse(dt.Rows[0]["using"].ToString());
                s.Type = int.Parse(dt.Rows[0]["type"].ToString());
            }
            return s;
        }

        public SmartCardStatus UpdateSmartCard(SmartCardM sc, string id)
        {
            string sql = "";
            // The duplicate check runs only when the id is changing, so saving a card under its
            // own id is not reported as trungmathe.
            if (sc.Id != id)
            {
                sql = @"select * from smartcard where id = '" + Escape(sc.Id) + "'";
                DataTable dt = UsingSql.GetQuery(sql);
                if (dt != null && dt.Rows.Count > 0)
                    return SmartCardStatus.trungmathe;
            }
            // Finds the row by the old id and writes every field, including the new id; dayunlimit
            // is reset to the server time on every update.
            sql = @"update SmartCard set id = '" + Escape(sc.Id) + "',identify =" + sc.Identify.ToString() + " ,using = '" + sc.Using + "',type =" + sc.Type.ToString() + " ,dayunlimit = getdate() where id = '" + Escape(id) + "'"; ;
            if (UsingSql.Proccess(sql) > 0)
                return SmartCardStatus.thanhcong;
            else
                return SmartCardStatus.thatbai;
        }

        /// <summary>
        /// True only when the card's part has a nonzero limit and more than that many days have
        /// passed since dayunlimit; for example, limit 30 and dayunlimit 31.5 days ago gives true.
        /// </summary>
        public static bool checkLimit(string id)
        {
            string sql = "select dayunlimit, (select top 1 limit from part where id = type) as limit from smartcard where id = '" + Escape(id) + "'";
            DataTable dt = UsingSql.GetQuery(sql);
            // No row, no part limit, or a limit of 0 all mean the card is not over its limit.
            if (dt == null || dt.Rows.Count == 0)
                return false;
            else if (dt.Rows[0]["dayunlimit"].ToString() == "limit" || dt.Rows[0]["limit"].ToString() == "" || dt.Rows[0]["limit"].ToString() == "0")
                return false;
            else
            {
                DateTime time = ((DateTime)dt.Rows[0]["dayunlimit"]);
                int limit = 0;
                // A limit that does not parse leaves 0 and also yields false.
                int.TryParse(dt.Rows[0]["limit"].ToString(), out limit);
                if (limit == 0)
                    return false;
                else if ((DateTime.Now - time).TotalDays > limit)
                    return true;
                else
                    return false;

                
            }

            


        }
        /// <summary>
        /// Builds a filter from the search text: an exact id match, cards whose type maps to a part
        /// with a nonzero limit and a name containing the text, and, when the text is an integer, a
        /// match on identify.
        /// </summary>
        public static DataTable getticketKH(string findHH)
        {
            string addtext = "";
            int temp = -1;
            // The raw text is inserted without quotes in the identify comparison, which is only
            // done after int.TryParse has accepted it.
            if (int.TryParse(findHH, out temp))
                addtext = " and  (id='" + Escape(findHH) + "' or id in (select distinct id from smartcard where type = (select top 1 id from part where id = type and  (limit <> 0 and limit is not null) and  name like N'%" + Escape(findHH) + "%') or identify = " + findHH + "))";
            else
                addtext = " and  (id='" + Escape(findHH) + "' or id in (select distinct id from smartcard where type = (select top 1 id from part where id = type and  (limit <> 0 and limit is not null) and  name like N'%" + Escape(findHH) + "%')))";
            // status is the locked label when the days since dayunlimit exceed the part limit;
            // songay is the absolute day difference. Rows are ordered by status descending, then
            // songay, then card type name.
            string sql = @" select * from (
                            select id,identify, (select top 1 name from part where id = type) as loaithe, 
                            case when datediff(day,dayunlimit,getdate()) > (select top 1 limit from part where id = type) then N'Đã khóa' else N'Chưa khóa' end as status, 
                            abs(datediff(day,dayunlimit,getdate())) as songay ,dayunlimit 
                            from (select *   from smartcard where (1=1 " + addtext + @" )) t)
                            O order by status desc,songay,loaithe  
                            ";
            DataTable dt = UsingSql.GetQuery(sql);
            // Every column is made writable so the grid can edit computed values.
            foreach (DataColumn col in dt.Columns)
                col.ReadOnly = false;
             return dt;
        }

        /// <summary>
        /// Defaults are isLimit 0 and recentDayLog DateTime.MinValue, and they stay that way when
        /// the card is missing or a value fails to parse.
        /// </summary>
        public static limitTicket getLimitStatus(string id)
        {
            limitTicket t = new limitTicket();
            t.isLimit = 0;
            t.recentDayLog = DateTime.MinValue;
            string sql = "select dayunlimit, (select top 1 limit from part where id = type) as isLimit from smartcard where id = '" + Escape(id) + "'";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                // isLimit receives the part limit in days, not a flag; a NULL limit parses as
                // nothing and leaves 0.
                int.TryParse(dt.Rows[0]["isLimit"].ToString(), out t.isLimit);
                DateTime.TryParse(dt.Rows[0]["dayunlimit"].ToString(),out t.recentDayLog);
                   
            }
            return t;
        }

        /// <summary>
        /// Inserts one card per spreadsheet row and returns the ids that failed, separated by
        /// spaces; an empty string means every row went in.
        /// </summary>
        public static string importExcel(DataTable dtExcel)
        {
            string error = "";

            DataTable returntable = dtExcel.Clone();
            int count = 0;
            try
            {
                foreach (DataRow dr in dtExcel.Rows)
                {
                    count ++;
                    // The first row is skipped, so the sheet is expected to start with a header
                    // row.
                    if (count > 1)
                    {
                        string id = dr.ItemArray[0].ToString();
                        string name = dr.ItemArray[1].ToString();
                      
                        string type = dr.ItemArray[2].ToString();
                        string status = "True";
                        string time = "getdate()";
                        // Positional insert: the first sheet column fills the table's first column
                        // (the Identify position used by InsertSmartCard), the second fills the id
                        // position, and new cards start with using True.
                        string sql = @"insert into SmartCard values('" + Escape(id) + "','" + Escape(name) + "','" + status + "','" + Escape(type) + "'," + time + ",newid())";
                        int kq = UsingSql.Proccess(UsingSql.insertQuery("smartcard", sql));
                        // A 0 or -1 result from Proccess marks the row as failed.
                        if (kq == 0 || kq == -1)
                        {
                            error = error + id.ToString() + " ";
                        }
                        


                    }
                }
            }
            catch(Exception err)
            {
                // Any exception replaces the list of failed ids with one fixed message.
                error = "Import lỗi.";
            }
            return error;
        }
        public static bool deleteCard(string id)
        {
            // Soft delete that only clears using; a card that is already not in use matches
            // nothing and gives false.
            string sql = @"update SmartCard set using  = 0 where id = '" + Escape(id) + "' and using <> 0";
            if (UsingSql.Proccess(sql) > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Deletes the row by id and, when a row was removed, writes a log entry describing it.
        /// </summary>
        public static bool forceDeleteCard(string id, string nv)
        {
            string sql = @"delete SmartCard where id = '" + Escape(id) + "'";
            // The card is read before the delete so its fields are still available for the log
            // text.
            SmartCardM card = getSmartCardbyId(id);
            if (UsingSql.Proccess(sql) > 0)
            {
                // The entry records the machine name, nv as the handler, the current time, and the
                // card's Identify, Id, Type and Using values.
                C.Controller.Log log = new C.Controller.Log();
                log.loaiThaoTac = "Xóa thông tin thẻ ";
                log.may = Environment.MachineName;
                log.nguoiXuLy = nv;
                log.ngayXuLy = DateTime.Now;
                log.thongTin = "Xóa thẻ : " + id;
                log.thongTin = log.thongTin + "\n   -STT : " + card.Identify.ToString();
                log.thongTin = log.thongTin + "\n   -Mã thẻ : " + card.Id.ToString();
                log.thongTin = log.thongTin + "\n   -Loại thẻ : " + card.Type.ToString();
                log.thongTin = log.thongTin + "\n   -Sủ dụng : " + card.Using.ToString();
                C.Controller.LogProcess.insertLog(log);
                return true;
            }
            else
            {
                return false;
                
            }
        }
        public static bool forceDeleteCard(List<string> rowid, string id)
        {
            // Deletes by id alone and returns whether any row was affected.
            string sql = @"delete SmartCard where id = '" + Escape(id) + "'";
            if (UsingSql.Proccess(sql) > 0)
                return true;
            else
                return false;
           
        }

        /// <summary>
        /// Extends the ticketmonth rows listed in rowid by the given number of days, logging the
        /// old and new ranges before changing them.
        /// </summary>
        public static bool giahanVe(List<string> rowid, string dates, string nhanvien)
        {
            string sql2 = "";
            string idList = "";
            int isFirstID = 1;
            int days = 0;
            // Text that is not a number gives 0 days.
            int.TryParse(dates, out days);
           
            // Builds a quoted, comma-separated list for the in clause; for example ["5","7"]
            // becomes '5','7'.
            foreach (string i in rowid)
            {
                if (isFirstID == 1)
                {
                    idList = "'" + Escape(i) + "'";
                    isFirstID = 0;
                }
                else
                    idList = idList + ",'" + Escape(i) + "'";
            }
            // Copies each matching ticketmonth row into ticketlog, with the start and end dates
            // written as old -> new in style 3 (dd/mm/yy) and the part name resolved from idpart.
            sql2 = "insert into ticketlog select rowid,N'Gia hạn vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind, (select top 1 name from part where id = idpart), CONVERT(VARCHAR(8), datestart, 3)+ '->' + CONVERT(VARCHAR(8), dateadd(dd," + days.ToString() + ",dateStart), 3),CONVERT(VARCHAR(8), dateend, 3)+ '->'+ CONVERT(VARCHAR(8), dateadd(dd," + days.ToString() + ",dateend), 3),note,amount,amount,'" + Escape(nhanvien) + "',images,dayunlimit,newid() from ticketmonth where rowid in( " + idList + ")";
            if (UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sql2)) > 0)
            {
                // Runs only after the log insert affected rows; both datestart and dateend move by
                // the same number of days.
                sql2 = "update ticketmonth set datestart = dateadd(dd," + days.ToString() + ",datestart), dateend = dateadd(dd," + days.ToString() + ",dateend) where rowid in( " + idList + ")";
                return UsingSql.Proccess(sql2) > 0;
            }
            else
                return false;
        }

        /// <summary>
        /// Deletes the cards listed in a spreadsheet (row label in the first column, card id in the
        /// second) and returns a success message or the failed row labels.
        /// </summary>
        internal static string importDelTheChip(DataTable dtExcel, string nv)
        {
            DataTable returntable = dtExcel.Clone();
            string sql = "";
            string success = "Import thành công.";
            string error = "";
            int count = 0;
            try
            {
                foreach (DataRow dr in dtExcel.Rows)
                {
                    count ++;
                    // count is already 1 on the first pass, so every row, including the first, is
                    // processed.
                    if (count >= 1)
                    {
                        string id = dr.ItemArray[1].ToString();
                        string stt = dr.ItemArray[0].ToString();
                        if (id != "")
                        {
                            // Short ids are left-padded with zeros to 8 characters, so 1234
                            // becomes 00001234 before the delete.
                            while(id.Length < 8)
                                 id = "0" + id;
                                sql = "delete from smartcard where id = '" + Escape(id) + "'";
                                // A delete that removes nothing returns 0 and is reported as a
                                // failed row.
                                int kq = UsingSql.Proccess(UsingSql.insertQuery("smartcard", sql));
                                if (kq == 0 || kq == -1)
                                {
                                    error = error + stt + "\n";
                                }
                                else
                                {

                                }
                            
                        }
                        else
                        {
                            // A blank id is reported as a failed row.
                            error = error + stt + "\n";
                        }


                    }


                }
                if (error == "")
                {
                    return success;
                }
                else
                    return "Các dòng bị lỗi: " + error;
            }
            catch (Exception e)
            {
                // Any exception returns a fixed message instead of the failed-row list.
                return error = "Tắt file excel trước!";
            }
            
        }

        /// <summary>
        /// Marks cards as not in use by Identify number and type from a spreadsheet, skipping the
        /// first two rows, and reports failed rows by the value in the first column.
        /// </summary>
        internal static string importDelSTT(DataTable dtExcel, string nv)
        {
            DataTable returntable = dtExcel.Clone();
            string sql = "";
            string success = "Import thành công.";
            string error = "";
            int count = 0;
            try
            {
                foreach (DataRow dr in dtExcel.Rows)
                {
                    count++;
                    if (count > 2)
                    {
                        string stt = dr.ItemArray[1].ToString();
                        string stt2 = dr.ItemArray[0].ToString();
                        string loaithe = dr.ItemArray[2].ToString();
                        if (stt != "")
                        {
                            // Matches on both identify and type, since the same Identify number
                            // can exist under different types.
                            sql = "update smartcard set using=0 where identify = '" + Escape(stt) + "' and type='" + Escape(loaithe) + "'";
                            int kq = UsingSql.Proccess(UsingSql.insertQuery("smartcard", sql));
                            if (kq == 0 || kq == -1)
                            {
                                error = error + stt2 + "\n";
                            }
                            else
                            {

                            }

                        }
                        else
                        {
                            error = error + stt2 + "\n";
                        }


                    }


                }
                if (error == "")
                {
                    return success;
                }
                else
                    return "Các dòng bị lỗi: " + error;
            }
            catch (Exception e)
            {
                return error = "Tắt file excel trước!";
            }

        }

        /// <summary>
        /// Returns true when the id is free: no matching row, or a null result from GetQuery.
        /// </summary>
        public static bool CheckID(string id)
        {
            string sql = @"select *  from smartcard where id = '" + Escape(id) + "'";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
                return false;
            return true;
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted SQL literal, for example it's
        /// becomes it''s; null becomes an empty string.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
