/*
 * Reads and writes rows of the computer table through UsingSql, with each row keyed by the pair id
 * and idpart. A ComputerProcess instance holds one Computer whose string fields are checked as
 * numbers and then put straight into SQL text. accessData updates the matching row or inserts a
 * new one, then reloads that row into rowacess. The static getComputer overloads work the other
 * way: they build a Computer from the first matching row plus the isGetMoneyTicket flag of
 * setcard, and return null on non-numeric input, no match or a failed conversion. Callers set
 * computer's fields before calling accessData.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Data;

namespace LorveLio
{
    public class ComputerProcess
    {
        private Computer _computer;
        /// <summary>
        /// Set by accessData only after a successful update or insert, from the row read back from
        /// the table. Otherwise it keeps its earlier value, which is null on a new instance.
        /// </summary>
        public DataRow rowacess;
        public Computer computer { get { return _computer; } set { _computer = value; } }
        public ComputerProcess()
        {
            computer = new Computer();
        }
        /// <summary>
        /// Returns every row of computer exactly as UsingSql.GetQuery gives it, with no filter.
        /// </summary>
        public static DataTable getGiaTriTinh()
        {
            String query = "select * from computer";
            DataTable dt = UsingSql.GetQuery(query);

            return dt;
        }

        /// <summary>
        /// accessData returns themthanhcong or themthatbai on the insert path and updatethanhcong
        /// or updatethatbai on the update path. It also returns themthatbai when ID or IdPart is
        /// not numeric, before any query runs.
        /// </summary>
        public enum computerStatus { themthanhcong = 0, themthatbai, updatethanhcong, updatethatbai };

        /// <summary>
        /// Allows an optional leading sign and one decimal point in invariant culture, so "-1.5"
        /// passes. "1,000", "1e3", surrounding spaces, null and the empty string all fail.
        /// </summary>
        private static bool IsNumber(String value)
        {
            decimal number;
            return Decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>
        /// All twelve tariff fields must pass IsNumber because each one is spliced unquoted into
        /// the update or insert text, so a single failing field blocks the whole write.
        /// </summary>
        private bool HasNumericValues()
        {
            return IsNumber(_computer.Normal1) && IsNumber(_computer.Normal2) && IsNumber(_computer.Normal3)
                && IsNumber(_computer.Night) && IsNumber(_computer.HourBegin) && IsNumber(_computer.HourEnd)
                && IsNumber(_computer.PhuThuBD) && IsNumber(_computer.PhuThuKT) && IsNumber(_computer.PhuThuCost)
                && IsNumber(_computer.IsCongDon) && IsNumber(_computer.UnitTicketLimit) && IsNumber(_computer.MoneyTicketLimit);
        }

        public computerStatus accessData()
        {
            int i = 0;
            // IdPart must parse as an Int32, while ID only needs to be a decimal number: "2.0" is
            // rejected as IdPart but accepted as ID.
            if (!Int32.TryParse(_computer.IdPart, out i))
                return computerStatus.themthatbai;
            if (!IsNumber(_computer.ID))
                return computerStatus.themthatbai;

            // If a row with the same id and idpart comes back, the update path runs; a null table
            // or zero rows leads to the insert path.
            String query = "select * from computer where id = " + _computer.ID + " and idpart = " + _computer.IdPart;
            DataTable dt = UsingSql.GetQuery(query);

            if (dt != null && dt.Rows.Count > 0)
            {
                if (!HasNumericValues())
                    return computerStatus.updatethatbai;
                // Some column names differ from the field names: PhuThuBD goes to hourbeginpt,
                // PhuThuKT to hourendpt, PhuThuCost to normal4 and IsCongDon to isAdd.
                query = "update computer set normal1 = " + _computer.Normal1 + ",normal2 =" + _computer.Normal2 + " ,normal3 =" + _computer.Normal3 + ",night =" + _computer.Night + " ,hourbegin =" + _computer.HourBegin + ", hourend =" + _computer.HourEnd + " ,hourbeginpt =" + _computer.PhuThuBD + ",hourendpt =" + _computer.PhuThuKT + " ,normal4 =" + _computer.PhuThuCost + " ,isAdd =" + _computer.IsCongDon + " ,UnitTicket =" + _computer.UnitTicketLimit + " ,MoneyTicket =" + _computer.MoneyTicketLimit + "  where id = " + _computer.ID + " and idpart = " + _computer.IdPart;
                if (UsingSql.Proccess(query) > 0)
                {
                    // Reads the row again so rowacess holds the stored values, running the query a
                    // second time to take Rows[0]. If no row comes back, rowacess keeps its old
                    // value but success is still returned.
                    query = "select * from computer where id =" + _computer.ID + " and idpart = " + _computer.IdPart;
                    DataTable newdt = UsingSql.GetQuery(query);

                    if (newdt.Rows.Count > 0)
                        rowacess = UsingSql.GetQuery(query).Rows[0];

                    return computerStatus.updatethanhcong;
                }
                else
                    return computerStatus.updatethatbai;
            }
            else
            {
                if (!HasNumericValues())
                    return computerStatus.themthatbai;
                // Values are positional, so their order must match the table's column order: id,
                // idpart, the three normals, night, hour range, surcharge range and cost, isAdd,
                // the two ticket limits, and a newid() value last. UsingSql.insertQuery wraps the
                // text with the table name before it runs.
                query = "insert into computer values(" + _computer.ID + "," + _computer.IdPart
                    + "," + _computer.Normal1 + "," + _computer.Normal2 + "," + _computer.Normal3
                    + "," + _computer.Night + "," + _computer.HourBegin + "," + _computer.HourEnd
                    + "," + _computer.PhuThuBD + "," + _computer.PhuThuKT + "," + _computer.PhuThuCost + "," + _computer.IsCongDon + "," + _computer.UnitTicketLimit + "," + _computer.MoneyTicketLimit + ",newid())";
                // Success means UsingSql.Proccess reported a positive affected-row count.
                if (UsingSql.Proccess(UsingSql.insertQuery("computer", query)) > 0)
                {
                    query = "select * from computer where id =" + _computer.ID + " and idpart = " + _computer.IdPart;
                    DataTable newdt = UsingSql.GetQuery(query);

                    if (newdt.Rows.Count > 0)
                        rowacess = UsingSql.GetQuery(query).Rows[0];

                    return computerStatus.themthanhcong;
                }
                else
                    return computerStatus.themthatbai;
            }
        }


        /// <summary>
        /// The caller does not give the row's id; it comes from the kind column of a setcard row,
        /// so this fetches the tariff of the current setcard kind for the given idpart.
        /// </summary>
        public static Computer getComputer(String idpart)
        {
            Computer c = null;
            if (!IsNumber(idpart))
                return c;
            // Both subqueries use top 1 without ordering, so when setcard holds several rows, the
            // database decides which one is used.
            String query = "select top 1 *,(select top 1 isGetMoneyTicket from setcard) as getTicketMoney from computer where id in(select top 1 kind from setcard) and idpart = " + idpart;

            DataTable dt = UsingSql.GetQuery(query);
            if (dt != null && dt.Rows.Count > 0)
            {
                try
                {
                    c = new Computer();
                    c.ID = dt.Rows[0]["id"].ToString(); ;
                    c.Night = dt.Rows[0]["night"].ToString();
                    c.IdPart = dt.Rows[0]["idpart"].ToString();
                    c.HourBegin = dt.Rows[0]["hourbegin"].ToString();
                    // Boolean.Parse accepts only true or false text, ignoring case and surrounding
                    // whitespace. A NULL isGetMoneyTicket becomes an empty string, which throws,
                    // so the method returns null. NULL text columns become empty strings instead.
                    c.GetTicketMoney = Boolean.Parse(dt.Rows[0]["getTicketMoney"].ToString());
                    c.HourEnd = dt.Rows[0]["hourend"].ToString();
                    c.Normal1 = dt.Rows[0]["normal1"].ToString(); 
                    c.Normal2 = dt.Rows[0]["normal2"].ToString();
                    c.Normal3 = dt.Rows[0]["normal3"].ToString();
                    c.PhuThuBD = dt.Rows[0]["HourBeginPT"].ToString();
                    // Reverses the column mapping used by the update: Normal4 feeds PhuThuCost,
                    // HourBeginPT feeds PhuThuBD and HourEndPT feeds PhuThuKT.
                    c.PhuThuCost = dt.Rows[0]["Normal4"].ToString(); ;
                    c.PhuThuKT = dt.Rows[0]["HourEndPT"].ToString();
                    c.IsCongDon = dt.Rows[0]["IsAdd"].ToString();
                    c.UnitTicketLimit = dt.Rows[0]["UnitTicket"].ToString();
                    c.MoneyTicketLimit = dt.Rows[0]["MoneyTicket"].ToString();
                }
                catch
                {
                    // Throws away the partly filled object, so callers get either null or a
                    // Computer with every field set.
                    c = null;
                }

            }
            return c;
        }

        /// <summary>
        /// Works like the single-argument overload, but the caller passes id directly as kind. Both
        /// kind and idpart must pass IsNumber before the query runs.
        /// </summary>
        public static Computer getComputer(String kind, String idpart)
        {
            Computer c = null;
            if (!IsNumber(kind) || !IsNumber(idpart))
                return c;
            String query = "select top 1 *,(select top 1 isGetMoneyTicket from setcard) as getTicketMoney from computer where id =" + kind + " and idpart = " + idpart;

            DataTable dt = UsingSql.GetQuery(query);
            if (dt != null && dt.Rows.Count > 0)
            {
                try
                {
                    c = new Computer();
                    c.ID = dt.Rows[0]["id"].ToString(); ;
                    c.Night = dt.Rows[0]["night"].ToString();
                    c.IdPart = dt.Rows[0]["idpart"].ToString();
                    c.HourBegin = dt.Rows[0]["hourbegin"].ToString();
                    c.GetTicketMoney = Boolean.Parse(dt.Rows[0]["getTicketMoney"].ToString());
                    c.HourEnd = dt.Rows[0]["hourend"].ToString();
                    c.Normal1 = dt.Rows[0]["normal1"].ToString();
                    c.Normal2 = dt.Rows[0]["normal2"].ToString();
                    c.Normal3 = dt.Rows[0]["normal3"].ToString();
                    c.PhuThuBD = dt.Rows[0]["HourBeginPT"].ToString();
                    c.PhuThuCost = dt.Rows[0]["Normal4"].ToString();
                    c.PhuThuKT = dt.Rows[0]["HourEndPT"].ToString();
                    c.IsCongDon = dt.Rows[0]["IsAdd"].ToString();
                    c.UnitTicketLimit = dt.Rows[0]["UnitTicket"].ToString();
                    c.MoneyTicketLimit = dt.Rows[0]["MoneyTicket"].ToString();
                }
                catch
                {
                    c = null;
                }

            }
            return c;
        }
    }
}
