using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using Dapper;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// The base of the controllers of the job kinds that derive from Job (JobOP, JobMMT, JobFood,
    /// JobVerifuel): such a job is one Job row and one row of its own table, keyed by JobID, that
    /// holds only the kind's own columns. Reads join the two; writes touch only the own row (the
    /// services write the Job row through JobDataController first).
    /// </summary>
    public class JobPartDataController<T> : DataController<T> where T : Job, new()
    {
        /// <summary>The kind's own stored columns: those declared below Job.</summary>
        protected static readonly PropertyInfo[] OwnColumns = ColumnProperties.Where(p => !p.DeclaringType.IsAssignableFrom(typeof(Job))).ToArray();

        /// <summary>Every Job column with the kind's own columns, one row a job.</summary>
        protected static string Joined
        {
            get
            {
                return "(select j.*" + string.Concat(OwnColumns.Select(p => ", o." + Database.Quote(p.Name)))
                    + " from \"job\" j join " + Table + " o on o.\"jobid\" = j.\"jobid\") x";
            }
        }

        public override T GetOne(long id, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Joined + " where \"jobid\" = @id", new { id }, dbTransaction).FirstOrDefault();
        }

        public override List<T> GetMany(List<long> ids, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Joined + " where \"jobid\" = any(@ids) order by \"jobid\"", new { ids = (ids ?? new List<long>()).ToArray() }, dbTransaction);
        }

        /// <summary>The jobs whose JobIDs the comma-separated list names.</summary>
        public List<T> GetMany(string ids, DbTransaction dbTransaction = null)
        {
            return GetMany((ids ?? "").Split(',').Where(s => s.Trim().Length > 0).Select(s => long.Parse(s.Trim())).ToList(), dbTransaction);
        }

        public override List<T> GetAll(DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Joined + " order by \"jobid\"", null, dbTransaction);
        }

        /// <summary>Writes the own row of the job the item names by its JobID, and returns the whole job.</summary>
        public override T InsertOne(T item, DbTransaction dbTransaction = null)
        {
            string sql = "insert into " + Table + " (\"jobid\"" + string.Concat(OwnColumns.Select(p => ", " + Database.Quote(p.Name)))
                + ") values (@JobID" + string.Concat(OwnColumns.Select(p => ", @" + p.Name)) + ")";
            Execute(sql, item, dbTransaction);
            return GetOne(item.JobID, dbTransaction) ?? item;
        }

        public override T UpdateOne(T item, DbTransaction dbTransaction = null)
        {
            if (OwnColumns.Length > 0)
                Execute("update " + Table + " set " + string.Join(", ", OwnColumns.Select(p => Database.Quote(p.Name) + " = @" + p.Name))
                    + " where \"jobid\" = @JobID", item, dbTransaction);
            return GetOne(item.JobID, dbTransaction);
        }

        public override bool DeleteOne(T item, DbTransaction dbTransaction = null)
        {
            return Execute("delete from " + Table + " where \"jobid\" = @id", new { id = item.JobID }, dbTransaction) > 0;
        }

        /// <summary>
        /// As the base's Search, over the joined rows: SQL in SearchObjects[2] runs as it is;
        /// otherwise each named position filters the joined rows.
        /// </summary>
        public override List<T> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            object[] objects = parameter == null ? null : parameter.SearchObjects as object[];
            if (objects != null && objects.Length > 2 && objects[2] is string sql && sql.Trim().Length > 0)
                return base.Search(parameter, dbTransaction);
            var conditions = new List<string>();
            var values = new DynamicParameters();
            if (parameter != null)
            {
                Filter(conditions, values, SearchIntColumns, parameter.SearchInts);
                Filter(conditions, values, SearchBigIntColumns, parameter.SearchBigInts);
                Filter(conditions, values, SearchStringColumns, parameter.SearchStrings);
                Filter(conditions, values, SearchDateColumns, parameter.SearchDates);
                Filter(conditions, values, SearchObjectColumns, objects);
            }
            List<T> rows = Query("select * from " + Joined + (conditions.Count == 0 ? "" : " where " + string.Join(" and ", conditions)) + " order by \"jobid\"", values, dbTransaction);
            foreach (T row in rows) row.RCount = rows.Count;
            return rows;
        }

        private static void Filter<TValue>(List<string> conditions, DynamicParameters values, string[] columns, TValue[] given)
        {
            if (given == null) return;
            for (int i = 0; i < given.Length && i < columns.Length; i++)
            {
                if (given[i] == null || columns[i] == null) continue;
                string name = "p" + conditions.Count;
                conditions.Add(Database.Quote(columns[i]) + " = @" + name);
                values.Add(name, given[i]);
            }
        }
    }
}
