// Stand-in for SQL Server's batch execution: a batch with procedural T-SQL (IF/ELSE, BEGIN/END,
// DECLARE of scalars and table variables, SET/SELECT @v =, OUTPUT ... INTO @t, @@ROWCOUNT, RAISERROR,
// EXEC sp_executesql) is parsed with ScriptDom and run statement by statement on PostgreSQL. Variables
// travel as parameters, a table variable is a temporary table for the batch, and what SQL Server hands
// back is collected: the result sets in order, the rows affected and the output parameter values.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;

namespace System.Data.SqlClient
{
    internal sealed class SqlBatch
    {
        private readonly SqlCommand command;
        private readonly string sql;
        private readonly Dictionary<string, SqlParameter> variables;
        private readonly Dictionary<string, string> names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private int rowCount;
        private bool noCount;

        public readonly DataSet Results;
        public int RecordsAffected = -1;

        private SqlBatch(SqlCommand command, string sql, IEnumerable<SqlParameter> parameters, DataSet results)
        {
            this.command = command;
            this.sql = sql;
            Results = results;
            variables = parameters.ToDictionary(p => p.ParameterName.StartsWith("@") ? p.ParameterName : "@" + p.ParameterName,
                StringComparer.OrdinalIgnoreCase);
        }

        public static SqlBatch Run(SqlCommand command)
        {
            var batch = new SqlBatch(command, command.CommandText, command.Parameters.All, new DataSet());
            batch.Run();
            return batch;
        }

        private void Run()
        {
            IList<ParseError> errors;
            var script = (TSqlScript)new TSql160Parser(true).Parse(new StringReader(sql), out errors);
            if (errors.Count > 0)
                throw SqlException.Raise(errors[0].Message, 102);
            try
            {
                foreach (TSqlBatch part in script.Batches)
                    Run(part.Statements);
            }
            finally
            {
                foreach (string table in names.Where(n => !n.Key.StartsWith("@@")).Select(n => n.Value).ToList())
                    try { Execute("drop table if exists " + table); } catch (SqlException) { }
            }
        }

        private void Run(IEnumerable<TSqlStatement> statements)
        {
            foreach (TSqlStatement statement in statements)
                Run(statement);
        }

        private string Text(TSqlFragment fragment)
        {
            return sql.Substring(fragment.StartOffset, fragment.FragmentLength);
        }

        private void Run(TSqlStatement statement)
        {
            if (statement is IfStatement)
            {
                var branch = (IfStatement)statement;
                if (Convert.ToInt32(Scalar("select case when " + Text(branch.Predicate) + " then 1 else 0 end")) == 1)
                    Run(branch.ThenStatement);
                else if (branch.ElseStatement != null)
                    Run(branch.ElseStatement);
            }
            else if (statement is BeginEndBlockStatement)
                Run(((BeginEndBlockStatement)statement).StatementList.Statements);
            else if (statement is DeclareVariableStatement)
            {
                foreach (DeclareVariableElement element in ((DeclareVariableStatement)statement).Declarations)
                {
                    string type = Text(element.DataType);
                    var variable = new SqlParameter(element.VariableName.Value, TypeOf(type));
                    variable.Value = element.Value == null ? DBNull.Value : Scalar("select cast(" + Text(element.Value) + " as " + type + ")");
                    variables[element.VariableName.Value] = variable;
                }
            }
            else if (statement is DeclareTableVariableStatement)
            {
                DeclareTableVariableBody body = ((DeclareTableVariableStatement)statement).Body;
                string table = "\"" + body.VariableName.Value.ToLowerInvariant() + "\"";
                Execute("drop table if exists " + table);
                names[body.VariableName.Value] = table;
                Query("create temp table " + table + " (" + Text(body.Definition) + ")", false);
            }
            else if (statement is SetVariableStatement)
            {
                var set = (SetVariableStatement)statement;
                Variable(set.Variable.Name).Value = Scalar("select " + Text(set.Expression));
            }
            else if (statement is SelectStatement && ((SelectStatement)statement).QueryExpression is QuerySpecification
                && ((QuerySpecification)((SelectStatement)statement).QueryExpression).SelectElements.All(e => e is SelectSetVariable))
                SelectIntoVariables((SelectStatement)statement);
            else if (statement is PredicateSetStatement || statement is SetTransactionIsolationLevelStatement)
            {
                // Of the SET options, only NOCOUNT has an effect here. Every other
                // PredicateSetStatement option, and SET TRANSACTION ISOLATION LEVEL, is accepted
                // and ignored, whereas SQL Server applies them to the session.
                var set = statement as PredicateSetStatement;
                if (set != null && set.Options.HasFlag(SetOptions.NoCount))
                    noCount = set.IsOn;
            }
            else if (statement is RaiseErrorStatement)
            {
                var raise = (RaiseErrorStatement)statement;
                // SQL Server treats a RAISERROR of severity 10 or lower as an informational
                // message and sends it to the client without an error; this stub drops such
                // messages. For a higher severity it throws number 50000 with the message text as
                // given, without applying the format arguments that SQL Server substitutes into
                // it.
                if (Convert.ToInt32(Scalar("select " + Text(raise.SecondParameter))) > 10)
                    throw SqlException.Raise(Convert.ToString(Scalar("select " + Text(raise.FirstParameter))), 50000);
            }
            else if (statement is ExecuteStatement)
                ExecuteSql((ExecuteStatement)statement);
            else
                Simple(statement);
        }

        private SqlParameter Variable(string name)
        {
            SqlParameter variable;
            if (!variables.TryGetValue(name, out variable))
                throw SqlException.Raise("Must declare the scalar variable \"" + name + "\".", 137);
            return variable;
        }

