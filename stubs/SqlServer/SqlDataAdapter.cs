// Stand-in for System.Data.SqlClient.SqlDataAdapter: fills a DataTable, or a DataSet with one table per
// result set (Table, Table1, ...), from the translated command.
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlDataAdapter : IDisposable
    {
        public SqlDataAdapter()
        {
        }

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            SelectCommand = new SqlCommand(selectCommandText, selectConnection);
        }

        public SqlDataAdapter(string selectCommandText, string selectConnectionString)
            : this(selectCommandText, new SqlConnection(selectConnectionString))
        {
        }

        public SqlCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            if (SelectCommand.Procedural)
            {
                DataSet results = SqlBatch.Run(SelectCommand).Results;
                if (results.Tables.Count == 0)
                    return 0;
                dataTable.Merge(results.Tables[0]);
                return results.Tables[0].Rows.Count;
            }
            using (NpgsqlCommand command = SelectCommand.ToNpgsql())
            using (var adapter = new NpgsqlDataAdapter(command))
                return SqlCommand.Run(() => adapter.Fill(dataTable));
        }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet, "Table");
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            if (SelectCommand.Procedural)
            {
                int rows = 0;
                foreach (DataTable table in SqlBatch.Run(SelectCommand).Results.Tables)
                {
                    DataTable copy = table.Copy();
                    // Each result set is added as a new table, named from how many tables the
                    // DataSet already holds. Filling a DataSet that already has tables therefore
                    // gives new names rather than adding rows to the existing tables of the same
                    // name, as SqlDataAdapter does.
                    copy.TableName = (srcTable ?? "Table") + (dataSet.Tables.Count == 0 ? "" : dataSet.Tables.Count.ToString());
                    dataSet.Tables.Add(copy);
                    rows += copy.Rows.Count;
                }
                return rows;
            }
            using (NpgsqlCommand command = SelectCommand.ToNpgsql())
            using (var adapter = new NpgsqlDataAdapter(command))
                return SqlCommand.Run(() => adapter.Fill(dataSet, srcTable ?? "Table"));
        }

        public void Dispose()
        {
        }
    }
}
