using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using EltevanEntityLibrary;
using EltevanEntityLibrary.UnitOfWorks;
using EltevanEntitiyLibrarySc;

namespace ControllerLib.Base
{
    /// <summary>
    /// Base of every controller: the two database contexts and a unit of work over each.
    /// </summary>
    public abstract class BaseDbController
    {
        protected DataportEntities dpe;
        protected DataPortEntitiesSc dpeSc;
        protected UnitOfWork UOWSc;
        protected UnitOfWork UOW;

        public BaseDbController()
        {
            dpe = new DataportEntities();
            dpeSc = new DataPortEntitiesSc();
            UOWSc = new UnitOfWork(dpeSc);
            UOW = new UnitOfWork(dpe);
        }

        /// <summary>
        /// Writes the rows into the table named last in tableName ("[db].[dst].[X]", "dst.X" or "X")
        /// through a connection of the contexts' provider on connectionString, in one transaction:
        /// every column of T but ID, which the database assigns.
        /// </summary>
        protected void BulkInsertAll<T>(IEnumerable<T> rows, string tableName, string connectionString)
        {
            using (DbConnection connection = DbProviderFactories.GetFactory(dpe.Database.Connection).CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    BulkInsertAll(rows, tableName, transaction);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Writes the rows as above inside an open transaction (a context's
        /// Database.BeginTransaction().UnderlyingTransaction), so they are committed or rolled back
        /// with the rest of its work.
        /// </summary>
        protected void BulkInsertAll<T>(IEnumerable<T> rows, string tableName, DbTransaction transaction)
        {
            string table = tableName.Split('.').Last().Trim('[', ']');
            var columns = typeof(T).GetProperties().Where(p => p.Name != "ID" && p.CanWrite && (p.PropertyType.IsValueType || p.PropertyType == typeof(string))).ToArray();
            string sql = "INSERT INTO " + table + " (" + string.Join(", ", columns.Select(c => c.Name)) + ") VALUES (" + string.Join(", ", columns.Select(c => "@" + c.Name)) + ")";
            foreach (var row in rows)
                using (var command = transaction.Connection.CreateCommand())
                {
                    command.Transaction = transaction;
                    command.CommandText = sql;
                    foreach (var c in columns)
                    {
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = "@" + c.Name;
                        parameter.Value = c.GetValue(row) ?? DBNull.Value;
                        command.Parameters.Add(parameter);
                    }
                    command.ExecuteNonQuery();
                }
        }
    }
}
