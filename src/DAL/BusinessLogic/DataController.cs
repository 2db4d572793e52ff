using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using BraveNor.LIMS.ServiceObjects;
using Dapper;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// The base of every data controller: the table of entity T (see Database), its CRUD calls,
    /// Search and the ProcessMany...XML processing. Each call takes the caller's transaction, if any.
    /// A controller adds only its own methods, and names the columns that its Search positions filter.
    /// </summary>
    public class DataController<T> where T : class, new()
    {
        protected static readonly string Table = Database.Quote(typeof(T).Name);
        protected static readonly PropertyInfo KeyProperty = Database.Key(typeof(T));
        protected static readonly PropertyInfo[] ColumnProperties = Database.Columns(typeof(T));
        private static readonly PropertyInfo RCountProperty = typeof(T).GetProperty("RCount");

        #region Search positions
        /// <summary>The column that each position of SearchInts filters; a null name or value does not filter.</summary>
        protected virtual string[] SearchIntColumns { get { return new string[0]; } }
        protected virtual string[] SearchBigIntColumns { get { return new string[0]; } }
        protected virtual string[] SearchStringColumns { get { return new string[0]; } }
        protected virtual string[] SearchDateColumns { get { return new string[0]; } }
        protected virtual string[] SearchObjectColumns { get { return new string[0]; } }
        /// <summary>
        /// The integer column that each position of SearchStrings lists, comma-separated ("3,7,12"): the rows
        /// whose column is one of them; an empty or blank string does not filter.
        /// </summary>
        protected virtual string[] SearchStringIdListColumns { get { return new string[0]; } }
        #endregion

        #region Queries
        /// <summary>Runs SQL (given SQL passes through Database.Translate) and maps its rows to T.</summary>
        protected List<T> Query(string sql, object parameters = null, DbTransaction dbTransaction = null)
        {
            return Database.Run(dbTransaction, c => c.Query<T>(Database.Translate(sql), parameters, dbTransaction).ToList());
        }

        protected int Execute(string sql, object parameters = null, DbTransaction dbTransaction = null)
        {
            return Database.Run(dbTransaction, c => c.Execute(Database.Translate(sql), parameters, dbTransaction));
        }

        /// <summary>Runs the work in the caller's transaction, or in one of its own that commits when the work returns.</summary>
        protected static TResult InTransaction<TResult>(DbTransaction dbTransaction, Func<DbTransaction, TResult> work)
        {
            return dbTransaction != null ? work(dbTransaction) : DatabaseTransactionDataController.Execute(null, (data, transaction) => work(transaction));
        }

        private static string KeyColumn
        {
            get
            {
                if (KeyProperty == null) throw new InvalidOperationException(typeof(T).Name + " has no key column");
                return Database.Quote(KeyProperty.Name);
            }
        }

        private static object KeyOf(T item)
        {
            return KeyProperty.GetValue(item);
        }

        /// <summary>
        /// Whether the item carries its own key. An integer key of 0 or less (callers mark new rows
        /// with -1 as well as 0) has none: the database numbers the row.
        /// </summary>
        private static bool HasKey(T item)
        {
            object key = KeyOf(item);
            if (key is int || key is long || key is short)
                return Convert.ToInt64(key) > 0;
            if (key is string) return ((string)key).Length > 0;
            return key != null && (!KeyProperty.PropertyType.IsValueType || !key.Equals(Activator.CreateInstance(KeyProperty.PropertyType)));
        }

        private static void Stamp(T item, string property)
        {
            PropertyInfo stamp = typeof(T).GetProperty(property);
            if (stamp == null || (Nullable.GetUnderlyingType(stamp.PropertyType) ?? stamp.PropertyType) != typeof(DateTime)) return;
            object value = stamp.GetValue(item);
            if (value == null || (DateTime)value == default(DateTime))
                stamp.SetValue(item, DateTime.Now);
        }
        #endregion

        #region Select
        public virtual T GetOne(long id, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where " + KeyColumn + " = @id", new { id }, dbTransaction).FirstOrDefault();
        }

        public virtual List<T> GetMany(List<int> ids, DbTransaction dbTransaction = null)
        {
            return GetMany(ids == null ? null : ids.Select(i => (long)i).ToList(), dbTransaction);
        }

        public virtual List<T> GetMany(List<long> ids, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where " + KeyColumn + " = any(@ids) order by " + KeyColumn,
                new { ids = (ids ?? new List<long>()).ToArray() }, dbTransaction);
        }

        /// <summary>The rows whose keys are listed comma-separated ("5,7,9"); none for an empty list.</summary>
        public virtual List<T> GetMany(string ids, DbTransaction dbTransaction = null)
        {
            return GetMany((ids ?? "").Split(',').Where(s => s.Trim().Length > 0).Select(s => long.Parse(s.Trim())).ToList(), dbTransaction);
        }

        public virtual List<T> GetAll(DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + (KeyProperty == null ? "" : " order by " + KeyColumn), null, dbTransaction);
        }

        /// <summary>
        /// The rows whose column <paramref name="field"/> holds one of the values listed in the XML
        /// that HelperMethods.XMLStringBuilder makes (&lt;Root&gt;&lt;Field&gt;value&lt;/Field&gt;...&lt;/Root&gt;);
        /// values compare as text, so numbers and strings alike match.
        /// </summary>
        protected List<T> GetManyByField(string xml, string field, DbTransaction dbTransaction = null)
        {
            PropertyInfo column = ColumnProperties.FirstOrDefault(p => string.Equals(p.Name, field, StringComparison.OrdinalIgnoreCase));
            if (column == null) throw new ArgumentException(typeof(T).Name + " has no column " + field);
            string[] values = FieldCondition.Values(xml);
            return Query("select * from " + Table + " where " + Database.Quote(column.Name) + "::text = any(@values)"
                + (KeyProperty == null ? "" : " order by " + KeyColumn), new { values }, dbTransaction);
        }

        /// <summary>
        /// GetManyByField, kept to the rows that also match each "Column=Value" pair of extraParameter
        /// (pairs separated by ',', ';' or '&amp;'; "BelongsTo=SchemeElement", say); an empty one adds nothing.
        /// </summary>
        protected List<T> GetManyByField(string xml, string field, string extraParameter, DbTransaction dbTransaction)
        {
            List<T> rows = GetManyByField(xml, field, dbTransaction);
            foreach (string pair in (extraParameter ?? "").Split(new[] { ',', ';', '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                PropertyInfo column = ColumnProperties.FirstOrDefault(p => string.Equals(p.Name, parts[0].Trim(), StringComparison.OrdinalIgnoreCase));
                if (column == null || parts.Length < 2) throw new ArgumentException(typeof(T).Name + ": no column for the filter " + pair);
                string value = parts[1].Trim();
                rows = rows.Where(r => string.Equals(Convert.ToString(column.GetValue(r), System.Globalization.CultureInfo.InvariantCulture), value, StringComparison.OrdinalIgnoreCase)).ToList();
            }
            return rows;
        }
        #endregion

        #region Insert, update, delete
        /// <summary>Inserts the row (a key of 0 lets the database number it) and returns it as stored.</summary>
        public virtual T InsertOne(T item, DbTransaction dbTransaction = null)
        {
            Stamp(item, "CreatedOn");
            PropertyInfo[] columns = ColumnProperties.Where(p => p != KeyProperty || HasKey(item)).ToArray();
            string sql = "insert into " + Table + " (" + string.Join(", ", columns.Select(p => Database.Quote(p.Name))) + ") values ("
                + string.Join(", ", columns.Select(p => "@" + p.Name)) + ") returning *";
            return Query(sql, item, dbTransaction).First();
        }

        /// <summary>
        /// Inserts the rows, gives each item passed in its new key, and returns those items (with
        /// what they carry beside their columns, such as ActionRequired).
        /// </summary>
        public virtual List<T> InsertMany(List<T> items, DbTransaction dbTransaction = null)
        {
            foreach (T item in items)
            {
                T stored = InsertOne(item, dbTransaction);
                if (KeyProperty != null) KeyProperty.SetValue(item, KeyOf(stored));
            }
            return items.ToList();
        }

        /// <summary>InsertMany as one unit: in the caller's transaction, or in one of its own.</summary>
        public virtual List<T> InsertManyXML(List<T> items, DbTransaction dbTransaction = null)
        {
            return InTransaction(dbTransaction, transaction => InsertMany(items, transaction));
        }

        /// <summary>
        /// Updates, in one transaction, the rows that the XML lists, one element each whose child
        /// elements are named as the columns (&lt;Root&gt;&lt;Item&gt;&lt;KeyID&gt;3&lt;/KeyID&gt;...); a column with no
        /// element keeps its stored value, and a key with no row is passed over.
        /// </summary>
        public virtual List<T> UpdateManyXML(string xml, DbTransaction dbTransaction = null)
        {
            var items = new List<T>();
            foreach (System.Xml.Linq.XElement element in System.Xml.Linq.XElement.Parse(xml).Elements())
            {
                System.Xml.Linq.XElement key = element.Elements().First(e => e.Name.LocalName == KeyProperty.Name);
                T item = GetOne(long.Parse(key.Value), dbTransaction);
                if (item == null) continue;
                foreach (System.Xml.Linq.XElement field in element.Elements())
                {
                    PropertyInfo column = ColumnProperties.FirstOrDefault(c => c.Name == field.Name.LocalName);
                    if (column == null) continue;
                    Type type = Nullable.GetUnderlyingType(column.PropertyType) ?? column.PropertyType;
                    column.SetValue(item, field.IsEmpty ? null : Convert.ChangeType(field.Value, type, System.Globalization.CultureInfo.InvariantCulture));
                }
                items.Add(item);
            }
            return UpdateManyXML(items, dbTransaction);
        }

        /// <summary>Writes every column of the row with the item's key, and returns the row as stored.</summary>
        public virtual T UpdateOne(T item, DbTransaction dbTransaction = null)
        {
            Stamp(item, "LastUpdatedOn");
            string sql = "update " + Table + " set " + string.Join(", ", ColumnProperties.Where(p => p != KeyProperty).Select(p => Database.Quote(p.Name) + " = @" + p.Name))
                + " where " + KeyColumn + " = @" + KeyProperty.Name + " returning *";
            return Query(sql, item, dbTransaction).FirstOrDefault();
        }

        public virtual List<T> UpdateMany(List<T> items, DbTransaction dbTransaction = null)
        {
            return items.Select(item => UpdateOne(item, dbTransaction)).ToList();
        }

        /// <summary>UpdateMany as one unit: in the caller's transaction, or in one of its own.</summary>
        public virtual List<T> UpdateManyXML(List<T> items, DbTransaction dbTransaction = null)
        {
            return InTransaction(dbTransaction, transaction => UpdateMany(items, transaction));
        }

        /// <summary>Deletes the row with the item's key; true when there was one.</summary>
        public virtual bool DeleteOne(T item, DbTransaction dbTransaction = null)
        {
            return Execute("delete from " + Table + " where " + KeyColumn + " = @id", new { id = KeyOf(item) }, dbTransaction) > 0;
        }

        /// <summary>Deletes the rows with the items' keys; returns how many there were.</summary>
        public virtual int DeleteMany(List<T> items, DbTransaction dbTransaction = null)
        {
            return items.Count(item => DeleteOne(item, dbTransaction));
        }

        /// <summary>
        /// Applies each item's ActionRequired (Insert, Update or Delete; any other leaves it as it is)
        /// in one transaction: the caller's, or one of its own that commits at the end. A row to update
        /// that has no key yet is new, and so is inserted. Returns the items that were not deleted,
        /// inserted ones with their new keys.
        /// </summary>
        public virtual List<T> ProcessManyXML(List<T> items, DbTransaction dbTransaction = null)
        {
            if (dbTransaction == null)
                return InTransaction(dbTransaction, transaction => ProcessManyXML(items, transaction));
            PropertyInfo action = typeof(T).GetProperty("ActionRequired");
            var result = new List<T>();
            foreach (T item in items)
            {
                string verb = ((action == null ? null : action.GetValue(item)) as string ?? "").ToLowerInvariant();
                switch (verb == "update" && KeyProperty != null && !HasKey(item) ? "insert" : verb)
                {
                    case "insert": result.Add(InsertOne(item, dbTransaction)); break;
                    case "update": result.Add(UpdateOne(item, dbTransaction) ?? item); break;
                    case "delete": DeleteOne(item, dbTransaction); break;
                    default: result.Add(item); break;
                }
            }
            return result;
        }
        #endregion

        #region Search
        /// <summary>
        /// Where SearchObjects[2] holds SQL, runs that SQL and maps its rows; otherwise filters by
        /// each non-null position of the parameter's arrays, on the columns that this controller names.
        /// Fills RCount with the number of rows found.
        /// </summary>
        public virtual List<T> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            object[] objects = parameter == null ? null : parameter.SearchObjects as object[];
            if (objects != null && objects.Length > 2 && objects[2] is string sql && sql.Trim().Length > 0)
                return Counted(Query(sql, null, dbTransaction));

            var conditions = new List<string>();
            var values = new DynamicParameters();
            if (parameter != null)
            {
                Filter(conditions, values, SearchIntColumns, parameter.SearchInts);
                Filter(conditions, values, SearchBigIntColumns, parameter.SearchBigInts);
                Filter(conditions, values, SearchStringColumns, parameter.SearchStrings);
                Filter(conditions, values, SearchDateColumns, parameter.SearchDates);
                Filter(conditions, values, SearchObjectColumns, objects);
                for (int i = 0; parameter.SearchStrings != null && i < parameter.SearchStrings.Length && i < SearchStringIdListColumns.Length; i++)
                {
                    if (string.IsNullOrWhiteSpace(parameter.SearchStrings[i]) || SearchStringIdListColumns[i] == null) continue;
                    string name = "p" + conditions.Count;
                    conditions.Add(Database.Quote(SearchStringIdListColumns[i]) + " = any(@" + name + ")");
                    values.Add(name, parameter.SearchStrings[i].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(id => int.Parse(id.Trim())).ToArray());
                }
            }
            string where = conditions.Count == 0 ? "" : " where " + string.Join(" and ", conditions);
            return Counted(Query("select * from " + Table + where + (KeyProperty == null ? "" : " order by " + KeyColumn), values, dbTransaction));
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

        private static List<T> Counted(List<T> rows)
        {
            if (RCountProperty != null && RCountProperty.CanWrite)
                foreach (T row in rows)
                    RCountProperty.SetValue(row, Convert.ChangeType(rows.Count, Nullable.GetUnderlyingType(RCountProperty.PropertyType) ?? RCountProperty.PropertyType));
            return rows;
        }
        #endregion
    }
}
