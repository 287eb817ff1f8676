/*
 * Reads, adds and deletes rows of the blackbox table through UsingSql. Each statement is built as
 * text, with the name and path quoted by EscapeSql. Insert and delete return true only when at
 * least one row changed.
 */
using System.Data;
using System.Linq;

namespace LorveLio.C.Controller
{
    public class BlackBoxProcess
    {
        string name;

        public BlackBoxProcess() { }

        public static DataTable getBlackBox()
        {

            string sql = "select * from blackbox ";
            return UsingSql.GetQuery(sql);
        }
        public static bool insertBlackBox(string name, string path)
        {
            string insert = "insert into blackbox values(N'" + EscapeSql(name) + "',N'" + EscapeSql(path) + "',newid())";
            if (UsingSql.Proccess(UsingSql.insertQuery("blackbox", insert)) > 0)
                return true;
            return false;
        }
        public static bool deleteBlackBox(string name)
        {
            string sql = "delete blackbox where name = N'" + EscapeSql(name) + "'";
            if (UsingSql.Proccess(sql) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b and stays inside its N'...' literal. Null
        /// is treated as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
