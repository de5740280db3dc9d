// Stand-in for the in-house MyLibrary's DataBaseExt, which is not public: runs the SQL through
// Stubs.SqlServerOnSqlite on the database that ConnectionString, or the connection string given, names.
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.Data.Sqlite;
using Stubs;

namespace MyLibrary
{
    public static class DataBaseExt
    {
        /// <summary>The setting that points SelectQueryData at a database, e.g. "Data Source=velvoTor.db".</summary>
        public static string ConnectionString;

        public static DataTable SelectQueryData(string pSQL, SqlParameter[] pars) => SelectQueryData(pSQL, pars, ConnectionString);

        public static DataTable SelectQueryData(string pSQL, SqlParameter[] pars, string pConnectionString)
        {
            using (var connection = new SqliteConnection(pConnectionString))
                return SqlServerOnSqlite.Query(connection, pSQL, pars.Select(p => (p.ParameterName, p.Value)));
        }
    }
}
