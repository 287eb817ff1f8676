/*
 * Keeps plate values in the biensoden table: it lists the distinct values, adds or deletes one,
 * and tests a plate against the list by substring match. Every statement is built as text with
 * quotes doubled by EscapeSql.
 */
using System.Data;

namespace LorveLio.C.Controller
{
    public class BlackDigit
    {
        public static DataTable getDigit()
        {
            var strquery = "select distinct digit from biensoden";
            return UsingSql.GetQuery(strquery);
        }
        public static bool deleteDigit(string digit)
        {
            if (UsingSql.Proccess("delete biensoden where digit = N'" + EscapeSql(digit) + "'") > 0)
                return true;
            return false;
        }

        public static bool insertDigit(string digit)
        {
            if (UsingSql.Proccess(UsingSql.insertQuery("biensoden", "insert biensoden values(N'" + EscapeSql(digit) + "',newid())")) > 0)
                return true;
            return false;
        }
        public static bool checkBlackDigit(string digit)
        {
            // Input of four characters or fewer returns false without querying the database.
            if (digit.Length <= 4)
                return false;
            // "[" is escaped first so the brackets added for % and _ are not escaped again; e.g.
            // 51A_123 becomes 51A[_]123, and the LIKE then finds any stored value containing it
            // literally.
            var strquery = "select * from biensoden where digit like N'%" + EscapeSql(digit).Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]") + "%'";
            DataTable data = UsingSql.GetQuery(strquery);
            if (data != null && data.Rows.Count > 0)
                return true;
            return false;
        }

        private static string EscapeSql(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
