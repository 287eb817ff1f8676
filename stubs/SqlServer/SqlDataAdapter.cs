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
            using (NpgsqlCommand command = SelectCommand.ToNpgsql())
            using (var adapter = new NpgsqlDataAdapter(command))
                return SqlCommand.Run(() => adapter.Fill(dataSet, srcTable ?? "Table"));
        }

        public void Dispose()
        {
        }
    }
}
