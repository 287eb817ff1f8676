/*
 * Reads and writes the car-park settings row through UsingSql and keeps the last read in _setCard.
 * The setCard property returns that cached copy or loads one. getSetCard queries every time and
 * refreshes the cache when a row is found. updateSetCard writes every field, clears the cache and
 * logs the change. Numeric text is parsed to int and flag text to bool.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using LorveLio.C.Controller;

namespace LorveLio
{
    /// <summary>
    /// The settings row of the car park (table setcard): titles, pricing kind, limits and the
    /// staff permissions the settings screens edit.
    /// </summary>
    public static class SetCardProcess
    {
        /// <summary>
        /// Shared cache: null means nothing has been read yet, the last read found no row, or an
        /// update has just succeeded.
        /// </summary>
        static SetCard _setCard;

        /// <summary>The settings last read; read from the database when nothing has been read yet.</summary>
        public static SetCard setCard
        {
            // When getSetCard finds no row, the cache stays null, so each later read queries
            // again.
            get { return _setCard ?? getSetCard(); }
        }

        public static SetCard getSetCard()
        {
            DataTable table = UsingSql.GetQuery("select top 1 * from setcard");
            // GetQuery yields null when the query fails, so a database error is handled like an
            // empty table.
            if (table == null || table.Rows.Count == 0)
                return null;
            DataRow row = table.Rows[0];
            _setCard = new SetCard
            {
                Title = row["Title"].ToString(),
                Kind = row["Kind"].ToString(),
                IsGetMoneyTicket = row["IsGetMoneyTicket"].ToString(),
                IsEmSaveLostTicket = row["IsEmSaveLostTicket"].ToString(),
                IsSeeReport = row["IsSeeReport"].ToString(),
                NumberOfDay = row["NumberOfDay"].ToString(),
                LostCard = row["LostCard"].ToString(),
                TotalSpace = row["TotalSpace"].ToString(),
                TicketSpace = row["TicketSpace"].ToString(),
                TicketLimit = row["TicketLimitDay"].ToString(),
                NightLitmit = row["NightLitmit"].ToString(),
                TitleReport = row["TitleReport"].ToString(),
                Logo = row["Logo"].ToString()
            };
            return _setCard;
        }

        public static bool updateSetCard(SetCard card, UserCar user)
        {
            // The statement has no WHERE clause and applies to every row setcard holds, while
            // getSetCard reads only the first.
            const string sql = @"update setcard set Title = @Title, Kind = @Kind, IsGetMoneyTicket = @IsGetMoneyTicket,
IsEmSaveLostTicket = @IsEmSaveLostTicket, IsSeeReport = @IsSeeReport, NumberOfDay = @NumberOfDay, LostCard = @LostCard,
TotalSpace = @TotalSpace, TicketSpace = @TicketSpace, TicketLimitDay = @TicketLimitDay, NightLitmit = @NightLimit,
TitleReport = @TitleReport, Logo = @Logo";
            int affected = UsingSql.Execute(sql,
                new SqlParameter("@Title", card.Title ?? string.Empty),
                new SqlParameter("@Kind", Number(card.Kind)),
                new SqlParameter("@IsGetMoneyTicket", IsTrue(card.IsGetMoneyTicket)),
                new SqlParameter("@IsEmSaveLostTicket", IsTrue(card.IsEmSaveLostTicket)),
                new SqlParameter("@IsSeeReport", IsTrue(card.IsSeeReport)),
                new SqlParameter("@NumberOfDay", Number(card.NumberOfDay)),
                new SqlParameter("@LostCard", Number(card.LostCard)),
                new SqlParameter("@TotalSpace", Number(card.TotalSpace)),
                new SqlParameter("@TicketSpace", Number(card.TicketSpace)),
                new SqlParameter("@TicketLimitDay", Number(card.TicketLimit)),
                new SqlParameter("@NightLimit", Number(card.NightLitmit)),
                new SqlParameter("@TitleReport", card.TitleReport ?? string.Empty),
                new SqlParameter("@Logo", card.Logo ?? string.Empty));
            // Execute returns 0 both on an error and when no row matched, so either case gives
            // false and leaves the cache and log untouched.
            if (affected <= 0)
                return false;

            // Clearing the cache makes the next setCard read reload the saved values.
            _setCard = null;
            Log log = new Log();
            log.loaiThaoTac = "Cập nhật cấu hình";
            log.may = Environment.MachineName;
            log.nguoiXuLy = user == null ? string.Empty : user.NameUser;
            log.ngayXuLy = DateTime.Now;
            // The log text records only the title and pricing kind.
            log.thongTin = "\n   -Tiêu đề : " + card.Title + "\n   -Cách tính tiền : " + card.Kind;
            LogProcess.insertLog(log);
            return true;
        }

        /// <summary>
        /// For example, "12" gives 12, while null, "" or "abc" give 0, so unparsable input is saved
        /// as 0.
        /// </summary>
        static int Number(string value)
        {
            int number;
            return int.TryParse(value, out number) ? number : 0;
        }

        /// <summary>
        /// Only "1" or "true" in any letter case count as true; "0", "yes" and null give false.
        /// </summary>
        static bool IsTrue(string value)
        {
            return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
