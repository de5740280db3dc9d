// Stand-in for the in-house Core library's GenericADORepository<T>, which is not public: runs the SQL
// that the repository gives through Stubs.SqlServerOnSqlite, each @name bound to the entity's property.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Stubs;

namespace Core.Repository
{
    public abstract class GenericADORepository<T> : IDisposable where T : new()
    {
        private readonly DbConnection connection;

        static GenericADORepository()
        {
            DbProviderFactories.RegisterFactory("Microsoft.Data.Sqlite", SqliteFactory.Instance);
        }

        protected GenericADORepository(string pConnectionString, string pProviderName)
        {
            connection = DbProviderFactories.GetFactory(pProviderName).CreateConnection();
            connection.ConnectionString = pConnectionString;
        }

        protected abstract string SelectSQL();
        protected abstract string SelectAnySQL(string pSELECT, string pWHERE, string pORDER);
        protected abstract string InsertSQL();
        protected abstract string DeleteSQL(string pWHERE);
        protected abstract string UpdateSQL(string pSET, string pWHERE);

        public List<T> Select(T entity)
        {
            var list = new List<T>();
            foreach (DataRow row in Query(entity, SelectSQL()).Rows)
            {
                var item = new T();
                foreach (DataColumn column in row.Table.Columns)
                {
                    var property = typeof(T).GetProperty(column.ColumnName);
                    if (property != null && row[column] != DBNull.Value)
                        property.SetValue(item, Convert.ChangeType(row[column], Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType));
                }
                list.Add(item);
            }
            return list;
        }

        public DataTable SelectAny(T entity, string pSELECT, string pWHERE, string pORDER) => Query(entity, SelectAnySQL(pSELECT, pWHERE, pORDER));

        public int Insert(T entity) => Execute(entity, InsertSQL());

        public int Update(T entity, string pSET, string pWHERE) => Execute(entity, UpdateSQL(pSET, pWHERE));

        public int Delete(T entity, string pWHERE) => Execute(entity, DeleteSQL(pWHERE));

        public void Dispose() => connection.Dispose();

        private DataTable Query(T entity, string sql) => SqlServerOnSqlite.Query(connection, sql, Parameters(entity, sql));

        private int Execute(T entity, string sql)
        {
            using (var command = SqlServerOnSqlite.Command(connection, sql, Parameters(entity, sql)))
                return command.ExecuteNonQuery();
        }

        private static IEnumerable<(string, object)> Parameters(T entity, string sql) =>
            Regex.Matches(sql, @"@(\w+)").Select(m => m.Groups[1].Value).Distinct()
                .Select(name => ("@" + name, typeof(T).GetProperty(name)?.GetValue(entity)));
    }
}
