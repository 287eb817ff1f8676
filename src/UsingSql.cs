using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace LorveLio
{
    /// <summary>
    /// The program's SQL helper. The connection string is the "LorveLio" entry of the program's
    /// configuration (LorveLio.exe.config).
    /// </summary>
    public static class UsingSql
    {
        public static ConnectionStringSettings myConfig = ConfigurationManager.ConnectionStrings["LorveLio"];
        public static SqlConnection myConn = myConfig == null ? null : new SqlConnection(myConfig.ConnectionString);

        /// <summary>The first result set of the statement, or null on error.</summary>
        public static DataTable GetQuery(string sql)
        {
            return Query(sql);
        }

        /// <summary>Every result set of the batch, or null on error.</summary>
        public static DataSet GetQuery(string sql, string srcTable)
        {
            return Run(sql, null, command =>
            {
                DataSet data = new DataSet();
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    if (srcTable == null) adapter.Fill(data);
                    else adapter.Fill(data, srcTable);
                }
                return data;
            });
        }

        /// <summary>Rows affected by the statement (summed over a batch), or 0 on error.</summary>
        public static int Proccess(string sql)
        {
            return Execute(sql);
        }

        /// <summary>
        /// The statement to run for a write to the table. The positional INSERTs give their values
        /// in the table's column order, so the statement runs as it is given.
        /// </summary>
        public static string insertQuery(string table, string sql)
        {
            return sql;
        }

        /// <summary>
        /// Passwords are kept as typed: staff created or edited on the staff screens are stored
        /// with the plain text, and the sign-in compares against that.
        /// </summary>
        public static string Encrypt(string password)
        {
            return password;
        }

        internal static DataTable Query(string sql, params SqlParameter[] parameters)
        {
            return Run(sql, parameters, command =>
            {
                DataTable table = new DataTable();
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    adapter.Fill(table);
                return table;
            });
        }

        internal static int Execute(string sql, params SqlParameter[] parameters)
        {
            int? affected = Run<int?>(sql, parameters, command => command.ExecuteNonQuery());
            return affected ?? 0;
        }

        private static T Run<T>(string sql, SqlParameter[] parameters, Func<SqlCommand, T> action)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(C.Controller.LogProcess.GetConnectionString()))
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    if (parameters != null) command.Parameters.AddRange(parameters);
                    connection.Open();
                    return action(command);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("UsingSql: " + ex.Message);
                return default(T);
            }
        }
    }
}
