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
            SqliteFunction.RegisterFunction(typeof(IsNull));
            SqliteFunction.RegisterFunction(typeof(Len));
        }

        [SqliteFunction(Name = "getdate", Arguments = 0, FuncType = FunctionType.Scalar)]
        private class GetDate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        [SqliteFunction(Name = "isnull", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class IsNull : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] == null || args[0] is DBNull ? args[1] : args[0];
            }
        }

        [SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class Len : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] == null || args[0] is DBNull ? (object)DBNull.Value : args[0].ToString().TrimEnd().Length;
            }
        }
    }
}
