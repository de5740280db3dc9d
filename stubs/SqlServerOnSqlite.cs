// Stand-in for SQL Server, which cannot run here: runs the given T-SQL on SQLite, rewriting in this one
// place only what SQLite does not take. The project's own SQL text is not changed.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Stubs
{
    public static class SqlServerOnSqlite
    {
        public static DataTable Query(DbConnection connection, string sql, IEnumerable<(string, object)> parameters)
        {
            var table = new DataTable();
            using (var reader = Command(connection, sql, parameters).ExecuteReader())
                table.Load(reader);
            return table;
        }

        public static DbCommand Command(DbConnection connection, string sql, IEnumerable<(string, object)> parameters)
        {
            if (connection.State != ConnectionState.Open)
            {
                var sqlite = (SqliteConnection)connection;
                sqlite.CreateFunction("GETDATE", () => DateTime.Now);
                sqlite.CreateFunction("right", (string s, int n) => s?.Substring(Math.Max(0, s.Length - n)));
                connection.Open();
            }
            var command = connection.CreateCommand();
            command.CommandText = Translate(sql);
            foreach (var (name, value) in parameters)
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = name;
                parameter.Value = value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private static string Translate(string sql)
        {
            const RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            sql = Regex.Replace(sql, @"TOP 100 PERCENT|\[dbo\]\.", "", options);
            // SQL Server's ISNULL converts the result to the first argument's type, while SQLite's
            // IFNULL returns either value unconverted.
            sql = Regex.Replace(sql, @"\bISNULL\(", "IFNULL(", options);
            sql = Regex.Replace(sql, @"\bDELETE\s+(\w+)\s+FROM\s+(\w+)\s+\1\b", "DELETE FROM $2 AS $1", options);
            return Regex.Replace(sql, @"\bUPDATE\s+(\w+)\s+SET\b(.*?)\bFROM\s+(\w+)\s+\1\b", "UPDATE $3 AS $1 SET$2", options);
        }
    }
}