        private static SqlDbType TypeOf(string type)
        {
            // Only int, bigint, bit, datetime, decimal and numeric keep their type. Every other
            // declared type, varchar, date and uniqueidentifier among them, gives a parameter of
            // NVarChar, whereas SQL Server gives the variable its declared type.
            switch (type.Split('(')[0].Trim().ToLowerInvariant())
            {
                case "int": return SqlDbType.Int;
                case "bigint": return SqlDbType.BigInt;
                case "bit": return SqlDbType.Bit;
                case "datetime": return SqlDbType.DateTime;
                case "decimal": case "numeric": return SqlDbType.Decimal;
                default: return SqlDbType.NVarChar;
            }
        }

        /// <summary>SELECT @a = x, @b = y FROM ...: the values of the last row are assigned; no row leaves them as they are.</summary>
        private void SelectIntoVariables(SelectStatement statement)
        {
            var query = (QuerySpecification)statement.QueryExpression;
            string text = Text(statement);
            var elements = query.SelectElements.Cast<SelectSetVariable>().ToList();
            for (int i = elements.Count - 1; i >= 0; i--)
            {
                int start = elements[i].StartOffset - statement.StartOffset;
                text = text.Substring(0, start) + Text(elements[i].Expression) + text.Substring(start + elements[i].FragmentLength);
            }
            DataTable table = Query(text, false);
            rowCount = table.Rows.Count;
            if (table.Rows.Count > 0)
                for (int i = 0; i < elements.Count; i++)
                    Variable(elements[i].Variable.Name).Value = table.Rows[table.Rows.Count - 1][i];
        }

        /// <summary>EXEC sp_executesql @sql: the text runs as a batch of its own.</summary>
        private void ExecuteSql(ExecuteStatement statement)
        {
            var procedure = statement.ExecuteSpecification.ExecutableEntity as ExecutableProcedureReference;
            if (procedure == null || procedure.ProcedureReference.ProcedureReference == null
                || !string.Equals(procedure.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value, "sp_executesql", StringComparison.OrdinalIgnoreCase))
                throw SqlException.Raise("The stand-in runs no procedure but sp_executesql.", 2812);
            // Only the first argument, the statement text, is used. The parameter definitions and
            // values given to sp_executesql are ignored, so the inner batch starts with no
            // variables, whereas SQL Server passes them in as parameters of that batch.
            string text = Convert.ToString(Scalar("select " + Text(procedure.Parameters[0].ParameterValue)));
            var inner = new SqlBatch(command, text, Enumerable.Empty<SqlParameter>(), Results);
            inner.Run();
            Count(inner.RecordsAffected);
            rowCount = inner.rowCount;
        }

        /// <summary>A statement PostgreSQL runs as translated; UPDATE/INSERT ... OUTPUT ... INTO @t goes through RETURNING.</summary>
        private void Simple(TSqlStatement statement)
        {
            OutputIntoClause output = statement is UpdateStatement ? ((UpdateStatement)statement).UpdateSpecification.OutputIntoClause
                : statement is InsertStatement ? ((InsertStatement)statement).InsertSpecification.OutputIntoClause : null;
            if (output == null)
            {
                Query(Text(statement), true);
                return;
            }
            string text = Text(statement);
            int start = output.StartOffset - statement.StartOffset;
            text = text.Substring(0, start) + text.Substring(start + output.FragmentLength);
            string columns = string.Join(", ", output.SelectColumns.Select(c => Text(c)));
            columns = Regex.Replace(columns, @"\b(inserted|deleted)\.", "", RegexOptions.IgnoreCase);
            string returning = Translated("select " + columns).Substring("select".Length);
            Query("with output as (" + Translated(text) + " returning " + returning + ") insert into "
                + Translated(Text(output.IntoTable)) + " select * from output", true, translated: true);
        }

        private string Translated(string text)
        {
            return SqlTranslator.Translate(text, names);
        }

        private object Scalar(string text)
        {
            DataTable table = Query(text, false);
            return table.Rows.Count == 0 ? DBNull.Value : table.Rows[0][0];
        }

        private void Execute(string postgres)
        {
            Query(postgres, false, translated: true);
        }

        private void Count(int affected)
        {
            if (affected >= 0 && !noCount)
                RecordsAffected = Math.Max(RecordsAffected, 0) + affected;
        }

        /// <summary>Runs one statement; rows it returns become a result set of the batch when asked.</summary>
        private DataTable Query(string text, bool result, bool translated = false)
        {
            names["@@rowcount"] = rowCount.ToString();
            using (NpgsqlCommand npgsql = command.ToNpgsql(translated ? text : Translated(text), variables.Values))
            using (NpgsqlDataReader reader = SqlCommand.Run(() => npgsql.ExecuteReader()))
            {
                var table = new DataTable(Results.Tables.Count == 0 ? "Table" : "Table" + Results.Tables.Count);
                do
                {
                    if (reader.FieldCount == 0)
                        continue;
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        for (int n = 1; table.Columns.Contains(name); n++)
                            name = reader.GetName(i) + n;
                        table.Columns.Add(name, reader.GetFieldType(i));
                    }
                    var values = new object[reader.FieldCount];
                    while (SqlCommand.Run(() => reader.Read()))
                    {
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                    break;
                }
                while (SqlCommand.Run(() => reader.NextResult()));
                reader.Close();
                if (table.Columns.Count > 0)
                {
                    rowCount = table.Rows.Count;
                    if (result)
                        Results.Tables.Add(table);
                }
                else
                {
                    rowCount = Math.Max(reader.RecordsAffected, 0);
                    if (result)
                        Count(reader.RecordsAffected);
                }
                return table;
            }
        }
    }
}
