// Stand-in part of the database: the T-SQL idioms that the program's own SQL text uses and
// SQLite lacks, translated in this one place (rewrites) or given as SQLite functions.
using System;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Com.Server.AppCode.Rule
{
    internal static class TSql
    {
        private static readonly string[][] rewrites =
        {
            // Convert(nvarchar(n), x, 21): the first n characters of the ISO date text
            new string[] { @"(?i)convert\s*\(\s*n?varchar\s*\(\s*(\d+)\s*\)\s*,\s*([^,()]+)\s*,\s*\d+\s*\)", "substr($2,1,$1)" },
            new string[] { @"(?i)\bfrom\s+dual\b", "" },
            // isnull(a, b): ISNULL is an operator keyword in SQLite, so the call does not parse
            new string[] { @"(?i)\bisnull\s*\(", "ifnull(" },
            // a date literal compared in the program's short date form ('12/31/2024', '2024/12/31'):
            // SQL Server reads it as a date, here it becomes yyyy-MM-dd text
            new string[] { @"(?<=[<>=]\s*)'(\d{1,4}/\d{1,2}/\d{1,4})'", "todate('$1')" },
            // the same in the form yyyy-M-d ('2024-6-1', UCSeeCustomer's end date)
            new string[] { @"(?<=[<>=]\s*)'(\d{4}-\d{1,2}-\d{1,2})'", "todate('$1')" },
        };

        internal static string Translate(string sql)
        {
            foreach (string[] rule in rewrites)
            {
                sql = Regex.Replace(sql, rule[0], rule[1]);
            }
            return sql;
        }

        private static bool registered;

        internal static void Register()
        {
            if (registered)
            {
                return;
            }
            registered = true;
            SqliteFunction.RegisterFunction(typeof(GetDate));
            SqliteFunction.RegisterFunction(typeof(ToDate));
            SqliteFunction.RegisterFunction(typeof(ToDateTime));
        }

        [SqliteFunction(Name = "getdate", Arguments = 0, FuncType = FunctionType.Scalar)]
        private class GetDate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>A date text read in the program's culture or the invariant one, written in format; other text unchanged.</summary>
        private static object DateText(object value, string format)
        {
            DateTime d;
            string s = value == null || value is DBNull ? null : value.ToString();
            return s != null && (DateTime.TryParse(s, out d) || DateTime.TryParse(s, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d)) ? d.ToString(format) : (object)s ?? DBNull.Value;
        }

        /// <summary>todate(x): a date text the program wrote in its culture as yyyy-MM-dd, as SQL Server stores it in a datetime column; other text unchanged.</summary>
        [SqliteFunction(Name = "todate", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class ToDate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return DateText(args[0], "yyyy-MM-dd");
            }
        }

        /// <summary>todatetime(x): as todate, with the time of day (yyyy-MM-dd HH:mm:ss).</summary>
        [SqliteFunction(Name = "todatetime", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class ToDateTime : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return DateText(args[0], "yyyy-MM-dd HH:mm:ss");
            }
        }
    }
}
