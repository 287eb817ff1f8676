using System.Data;
using System.Data.SqlClient;

namespace LorveLio
{
    /// <summary>
    /// Roles (table functional): code, name and the permission codes (Sec) the role may open.
    /// </summary>
    public static class FunctionalProcess
    {
        public static DataTable getfunctional()
        {
            return UsingSql.GetQuery("select ID, Name, Sec from functional order by ID");
        }

        /// <summary>The roles whose permissions can be edited: every role but the administrator's,
        /// each with its id followed by its permission codes as the id column (MainForm1's role list reads both from it).</summary>
        public static DataTable getFunctionalAdmins()
        {
            return UsingSql.GetQuery("select ID + isnull(Sec, '') as ID, Name from functional where ID <> 'Ad' order by functional.ID");
        }

        public static string getFunctionalSec(string id)
        {
            DataTable table = UsingSql.Query("select Sec from functional where ID = @id", new SqlParameter("@id", id ?? string.Empty));
            return table != null && table.Rows.Count > 0 ? table.Rows[0][0].ToString() : string.Empty;
        }

        public static bool updateSec(string id, string sec)
        {
            return UsingSql.Execute("update functional set Sec = @sec where ID = @id",
                new SqlParameter("@sec", sec ?? string.Empty), new SqlParameter("@id", id ?? string.Empty)) > 0;
        }

        public static bool functionalExists(string id, string name)
        {
            return Count("select count(*) from functional where ID = @id or Name = @name", id, name) != 0;
        }

        public static bool functionalNameExistsForOther(string id, string name)
        {
            return Count("select count(*) from functional where ID <> @id and Name = @name", id, name) != 0;
        }

        public static bool createFunctional(string id, string name)
        {
            return UsingSql.Execute("insert into functional (ID, Name, Sec) values (@id, @name, '')",
                new SqlParameter("@id", id), new SqlParameter("@name", name)) > 0;
        }

        public static bool updateFunctionalName(string id, string name)
        {
            return UsingSql.Execute("update functional set Name = @name where ID = @id",
                new SqlParameter("@name", name), new SqlParameter("@id", id)) > 0;
        }

        public static bool deleteFunctional(string id)
        {
            return UsingSql.Execute("delete from functional where ID = @id", new SqlParameter("@id", id)) > 0;
        }

        /// <summary>How many staff hold the role, or -1 when that can't be read.</summary>
        public static int countUsersByFunctional(string id)
        {
            return Count("select count(*) from usercar where IDFunct = @id", id, null);
        }

        static int Count(string sql, string id, string name)
        {
            DataTable table = UsingSql.Query(sql, new SqlParameter("@id", id ?? string.Empty), new SqlParameter("@name", name ?? string.Empty));
            return table != null && table.Rows.Count > 0 ? System.Convert.ToInt32(table.Rows[0][0]) : -1;
        }
    }
}
