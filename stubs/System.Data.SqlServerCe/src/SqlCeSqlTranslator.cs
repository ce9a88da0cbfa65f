// Stand-in for SQL Server Compact (System.Data.SqlServerCe): rewrites the few pieces of the
// T-SQL that the program gives which SQLite reads otherwise; everything else runs as given.
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeSqlTranslator
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        private static readonly Regex Top = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s*(\(\s*(?<n>[@\w]+)\s*\)|(?<n>\d+))", Options);
        private static readonly Regex Dbo = new Regex(@"(\[dbo\]|\bdbo)\s*\.\s*(?=[\[\w])", Options);
        private static readonly Regex BracketType = new Regex(
            @"\[(uniqueidentifier|nvarchar|varchar|nchar|char|ntext|text|datetime|bit|int|bigint|smallint|tinyint|float|real|image|varbinary|binary|money|numeric|decimal|rowversion)\](?=\s*(\(|NOT\b|NULL\b|DEFAULT\b|PRIMARY\b|UNIQUE\b|CONSTRAINT\b|,|\)|$))", Options);
        private static readonly Regex Clustered = new Regex(@"\b(NON)?CLUSTERED\b", Options);
        private static readonly Regex WithOptions = new Regex(@"\)\s*WITH\s*\((\s*\w+\s*=\s*\w+\s*,?)+\)", Options);
        private static readonly Regex OnPrimary = new Regex(@"\bON\s+\[PRIMARY\]", Options);
        private static readonly Regex CastGuid = new Regex(@"\bAS\s+\[?uniqueidentifier\]?\s*\)", Options);
        private static readonly Regex Identity = new Regex(@"@@IDENTITY\b", Options);
        private static readonly Regex GetDate = new Regex(@"\bGETDATE\s*\(\s*\)", Options);
        private static readonly Regex GetUtcDate = new Regex(@"\bGETUTCDATE\s*\(\s*\)", Options);
        private static readonly Regex InfoTables = new Regex(@"\bINFORMATION_SCHEMA\s*\.\s*TABLES\b", Options);
        private static readonly Regex InfoColumns = new Regex(@"\bINFORMATION_SCHEMA\s*\.\s*COLUMNS\b", Options);
        private static readonly Regex Collation = new Regex(@"\bCOLLATE\s+(?!(NOCASE|BINARY|RTRIM)\b)(?<name>\w+)", Options);

        /// <summary>
        /// Only TABLE_NAME and TABLE_TYPE exist in this view; SQL Server Compact's
        /// INFORMATION_SCHEMA.TABLES has further columns, and a query that selects one of them
        /// fails here.
        /// </summary>
        private const string TablesView =
            "(SELECT name COLLATE NOCASE AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite\\_%' ESCAPE '\\')";
        /// <summary>
        /// DATA_TYPE is SQLite's declared type text as written, such as nvarchar(100) with the size
        /// inside, and there is no CHARACTER_MAXIMUM_LENGTH or precision column; SQL Server Compact
        /// gives the bare type name and the size in separate columns.
        /// </summary>
        private const string ColumnsView =
            "(SELECT m.name COLLATE NOCASE AS TABLE_NAME, c.name COLLATE NOCASE AS COLUMN_NAME, c.cid + 1 AS ORDINAL_POSITION, c.type AS DATA_TYPE, " +
            "CASE c.[notnull] WHEN 0 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE, c.dflt_value AS COLUMN_DEFAULT " +
            "FROM sqlite_master m JOIN pragma_table_info(m.name) c WHERE m.type = 'table')";

        public static string Translate(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }
            string text = Dbo.Replace(sql, string.Empty);
            text = InfoTables.Replace(text, TablesView);
            text = InfoColumns.Replace(text, ColumnsView);
            text = Identity.Replace(text, "last_insert_rowid()");
            text = GetDate.Replace(text, "strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')");
            text = GetUtcDate.Replace(text, "strftime('%Y-%m-%d %H:%M:%f', 'now')");
            text = CastGuid.Replace(text, "AS TEXT)");
            // SQL Server collations: case-insensitive ones (..._CI_...) become NOCASE, the others BINARY.
            text = Collation.Replace(text, m => m.Groups["name"].Value.IndexOf("_CI", StringComparison.OrdinalIgnoreCase) >= 0 ? "COLLATE NOCASE" : "COLLATE BINARY");
            if (Regex.IsMatch(text, @"^\s*(CREATE|ALTER)\b", Options))
            {
                text = BracketType.Replace(text, "$1");
                text = Clustered.Replace(text, string.Empty);
                text = WithOptions.Replace(text, ")");
                text = OnPrimary.Replace(text, string.Empty);
            }
            return TranslateTop(text);
        }

        /// <summary>SELECT TOP n ... becomes SELECT ... LIMIT n, at the end of that same SELECT.</summary>
        private static string TranslateTop(string text)
        {
            Match match;
            while ((match = Top.Match(text)).Success)
            {
                string count = match.Groups["n"].Value;
                string head = "SELECT" + match.Groups[1].Value;
                int end = EndOfSelect(text, match.Index + match.Length);
                string body = text.Substring(match.Index + match.Length, end - match.Index - match.Length).TrimEnd();
                var sb = new StringBuilder();
                sb.Append(text, 0, match.Index).Append(head).Append(body).Append(" LIMIT ").Append(count);
                sb.Append(text, end, text.Length - end);
                text = sb.ToString();
            }
            return text;
        }

        private static int EndOfSelect(string text, int start)
        {
            int depth = 0;
            for (int i = start; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'' || c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : c;
                    i = text.IndexOf(close, i + 1);
                    if (i < 0)
                    {
                        return text.Length;
                    }
                }
                else if (c == '(')
                {
                    depth++;
                }
                else if (c == ')')
                {
                    if (depth == 0)
                    {
                        return i;
                    }
                    depth--;
                }
                else if (c == ';' && depth == 0)
                {
                    return i;
                }
            }
            return text.Length;
        }
    }
}
