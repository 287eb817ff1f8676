// Stand-in for SQL Server's sqlcmd: sqlcmd -S host,port -d database -U user -P password -i file.sql
// runs the file batch by batch (batches end at GO lines) through the SqlClient stand-in and stops at the first error.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;

static class Program
{
    static int Main(string[] args)
    {
        var options = new Dictionary<string, string>();
        for (int i = 0; i + 1 < args.Length; i += 2)
            options[args[i]] = args[i + 1];
        string connectionString = "Data Source=" + options["-S"] + ";Initial Catalog=" + options["-d"]
            + ";User ID=" + options["-U"] + ";Password=" + options["-P"];
        string script = File.ReadAllText(options["-i"]);
        using (var connection = new SqlConnection(connectionString))
        {
            connection.Open();
            foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (batch.Trim().Length == 0)
                    continue;
                try
                {
                    new SqlCommand(batch, connection).ExecuteNonQuery();
                }
                catch (SqlException e)
                {
                    Console.Error.WriteLine("Msg " + e.Number + ": " + e.Message + Environment.NewLine + batch.Trim());
                    return 1;
                }
            }
        }
        return 0;
    }
}
