// Stand-in for the Microsoft Access (Jet) OleDb provider over SQLite (Mono.Data.Sqlite):
// turns the Access-only syntax of the given SQL into SQLite before it runs.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    /// <summary>
    /// Access SQL to SQLite: #date# literals become ISO text, &amp; outside quotes becomes ||,
    /// year/month/day(x) become strftime numbers, a dbo. owner prefix goes, and each positional ?
    /// becomes @p0, @p1, ... in order. Quoted text ('..', "..", [..]) and -- comments stay as they are.
    /// </summary>
    internal static class AccessSql
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        static readonly Regex YearFirst = new Regex(@"^(\d{4})[-/](\d{1,2})[-/](\d{1,2})(?:\s+(\d{1,2}):(\d{1,2})(?::(\d{1,2}))?)?$");
        static readonly Regex YearLast = new Regex(@"^(\d{1,2})[-/](\d{1,2})[-/](\d{4})(?:\s+(\d{1,2}):(\d{1,2})(?::(\d{1,2}))?)?$");

        public static string Translate(string sql)
        {
            var sb = new StringBuilder(sql.Length + 16);
            var parens = new Stack<bool>();
            int param = 0, i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    int end = sql.IndexOf(close, i + 1);
                    end = end < 0 ? sql.Length : end + 1;
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    int end = sql.IndexOf('\n', i);
                    end = end < 0 ? sql.Length : end;
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '#')
                {
                    int end = sql.IndexOf('#', i + 1);
                    string iso = end < 0 ? null : ToIsoDate(sql.Substring(i + 1, end - i - 1));
                    // A #...# that does not parse as a date, such as one with a two-digit year, is
                    // kept as written, whereas Access reads #1/2/99# as a date.
                    if (iso == null) { sb.Append(c); i++; }
                    else { sb.Append('\'').Append(iso).Append('\''); i = end + 1; }
                }
                else if (c == '&') { sb.Append("||"); i++; }
                else if (c == '?') { sb.Append("@p").Append(param++); i++; }
                else if (c == '(') { parens.Push(false); sb.Append(c); i++; }
                else if (c == ')') { sb.Append(parens.Count > 0 && parens.Pop() ? ") as integer)" : ")"); i++; }
                else if (char.IsLetter(c) || c == '_')
                {
                    int end = i;
                    while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_')) end++;
                    string word = sql.Substring(i, end - i).ToLowerInvariant();
                    int next = end;
                    while (next < sql.Length && char.IsWhiteSpace(sql[next])) next++;
                    bool call = next < sql.Length && sql[next] == '(';
                    if (word == "dbo" && end < sql.Length && sql[end] == '.')
                    {
                        i = end + 1;
                    }
                    else if (call && (word == "year" || word == "month" || word == "day"))
                    {
                        sb.Append("cast(strftime('%").Append(word == "year" ? 'Y' : word == "month" ? 'm' : 'd').Append("',");
                        parens.Push(true);
                        i = next + 1;
                    }
                    else { sb.Append(sql, i, end - i); i = end; }
                }
                else { sb.Append(c); i++; }
            }
            return sb.ToString();
        }

        /// <summary>An Access date literal's text (m/d/yyyy or yyyy-m-d, optional H:mm[:ss]) as ISO text; null when it is no date.</summary>
        static string ToIsoDate(string text)
        {
            text = text.Trim();
            Match m = YearFirst.Match(text);
            int y = 1, mo = 2, d = 3;
            if (!m.Success)
            {
                m = YearLast.Match(text);
                y = 3; mo = 1; d = 2;
            }
            if (!m.Success) return null;
            try
            {
                var date = new DateTime(N(m, y), N(m, mo), N(m, d), N(m, 4), N(m, 5), N(m, 6));
                return date.ToString(DateFormat, Globalization.CultureInfo.InvariantCulture);
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }

        static int N(Match m, int group)
        {
            return m.Groups[group].Success ? int.Parse(m.Groups[group].Value) : 0;
        }
    }
}
