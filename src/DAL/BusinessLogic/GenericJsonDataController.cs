using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Dapper;
using Newtonsoft.Json;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Named JSON queries: a mode "Entity.Query" is the PostgreSQL function Entity_Query(querydata text)
    /// (src/DAL/Procedures/Entity_Query.sql), which reads the JSON it is given and returns its result
    /// as JSON text.
    /// </summary>
    public class GenericJsonDataController
    {
        private static readonly Regex Mode = new Regex(@"^\s*(?<entity>\w+)\.(?<query>\w+)\s*$");

        /// <summary>The function that a mode names; an unknown form is refused.</summary>
        private static string FunctionOf(string mode)
        {
            Match match = Mode.Match(mode ?? "");
            if (!match.Success)
                throw new ArgumentException("A JSON query mode is written Entity.Query: " + mode);
            return (match.Groups["entity"].Value + "_" + match.Groups["query"].Value).ToLowerInvariant();
        }

        /// <summary>Runs the named query on the JSON given (empty: no filter) and returns its JSON result.</summary>
        public string GenericSearchByJson(string mode, string queryData, DbTransaction dbTransaction = null)
        {
            string function = FunctionOf(mode);
            return Database.Run(dbTransaction, c => c.ExecuteScalar<string>(
                "select " + function + "(@queryData)", new { queryData = queryData ?? string.Empty }, dbTransaction));
        }

        /// <summary>Runs the SQL given and returns its rows as JSON, as ExecuteQueryByJson does.</summary>
        public string GenericSearchByJson(string sql, DbTransaction dbTransaction)
        {
            return ExecuteQueryByJson(null, sql, dbTransaction);
        }

        /// <summary>
        /// Runs the named query and returns each of its results (each row of a function that
        /// returns a set of JSON texts; one for a function that returns one).
        /// </summary>
        public IList<string> GenericMultipleSearchByJson(string mode, string queryData, DbTransaction dbTransaction = null)
        {
            string function = FunctionOf(mode);
            return Database.Run(dbTransaction, c => c.Query<string>(
                "select * from " + function + "(@queryData)", new { queryData = queryData ?? string.Empty }, dbTransaction).ToList());
        }

        /// <summary>T-SQL's table hint WITH (NOLOCK), which PostgreSQL has no use for.</summary>
        private static readonly Regex NoLock = new Regex(@"\s+WITH\s*\(\s*NOLOCK\s*\)", RegexOptions.IgnoreCase);
        /// <summary>A closing FOR JSON PATH[, INCLUDE_NULL_VALUES]: ExecuteQueryByJson gives the rows back as such JSON itself.</summary>
        private static readonly Regex ForJson = new Regex(@"\s+FOR\s+JSON\s+PATH\s*(,\s*INCLUDE_NULL_VALUES\s*)?;?\s*$", RegexOptions.IgnoreCase);

        /// <summary>
        /// The same call for a query that writes: with a mode Entity.Query the named function runs;
        /// any other mode names the entity and queryData is the SQL to run, its rows given back as JSON
        /// (a JSON array of row objects, nulls included, as FOR JSON PATH, INCLUDE_NULL_VALUES gives).
        /// </summary>
        public string ExecuteQueryByJson(string mode, string queryData, DbTransaction dbTransaction = null)
        {
            if (Mode.IsMatch(mode ?? ""))
                return GenericSearchByJson(mode, queryData, dbTransaction);
            string sql = queryData == null ? null : ForJson.Replace(NoLock.Replace(queryData, ""), "");
            return Database.Run(dbTransaction, c =>
            {
                var rows = c.Query(Database.Translate(sql), null, dbTransaction)
                    .Select(row => (IDictionary<string, object>)row).ToList();
                return JsonConvert.SerializeObject(rows);
            });
        }
    }
}
