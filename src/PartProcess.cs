/*
 * Reads and writes the part table through UsingSql, passing values as SQL parameters. Static
 * readers list the rows, fetch one by id and give the next free id. The instance writers act on
 * the part object, which callers fill before calling InsertPart, UpdatePart or DeletePart. Insert
 * and update first reject a name or sign used by another row.
 */
using System.Data;
using System.Data.SqlClient;

namespace LorveLio
{
    /// <summary>Vehicle types (table part): code, name, monthly fee, sign and day limit.</summary>
    public class PartProcess
    {
        /// <summary>
        /// Shared by both readers so each returns the same columns.
        /// </summary>
        const string Columns = "select id, name, amount, sign, [limit] from part";

        public Part part { get; } = new Part();

        public static DataTable getPart()
        {
            return UsingSql.GetQuery(Columns + " order by id");
        }

        public static DataRow getPart(string id)
        {
            // Non-integer id text is looked up as 0; null comes back when Query gives null or no
            // rows.
            DataTable table = UsingSql.Query(Columns + " where id = @id", new SqlParameter("@id", Number(id)));
            return table != null && table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        public static int getMaxPart()
        {
            // On an empty table max is null and becomes 0, giving 1; with ids 1, 2 and 7 it gives
            // 8.
            DataTable table = UsingSql.GetQuery("select isnull(max(id), 0) + 1 from part");
            return table != null && table.Rows.Count > 0 ? int.Parse(table.Rows[0][0].ToString()) : 1;
        }

        public PartStatus InsertPart()
        {
            // A taken id is reported before the name and sign check runs.
            if (getPart(part.Id) != null)
                return PartStatus.trungmathe;
            PartStatus clash = CheckNameAndSign();
            if (clash != PartStatus.thanhcong)
                return clash;
            int affected = UsingSql.Execute("insert into part (id, name, amount, sign, [limit]) values (@id, @name, @amount, @sign, @limit)", Parameters());
            return affected > 0 ? PartStatus.thanhcong : PartStatus.thatbai;
        }

        public PartStatus UpdatePart()
        {
            PartStatus clash = CheckNameAndSign();
            if (clash != PartStatus.thanhcong)
                return clash;
            int affected = UsingSql.Execute("update part set name = @name, amount = @amount, sign = @sign, [limit] = @limit where id = @id", Parameters());
            return affected > 0 ? PartStatus.thanhcong : PartStatus.thatbai;
        }

        public PartStatus DeletePart()
        {
            int affected = UsingSql.Execute("delete from part where id = @id", new SqlParameter("@id", Number(part.Id)));
            return affected > 0 ? PartStatus.thanhcong : PartStatus.thatbai;
        }

        /// <summary>Another vehicle type with the same name or sign.</summary>
        PartStatus CheckNameAndSign()
        {
            // id <> @id skips the row itself, so an update may keep its own name and sign.
            DataTable table = UsingSql.Query("select name from part where id <> @id and (name = @name or sign = @sign)", Parameters());
            if (table == null)
                return PartStatus.thatbai;
            if (table.Rows.Count == 0)
                return PartStatus.thanhcong;
            // Only the first clashing row decides: a case-insensitive name match gives trungten,
            // otherwise the sign matched.
            return string.Equals(table.Rows[0][0].ToString(), part.Name, System.StringComparison.OrdinalIgnoreCase) ? PartStatus.trungten : PartStatus.trungkyhieu;
        }

        SqlParameter[] Parameters()
        {
            return new[]
            {
                new SqlParameter("@id", Number(part.Id)),
                new SqlParameter("@name", part.Name ?? string.Empty),
                new SqlParameter("@amount", Number(part.Amount)),
                new SqlParameter("@sign", part.Sign ?? string.Empty),
                new SqlParameter("@limit", Number(part.Limit))
            };
        }

        static int Number(string value)
        {
            int number;
            // Null, empty or non-numeric text such as "12a" becomes 0.
            return int.TryParse(value, out number) ? number : 0;
        }
    }
}
