// Stand-in for SQL Server's T-SQL parser: rewrites the T-SQL text the program sends into PostgreSQL,
// syntax only (N'..', [names], TOP, DELETE TOP, CONVERT/CAST/TRY_CONVERT, datepart keywords, DELETE without FROM,
// INSERT without INTO, table hints, SET NOCOUNT, AS 'alias', batches without semicolons, IDENTITY).
// What depends on types (string +, text against numbers, bit against 0/1, ...) is done by compat.sql.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System.Data.SqlClient
{
    internal static class SqlTranslator
    {
        private enum Kind { Word, Quoted, String, Number, Symbol }

        private sealed class Token
        {
            public Kind Kind;
            public string Text;
            public string Space = " ";
            public string Lower { get { return Kind == Kind.Word ? Text.ToLowerInvariant() : null; } }
            public bool Is(string word) { return Kind == Kind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
            public bool IsSymbol(string symbol) { return Kind == Kind.Symbol && Text == symbol; }
        }

        private static readonly HashSet<string> StatementStarts = new HashSet<string>
        {
            "insert", "update", "delete", "declare", "drop", "create", "alter", "truncate", "exec", "execute"
        };
        private static readonly HashSet<string> SetOperators = new HashSet<string> { "union", "except", "intersect" };
        private static readonly HashSet<string> TableHints = new HashSet<string>
        {
            "nolock", "updlock", "holdlock", "rowlock", "paglock", "tablock", "tablockx", "xlock", "readpast", "readuncommitted",
            "readcommitted", "repeatableread", "serializable", "nowait", "noexpand", "forceseek"
        };
        private static readonly HashSet<string> DateParts = new HashSet<string> { "datediff", "dateadd", "datepart", "datename" };
        private static readonly HashSet<string> TextTypes = new HashSet<string> { "varchar", "nvarchar", "char", "nchar", "text", "ntext", "sysname" };
        /// <summary>
        /// Precision and range differ from SQL Server here: datetime keeps every millisecond
        /// instead of rounding to 1/300 second, smalldatetime keeps seconds instead of whole
        /// minutes, tinyint accepts negatives and values above 255, and float(n) always becomes
        /// double precision even where SQL Server would use real.
        /// </summary>
        private static readonly Dictionary<string, string> Types = new Dictionary<string, string>
        {
            { "datetime", "timestamp(3)" }, { "datetime2", "timestamp" }, { "smalldatetime", "timestamp(0)" },
            { "bit", "boolean" }, { "tinyint", "smallint" }, { "money", "numeric(19,4)" }, { "smallmoney", "numeric(10,4)" },
            { "float", "double precision" }, { "uniqueidentifier", "uuid" }, { "image", "bytea" }, { "varbinary", "bytea" }
        };

        /// <summary>The PostgreSQL text of a T-SQL batch; names maps table variables and @@ROWCOUNT to what stands for them.</summary>
        public static string Translate(string sql, IDictionary<string, string> names = null)
        {
            if (string.IsNullOrEmpty(sql))
                return sql;
            List<Token> lexed = Lex(sql);
            string name;
            foreach (Token token in lexed)
                if (names != null && token.Kind == Kind.Word && names.TryGetValue(token.Text, out name))
                    token.Text = name;
            var statements = new List<string>();
            foreach (List<Token> statement in Split(lexed))
            {
                List<Token> tokens = Statement(statement);
                if (tokens.Count > 0)
                    statements.Add(Join(tokens).Trim());
            }
            return string.Join(";\n", statements);
        }

        /// <summary>Whether the batch needs SqlBatch: IF, DECLARE, RAISERROR, EXEC, @@ROWCOUNT or SELECT @v = ....</summary>
        public static bool IsProcedural(string sql)
        {
            if (string.IsNullOrEmpty(sql))
                return false;
            List<Token> tokens = Lex(sql);
            for (int i = 0; i < tokens.Count; i++)
            {
                Token token = tokens[i];
                if (token.Is("if") || token.Is("declare") || token.Is("raiserror") || token.Is("exec") || token.Is("execute") || token.Is("@@rowcount"))
                    return true;
                if (token.Is("select") && i + 2 < tokens.Count && tokens[i + 1].Kind == Kind.Word && tokens[i + 1].Text.StartsWith("@") && tokens[i + 2].IsSymbol("="))
                    return true;
            }
            return false;
        }

        private static List<Token> Lex(string sql)
        {
            var tokens = new List<Token>();
            var space = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                Token token = null;
                if (char.IsWhiteSpace(c))
                {
                    space.Append(c);
                    i++;
                    continue;
                }
                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    space.Append(' ');
                    continue;
                }
                if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    // Block comments end at the first closing mark here, while T-SQL lets block
                    // comments nest, so a nested comment leaves its tail in the token stream.
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? sql.Length : end + 2;
                    space.Append(' ');
                    continue;
                }
                if ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\'')
                {
                    i++;
                    start = i;
                    c = '\'';
                }
                if (c == '\'')
                {
                    i++;
                    while (i < sql.Length && !(sql[i] == '\'' && (i + 1 >= sql.Length || sql[i + 1] != '\''))) i += sql[i] == '\'' ? 2 : 1;
                    i++;
                    token = new Token { Kind = Kind.String, Text = sql.Substring(start, Math.Min(i, sql.Length) - start) };
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var name = new StringBuilder();
                    i++;
                    while (i < sql.Length && !(sql[i] == close && (i + 1 >= sql.Length || sql[i + 1] != close)))
                    {
                        if (sql[i] == close) i++;
                        name.Append(sql[i++]);
                    }
                    i++;
                    token = Quote(name.ToString());
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
                    token = new Token { Kind = Kind.Word, Text = sql.Substring(start, i - start) };
                    // names T-SQL leaves bare that PostgreSQL reserves
                    if (token.Is("using") || token.Is("limit") || token.Is("offset") || c == '#')
                        token = Quote(token.Text);
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < sql.Length && char.IsDigit(sql[i + 1])))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    token = new Token { Kind = Kind.Number, Text = sql.Substring(start, i - start) };
                }
                else
                {
                    string two = i + 1 < sql.Length ? sql.Substring(i, 2) : null;
                    // Only these four pairs become one token; T-SQL's !< and !> and compound
                    // assignments such as += come through as two separate symbols.
                    i += two == "<>" || two == "<=" || two == ">=" || two == "!=" ? 2 : 1;
                    token = new Token { Kind = Kind.Symbol, Text = sql.Substring(start, i - start) };
                }
                token.Space = space.ToString();
                space.Clear();
                tokens.Add(token);
            }
            return tokens;
        }

        private static Token Quote(string name)
        {
            return new Token { Kind = Kind.Quoted, Text = "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"" };
        }

        private static Token Word(string text)
        {
            return new Token { Kind = Kind.Word, Text = text };
        }

        private static Token Symbol(string text, string space = " ")
        {
            return new Token { Kind = Kind.Symbol, Text = text, Space = space };
        }

        private static string Join(IEnumerable<Token> tokens)
        {
            var text = new StringBuilder();
            foreach (Token token in tokens)
                text.Append(token.Space).Append(token.Text);
            return text.ToString();
        }

        /// <summary>Splits a batch at semicolons and where a new statement begins without one.</summary>
        private static List<List<Token>> Split(List<Token> tokens)
        {
            var statements = new List<List<Token>>();
            var current = new List<Token>();
            int depth = 0;
            bool sourceSeen = false;
            string head = null;
            foreach (Token token in tokens)
            {
                if (depth == 0 && current.Count > 0)
                {
                    Token previous = current[current.Count - 1];
                    // WITH cte AS (...) goes on into the statement that uses it
                    if (head == "with" && previous.IsSymbol(")") && (StatementStarts.Contains(token.Lower ?? "") || token.Is("select")))
                        head = token.Lower;
                    else if (token.IsSymbol(";")
                        || (token.Kind == Kind.Word && StatementStarts.Contains(token.Lower))
                        || (token.Is("select") && !SetOperators.Contains(previous.Lower ?? "") && !previous.Is("all")
                            && !(head == "insert" && !sourceSeen))
                        || (token.Is("set") && head != "update"))
                    {
                        statements.Add(current);
                        current = new List<Token>();
                        sourceSeen = false;
                    }
                }
                if (token.IsSymbol(";"))
                    continue;
                if (current.Count == 0)
                    head = token.Lower;
                else if (depth == 0 && head == "insert" && (token.Is("select") || token.Is("values")))
                    sourceSeen = true;
                if (token.IsSymbol("(")) depth++;
                if (token.IsSymbol(")")) depth--;
                current.Add(token);
            }
            if (current.Count > 0)
                statements.Add(current);
            return statements;
        }

        private static List<Token> Statement(List<Token> tokens)
        {
            if (tokens.Count == 0)
                return tokens;
            Token first = tokens[0];
            // SET TRANSACTION is dropped whole, so an isolation level set this way has none of the
            // effect it has on a SQL Server session.
            if (first.Is("set") && tokens.Count > 1 && (tokens[1].Is("nocount") || tokens[1].Is("transaction")))
                return new List<Token>();
            if (first.Is("delete") && tokens.Count > 1 && tokens[1].Is("top"))
                tokens = DeleteTop(tokens);
            else if (first.Is("delete") && tokens.Count > 1 && !tokens[1].Is("from"))
                tokens.Insert(1, Word("from"));
            else if (first.Is("insert") && tokens.Count > 1 && !tokens[1].Is("into"))
                tokens.Insert(1, Word("into"));
            // SELECT ... INTO #t makes a temporary table
            int into = tokens.FindIndex(t => t.Is("into"));
            if (first.Is("select") && into > 0 && into + 1 < tokens.Count && tokens[into + 1].Text.StartsWith("\"#"))
                tokens.Insert(into + 1, Word("temp"));
            if (first.Is("insert"))
                BlankValues(tokens);
            if (tokens.Any(t => t.Is("union")))
                UnionBits(tokens);
            tokens = Rewrite(tokens, first.Is("create") || first.Is("alter") || first.Is("declare"));
            Top(tokens);
            return tokens;
        }

        /// <summary>A bare '' in a VALUES list goes as tsql_blank (compat.sql): 0 in a number column, '' in a text one.</summary>
        private static void BlankValues(List<Token> tokens)
        {
            int values = tokens.FindIndex(t => t.Is("values")), depth = 0;
            for (int i = values + 1; values > 0 && i + 1 < tokens.Count; i++)
            {
                if (tokens[i].IsSymbol("(")) depth++;
                if (tokens[i].IsSymbol(")")) depth--;
                if (depth == 1 && tokens[i].Kind == Kind.String && tokens[i].Text == "''" && (tokens[i - 1].IsSymbol("(") || tokens[i - 1].IsSymbol(","))
                    && (tokens[i + 1].IsSymbol(",") || tokens[i + 1].IsSymbol(")")))
                    tokens[i].Text = "''::tsql_blank";
            }
        }

        /// <summary>
        /// In a UNION where one branch gives "0 AS x" or "1 AS x", a bare column x in the select list of
        /// another branch goes through tsql_bit_int (compat.sql), so that a bit column comes back as int.
        /// </summary>
        private static void UnionBits(List<Token> tokens)
        {
            var names = new HashSet<string>();
            for (int i = 0; i + 2 < tokens.Count; i++)
                if (tokens[i].Kind == Kind.Number && (tokens[i].Text == "0" || tokens[i].Text == "1") && tokens[i + 1].Is("as"))
                    names.Add(tokens[i + 2].Text.Trim('"').ToLowerInvariant());
            for (int i = tokens.Count - 2; i > 0; i--)
            {
                Token token = tokens[i];
                if ((token.Kind == Kind.Word || token.Kind == Kind.Quoted) && names.Contains(token.Text.Trim('"').ToLowerInvariant())
                    && (tokens[i - 1].IsSymbol(",") || tokens[i - 1].Is("select")) && (tokens[i + 1].IsSymbol(",") || tokens[i + 1].Is("from")))
                {
                    tokens.InsertRange(i + 1, new[] { Symbol(")", ""), Word("as"), new Token { Kind = token.Kind, Text = token.Text } });
                    tokens.InsertRange(i, new[] { new Token { Kind = Kind.Word, Text = "tsql_bit_int", Space = token.Space }, Symbol("(", "") });
                    token.Space = "";
                }
            }
        }

        /// <summary>DELETE TOP (n) FROM t WHERE c  becomes  DELETE FROM t WHERE ctid IN (SELECT ctid FROM t WHERE c LIMIT n).</summary>
        private static List<Token> DeleteTop(List<Token> tokens)
        {
            int index = 2;
            List<Token> count = TopCount(tokens, ref index);
            if (tokens[index].Is("from")) index++;
            int where = tokens.FindIndex(index, t => t.Is("where"));
            List<Token> table = tokens.GetRange(index, (where < 0 ? tokens.Count : where) - index);
            var result = new List<Token> { tokens[0], Word("from") };
            result.AddRange(table);
            result.Add(Word("where"));
            result.Add(Word("ctid"));
            result.Add(Word("in"));
            result.Add(Symbol("("));
            result.Add(Word("select"));
            result.Add(Word("ctid"));
            result.Add(Word("from"));
            result.AddRange(table.Select(t => new Token { Kind = t.Kind, Text = t.Text, Space = t.Space }));
            if (where >= 0)
                result.AddRange(tokens.GetRange(where, tokens.Count - where));
            result.Add(Word("limit"));
            result.AddRange(count);
            result.Add(Symbol(")"));
            return result;
        }

        /// <summary>Reads "n" or "( expr )" after TOP at index; leaves index after it.</summary>
        private static List<Token> TopCount(List<Token> tokens, ref int index)
        {
            int end = tokens[index].IsSymbol("(") ? Close(tokens, index) + 1 : index + 1;
            List<Token> count = tokens.GetRange(index, end - index);
            index = end;
            // PERCENT is skipped and the number is used as a row count, unlike SQL Server, where
            // TOP 10 PERCENT returns a tenth of the rows.
            if (index < tokens.Count && tokens[index].Is("percent"))
                index++;
            return count;
        }

        private static int Close(List<Token> tokens, int open)
        {
            int depth = 0;
            for (int i = open; i < tokens.Count; i++)
            {
                if (tokens[i].IsSymbol("(")) depth++;
                if (tokens[i].IsSymbol(")") && --depth == 0) return i;
            }
            return tokens.Count - 1;
        }

        /// <summary>SELECT [DISTINCT] TOP n ...  becomes  SELECT [DISTINCT] ... LIMIT n, a UNION branch in parentheses.</summary>
        private static void Top(List<Token> tokens)
        {
            for (int i = tokens.Count - 1; i >= 0; i--)
            {
                if (!tokens[i].Is("select"))
                    continue;
                int at = i + 1;
                if (at < tokens.Count && (tokens[at].Is("distinct") || tokens[at].Is("all"))) at++;
                if (at >= tokens.Count || !tokens[at].Is("top"))
                    continue;
                int index = at + 1;
                List<Token> count = TopCount(tokens, ref index);
                tokens.RemoveRange(at, index - at);
                int end = i + 1, depth = 0;
                bool beforeSetOperator = false;
                for (; end < tokens.Count; end++)
                {
                    if (tokens[end].IsSymbol("(")) depth++;
                    if (tokens[end].IsSymbol(")") && --depth < 0) break;
                    if (depth == 0 && SetOperators.Contains(tokens[end].Lower ?? "")) { beforeSetOperator = true; break; }
                }
                var limit = new List<Token> { Word("limit") };
                limit.AddRange(count);
                bool branch = beforeSetOperator || (i > 0 && (SetOperators.Contains(tokens[i - 1].Lower ?? "") || tokens[i - 1].Is("all")));
                if (branch)
                    limit.Add(Symbol(")", ""));
                tokens.InsertRange(end, limit);
                if (branch)
                    tokens.Insert(i, Symbol("("));
            }
        }

        /// <summary>CONVERT, CAST, datepart keywords, COUNT_BIG, AS 'alias', table hints and (in DDL) type names.</summary>
        private static List<Token> Rewrite(List<Token> tokens, bool ddl)
        {
            var result = new List<Token>();
            for (int i = 0; i < tokens.Count; i++)
            {
                Token token = tokens[i];
                bool call = i + 1 < tokens.Count && tokens[i + 1].IsSymbol("(");
                if (call && (token.Is("convert") || token.Is("cast")))
                {
                    int close = Close(tokens, i + 1);
                    List<Token> inside = Rewrite(tokens.GetRange(i + 2, close - i - 2), false);
                    result.AddRange(token.Is("convert") ? Convert(inside, token.Space) : Cast(inside, token.Space));
                    i = close;
                    continue;
                }
                if (call && token.Is("try_convert"))
                {
                    int close = Close(tokens, i + 1);
                    result.AddRange(TryConvert(Rewrite(tokens.GetRange(i + 2, close - i - 2), false), token.Space));
                    i = close;
                    continue;
                }
                if (call && DateParts.Contains(token.Lower ?? "") && i + 2 < tokens.Count && tokens[i + 2].Kind == Kind.Word)
                {
                    result.Add(token);
                    result.Add(tokens[i + 1]);
                    Token part = tokens[i + 2];
                    result.Add(new Token { Kind = Kind.String, Text = "'" + part.Lower + "'", Space = part.Space });
                    i += 2;
                    continue;
                }
                if ((token.Is("outer") || token.Is("cross")) && i + 2 < tokens.Count && tokens[i + 1].Is("apply") && tokens[i + 2].IsSymbol("("))
                {
                    // OUTER APPLY (...) x  becomes  LEFT JOIN LATERAL (...) x ON true
                    int end = Close(tokens, i + 2) + 1;
                    if (end < tokens.Count && tokens[end].Is("as")) end++;
                    if (end < tokens.Count && (tokens[end].Kind == Kind.Word || tokens[end].Kind == Kind.Quoted)) end++;
                    bool outer = token.Is("outer");
                    result.Add(new Token { Kind = Kind.Word, Text = outer ? "left join lateral" : "cross join lateral", Space = token.Space });
                    result.AddRange(Rewrite(tokens.GetRange(i + 2, end - i - 2), false));
                    if (outer)
                        result.Add(Word("on true"));
                    i = end - 1;
                    continue;
                }
                if (token.Is("like") && i + 1 < tokens.Count && tokens[i + 1].Kind == Kind.String)
                {
                    string pattern = LikePattern(tokens[i + 1].Text);
                    bool classes = pattern.IndexOf('[') >= 0;
                    result.Add(classes ? new Token { Kind = Kind.Word, Text = "similar to", Space = token.Space } : token);
                    result.Add(new Token { Kind = Kind.String, Text = classes ? SimilarPattern(pattern) : pattern, Space = tokens[i + 1].Space });
                    i++;
                    continue;
                }
                if (call && token.Is("count_big"))
                {
                    result.Add(new Token { Kind = Kind.Word, Text = "count", Space = token.Space });
                    continue;
                }
                if (token.Is("as") && i + 1 < tokens.Count && tokens[i + 1].Kind == Kind.String)
                {
                    result.Add(token);
                    Token alias = tokens[i + 1];
                    string text = alias.Text.Substring(1, alias.Text.Length - 2).Replace("''", "'");
                    Token quoted = Quote(text);
                    quoted.Space = alias.Space;
                    result.Add(quoted);
                    i++;
                    continue;
                }
                // The hint list is removed without any replacement, so NOLOCK, UPDLOCK, HOLDLOCK
                // and the rest change no locking here as they do on SQL Server.
                if (token.Is("with") && call && IsHint(tokens, i + 1))
                {
                    i = Close(tokens, i + 1);
                    continue;
                }
                if (ddl && token.Kind == Kind.Word)
                {
                    if (token.Is("identity") && call)
                    {
                        // The seed and increment are discarded, so numbering follows PostgreSQL's
                        // defaults rather than IDENTITY(100, 10); and being generated by default,
                        // the column accepts explicit values that SQL Server rejects unless
                        // IDENTITY_INSERT is on.
                        int close = Close(tokens, i + 1);
                        result.Add(new Token { Kind = Kind.Word, Text = "generated by default as identity", Space = token.Space });
                        i = close;
                        continue;
                    }
                    if (token.Is("rowguidcol") || token.Is("clustered") || token.Is("nonclustered"))
                        continue;
                    if (token.Is("with") && i + 1 < tokens.Count && tokens[i + 1].Is("values"))
                    {
                        i++;
                        continue;
                    }
                    if (token.Is("newsequentialid"))
                    {
                        result.Add(new Token { Kind = Kind.Word, Text = "newid", Space = token.Space });
                        continue;
                    }
                    int after;
                    List<Token> type = Type(tokens, i, out after);
                    if (type != null)
                    {
                        type[0].Space = token.Space;
                        result.AddRange(type);
                        i = after - 1;
                        continue;
                    }
                }
                result.Add(token);
            }
            return result;
        }

        /// <summary>
        /// A LIKE pattern: T-SQL's one-character class [c] ("[[]", "[%]", "[_]") becomes PostgreSQL's
        /// escaped character, and a backslash, plain in T-SQL, is escaped.
        /// </summary>
        private static string LikePattern(string literal)
        {
            var pattern = new StringBuilder();
            for (int i = 0; i < literal.Length; i++)
            {
                char c = literal[i];
                if (c == '[' && i + 2 < literal.Length && literal[i + 2] == ']' && literal[i + 1] != '\'')
                {
                    char inner = literal[i + 1];
                    pattern.Append(inner == '%' || inner == '_' ? "\\" + inner : inner.ToString());
                    i += 2;
                }
                else
                    pattern.Append(c == '\\' ? "\\\\" : c.ToString());
            }
            return pattern.ToString();
        }

        /// <summary>A LIKE pattern with character classes ([0-9], [^a-z]) as a SIMILAR TO pattern.</summary>
        private static string SimilarPattern(string pattern)
        {
            var similar = new StringBuilder();
            bool inClass = false;
            foreach (char c in pattern)
            {
                if (!inClass && "|*+?{}()".IndexOf(c) >= 0)
                    similar.Append('\\');
                inClass = c == '[' || (inClass && c != ']');
                similar.Append(c);
            }
            return similar.ToString();
        }

        private static bool IsHint(List<Token> tokens, int open)
        {
            int close = Close(tokens, open);
            for (int i = open + 1; i < close; i++)
                if (!tokens[i].IsSymbol(",") && !TableHints.Contains(tokens[i].Lower ?? ""))
                    return false;
            return close > open + 1;
        }

        /// <summary>The PostgreSQL type for the T-SQL type name at index (with its arguments), or null.</summary>
        private static List<Token> Type(List<Token> tokens, int index, out int after)
        {
            string name = tokens[index].Lower;
            after = index + 1;
            bool hasArgs = after < tokens.Count && tokens[after].IsSymbol("(");
            // The length is dropped and every text type becomes citext, so neither SQL Server's
            // truncation error for a value longer than varchar(n) nor the space padding of char(n)
            // happens here.
            if (name != null && TextTypes.Contains(name))
            {
                if (hasArgs) after = Close(tokens, after) + 1;
                return new List<Token> { Word("citext") };
            }
            string mapped;
            if (name != null && Types.TryGetValue(name, out mapped))
            {
                if (hasArgs) after = Close(tokens, after) + 1;
                return new List<Token> { Word(mapped) };
            }
            return null;
        }

        private static List<List<Token>> Arguments(List<Token> inside)
        {
            var arguments = new List<List<Token>> { new List<Token>() };
            int depth = 0;
            foreach (Token token in inside)
            {
                if (token.IsSymbol("(")) depth++;
                if (token.IsSymbol(")")) depth--;
                if (depth == 0 && token.IsSymbol(","))
                    arguments.Add(new List<Token>());
                else
                    arguments[arguments.Count - 1].Add(token);
            }
            return arguments;
        }

        /// <summary>CONVERT(type, value[, style]).</summary>
        private static List<Token> Convert(List<Token> inside, string space)
        {
            List<List<Token>> arguments = Arguments(inside);
            List<Token> style = arguments.Count > 2 ? arguments[2] : null;
            return Converted(arguments[0], arguments[1], style, space);
        }

        /// <summary>TRY_CONVERT(type, value[, style]): the conversion, or NULL where it fails.</summary>
        private static List<Token> TryConvert(List<Token> inside, string space)
        {
            List<List<Token>> arguments = Arguments(inside);
            int after;
            var result = new List<Token> { new Token { Kind = Kind.Word, Text = "tsql_try_convert", Space = space }, Symbol("(", "") };
            result.Add(Symbol("(", ""));
            result.AddRange(arguments[1]);
            result.Add(Symbol(")", ""));
            result.Add(Symbol("::", ""));
            result.Add(Word("text"));
            result.Add(Symbol(",", ""));
            if (arguments.Count > 2) result.AddRange(arguments[2]);
            else result.Add(new Token { Kind = Kind.Number, Text = "0" });
            result.Add(Symbol(",", ""));
            result.Add(Word("cast"));
            result.Add(Symbol("(", ""));
            result.Add(Word("null"));
            result.Add(Word("as"));
            List<Token> type = Type(arguments[0], 0, out after) ?? arguments[0];
            result.Add(Word(type[0].Text));
            result.AddRange(type.Skip(1));
            result.Add(Symbol(")", ""));
            result.Add(Symbol(")", ""));
            return result;
        }

        /// <summary>CAST(value AS type).</summary>
        private static List<Token> Cast(List<Token> inside, string space)
        {
            int depth = 0, at = -1;
            for (int i = 0; i < inside.Count; i++)
            {
                if (inside[i].IsSymbol("(")) depth++;
                if (inside[i].IsSymbol(")")) depth--;
                if (depth == 0 && inside[i].Is("as")) at = i;
            }
            return Converted(inside.GetRange(at + 1, inside.Count - at - 1), inside.GetRange(0, at), null, space);
        }

        private static List<Token> Converted(List<Token> type, List<Token> value, List<Token> style, string space)
        {
            string name = type[0].Lower;
            var result = new List<Token>();
            if (TextTypes.Contains(name) || ((name == "datetime" || name == "smalldatetime" || name == "date") && style != null))
            {
                result.Add(new Token { Kind = Kind.Word, Text = TextTypes.Contains(name) ? "tsql_convert_text" : "tsql_convert_datetime", Space = space });
                result.Add(Symbol("(", ""));
                result.AddRange(value);
                result.Add(Symbol(",", ""));
                if (style != null) result.AddRange(style);
                else result.Add(new Token { Kind = Kind.Number, Text = "0" });
                result.Add(Symbol(")", ""));
                return result;
            }
            int after;
            List<Token> mapped = Type(type, 0, out after) ?? type;
            result.Add(new Token { Kind = Kind.Word, Text = "cast", Space = space });
            result.Add(Symbol("(", ""));
            result.AddRange(value);
            result.Add(Word("as"));
            foreach (Token token in mapped)
                result.Add(new Token { Kind = token.Kind, Text = token.Text, Space = token == mapped[0] ? " " : token.Space });
            result.Add(Symbol(")", ""));
            return result;
        }
    }
}
