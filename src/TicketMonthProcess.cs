/*
 * Manages subscription tickets kept in the ticketmonth table, and every change also writes a row
 * to ticketlog that copies the ticket's columns under a process label. One card id can own many
 * ticketmonth rows, because renewals append a new row, so most reads keep only the highest rowid
 * per id and then require that row's status to be 0 or 1. Most reads and writes build SQL text by
 * concatenating values through EscapeSql and send it to UsingSql. Lost-card search and card
 * replacement instead use parameterised ADO.NET commands, and replacement runs inside one
 * serializable transaction. An instance carries one TicketMonth that insertVeThang, updateVeThang
 * and checkMaVeThang read, while LastLostCardSearchError is static state filled by getDSMatThe.
 */
using System;
using System.Collections.Generic;

namespace LorveLio
{
    /// <summary>
    /// The constructors and the three instance methods work on the single TicketMonth this class
    /// holds; every other member is static and takes its inputs as arguments.
    /// </summary>
    public class TicketMonthProcess
    {
        /// <summary>
        /// getDSMatThe empties this at the start of each call and stores the exception message when
        /// the search fails, so it describes only the latest search. Because it is static, every
        /// caller in the process shares it.
        /// </summary>
        internal static string LastLostCardSearchError { get; private set; }

        /// <summary>
        /// ReplaceLostMonthlyTicket writes this text into the ProcessType column of the ticketlog
        /// row it inserts. It is internal, so other code in the assembly can match on the exact
        /// same text.
        /// </summary>
        internal const string LostCardInvoiceProcessType =
            "Mất thẻ tháng / Đổi mã thẻ";

