using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using Dapper;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Runs given SQL (T-SQL exec calls become PostgreSQL function calls) and returns each row as
    /// the values of the bound columns, in order.
    /// </summary>
    public class ILSqlDataController
    {
        /// <summary>
        /// SearchObjects[2] is the SQL; SearchStrings names the columns to return, in order (all
        /// columns when it is null or empty).
        /// </summary>
        public List<ILSql> GenericSearch(WCFSearchParameter parameter, DbTransaction dbTransaction)
        {
            return GenericSearch(parameter, false, dbTransaction);
        }

        /// <summary>With applyDefaultIsolation, the query runs at read committed, the server's default.</summary>
        public List<ILSql> GenericSearch(WCFSearchParameter parameter, bool applyDefaultIsolation, DbTransaction dbTransaction)
        {
            object[] objects = parameter.SearchObjects as object[];
            string sql = objects != null && objects.Length > 2 ? objects[2] as string : null;
            if (string.IsNullOrWhiteSpace(sql))
                throw new ArgumentException("SearchObjects[2] must hold the SQL to run");
            return ExecuteQuery(sql, parameter.SearchStrings, dbTransaction);
        }

        public List<ILSql> ExecuteQuery(string sql, string[] bindingProperties, DbTransaction dbTransaction = null)
        {
            return Database.Run(dbTransaction, connection =>
            {
                var rows = new List<ILSql>();
                using (var reader = (DbDataReader)connection.ExecuteReader(Database.Translate(sql), null, dbTransaction))
                {
                    int[] ordinals = bindingProperties == null || bindingProperties.Length == 0
                        ? Enumerable.Range(0, reader.FieldCount).ToArray()
                        : bindingProperties.Select(name => Ordinal(reader, name)).ToArray();
                    while (reader.Read())
                        rows.Add(new ILSql { Results = ordinals.Select(o => o < 0 || reader.IsDBNull(o) ? null : reader.GetValue(o)).ToArray() });
                }
                return rows;
            });
        }

        public int ExecuteNonQuery(string sql, DbTransaction dbTransaction = null)
        {
            return Database.Run(dbTransaction, connection => connection.Execute(Database.Translate(sql), null, dbTransaction));
        }

        /// <summary>A bound column the query does not return gives null.</summary>
        private static int Ordinal(DbDataReader reader, string name)
        {
            for (int i = 0; i < reader.FieldCount; i++)
                if (string.Equals(reader.GetName(i), name, StringComparison.OrdinalIgnoreCase))
                    return i;
            // A name bound as the query writes it, with its table alias ("sit.Flags"), is the column Flags.
            int dot = name == null ? -1 : name.LastIndexOf('.');
            if (dot >= 0)
                return Ordinal(reader, name.Substring(dot + 1));
            return -1;
        }
    }
}
