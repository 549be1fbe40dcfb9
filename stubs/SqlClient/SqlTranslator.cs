// Stand-in for System.Data.SqlClient (SQL Server can't be had): turns the T-SQL-only forms that the
// project's statements use into SQLite's, so the project's SQL text stays as written.
using System.Text.RegularExpressions;

namespace SqlClientStandIn
{
    internal static class SqlTranslator
    {
        private static readonly Regex selectIntoVariable = new Regex(@"^\s*SELECT\s+(@\w+)\s*=\s*", RegexOptions.IgnoreCase);
        private static readonly Regex selectTop = new Regex(@"^(\s*SELECT\s+)TOP\s*\(?\s*(\d+)\s*\)?\s+", RegexOptions.IgnoreCase);
        private static readonly Regex deleteWithoutFrom = new Regex(@"^(\s*DELETE\s+)(?!FROM\b)", RegexOptions.IgnoreCase);
        private static readonly Regex getUtcDate = new Regex(@"\bGETUTCDATE\s*\(\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex len = new Regex(@"\blen\s*\(", RegexOptions.IgnoreCase);

        /// <summary>
        /// "SELECT @v = expr FROM ..." becomes "SELECT expr FROM ...", and outputVariable names @v, whose
        /// value the command then takes from the first column of the result.
        /// </summary>
        public static string Translate(string sql, out string outputVariable)
        {
            outputVariable = null;
            Match match = selectIntoVariable.Match(sql);
            if (match.Success)
            {
                outputVariable = match.Groups[1].Value;
                sql = "SELECT " + sql.Substring(match.Length);
            }

            match = selectTop.Match(sql);
            if (match.Success)
            {
                string rest = sql.Substring(match.Length).TrimEnd();
                bool endsWithSemicolon = rest.EndsWith(";");
                if (endsWithSemicolon) rest = rest.Substring(0, rest.Length - 1);
                sql = match.Groups[1].Value + rest + " LIMIT " + match.Groups[2].Value + (endsWithSemicolon ? ";" : "");
            }

            sql = deleteWithoutFrom.Replace(sql, "$1FROM ");
            sql = getUtcDate.Replace(sql, "datetime('now')");
            sql = len.Replace(sql, "length(");
            return sql;
        }
    }
}