        private TicketMonth ticketmonth;
        /// <summary>
        /// Both the getter and the setter pass straight through to ticketmonth, so writes through
        /// either name land on the same object. The row-loading constructor relies on this when it
        /// sets Images through the property.
        /// </summary>
        public TicketMonth ticketMonth
        {
            get { return ticketmonth; }
            set { ticketmonth = value; }
        }
        /// <summary>
        /// Starts with an empty TicketMonth, which the caller fills before calling insertVeThang,
        /// updateVeThang or checkMaVeThang.
        /// </summary>
        public TicketMonthProcess()
        {
            ticketmonth = new TicketMonth();
        }
        public static System.Data.DataTable getTicketNote()
        {
            // Takes distinct raw notes from tickets with status 0 or 1. Notes are neither trimmed
            // nor sorted, and null or empty notes stay in the result.
            string sql = "select distinct note from TICKETMONTH where status in (0,1) ";
            System.Data.DataTable dtNote = UsingSql.GetQuery(sql);
            // Clears ReadOnly so callers can edit or add values in the returned table. The null
            // check covers a failed query, in which case null is returned as is.
            if (dtNote != null) dtNote.Columns["note"].ReadOnly = false;
            return dtNote;
        }
        public static System.Data.DataTable getTicketCty()
        {
            // Trims before the distinct, so " ABC" and "ABC" collapse into one entry. nullif turns
            // a value that trims to empty into null, which drops blank companies, and the list is
            // sorted.
            string sql = @"
select distinct ltrim(rtrim(company)) as company
from ticketmonth
where status in (0,1)
  and nullif(ltrim(rtrim(company)),N'') is not null
order by company;";
            System.Data.DataTable dtCty = UsingSql.GetQuery(sql);
            if (dtCty != null) dtCty.Columns["company"].ReadOnly = false;
            return dtCty;
        }
        public static System.Data.DataTable getTicketAddress()
        {
            // Uses the same trimming, blank removal and sorting as getTicketCty, applied to the
            // address column.
            string sql = @"
select distinct ltrim(rtrim(address)) as address
from ticketmonth
where status in(0,1)
  and nullif(ltrim(rtrim(address)),N'') is not null
order by address;";
            System.Data.DataTable dtAddress = UsingSql.GetQuery(sql);
            if (dtAddress != null) dtAddress.Columns["address"].ReadOnly = false;
            return dtAddress;
        }
        /// <summary>
        /// Loads the current record for one card id into the held TicketMonth. If no record is
        /// found, it leaves the defaults in place and sets isTicketmoth to false.
        /// </summary>
        public TicketMonthProcess(string id, System.Windows.Forms.IWin32Window win)
        {
            ticketmonth = new TicketMonth();
            // The inner query finds the highest rowid for each id, and the outer filter keeps that
            // row only when its status is 0 or 1. For example, if an id has rows 10 (status 1) and
            // 25 (status 3), only row 25 qualifies by rowid and it fails the status test. So the
            // id is treated as having no current ticket, even though row 10 is still active.
            string sqlGet = @"select *,(select top 1 name from part where id = idpart) as partName  
            from ticketmonth where rowid in( select stt from (
            select max(rowid) as stt,id from ticketmonth  group by id) t) and status in(0,1) and id ='"+EscapeSql(id)+"'";
          
            System.Data.DataTable dtGet = UsingSql.GetQuery(sqlGet);
            // Only the first row is read. The id filter combined with the max-rowid subquery
            // leaves at most one row per id.
            if (dtGet != null && dtGet.Rows.Count > 0)
            {
                ticketmonth.RowId = dtGet.Rows[0]["Rowid"].ToString();
                ticketmonth.Stt = dtGet.Rows[0]["stt"].ToString();
                ticketmonth.Id = dtGet.Rows[0]["id"].ToString();
                ticketmonth.Digit = dtGet.Rows[0]["digit"].ToString();
                ticketmonth.TenKH = dtGet.Rows[0]["TenKH"].ToString();
                ticketmonth.CMND = dtGet.Rows[0]["CMND"].ToString();
                ticketmonth.Company = dtGet.Rows[0]["Company"].ToString();
                ticketmonth.Email = dtGet.Rows[0]["Email"].ToString();
                ticketmonth.Address = dtGet.Rows[0]["Address"].ToString();
                ticketmonth.CarKind = dtGet.Rows[0]["CarKind"].ToString();
                ticketmonth.IdPart = dtGet.Rows[0]["idPart"].ToString();
                // These direct casts throw if dateStart or dateend is DBNull. Loading therefore
                // assumes both dates are stored.
                ticketmonth.DateStart = (DateTime)dtGet.Rows[0]["dateStart"];
                ticketmonth.DateEnd = (DateTime)dtGet.Rows[0]["dateend"];
                ticketmonth.Note = dtGet.Rows[0]["Note"].ToString();
                ticketmonth.Amount = dtGet.Rows[0]["Amount"].ToString();
                ticketmonth.ChargesAmount = dtGet.Rows[0]["ChargesAmount"].ToString();
                ticketmonth.Account = dtGet.Rows[0]["Account"].ToString();
                ticketMonth.Images = dtGet.Rows[0]["Images"].ToString();
                ticketmonth.DayUnlimit = dtGet.Rows[0]["DayUnlimit"].ToString();
                
            }
            else
                ticketmonth.isTicketmoth = false;
        }
        /// <summary>
        /// Returns each id's current ticket (newest row, status 0 or 1) with a fixed column list
        /// plus the part name resolved from the part table.
        /// </summary>
        public static System.Data.DataTable getTicketList()
        {
            string sqlGet = @"select stt,id,digit,rowid,tenkh,company,address,amount,cmnd,email,datestart,dateend,carkind,note,account,(select top 1 name from part where id = idpart) as partName  
                            from ticketmonth where rowid in( select stt from (
                            select max(rowid) as stt,id from ticketmonth  group by id) t) and status in(0,1)";
            System.Data.DataTable dtGet = UsingSql.GetQuery(sqlGet);
            // Unlocks partName, a computed column, so UI code can write into it.
            if (dtGet != null) dtGet.Columns["partName"].ReadOnly = false;
            return dtGet;
        }
        /// <summary>
        /// Predicts the next rowid as a string, one above the current maximum. The insert and
        /// renewal paths use it to assign rowid values themselves.
        /// </summary>
        public static string getMaxTicketmonth()
        {
            // ISNULL turns the null max of an empty table into 0, so an empty table yields "1". A
            // table whose highest rowid is 57 yields "58".
            string sqlGet = "select ISNULL(max(rowid),0)+1 from ticketmonth ";
            System.Data.DataTable dtGet = UsingSql.GetQuery(sqlGet);
            // If the query fails or returns no rows, the fallback is also "1".
            if (dtGet != null && dtGet.Rows.Count > 0)
            {
                return dtGet.Rows[0][0].ToString();
            }
            else
                return "1";
        }
        /// <summary>
        /// Saves the held ticket as a new row and logs it. On success it returns the stored row
        /// with partName writable; it returns null if the insert yields no rowid or the re-read
        /// finds nothing.
        /// </summary>
        public System.Data.DataRow insertVeThang()
        {
            // Must run before the SQL is built. It overwrites Amount and ChargesAmount with the
            // fee computed from IdPart and the dates, so any amount the caller set is replaced.
            ApplyCalculatedAmount();
            // The OUTPUT clause captures the new rowid into a table variable named after Stt (Stt
            // 42 gives @p42), and the trailing select returns it as the query result. In the
            // positional VALUES list, Amount fills both money slots and 0 follows them. DateStart
            // is reused in the slot after Images, which the other inserts fill from dayunlimit.
            // The start date is written at 00:00:00 and the end at 23:59:59, so both boundary days
            // count in full. ProcessDate has its seconds set to zero.
            string sqlInsert = @"declare  @p" + ticketmonth.Stt.ToString() + "  table (rowid  int);   insert into ticketmonth OUTPUT Inserted.rowid  into @p" + ticketmonth.Stt.ToString() + "   \n                         values (" + getMaxTicketmonth() + ","
                + ticketmonth.Stt + ",'"+EscapeSql(ticketmonth.Id)+"','" + ticketmonth.ProcessDate.ToString("yyyy-MM-dd HH:mm:00")
                + "',N'" + EscapeSql(ticketmonth.Digit) + "',N'" + EscapeSql(ticketmonth.TenKH) + "',N'" + EscapeSql(ticketmonth.CMND) + "',N'"
                + EscapeSql(ticketmonth.Company) + "',N'" + EscapeSql(ticketmonth.Email) + "',N'" + EscapeSql(ticketmonth.Address) + "',N'" + EscapeSql(ticketmonth.CarKind)
                + "'," + ticketmonth.IdPart + ",'" + ticketmonth.DateStart.ToString("yyyy-MM-dd 00:00:00") + "','" + ticketmonth.DateEnd.ToString("yyyy-MM-dd 23:59:59") + "',N'" + EscapeSql(ticketmonth.Note) + "'," + ticketmonth.Amount + "," + ticketmonth.Amount + ",0,'"
                + EscapeSql(ticketMonth.Account) + "','" + EscapeSql(ticketMonth.Images) + "','" + ticketmonth.DateStart.ToString("yyyy-MM-dd 00:00:00") + "',newid());  select * from @p" + ticketmonth.Stt.ToString() + " ";
            System.Data.DataTable dtInsert = UsingSql.GetQuery(UsingSql.insertQuery("ticketmonth", sqlInsert));
            // An empty or failed result means nothing was inserted, and the method returns null
            // before writing any log.
            if (dtInsert != null && dtInsert.Rows.Count > 0)
            {
                // Copies the new row into ticketlog, looked up by the returned rowid. The part
                // name is resolved to text and the dates are converted with style 3, which gives
                // dd/mm/yy.
                sqlInsert = "insert into ticketlog select rowid,N'Thêm vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,(select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),note,amount,0,account,images,dayunlimit,newid() \r\n                        from ticketmonth where rowid = " + dtInsert.Rows[0][0].ToString();
                UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sqlInsert));
                // The same variable is reused for the re-read. The row that is returned therefore
                // holds database-assigned values, such as the generated guid, and not just what
                // was sent.
                sqlInsert = "select *,(select top 1 name from part where id = idpart) as partName from ticketmonth where rowid = " + dtInsert.Rows[0][0].ToString();
            }
            else
                return null;
            System.Data.DataTable dt = UsingSql.GetQuery(sqlInsert);
            if (dt != null && dt.Rows.Count > 0)
            {
                dt.Columns["partName"].ReadOnly = false;
                // The company directory entry is saved only after the insert and the re-read both
                // succeed.
                CompanyDirectoryProcess.SaveCompany(
                    ticketmonth.Company, ticketmonth.Address,
                    ticketmonth.CMND, ticketmonth.Email);
                return dt.Rows[0];
            }
            return null;
        }
        /// <summary>
        /// Looks at the newest row for the held id by ProcessDate. It returns false when that row's
        /// status is 0 or 1, and true when the status is anything else, when there are no rows, or
        /// when the query fails.
        /// </summary>
        public bool checkMaVeThang()
        {
            string sqlcheckMa = "select top 1 status from ticketmonth where id = '" + EscapeSql(ticketmonth.Id) + "' order by ProcessDate desc";
            System.Data.DataTable dtcheckMa = UsingSql.GetQuery(sqlcheckMa);
            if (dtcheckMa != null && dtcheckMa.Rows.Count > 0)
                if (dtcheckMa.Rows[0][0].ToString() == "0" || dtcheckMa.Rows[0][0].ToString() == "1")
                    return false;

            return true;
        }
        /// <summary>
        /// Overwrites an existing row in place, after first logging an old-&gt;new diff. It returns
        /// null if rowid is not an integer or if no row is updated.
        /// </summary>
        public System.Data.DataRow updateVeThang(string rowid,string nhanvien)
        {
            int rowIdValue;
            // Parsing rowid first means only a plain integer is put into the WHERE clauses below.
            if (!int.TryParse(rowid, out rowIdValue))
                return null;
            // The log insert must run before the update, because each case expression reads the
            // row's current value and compares it with the new one. An unchanged field is logged
            // as is; a changed field is logged as "old->new", so a name changed from A to B is
            // logged as "A->B". The part comparison resolves both part ids to names first. Dates
            // are compared as dd/mm/yy text.
            string sqlInsert = @"insert into ticketlog select rowid,
                            N'Chỉnh sửa vé tháng',
                            case when stt='" + EscapeSql(ticketmonth.Stt) + @"' then CONVERT(varchar(50),stt) else CONVERT(varchar(50),stt)+'->'+'" + EscapeSql(ticketmonth.Stt) + @"' end,
                            case when id =N'" + EscapeSql(ticketmonth.Id) + @"' then id else id+'->'+'" + EscapeSql(ticketmonth.Id) + @"' end,
                            getdate(),
                            case when digit =N'" + EscapeSql(ticketmonth.Digit) + @"' then digit else digit+'->'+'" + EscapeSql(ticketmonth.Digit) + @"' end,
                            case when tenkh= N'" + EscapeSql(ticketmonth.TenKH) + @"' then tenkh else tenkh + '->' +N'" + EscapeSql(ticketmonth.TenKH) + @"' end,
                            case when cmnd= N'" + EscapeSql(ticketmonth.CMND) + @"' then cmnd else cmnd + '->' +N'" + EscapeSql(ticketmonth.CMND) + @"' end,
                            case when company= N'" + EscapeSql(ticketmonth.Company) + @"' then company else company + '->' +N'" + EscapeSql(ticketmonth.Company) + @"' end,
                            case when email= N'" + EscapeSql(ticketmonth.Email) + @"' then email else email + '->' +N'" + EscapeSql(ticketmonth.Email) + @"' end,
                            case when address= N'" + EscapeSql(ticketmonth.Address) + @"' then address else address + '->' +N'" + EscapeSql(ticketmonth.Address) + @"' end,
                            case when carkind= N'" + EscapeSql(ticketmonth.CarKind) + @"' then carkind else carkind + '->' +N'" + EscapeSql(ticketmonth.CarKind) + @"' end,
                            case when (select top 1 name from part where id = idpart)= (select top 1 name from part where id = " + ticketmonth.IdPart + @") 
                                    then (select top 1 name from part where id = idpart) 
                                    else (select top 1 name from part where id = idpart) + '->' +(select top 1 name from part where id = " + ticketmonth.IdPart + @") end,
                            case when CONVERT(VARCHAR(8), datestart, 3)='" + ticketmonth.DateStart.ToString("dd/MM/yy") + @"' then  CONVERT(VARCHAR(8), datestart, 3) else CONVERT(VARCHAR(8), datestart, 3) + '->'+'" + ticketmonth.DateStart.ToString("dd/MM/yy") + @"' end,
                            case when CONVERT(VARCHAR(8), dateend, 3)='" + ticketmonth.DateEnd.ToString("dd/MM/yy") + @"' then CONVERT(VARCHAR(8), dateend, 3) else CONVERT(VARCHAR(8), dateend, 3)  + '->' +'" + ticketmonth.DateEnd.ToString("dd/MM/yy") + @"' end,
                            case when note= N'" + EscapeSql(ticketmonth.Note) + @"' then note else note + '->' +N'" + EscapeSql(ticketmonth.Note) + @"' end,
                            case when Amount= '" + EscapeSql(ticketmonth.Amount) + @"' then Amount else Amount + '->' +'" + EscapeSql(ticketmonth.Amount) + @"' end,
                            ChargesAmount,
                            '"+EscapeSql(nhanvien)+@"',
                           '" + EscapeSql(ticketmonth.Images) + @"',dayunlimit,newid() 
                            from ticketmonth where rowid = " + rowIdValue;
            // The result of the log insert is not checked. The update below runs even if logging
            // fails.
            UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sqlInsert));

	            // Besides the edited fields, the update forces status to 1 and resets dayunlimit
	            // to the current time. This restarts the idle count that getticketKH and
	            // checkLimit measure from. Dates are widened to whole days in the same way as in
	            // insertVeThang.
	            sqlInsert = @"update ticketmonth set stt = " + ticketmonth.Stt + ",id = '" + EscapeSql(ticketmonth.Id) + "',digit = N'" + EscapeSql(ticketmonth.Digit) + "',tenkh= N'" + EscapeSql(ticketmonth.TenKH) + "',cmnd= N'" + EscapeSql(ticketmonth.CMND)
	             + "',company= N'" + EscapeSql(ticketmonth.Company) + "',email= N'" + EscapeSql(ticketmonth.Email) + "',address= N'" + EscapeSql(ticketmonth.Address) + "',carkind = N'" + EscapeSql(ticketmonth.CarKind) + "',idpart= " + ticketmonth.IdPart + ",dateStart = '" + ticketmonth.DateStart.ToString("yyyy-MM-dd 00:00:00") + "',dateEnd = '"
	             + ticketmonth.DateEnd.ToString("yyyy-MM-dd 23:59:59") + "',note = N'" + EscapeSql(ticketmonth.Note) + "' ,amount = '" + EscapeSql(ticketmonth.Amount) + "',status = 1,account = '"+EscapeSql(ticketMonth.Account) +"' ,images= N'" + EscapeSql(ticketmonth.Images) + "',dayunlimit=getdate() where rowid = '" + rowIdValue + "'";
            // A positive result from Proccess is taken to mean the row changed, and only then is
            // the row re-read and the company saved.
            if (UsingSql.Proccess(sqlInsert) > 0)
            {
                sqlInsert = "select *,(select top 1 name from part where id = idpart) as partName from ticketmonth where rowid = " + rowIdValue;
                System.Data.DataTable dt=  UsingSql.GetQuery(sqlInsert);
                if (dt != null && dt.Rows.Count > 0)
                {
                    dt.Columns["partName"].ReadOnly = false;
                    CompanyDirectoryProcess.SaveCompany(
                        ticketmonth.Company, ticketmonth.Address,
                        ticketmonth.CMND, ticketmonth.Email);
                    return dt.Rows[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Prices the held ticket with PartMonthlyFeeCalculator over its own part and date range.
        /// It writes the result into both Amount and ChargesAmount.
        /// </summary>
        private void ApplyCalculatedAmount()
        {
            decimal fee = PartMonthlyFeeCalculator.CalculateFee(
                ticketmonth.IdPart,
                ticketmonth.DateStart,
                ticketmonth.DateEnd);
            // The "0" format with invariant culture gives a whole-number string with no group
            // separators. For example, 150000.4 becomes "150000", which can go into SQL text
            // unquoted.
            string amount = fee.ToString("0",
                System.Globalization.CultureInfo.InvariantCulture);

            ticketmonth.Amount = amount;
            ticketmonth.ChargesAmount = amount;
        }
        /// <summary>
        /// Matches an id across rows of any status. It fills only Id and returns null when no row
        /// matches.
        /// </summary>
        public static TicketMonth getTicketbyId(string id)
        {
            TicketMonth ticketMon = null;
            string sqlGetTicketMon = "select * from ticketmonth where id = '" + EscapeSql(id) + "'";
            System.Data.DataTable dt = UsingSql.GetQuery(sqlGetTicketMon);
            if (dt != null && dt.Rows.Count > 0)
            {
                ticketMon = new TicketMonth();
                ticketMon.Id = dt.Rows[0]["id"].ToString();
            }
            return ticketMon;
        }
        /// <summary>
        /// Delegates to TicketLogProcess by card id.
        /// </summary>
        public static bool deleteTicketList(string p,string nhanvien)
        {
            return TicketLogProcess.DeleteTicketWithLog(p, nhanvien);
        }
        /// <summary>
        /// Delegates to the TicketLogProcess overload that also takes a rowid.
        /// </summary>
        public static bool deleteTicketList2(string id, string rowid, string nhanvien)
        {
            return TicketLogProcess.DeleteTicketWithLog(id, rowid, nhanvien);
        }
        /// <summary>
        /// Resets a ticket's dayunlimit to the current time, which restarts the lock countdown
        /// measured from it. It returns false for a non-integer rowid or when no active row (status
        /// 0 or 1) changes.
        /// </summary>
        public static bool unLockTicket(string p,string nhanvien)
        {
            int rowId;
            if (!int.TryParse(p, out rowId))
                return false;
            string sqlInsert = "update ticketmonth set dayunlimit = getdate() where status in (0,1) and rowid = " + rowId;
            if (UsingSql.Proccess(sqlInsert) > 0)
            {
                // The log is written after the update, so it copies the new state. Its dayunlimit
                // slot holds today's date as dd/mm/yy text.
                sqlInsert = "insert into ticketlog select rowid,N'Mở khóa thẻ',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,\r\n                        (select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),note,\r\n                        amount,ChargesAmount,'" + EscapeSql(nhanvien) + "',images,CONVERT(VARCHAR(8), getdate(), 3),newid() from ticketmonth where rowid = " + rowId;
                UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sqlInsert));
                return true;
            }
            return false;
        }
        /// <summary>
        /// Records a payment by adding amount to the ticket's ChargesAmount. It returns false if
        /// the rowid or the amount does not parse, or if no active row changes.
        /// </summary>
        public static bool updateAmount(string p, string amount,string nhanvien)
        {
            int rowId;
            string amountValue;
            // TryFormatSqlNumber normalises the amount to invariant decimal text. For example,
            // "50000" stays "50000" and "1e3" becomes "1000", while "1,000" is rejected.
            if (!int.TryParse(p, out rowId) || !TryFormatSqlNumber(amount, out amountValue))
                return false;
            // The addition happens in SQL, so a ChargesAmount of 200000 plus an amount of 50000
            // becomes 250000.
            string sqlUpdateTicket = "update ticketmonth set ChargesAmount = ChargesAmount +  " + amountValue + " where  status in(0,1) and rowid = " + rowId;
            if (UsingSql.Proccess(sqlUpdateTicket) > 0)
            {
                // This log row copies both amount and the updated chargesamount, so it shows the
                // running total after the payment.
                sqlUpdateTicket = "insert into ticketlog select rowid,N'Thanh toán vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,\r\n                        (select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),note,amount,\r\n                        chargesamount,'" + EscapeSql(nhanvien) + "',images,dayunlimit,newid() from ticketmonth where rowid = " + rowId;
                UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sqlUpdateTicket));

                return true;
            }
            return false;
        }
        /// <summary>
        /// Lists current tickets by expiry. Each row gets a text status chosen by whether dateend
        /// is today or later, and songay holds the absolute number of days to or since dateend.
        /// </summary>
        public static System.Data.DataTable getticketHH(string findHH,int songay)
        {
            string addSQL = "";
            string add = "";
            // Passing -1 or less skips the filter. Otherwise it keeps tickets whose day difference
            // to dateend is below songay: 7 keeps tickets due within 6 days and every expired one,
            // while 0 keeps only expired ones.
            if(songay >-1)
                addSQL = " and datediff(day,getdate(),dateend) < " + songay.ToString();
            if(findHH != "")
            {
                int a = -1;
                // The stt comparison is added only when the search text parses as an integer, so
                // text input never meets the numeric stt column. All other fields are matched with
                // a substring LIKE, except id, which must match exactly.
                if(int.TryParse(findHH,out a))
                    add= " and (digit like N'%"+EscapeSql(findHH)+"%' or tenkh like N'%"+EscapeSql(findHH)+"%' or address like N'%"+EscapeSql(findHH)+"%'  or company like N'%"+EscapeSql(findHH)+"%' or stt = "+ findHH + " or id ='" + EscapeSql(findHH) + "')";
                else
                    add= " and (digit like N'%"+EscapeSql(findHH)+"%' or tenkh like N'%"+EscapeSql(findHH)+"%' or address like N'%"+EscapeSql(findHH)+"%'  or company like N'%"+EscapeSql(findHH)+"%' or id ='" + EscapeSql(findHH) + "')";
            }
                
            // Part names are looked up by converting idpart to nvarchar. Results are ordered by
            // the status text descending, then by songay ascending.
            string sqlGetHH = @"select * from (
	                            select rowid,stt,id,digit,carkind,idpart,
                                (select top (1) p.name from part p
                                 where p.id = convert(nvarchar(50), tc.idpart)) as cardtype,
                                tenkh,cmnd,company,email,images,address,amount,chargesamount,note, 
	                            case when datediff(day,getdate(),dateend) >=0 then N'Còn hạn' else N'Hết hạn' end as status, 
	                            abs(datediff(day,getdate(),dateend)) as songay,datestart,dateend ,account 
	                            from (select *   from ticketmonth where rowid in( select stt from (
		                            select max(rowid) as stt,id from ticketmonth  group by id) t) and status in(0,1) "+addSQL+" "+add+" ) tc)\r\n                            t order by status desc,songay ";
            System.Data.DataTable dtSQLHH = UsingSql.GetQuery(sqlGetHH);
            // A failed query gives an empty table instead of null, so callers can bind the result
            // directly.
            if (dtSQLHH == null) return new System.Data.DataTable();
            // All columns are unlocked, because several are computed expressions that callers may
            // want to edit in the grid.
            foreach (System.Data.DataColumn c in dtSQLHH.Columns)
                c.ReadOnly = false;
            return dtSQLHH;
        }
        /// <summary>
        /// Lists current tickets by lock state. It uses the same search filter as getticketHH, but
        /// measures days since dayunlimit instead of days to expiry.
        /// </summary>
        public static System.Data.DataTable getticketKH(string findHH)
        {
            string add = "";
            if (findHH != "")
            {
                int a = -1;
                if (int.TryParse(findHH, out a))
                    add = " and (digit like N'%" + EscapeSql(findHH) + "%' or tenkh like N'%" + EscapeSql(findHH) + "%' or address like N'%" + EscapeSql(findHH) + "%'  or company like N'%" + EscapeSql(findHH) + "%' or stt = " + findHH + " or id ='" + EscapeSql(findHH) + "')";
                else
                    add = " and (digit like N'%" + EscapeSql(findHH) + "%' or tenkh like N'%" + EscapeSql(findHH) + "%' or address like N'%" + EscapeSql(findHH) + "%'  or company like N'%" + EscapeSql(findHH) + "%' or id ='" + EscapeSql(findHH) + "')";
            }
            // r is the number of days since dayunlimit. The status is "Đã khóa" when r is greater
            // than setcard.ticketlimitday; for example, with a limit of 30, an unlock 31 days ago
            // gives that label and one 30 days ago does not. The subquery reads ticketlimitday
            // with no filter, so whatever single value it returns is used.
            string sqlGetHH = "\r\n                            select * from (\r\n                            select rowid,stt,id,digit,tenkh,cmnd,company,email,images,address,amount,chargesamount,carkind,idpart,datediff(day,dayunlimit,getdate()) as r, \n                            case when datediff(day,dayunlimit,getdate()) > (select ticketlimitday from setcard) then N'Đã khóa' else N'Chưa khóa' end as status, \r\n                            abs(datediff(day,getdate(),dayunlimit)) as songay,datestart,dateend ,dayunlimit,account \r\n                            from (select *   from ticketmonth where rowid in( select stt from (\r\n                                select max(rowid) as stt,id from ticketmonth  group by id) t) and status in(0,1) " + add + " ) tc)\r\n                            t order by status desc,songay  \r\n                            ";
            System.Data.DataTable dtSQLHH = UsingSql.GetQuery(sqlGetHH);
            if (dtSQLHH == null) return new System.Data.DataTable();
            foreach (System.Data.DataColumn c in dtSQLHH.Columns)
                c.ReadOnly = false;
            return dtSQLHH;
        }
        /// <summary>
        /// Drops the list of renewed rowids for callers that do not need it.
        /// </summary>
        public static bool giahanVe(List<string> rowid, DateTime dateStart, DateTime dateEnd, string nhanvien)
        {
            List<string> renewedRowIds;
            return giahanVe(rowid, dateStart, dateEnd, nhanvien,
                out renewedRowIds);
        }

        /// <summary>
        /// dateStart is not passed on. Each renewal starts the day after that ticket's current
        /// expiry, and only dateEnd sets the target.
        /// </summary>
        public static bool giahanVe(List<string> rowid, DateTime dateStart,
            DateTime dateEnd, string nhanvien, out List<string> renewedRowIds)
        {
            return giahanVeDenNgay(rowid, dateEnd, nhanvien, out renewedRowIds);
        }

        /// <summary>
        /// Renews each listed ticket up to newExpiryDate by appending a new row, and logs the new
        /// rows. It returns false when the list is empty, when no ticket qualifies, or when the
        /// batch returns no result sets.
        /// </summary>
        public static bool giahanVeDenNgay(List<string> rowid, DateTime newExpiryDate,
            string nhanvien, out List<string> renewedRowIds)
        {
            renewedRowIds = new List<string>();
            if (rowid == null || rowid.Count == 0) return false;
            // Only the date part is used, so the time of day in newExpiryDate does not matter.
            DateTime targetExpiry = newExpiryDate.Date;
            string sqlInsert = "";
            string list = "";
            int rowIdSeed = 1;
            // The seed starts at the next free rowid and supplies the rowids of the new rows. If
            // parsing fails, out sets the seed to 0 rather than leaving it at 1.
            int.TryParse(getMaxTicketmonth(), out rowIdSeed);

            foreach (string r in rowid)
            {
                int rowId;
                if (!int.TryParse(r, out rowId)) continue;

                var source = GetRenewalSource(rowId);
                // Rowids that do not parse, rows that are missing, and rows with a null dateend
                // are skipped without failing the whole call.
                if (source == null || source["dateend"] == DBNull.Value) continue;
                DateTime currentExpiry = Convert.ToDateTime(source["dateend"]).Date;
                // A ticket that already expires on or after the target is skipped, so renewing
                // never shortens a ticket or duplicates an existing period.
                if (targetExpiry <= currentExpiry) continue;

                // If the current expiry is day D and the target is D+30, the new row covers D+1
                // through D+30. The fee, however, is computed over the range from D to D+30.
                DateTime nextDateStart = currentExpiry.AddDays(1);
                decimal amountNumber = PartMonthlyFeeCalculator.CalculateFee(
                    source["idpart"].ToString(), currentExpiry, targetExpiry);
                string amount = amountNumber.ToString("0",
                    System.Globalization.CultureInfo.InvariantCulture);
                // For each ticket, the batch first sets the old row's chargesamount to its amount.
                // It then copies the old row into a new one with the seed as rowid, the new dates
                // and amount, chargesamount 0, status 0, the staff name in the account slot, and
                // the old dayunlimit. Each table variable is named after the seed (@p57, @p58 and
                // so on), because one T-SQL batch cannot declare the same variable twice. Rows
                // with status 2 are neither touched nor copied.
                sqlInsert += @"
                        update ticketmonth set chargesamount = amount where rowid = "
                    + rowId + @"  and status <>2   
                        declare @p" + rowIdSeed + @"  table (rowid  varchar(30));  insert ticketmonth  OUTPUT Inserted.rowid  into @p"
                    + rowIdSeed + @"  
                        select " + rowIdSeed + @", stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,idpart,'"
                    + nextDateStart.ToString("yyyy-MM-dd 00:00:00") + @"',
                        '" + targetExpiry.ToString("yyyy-MM-dd 23:59:59") + @"',note,'"
                    + amount + @"',0,0,N'"
                    + EscapeSql(nhanvien) + @"',images,dayunlimit,newid() from ticketmonth t
                        where status <>2   and rowid = " + rowId + @"; 
                        select * from @p" + rowIdSeed + @"   ";
                // Each ticket that is added to the batch moves the seed on by one, so rowids and
                // variable names stay distinct within the call.
                rowIdSeed++;
            }
            // If no ticket qualified, nothing is sent.
            if (string.IsNullOrWhiteSpace(sqlInsert)) return false;

            // Each select from an @p variable returns its own result set, so the DataSet has one
            // table per ticket that was added to the batch.
            System.Data.DataSet ds = UsingSql.GetQuery(UsingSql.insertQuery("ticketmonth", sqlInsert), null);
            if (ds != null && ds.Tables.Count > 0)
            {
                // A table with no rows means the insert for that ticket matched nothing, for
                // example because its status was 2. Only the rowids that were actually inserted
                // are collected.
                foreach (System.Data.DataTable dt in ds.Tables)
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        list += dt.Rows[0][0].ToString() + ",";
                        renewedRowIds.Add(dt.Rows[0][0].ToString());
                    }
                // The trailing -1 closes the comma-separated list and keeps the IN clause valid.
                // For example, rowids 58 and 59 give "58,59,-1".
                list += "-1";
                // Logs the new rows, not the old ones. The amount appears in both money slots.
                sqlInsert = "insert into ticketlog select rowid,N'Gia hạn vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,(select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),note,amount,amount,N'" + EscapeSql(nhanvien) + "',images,dayunlimit,newid() from ticketmonth where rowid in (" + list + ")";
                UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sqlInsert));
                return true;
            }
            return false;
        }
        /// <summary>
        /// Drops the list of renewed rowids for callers that do not need it.
        /// </summary>
        public static bool giahanVe(List<string> rowid, string dates,string nhanvien)
        {
            List<string> renewedRowIds;
            return giahanVe(rowid, dates, nhanvien, out renewedRowIds);
        }

        /// <summary>
        /// Renews each listed ticket by a number of days counted from its current expiry, appending
        /// new rows as giahanVeDenNgay does. Success depends on the log insert reporting rows.
        /// </summary>
        public static bool giahanVe(List<string> rowid, string dates,
            string nhanvien, out List<string> renewedRowIds)
        {
            renewedRowIds = new List<string>();
            int day;
            // dates must parse to a positive whole number of days. Zero, negative or non-numeric
            // input returns false before anything is queried.
            if (rowid == null || rowid.Count == 0 || !int.TryParse(dates, out day) || day <= 0)
                return false;
            string sqlInsert = "";
            string list = "";
            int rowIdSeed = 1;
                // If parsing fails, out sets the seed to 0 rather than leaving it at 1.
                int.TryParse(getMaxTicketmonth(), out rowIdSeed);

                foreach (string r in rowid)
                {
                    int rowId;
                    if (!int.TryParse(r, out rowId))
                        continue;

                    var source = GetRenewalSource(rowId);
                    if (source == null || source["dateend"] == DBNull.Value) continue;
                    DateTime currentExpiry = Convert.ToDateTime(source["dateend"]).Date;
                    // With dates of 30 and a current expiry on day D, the new row runs from D+1 to
                    // D+30.
                    DateTime nextDateStart = currentExpiry.AddDays(1);
                    DateTime nextDateEnd = currentExpiry.AddDays(day);
                    // The fee is computed from D+1 to D+31, which is day days after the new start.
                    decimal amountNumber = PartMonthlyFeeCalculator.CalculateFee(
                        source["idpart"].ToString(),
                        nextDateStart,
                        nextDateStart.AddDays(day));
                    string amount = amountNumber.ToString("0",
                        System.Globalization.CultureInfo.InvariantCulture);

                    // The batch uses the same per-ticket structure as giahanVeDenNgay: set the old
                    // row's chargesamount to its amount, copy the row with seed-based rowid and
                    // variable name, and return the new rowid. Rows with status 2 are excluded
                    // from both statements.
                    sqlInsert = sqlInsert + @"
                        update ticketmonth set chargesamount = amount where rowid = " + rowId + @"  and status <>2   
                        declare @p" + rowIdSeed.ToString() + @" table (rowid  varchar(30)); insert ticketmonth  OUTPUT Inserted.rowid into @p" + rowIdSeed.ToString() + @" 
                        select " + rowIdSeed.ToString() + @", stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,idpart,
                        '" + nextDateStart.ToString("yyyy-MM-dd 00:00:00") + @"','" + nextDateEnd.ToString("yyyy-MM-dd 23:59:59") + @"',note,'" + amount + @"',0,0,N'" + EscapeSql(nhanvien) + @"',images,dayunlimit,newid() from ticketmonth t
                        where status <>2 and rowid = " + rowId + @";  
                        select * from @p" + rowIdSeed.ToString() + @" ";
                    rowIdSeed++;
                }
                // If every entry was skipped, nothing is sent.
                if (string.IsNullOrWhiteSpace(sqlInsert)) return false;

                System.Data.DataSet ds = UsingSql.GetQuery(UsingSql.insertQuery("ticketmonth", sqlInsert), null);

                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (System.Data.DataTable dt in ds.Tables)
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            list += dt.Rows[0][0].ToString() + ",";
                            renewedRowIds.Add(dt.Rows[0][0].ToString());
                        }
                    
                }
                // Unlike the other renewal method, this step and the log insert run even when the
                // batch returned nothing. In that case the list is only "-1", the log insert
                // matches no row, and the method returns false if Proccess reports nothing
                // inserted.
                list += "-1";
                sqlInsert = @"insert into ticketlog select rowid,N'Gia hạn vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,
                    (select top 1 name from part where id = idpart),
                    CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),
                    note,amount,amount,N'" + EscapeSql(nhanvien) + @"',images,dayunlimit,newid() from ticketmonth where rowid in( " + list + @")";
                if (UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sqlInsert)) > 0)
                    return true;
            return false;
        }

        /// <summary>
        /// Reads the fields renewal needs (idpart and dateend) for one rowid. It returns null when
        /// the query fails or finds nothing.
        /// </summary>
        private static System.Data.DataRow GetRenewalSource(int rowId)
        {
            System.Data.DataTable table = UsingSql.GetQuery(
                "select top 1 rowid,idpart,dateend from ticketmonth where rowid="
                + rowId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return table != null && table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, and treats null as
        /// empty text. For example, a'b becomes a''b. Only quotes are changed, so values placed
        /// outside quotes get no help from this.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Parses with invariant culture and NumberStyles.Float, which allows a sign, a decimal
        /// point and an exponent but no group separators. On success it writes the value back as
        /// invariant text, so "12.50" stays "12.50" and "2e2" becomes "200". On failure number is
        /// null.
        /// </summary>
        private static bool TryFormatSqlNumber(string value, out string number)
        {
            decimal parsed;
            number = null;
            if (!decimal.TryParse((value ?? string.Empty).Trim(),
                System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out parsed))
                return false;
            number = parsed.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return true;
        }
        /// <summary>
        /// Marks an id's current active ticket as lost, then logs it. The result is true only if
        /// the log insert reports inserted rows.
        /// </summary>
        public static bool setLuuMatTheThang(string id,string nhanvien)
        {
            // Only the newest row among those with status 0 or 1 is set to status 3, and account
            // is set to the staff name. The status <> 3 guard stops a row already marked lost from
            // being changed again.
            string sqlUpdateLost = "update ticketmonth set status = 3,account = '" + EscapeSql(nhanvien) + "' where status <>3 and rowid in(select top (1) rowid from ticketmonth where id = '" + EscapeSql(id) + "' and status in(0,1) order by rowid desc) ";
            // The log query picks the newest status-3 row for the id, which is the row just
            // marked. The log insert is built only when the update changed a row.
            if (UsingSql.Proccess(sqlUpdateLost) > 0)
                sqlUpdateLost = "insert into ticketlog select rowid,N'Mất vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,(select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),\r\n                        note,amount,chargesamount,'" + EscapeSql(nhanvien) + "',images,dayunlimit,newid() from ticketmonth \r\n                        where rowid in(select top (1) rowid from ticketmonth where id = '" + EscapeSql(id) + "' and status in(3) order by rowid desc)";
            if (UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sqlUpdateLost)) > 0)
                return true;
            return false;
        }
        /// <summary>
        /// Searches tickets for card replacement. The results include every lost row (status 3)
        /// plus each id's newest row when it is active. Errors are caught, so the method returns an
        /// empty table and sets LastLostCardSearchError instead of throwing.
        /// </summary>
        public static System.Data.DataTable getDSMatThe(string condition)
        {
            var data = new System.Data.DataTable();
            LastLostCardSearchError = string.Empty;
            string search = (condition ?? string.Empty).Trim();
            int sequence;
            // When the search text is numeric, stt is also compared for equality. Otherwise
            // @Sequence holds 0 but is ignored, because @HasSequence is false.
            bool hasSequence = int.TryParse(search, out sequence);

            // For each ticket, the outer apply takes the most recent car row for the same id with
            // matthe non-zero, and uses its timeend as dateLost. An empty search matches every
            // row. Rows that have a dateLost come first, newest first, and rows are then ordered
            // by rowid descending.
            const string sql = @"
select t.rowid, t.stt, t.id, t.digit, t.tenkh, t.address,
       t.cmnd, t.company, t.email, t.carkind, t.idpart,
       (select top (1) name from dbo.part where id = t.idpart) as partName,
       t.dateStart, t.dateEnd,
       lost.dateLost,
       t.note, t.account, t.status, t.amount, t.chargesamount
from dbo.ticketmonth t
outer apply
(
    select top (1) c.timeend as dateLost
    from dbo.car c
    where c.id = t.id and c.matthe <> 0
    order by c.timeend desc
) lost
where
    (t.status = 3 or
     (t.rowid = (select max(latest.rowid) from dbo.ticketmonth latest
                 where latest.id = t.id) and t.status in (0,1)))
    and (@Search = N''
         or (@HasSequence = 1 and t.stt = @Sequence)
         or t.id like @Pattern
         or t.digit like @Pattern
         or t.tenkh like @Pattern
         or t.address like @Pattern
         or t.company like @Pattern)
order by case when lost.dateLost is null then 1 else 0 end,
         lost.dateLost desc, t.rowid desc;";

            try
            {
                using (var connection = new System.Data.SqlClient.SqlConnection(
                    LorveLio.C.Controller.LogProcess.GetConnectionString()))
                using (var command = new System.Data.SqlClient.SqlCommand(sql, connection))
                using (var adapter = new System.Data.SqlClient.SqlDataAdapter(command))
                {
                    // The search is sent as parameters, so the text is matched literally and is
                    // never parsed as SQL. The pattern wraps it in % for a substring match.
                    command.Parameters.Add("@Search", System.Data.SqlDbType.NVarChar, 300).Value = search;
                    command.Parameters.Add("@Pattern", System.Data.SqlDbType.NVarChar, 304).Value = "%" + search + "%";
                    command.Parameters.Add("@HasSequence", System.Data.SqlDbType.Bit).Value = hasSequence;
                    command.Parameters.Add("@Sequence", System.Data.SqlDbType.Int).Value = sequence;
                    // Fill opens and closes the connection itself.
                    adapter.Fill(data);
                }
            }
            catch (System.Exception exception)
            {
                LastLostCardSearchError = exception.Message;
            }

            return data;
        }

        /// <summary>
        /// Checks a scanned card before replacement, outside any transaction. On success it returns
        /// the card's Identify value as sequence; otherwise message explains the failure.
        /// ReplaceLostMonthlyTicket repeats these checks under locks, so a true result here does
        /// not reserve the card.
        /// </summary>
        internal static bool TryGetAvailableReplacementCard(
            string cardId, string expectedPartId, out int sequence, out string message)
        {
            sequence = 0;
            message = string.Empty;

            // A blank id is rejected before the database is contacted.
            string card = (cardId ?? string.Empty).Trim();
            if (card.Length == 0)
            {
                message = "Quét hoặc nhập mã thẻ mới.";
                return false;
            }

            try
            {
                using (var connection = new System.Data.SqlClient.SqlConnection(
                    LorveLio.C.Controller.LogProcess.GetConnectionString()))
                {
                    // The connection is opened explicitly here, because both commands below run on
                    // it directly rather than through an adapter.
                    connection.Open();
                    int type;
                    bool using_;
                    using (var command = new System.Data.SqlClient.SqlCommand(@"
select top (1) Identify, [Using], [Type]
from dbo.SmartCard
where ID = @CardID;", connection))
                    {
                        command.Parameters.Add("@CardID",
                            System.Data.SqlDbType.NVarChar, 100).Value = card;
                        using (var reader = command.ExecuteReader())
                        {
                            if (!reader.Read())
                            {
                                message = "Mã thẻ mới chưa có trong danh mục thẻ.";
                                return false;
                            }
                            // The card must exist in SmartCard. Identify becomes the sequence, and
                            // Using and Type feed the checks that follow.
                            sequence = System.Convert.ToInt32(reader["Identify"]);
                            using_ = System.Convert.ToBoolean(reader["Using"]);
                            type = System.Convert.ToInt32(reader["Type"]);
                        }
                    }
                    // A card that is marked not in use is rejected.
                    if (!using_)
                    {
                        message = "Thẻ mới đang bị khóa (Sử dụng = Không). Hãy bật sử dụng cho thẻ.";
                        return false;
                    }

                    int expectedPart;
                    // The type check runs only when expectedPartId is an integer. A blank or
                    // non-numeric part skips it.
                    if (int.TryParse(expectedPartId, out expectedPart)
                        && expectedPart != type)
                    {
                        message = "Loại thẻ mới không khớp với loại xe của vé tháng.";
                        return false;
                    }

                    // Any ticket row with status 0, 1 or 3 that already carries this card blocks
                    // it. No row is excluded here, unlike in the locked check inside
                    // ReplaceLostMonthlyTicket.
                    using (var command = new System.Data.SqlClient.SqlCommand(@"
select count(*)
from dbo.TicketMonth
where ID = @CardID and [Status] in (0,1,3);", connection))
                    {
                        command.Parameters.Add("@CardID",
                            System.Data.SqlDbType.NVarChar, 100).Value = card;
                        if (System.Convert.ToInt32(command.ExecuteScalar()) > 0)
                        {
                            message = "Mã thẻ mới đã gắn với một vé tháng khác.";
                            return false;
                        }
                    }
                }

                message = "Thẻ sẵn sàng — số thứ tự " + sequence + ".";
                return true;
            }
            catch (System.Exception exception)
            {
                // Connection and query errors become a failure message instead of an exception.
                message = "Không kiểm tra được thẻ mới: " + exception.Message;
                return false;
            }
        }

        /// <summary>
        /// Moves one ticket row from its lost card to a new card and logs a lost-card fee. Every
        /// step runs in one serializable transaction. The result carries the inputs, Success and
        /// NewSequence, or ErrorMessage for the first rule that failed.
        /// </summary>
        internal static LostCardReplacementResult ReplaceLostMonthlyTicket(
            int rowId, string expectedOldCard, string newCard,
            decimal lostCardFee, string actor)
        {
            var result = new LostCardReplacementResult
            {
                RowId = rowId,
                OldCard = (expectedOldCard ?? string.Empty).Trim(),
                NewCard = (newCard ?? string.Empty).Trim(),
                LostCardFee = lostCardFee
            };

            // These checks need no database: the rowid must be positive, both card ids must be
            // non-blank after trimming, and the two ids must differ ignoring case.
            if (rowId <= 0 || result.OldCard.Length == 0 || result.NewCard.Length == 0)
            {
                result.ErrorMessage = "Thông tin thẻ cũ hoặc thẻ mới không hợp lệ.";
                return result;
            }

            if (string.Equals(result.OldCard, result.NewCard,
                System.StringComparison.OrdinalIgnoreCase))
            {
                result.ErrorMessage = "Thẻ mới phải khác thẻ đã mất.";
                return result;
            }

            // A fee of zero or less is refused, so a replacement cannot be recorded without a
            // charge.
            if (lostCardFee <= 0)
            {
                result.ErrorMessage = "Phí mất thẻ chưa được cấu hình hoặc đang bằng 0.";
                return result;
            }

            string connectionString =
                LorveLio.C.Controller.LogProcess.GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                result.ErrorMessage = "Chưa có cấu hình kết nối cơ sở dữ liệu.";
                return result;
            }

            try
            {
                using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    connection.Open();
                    // Serializable isolation together with updlock and holdlock keeps the rows
                    // read below locked until commit. A second replacement of the same ticket or
                    // card waits instead of interleaving. An early return disposes the transaction
                    // without committing, so its changes are rolled back.
                    using (var transaction = connection.BeginTransaction(
                        System.Data.IsolationLevel.Serializable))
                    {
                        string currentCard, partId;
                        int status;
                        // Reads the ticket under an update lock so nothing can change it between
                        // this check and the update.
                        using (var command = new System.Data.SqlClient.SqlCommand(@"
select top (1) ID, IDPart, [Status]
from dbo.TicketMonth with (updlock, holdlock)
where RowID = @RowID;", connection, transaction))
                        {
                            command.Parameters.Add("@RowID",
                                System.Data.SqlDbType.Int).Value = rowId;
                            using (var reader = command.ExecuteReader())
                            {
                                if (!reader.Read())
                                {
                                    result.ErrorMessage = "Vé tháng đã chọn không còn tồn tại.";
                                    return result;
                                }
                                currentCard = System.Convert.ToString(reader["ID"]).Trim();
                                partId = System.Convert.ToString(reader["IDPart"]).Trim();
                                status = System.Convert.ToInt32(reader["Status"]);
                            }
                        }

                        // The stored card must still equal the card the caller saw. If another
                        // change already swapped it, the caller is told to reload instead of
                        // overwriting.
                        if (!string.Equals(currentCard, result.OldCard,
                            System.StringComparison.OrdinalIgnoreCase))
                        {
                            result.ErrorMessage =
                                "Dữ liệu vé tháng đã thay đổi. Vui lòng tìm và chọn lại.";
                            return result;
                        }
                        // Active (0, 1) and lost (3) tickets can be switched. Any other status
                        // stops the replacement.
                        if (status != 0 && status != 1 && status != 3)
                        {
                            result.ErrorMessage = "Vé tháng này không còn hiệu lực để đổi thẻ.";
                            return result;
                        }

                        int newSequence, newType;
                        bool newUsing;
                        // The new card row is locked as well, so its Using flag cannot change
                        // before the SmartCard update below.
                        using (var command = new System.Data.SqlClient.SqlCommand(@"
select top (1) Identify, [Using], [Type]
from dbo.SmartCard with (updlock, holdlock)
where ID = @NewCard;", connection, transaction))
                        {
                            command.Parameters.Add("@NewCard",
                                System.Data.SqlDbType.NVarChar, 100).Value = result.NewCard;
                            using (var reader = command.ExecuteReader())
                            {
                                if (!reader.Read())
                                {
                                    result.ErrorMessage =
                                        "Mã thẻ mới chưa có trong danh mục thẻ.";
                                    return result;
                                }
                                newSequence = System.Convert.ToInt32(reader["Identify"]);
                                newUsing = System.Convert.ToBoolean(reader["Using"]);
                                newType = System.Convert.ToInt32(reader["Type"]);
                            }
                        }
                        if (!newUsing)
                        {
                            result.ErrorMessage =
                                "Thẻ mới đang bị khóa (Sử dụng = Không). Hãy bật sử dụng cho thẻ.";
                            return result;
                        }

                        int expectedPart;
                        // The card's Type must equal the ticket's IDPart whenever IDPart is
                        // numeric, which matches the rule in TryGetAvailableReplacementCard.
                        if (int.TryParse(partId, out expectedPart) && expectedPart != newType)
                        {
                            result.ErrorMessage =
                                "Loại thẻ mới không khớp với loại xe của vé tháng.";
                            return result;
                        }

                        // Excludes this ticket's own row. The range lock from holdlock also stops
                        // another transaction from attaching the new card until this one ends.
                        using (var command = new System.Data.SqlClient.SqlCommand(@"
select count(*)
from dbo.TicketMonth with (updlock, holdlock)
where RowID <> @RowID and ID = @NewCard and [Status] in (0,1,3);", connection, transaction))
                        {
                            command.Parameters.Add("@RowID",
                                System.Data.SqlDbType.Int).Value = rowId;
                            command.Parameters.Add("@NewCard",
                                System.Data.SqlDbType.NVarChar, 100).Value = result.NewCard;
                            if (System.Convert.ToInt32(command.ExecuteScalar()) > 0)
                            {
                                result.ErrorMessage =
                                    "Mã thẻ mới đã gắn với một vé tháng khác.";
                                return result;
                            }
                        }

                        // The log insert below names these invoice columns, so the replacement
                        // stops early if any of them is missing, rather than failing after the
                        // ticket has already been changed.
                        if (!HasInvoiceColumns(connection, transaction))
                        {
                            result.ErrorMessage =
                                "Bảng nhật ký vé tháng chưa có đủ cột hóa đơn điện tử.";
                            return result;
                        }

                        // The WHERE clause repeats the old-card match as a final guard. Exactly
                        // one changed row is required. The ticket takes the new card, its Identify
                        // value as STT, and status 1, even if it was marked lost.
                        using (var command = new System.Data.SqlClient.SqlCommand(@"
update dbo.TicketMonth
set ID = @NewCard, STT = @NewSequence, [Status] = 1
where RowID = @RowID and ID = @OldCard;", connection, transaction))
                        {
                            AddReplacementParameters(command, rowId,
                                result.OldCard, result.NewCard, newSequence);
                            if (command.ExecuteNonQuery() != 1)
                            {
                                result.ErrorMessage =
                                    "Không cập nhật được vé tháng. Vui lòng tải lại dữ liệu.";
                                return result;
                            }
                        }

                        // Only open car sessions (TimeEnd null) that reference the old card are
                        // moved. ID becomes the new card, while IDTicketMonth changes only where
                        // it held the old card; a session with ID = old and a different
                        // IDTicketMonth keeps that IDTicketMonth. Zero matching sessions is fine.
                        using (var command = new System.Data.SqlClient.SqlCommand(@"
update dbo.Car
set ID = @NewCard,
    IDTicketMonth = case when IDTicketMonth = @OldCard
                         then @NewCard else IDTicketMonth end
where TimeEnd is null and (ID = @OldCard or IDTicketMonth = @OldCard);", connection, transaction))
                        {
                            AddReplacementParameters(command, rowId,
                                result.OldCard, result.NewCard, newSequence);
                            command.ExecuteNonQuery();
                        }

                        // One statement sets Using to 1 on the new card and 0 on the old one.
                        using (var command = new System.Data.SqlClient.SqlCommand(@"
update dbo.SmartCard
set [Using] = case when ID = @NewCard then 1 else 0 end
where ID in (@OldCard, @NewCard);", connection, transaction))
                        {
                            command.Parameters.Add("@OldCard",
                                System.Data.SqlDbType.NVarChar, 100).Value = result.OldCard;
                            command.Parameters.Add("@NewCard",
                                System.Data.SqlDbType.NVarChar, 100).Value = result.NewCard;
                            command.ExecuteNonQuery();
                        }

                        var processDate = System.DateTime.Now;
                        // The rowguid column and its newid() value are added only when ticketlog
                        // has that column, so the same code works with either table shape.
                        bool hasCardRowGuid = HasColumn(connection, transaction, "ticketlog", "rowguid");
                        // The log row takes the new card and sequence, puts the fee in Amount with
                        // ChargesAmount 0, and uses the actor as Account. Dates are formatted with
                        // style 103 (dd/mm/yyyy), unlike the dd/mm/yy used by the other logs. The
                        // invoice fields start with status 0, a pending note in errorlog, TypeInv
                        // 0 and the fixed product name.
                        string insertSql = @"
insert into dbo.ticketlog
([RowID],[ProcessType],[STT],[ID],[DateProcess],[Digit],[TenKH],[CMND],
 [Company],[EMail],[Address],[CarKind],[IDPart],[DateStart],[DateEnd],
 [Note],[Amount],[ChargesAmount],[Account],[Images],[DayUnLimit],
 [status],[ikey],[errorlog],[timeprocess],[Notax],[TypeInv],[Location],[ProductName]"
                            + (hasCardRowGuid ? ",[rowguid])" : ")")
                            + @"
select RowID, @ProcessType, @NewSequence, @NewCard, @ProcessDate, Digit,
       TenKH, CMND, Company, EMail, Address, CarKind,
       (select top (1) p.Name from dbo.Part p where p.ID = TicketMonth.IDPart),
       convert(varchar(10), DateStart, 103),
       convert(varchar(10), DateEnd, 103), Note, @LostCardFee, 0, @Actor,
       Images, DayUnLimit, 0, null, N'Chờ phát hành hóa đơn phí mất thẻ.',
       null, null, 0, null, @ProductName"
                            + (hasCardRowGuid ? ",newid()" : string.Empty)
                            + @"
from dbo.TicketMonth
where RowID = @RowID;";

                        using (var command = new System.Data.SqlClient.SqlCommand(
                            insertSql, connection, transaction))
                        {
                            command.Parameters.Add("@ProcessType",
                                System.Data.SqlDbType.NVarChar, 150).Value = LostCardInvoiceProcessType;
                            command.Parameters.Add("@NewSequence",
                                System.Data.SqlDbType.Int).Value = newSequence;
                            command.Parameters.Add("@NewCard",
                                System.Data.SqlDbType.NVarChar, 100).Value = result.NewCard;
                            command.Parameters.Add("@ProcessDate",
                                System.Data.SqlDbType.DateTime).Value = processDate;
                            // The fee is declared as decimal(18,0) through the Precision and Scale
                            // set just below.
                            command.Parameters.Add("@LostCardFee",
                                System.Data.SqlDbType.Decimal).Value = lostCardFee;
                            command.Parameters["@LostCardFee"].Precision = 18;
                            command.Parameters["@LostCardFee"].Scale = 0;
                            // A blank actor is recorded as "admin". Otherwise the actor is
                            // trimmed.
                            command.Parameters.Add("@Actor",
                                System.Data.SqlDbType.NVarChar, 100).Value =
                                string.IsNullOrWhiteSpace(actor) ? "admin" : actor.Trim();
                            command.Parameters.Add("@ProductName",
                                System.Data.SqlDbType.NVarChar, 500).Value =
                                "PHÍ CẤP LẠI THẺ XE THÁNG";
                            command.Parameters.Add("@RowID",
                                System.Data.SqlDbType.Int).Value = rowId;
                            // Exactly one log row must be inserted. Otherwise the method returns,
                            // and the ticket, car and card changes are rolled back with the
                            // transaction.
                            if (command.ExecuteNonQuery() != 1)
                            {
                                result.ErrorMessage = "Không tạo được bản ghi hóa đơn phí mất thẻ.";
                                return result;
                            }
                        }

                        // Commit comes last, so Success is set only after every change has been
                        // stored together.
                        transaction.Commit();
                        result.NewSequence = newSequence;
                        result.Success = true;
                        return result;
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Any exception, including one raised after some statements have run, is reported
                // as an error. The uncommitted transaction is rolled back when it is disposed.
                result.ErrorMessage = "Không thể đổi thẻ: " + exception.Message;
                return result;
            }
        }

        /// <summary>
        /// Adds the four parameters shared by the ticket and car updates. It must be called once
        /// per command, because adding a name twice would duplicate it.
        /// </summary>
        private static void AddReplacementParameters(
            System.Data.SqlClient.SqlCommand command, int rowId,
            string oldCard, string newCard, int newSequence)
        {
            command.Parameters.Add("@RowID", System.Data.SqlDbType.Int).Value = rowId;
            command.Parameters.Add("@OldCard",
                System.Data.SqlDbType.NVarChar, 100).Value = oldCard;
            command.Parameters.Add("@NewCard",
                System.Data.SqlDbType.NVarChar, 100).Value = newCard;
            command.Parameters.Add("@NewSequence",
                System.Data.SqlDbType.Int).Value = newSequence;
        }

        /// <summary>
        /// Counts how many of the eight invoice column names exist on dbo.ticketlog. It returns
        /// true only when all eight are found.
        /// </summary>
        private static bool HasInvoiceColumns(
            System.Data.SqlClient.SqlConnection connection,
            System.Data.SqlClient.SqlTransaction transaction)
        {
            using (var command = new System.Data.SqlClient.SqlCommand(@"
select count(*) from sys.columns
where object_id = object_id(N'dbo.ticketlog')
  and name in (N'status',N'ikey',N'errorlog',N'timeprocess',
               N'Notax',N'TypeInv',N'Location',N'ProductName');",
                connection, transaction))
            {
                return System.Convert.ToInt32(command.ExecuteScalar()) == 8;
            }
        }

        /// <summary>
        /// Resolves the table name as "dbo." plus table, and reports whether the named column
        /// exists on it. Both names are passed as parameters.
        /// </summary>
        private static bool HasColumn(
            System.Data.SqlClient.SqlConnection connection,
            System.Data.SqlClient.SqlTransaction transaction,
            string table,
            string column)
        {
            using (var command = new System.Data.SqlClient.SqlCommand(@"
select count(*) from sys.columns
where object_id = object_id(@TableName) and name = @ColumnName;",
                connection, transaction))
            {
                command.Parameters.Add("@TableName",
                    System.Data.SqlDbType.NVarChar, 300).Value = "dbo." + table;
                command.Parameters.Add("@ColumnName",
                    System.Data.SqlDbType.NVarChar, 128).Value = column;
                return System.Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Older entry point for card replacement. The lost-card fee comes from settings, and only
        /// the success flag is returned.
        /// </summary>
        public static bool updateLostTicket(string Rowid, string newSTT, string id, string newid, string nhanvien)
        {
			SetCard setCard = SetCardProcess.getSetCard();
			decimal lostCardFee = 0M;
			// The fee setting is parsed with NumberStyles.Number under invariant culture, so
			// "50,000" becomes 50000. A missing or unparsable setting leaves the fee at 0, which
			// ReplaceLostMonthlyTicket then refuses.
			decimal.TryParse(setCard == null ? string.Empty : setCard.LostCard,
				System.Globalization.NumberStyles.Number,
				System.Globalization.CultureInfo.InvariantCulture,
				out lostCardFee);
            int rowId;
            // id is the old card and newid the new one. A non-integer Rowid returns false before
            // any database work.
            return int.TryParse(Rowid, out rowId) &&
                ReplaceLostMonthlyTicket(rowId, id, newid, lostCardFee, nhanvien).Success;
        }
        /// <summary>
        /// Builds a two-table report. The first table holds car fees grouped by IDOut plus a total
        /// row. The second holds ticket amounts grouped by part name plus a total row, for tickets
        /// with status 0 or 1 processed in the range.
        /// </summary>
        public static System.Data.DataSet getTienThuVT(DateTime tungay, DateTime denngay)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            string sqlSelect = @"SELECT * FROM ( select idout, SUM(cost) AS COST , COUNT(COST) AS TOTAL from Car where TimeEnd >= '2013-06-22 00:00:00' and TimeEnd < '2013-06-23 00:00:00' group by IDOut
				UNION 
				SELECT N'__TỔNG', SUM(cost) AS COST  ,COUNT(COST) AS TOTAL from Car where TimeEnd >= '2013-06-22 00:00:00' and TimeEnd < '2013-06-23 00:00:00') f
				order by idout  desc";
            // Each occurrence of the two literal timestamps is replaced with tungay and denngay
            // formatted to the minute. The car range is half-open (>= start, < end).
            sqlSelect = sqlSelect.Replace("2013-06-22 00:00:00", tungay.ToString("yyyy-MM-dd HH:mm:00")).Replace("2013-06-23 00:00:00", denngay.ToString("yyyy-MM-dd HH:mm:00"));
            ds.Tables.Add(UsingSql.GetQuery(sqlSelect));
            sqlSelect = @"SELECT * FROM ( SELECT (SELECT NAME FROM Part P WHERE P.ID =T.IDPart) AS IDPART ,ISNULL(COUNT( AMOUNT ),0) AS TOTAL ,ISNULL(SUM(CONVERT(INT,AMOUNT)),0) AS COST FROM TicketMonth T WHERE Amount>0 AND Status IN (0,1) AND T.ProcessDate BETWEEN '2013-06-22 00:00:00' AND '2013-06-23 00:00:00'  GROUP BY IDPart
                            UNION
                            SELECT N'____TỔNG'T,ISNULL(COUNT( AMOUNT ),0) AS TOTAL,ISNULL(SUM(CONVERT(INT,AMOUNT)),0) AS COS FROM TicketMonth T WHERE Amount>0 AND Status IN (0,1)  AND T.ProcessDate BETWEEN '2013-06-22 00:00:00' AND '2013-06-23 00:00:00' ) L ORDER BY IDPART";
            // The ticket query uses BETWEEN, so both ends of its range are inclusive, unlike the
            // car query.
            sqlSelect = sqlSelect.Replace("2013-06-22 00:00:00" , tungay.ToString("yyyy-MM-dd HH:mm:00")).Replace("2013-06-23 00:00:00" , denngay.ToString("yyyy-MM-dd HH:mm:00"));
            // Tables.Add throws if GetQuery returns null, so a failed query surfaces as an
            // exception here.
            ds.Tables.Add(UsingSql.GetQuery(sqlSelect));
            return ds;
        }
        /// <summary>
        /// Builds a two-table report for tickets with a positive amount and status 0 or 1 processed
        /// in the range. The first table holds the count and amount sum per company; the second
        /// holds the detail rows numbered by company, then by start date.
        /// </summary>
        public static System.Data.DataSet getReportDetailsVT(DateTime fromdate,DateTime todate)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            string sqlGetVT = @"select company ,COUNT(RowID) as soluong, SUM(convert(int,amount)) as tien from TicketMonth t where  
                            t.processdate between '2013-06-17 08:24:00.000' and '2013-07-17 08:24:00.000' and amount >0 and status in (0,1)
                            group by COMPANY";
            // These bounds keep seconds, unlike getTienThuVT, and BETWEEN makes both ends
            // inclusive.
            sqlGetVT = sqlGetVT.Replace("2013-06-17 08:24:00.000", fromdate.ToString("yyyy-MM-dd HH:mm:ss")).Replace("2013-07-17 08:24:00.000", todate.ToString("yyyy-MM-dd HH:mm:ss"));
            ds.Tables.Add(UsingSql.GetQuery(sqlGetVT));

            sqlGetVT = @" select *,ROW_NUMBER() OVER(ORDER BY COMPANY, t.dateStart) AS Row,
                            (select name from part p where p.id = t.idpart) as part 
                            from ticketmonth t where   
                            t.processdate between '2013-06-17 08:24:00.000' and '2013-07-17 08:24:00.000' and amount >0 and status in (0,1) ";
            sqlGetVT = sqlGetVT.Replace("2013-06-17 08:24:00.000", fromdate.ToString("yyyy-MM-dd HH:mm:ss")).Replace("2013-07-17 08:24:00.000", todate.ToString("yyyy-MM-dd HH:mm:ss"));
            ds.Tables.Add(UsingSql.GetQuery(sqlGetVT));
           
            return ds;
        }
        /// <summary>
        /// Returns true when the card counts as locked for idleness. That requires both its last
        /// monthly-ticket use and its last unlock to be more than TicketLimit days ago, or only the
        /// unlock when the card has no car record.
        /// </summary>
        public static bool checkLimit(string id)
        {
            // A TicketLimit of "0" turns the check off. The int.Parse calls below throw if the
            // setting is not an integer.
            if (SetCardProcess.getSetCard().TicketLimit == "0")
                return false;
            string sqlGetTicket = "select top (1) timeend,timestart,idticketmonth from car where id = '" + EscapeSql(id) + "' order by timestart desc";
            System.Data.DataTable dt = UsingSql.GetQuery(sqlGetTicket);
            if (dt != null && dt.Rows.Count > 0)
            {
                // If the latest car record was not a monthly-ticket use, the card is never treated
                // as locked.
                if (dt.Rows[0]["idticketmonth"].ToString() == "")
                    return false;
                DateTime endUse;
                // A finished session is measured from its exit time. A session still in progress
                // is measured from its entry time.
                if (dt.Rows[0]["timeend"].ToString() != "")
                    endUse = (DateTime)dt.Rows[0]["timeend"];
                else
                    endUse = (DateTime)dt.Rows[0]["timeStart"];
                // Both limits must be exceeded. For example, with a limit of 30, a last exit 40
                // days ago and an unlock 10 days ago, 10 is not over 30, so the result is false.
                if ((DateTime.Now - endUse).TotalDays > int.Parse(SetCardProcess.setCard.TicketLimit))
                {
                    sqlGetTicket = "select top (1) DayUnLimit from ticketmonth where id = '" + EscapeSql(id) + "' and status in(0,1)  ORDER BY rowid desc";
                    dt = UsingSql.GetQuery(sqlGetTicket);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        endUse = (DateTime)dt.Rows[0]["DayUnLimit"];
                        if ((DateTime.Now - endUse).TotalDays > int.Parse(SetCardProcess.setCard.TicketLimit))
                            return true;
                    }
                }
            }
            else
            {
                // When the card has no car history, the newest active ticket's unlock date alone
                // decides.
                sqlGetTicket = "select top (1) DayUnLimit from ticketmonth where id = '" + EscapeSql(id) + "' and status in(0,1)  ORDER BY rowid desc";
                dt = UsingSql.GetQuery(sqlGetTicket);
                if (dt != null && dt.Rows.Count > 0)
                {
                    DateTime endUse = (DateTime)dt.Rows[0]["DayUnLimit"];
                    if ((DateTime.Now - endUse).TotalDays > int.Parse(SetCardProcess.setCard.TicketLimit))
                        return true;
                }
            }
            
            return false;
        }
        /// <summary>
        /// Re-activates each listed ticket by resetting dayunlimit to now, logging each change
        /// first. A null list throws when enumerated.
        /// </summary>
        public static bool kichhoatVe(List<string> rowid,string nhanvien)
        {
            string sqlUpdatetick = "";
            int rowIdSeed = 1;
            int.TryParse(getMaxTicketmonth(), out rowIdSeed);
            foreach (string r in rowid)
            {
                int rowId;
                if (!int.TryParse(r, out rowId))
                    continue;
                // The log insert comes before the update in the batch, so CONVERT reads the old
                // dayunlimit. The log therefore shows "old->today" in dd/mm/yy form.
                sqlUpdatetick += "insert into ticketlog select rowid,N'Kích hoạt vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind, (select top 1 name from part where id = idpart), CONVERT(VARCHAR(8), datestart, 3) ,\r\n                CONVERT(VARCHAR(8), dateend, 3) ,note,amount,0,'" + EscapeSql(nhanvien) + "',images,CONVERT(VARCHAR(8),dayunlimit , 3)+ '->'+ CONVERT(VARCHAR(8), getdate(), 3),newid() from ticketmonth where rowid =" + rowId + " \n ";
                // Rows with status 2 are not reset, but their log rows are still written.
                sqlUpdatetick += @"update ticketmonth set dayunlimit = getdate()
                        where status <>2 and rowid = " + rowId;
            }
            // Success is judged only by the returned DataSet holding at least one table.
            System.Data.DataSet ds = UsingSql.GetQuery(UsingSql.insertQuery("ticketlog", sqlUpdatetick), null);
            if (ds != null && ds.Tables.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Imports full ticket rows from a sheet by column position. It returns a message listing
        /// the row numbers that failed, or one error text if the whole import throws.
        /// </summary>
        internal static string importExcel(System.Data.DataTable dtExcel)
        {
            System.Data.DataTable tempExcel = dtExcel.Clone();
            string sqlInsert = "";
            string dongkhongthanhcong = "Import thành công. Các dòng bị lỗi\n";
            int stt = 0;
            try
            {
                foreach (System.Data.DataRow r in dtExcel.Rows)
                {
                    stt++;
                    // The first nine rows are skipped. stt counts every row from 1, so the
                    // reported numbers match the row position in dtExcel.
                    if (stt < 10)
                        continue;
                    string id = r.ItemArray[2].ToString();
                    // Left-pads the card id with zeros to eight characters, so "1234" becomes
                    // "00001234". Longer ids are kept as they are.
                    for (; id.Length < 8; id = "0" + id) ;
                    string lstDateNgayBD = "";
                    try
                    {
                        // A numeric cell is read as an OLE Automation date serial and reformatted.
                        // Anything else falls back to the raw cell text, which is then inserted as
                        // given.
                        lstDateNgayBD = DateTime.FromOADate(double.Parse(r.ItemArray[3].ToString())).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    catch
                    {
                        lstDateNgayBD = r.ItemArray[3].ToString();
                    }
                    string datestart = "";
                    try
                    {
                        datestart = DateTime.FromOADate(double.Parse(r.ItemArray[12].ToString())).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    catch
                    {
                        datestart = r.ItemArray[12].ToString();
                    }
                    string dateend = "";
                    try
                    {
                        dateend = DateTime.FromOADate(double.Parse(r.ItemArray[13].ToString())).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    catch
                    {
                        dateend = r.ItemArray[13].ToString();
                    }

                    string DayUnLimit = "";
                    try
                    {
                        DayUnLimit = DateTime.FromOADate(double.Parse(r.ItemArray[20].ToString())).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    catch
                    {
                        DayUnLimit = r.ItemArray[20].ToString();
                    }
                    string col0, col1, col11, col15, col16, col17;
                    // rowid, stt, idpart, amount, chargesamount and status must all be numbers. A
                    // row that fails is reported and skipped before any SQL is built.
                    if (!TryFormatSqlNumber(r.ItemArray[0].ToString(), out col0)
                        || !TryFormatSqlNumber(r.ItemArray[1].ToString(), out col1)
                        || !TryFormatSqlNumber(r.ItemArray[11].ToString(), out col11)
                        || !TryFormatSqlNumber(r.ItemArray[15].ToString(), out col15)
                        || !TryFormatSqlNumber(r.ItemArray[16].ToString(), out col16)
                        || !TryFormatSqlNumber(r.ItemArray[17].ToString(), out col17))
                    {
                        dongkhongthanhcong += stt + "\n";
                        continue;
                    }
                    // Inserts 22 positional values in the same column order that the other inserts
                    // use, including the caller-supplied rowid.
                    sqlInsert = "insert into ticketmonth values (" + col0 + ","
                                + col1 + ",'" + EscapeSql(id) + "','" + EscapeSql(lstDateNgayBD) + "','"
                                + EscapeSql(r.ItemArray[4].ToString()) + "',N'" + EscapeSql(r.ItemArray[5].ToString()) + "','"
                                + EscapeSql(r.ItemArray[6].ToString()) + "',N'" + EscapeSql(r.ItemArray[7].ToString()) + "','" + EscapeSql(r.ItemArray[8].ToString())
                                + "',N'" + EscapeSql(r.ItemArray[9].ToString()) + "','" + EscapeSql(r.ItemArray[10].ToString()) + "'," + col11
                                + ",'" + EscapeSql(datestart) + "','" + EscapeSql(dateend)+ "',N'" + EscapeSql(r.ItemArray[14].ToString()) + "'," + col15
                                + "," + col16 + "," + col17 + ",'" + EscapeSql(r.ItemArray[18].ToString())
                                + "','" + EscapeSql(r.ItemArray[19].ToString()) + "','" +EscapeSql(DayUnLimit)+ "',newid())  ";
                    // A result of 0 from Proccess marks the row as failed. The loop continues with
                    // the next row.
                    if (UsingSql.Proccess(UsingSql.insertQuery("ticketmonth", sqlInsert)) == 0)
                    {
                        dongkhongthanhcong += stt + "\n";
                    }

                }
            }
            catch
            {
                // An exception replaces the whole message, including row numbers already
                // collected.
                dongkhongthanhcong = "Import vé tháng lỗi";
            }
            return dongkhongthanhcong;
        }
        /// <summary>
        /// Returns each id's current ticket with every column plus partName, for export.
        /// </summary>
        public static System.Data.DataTable getExportList()
        {
            string sql = @"select *,(select top 1 name from part where id = idpart) as partName  
                            from ticketmonth where rowid in( select stt from (
                            select max(rowid) as stt,id from ticketmonth  group by id) t) and status in(0,1)";
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Imports short ticket rows, skipping ids that already have an active ticket. Rowids are
        /// assigned from getMaxRowIDTicketMonth. It returns a fixed success text only when no row
        /// was reported.
        /// </summary>
        internal static string importExcel(System.Data.DataTable dtExcel,string nv)
        {
            System.Data.DataTable tempExcel = dtExcel.Clone();
            string sqlInsert = "";
            string dongkhongthanhcong = "Import thành công.";
            string dongkhongthanhcongDB="";
            int stt = 0;
            // rowid increases once per row that has an id, whether the row is inserted or skipped
            // as a duplicate. Rows without an id do not use a rowid.
            int rowid = getMaxRowIDTicketMonth();
            try
            {
                foreach (System.Data.DataRow r in dtExcel.Rows)
                {
                    stt++;
                    // As in the other import, the first nine rows are skipped.
                    if (stt < 10)
                        continue;
                    string id = r.ItemArray[1].ToString();
                    if (id != "")
                    {
                        for (; id.Length < 8; id = "0" + id) ;
                        string dateEnd = "";
                        try
                        {
                            dateEnd = DateTime.FromOADate(double.Parse(r.ItemArray[7].ToString())).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        catch
                        {
                            dateEnd = r.ItemArray[7].ToString();
                        }
                        string dateStart = "";
                        try
                        {
                            dateStart = DateTime.FromOADate(double.Parse(r.ItemArray[8].ToString())).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        catch
                        {
                            dateStart = r.ItemArray[8].ToString();
                        }

                        sqlInsert = "select * from ticketmonth where id = '" + EscapeSql(id) + "' and status in (0,1)";
                        System.Data.DataTable dtInsert = UsingSql.GetQuery(sqlInsert);
                        // Any existing row for the id with status 0 or 1 blocks the insert. A null
                        // result from the query throws here and ends in the catch below.
                        if (dtInsert.Rows.Count == 0)
                        {
                            // Columns the sheet does not provide go in as empty strings.
                            // Processing time and dayunlimit use the server's current time, and
                            // column 1 is stored unpadded in the images slot.
                            sqlInsert = "insert into ticketmonth values ('" + rowid + "','" + EscapeSql(r.ItemArray[0].ToString()) + "','" + EscapeSql(id) + "',getDate(),'" + EscapeSql(r.ItemArray[2].ToString()) + "',N'" + EscapeSql(r.ItemArray[3].ToString()) + "','',N'" + EscapeSql(r.ItemArray[4].ToString()) + "','','','" + EscapeSql(r.ItemArray[5].ToString()) + "','" + EscapeSql(r.ItemArray[6].ToString()) + "','" + EscapeSql(dateEnd) + "','" + EscapeSql(dateStart) + "','','','','','" + EscapeSql(nv) + "','" + EscapeSql(r.ItemArray[1].ToString()) + "',getDate(),newid())";
                            rowid++;
                            if (UsingSql.Proccess(UsingSql.insertQuery("ticketmonth", sqlInsert)) == 0)
                            {
                                dongkhongthanhcongDB = dongkhongthanhcongDB + stt + "\n";
                            }
                        }
                        else
                        {
                            // A duplicate is reported by the sheet's own STT value from column 0,
                            // not by row position.
                            dongkhongthanhcongDB = dongkhongthanhcongDB +" STT" + r.ItemArray[0].ToString() + "\n";
                            rowid++;
                        }
                    }
                    else
                    {
                        dongkhongthanhcongDB = dongkhongthanhcongDB +" STT" + r.ItemArray[0].ToString() + "\n";
                    }
                }
                if (dongkhongthanhcongDB=="")
                {
                    return dongkhongthanhcong;
                }
                else{return dongkhongthanhcongDB;}
            }
            catch (Exception)
            {
                // Any exception replaces the collected list with one error text.
                dongkhongthanhcongDB = "importExcel vé tháng lỗi";
            }
            return dongkhongthanhcongDB;
        }

        /// <summary>
        /// Deletes every ticketmonth row, of any status, for each padded card id in the sheet. It
        /// returns a list of failed rows or a success text.
        /// </summary>
        internal static string importDelTic(System.Data.DataTable dtExcel, string nv)
        {
            System.Data.DataTable tempExcel = dtExcel.Clone();
            string sqlInsert = "";
            string dongkhongthanhcong = "Import thành công.";
            string dongkhongthanhcongDB = "";
            int stt = 0;
            try
            {
                foreach (System.Data.DataRow r in dtExcel.Rows)
                {
                    stt++;
                    // Skips the first two rows, which is a different offset from the imports
                    // above.
                    if (stt > 2)
                    {
                        string id = r.ItemArray[1].ToString();
                        string id2 = r.ItemArray[0].ToString();
                        if (id != "")
                        {
                            for (; id.Length < 8; id = "0" + id) ;
                            sqlInsert = "delete from ticketmonth where id = '"+EscapeSql(id)+"'";
                            int addcount = UsingSql.Proccess(UsingSql.insertQuery("ticketmonth", sqlInsert));
                            // 0 or -1 from Proccess counts as a failure, and the row's column 0
                            // value is reported.
                            if (addcount == 0 || addcount == -1)
                            {
                                dongkhongthanhcongDB = dongkhongthanhcongDB + id2 + "\n" ;
                            }
                        }
                        else
                        {
                            dongkhongthanhcongDB = dongkhongthanhcongDB + id2 + "\n"; ;
                        }
                    }
                }
                if (dongkhongthanhcongDB == "")
                {
                    return dongkhongthanhcong;
                }
                else { return "Các dòng bị lỗi: " + dongkhongthanhcongDB; }
            }
            catch (Exception)
            {
                // Any exception returns this fixed message, which asks the user to close the Excel
                // file.
                dongkhongthanhcongDB = "Tắt file excel trước!";
            }
            return dongkhongthanhcongDB;
        }
        /// <summary>
        /// Returns one more than the highest rowid. An empty table gives a null max, which becomes
        /// "" and fails TryParse, so id is 0 and the result is 1.
        /// </summary>
        public static int getMaxRowIDTicketMonth()
        {
            int id = 0;
            string sqlGetMax = "select max(rowid) from ticketmonth";
            System.Data.DataTable dtGetID = UsingSql.GetQuery(sqlGetMax);
            if (dtGetID != null && dtGetID.Rows.Count > 0)
                int.TryParse(dtGetID.Rows[0][0].ToString(), out id);
            return id + 1;
        }

        /// <summary>
        /// Static form of checkMaVeThang for a given id. It returns false only when the newest row
        /// by ProcessDate has status 0 or 1.
        /// </summary>
        public static bool CheckID(string id)
        {
            string sqlcheckMa = "select top 1 status from ticketmonth where id = '" + EscapeSql(id) + "' order by ProcessDate desc";
            System.Data.DataTable dtcheckMa = UsingSql.GetQuery(sqlcheckMa);
            if (dtcheckMa != null && dtcheckMa.Rows.Count > 0)
                if (dtcheckMa.Rows[0][0].ToString() == "0" || dtcheckMa.Rows[0][0].ToString() == "1")
                    return false;

            return true;
        }
    }
}
