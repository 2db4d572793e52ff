using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Dapper;
using Npgsql;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// The data layer's connection, schema and SQL dialect. The connection string is the setting
    /// LIMS_DB (an environment variable); by default the PostgreSQL server on this machine.
    /// </summary>
    public static class Database
    {
        public const string DefaultConnectionString = "Host=localhost;Port=5432;Username=lims;Password=lims;Database=lims";
        private const string EntityNamespace = "BraveNor.LIMS.DAL.BusinessEntities";

        static Database()
        {
            // DateTime values keep their local meaning in timestamp columns, as they did on SQL Server.
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        }

        public static string ConnectionString
        {
            get { return Environment.GetEnvironmentVariable("LIMS_DB") ?? DefaultConnectionString; }
        }

        public static DbConnection Open()
        {
            var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>Runs work on the transaction's connection, or on a connection of its own.</summary>
        public static TResult Run<TResult>(DbTransaction transaction, Func<DbConnection, TResult> work)
        {
            if (transaction != null)
                return work(transaction.Connection);
            using (DbConnection connection = Open())
                return work(connection);
        }

        /// <summary>A name as PostgreSQL folds it, quoted, so that reserved words work.</summary>
        public static string Quote(string name)
        {
            return "\"" + name.ToLowerInvariant() + "\"";
        }

        #region Entities
        private static readonly Type[] PlainTypes =
        {
            typeof(string), typeof(int), typeof(long), typeof(short), typeof(byte), typeof(bool), typeof(decimal),
            typeof(double), typeof(float), typeof(DateTime), typeof(Guid), typeof(byte[]), typeof(TimeSpan), typeof(char)
        };

        /// <summary>Properties that describe a call rather than a row.</summary>
        private static readonly string[] NotStored = { "RCount", "ActionRequired" };

        /// <summary>The stored columns of an entity: its public read-write properties of plain types.</summary>
        public static PropertyInfo[] Columns(Type entity)
        {
            return entity.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && !NotStored.Contains(p.Name))
                .Where(p => SqlType(p.PropertyType) != null)
                // Names that differ only in case are one column in PostgreSQL: the first (most derived) is stored.
                .GroupBy(p => p.Name.ToLowerInvariant()).Select(g => g.First())
                .ToArray();
        }

        /// <summary>The key: the property marked [Key], else &lt;Class&gt;ID.</summary>
        public static PropertyInfo Key(Type entity)
        {
            PropertyInfo[] columns = Columns(entity);
            return columns.FirstOrDefault(p => p.IsDefined(typeof(KeyAttribute)))
                ?? columns.FirstOrDefault(p => string.Equals(p.Name, entity.Name + "ID", StringComparison.OrdinalIgnoreCase));
        }

        private static string SqlType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum) return "integer";
            if (!PlainTypes.Contains(type)) return null;
            if (type == typeof(string) || type == typeof(char)) return "text";
            if (type == typeof(int)) return "integer";
            if (type == typeof(long)) return "bigint";
            if (type == typeof(short) || type == typeof(byte)) return "smallint";
            if (type == typeof(bool)) return "boolean";
            if (type == typeof(decimal)) return "numeric";
            if (type == typeof(double)) return "double precision";
            if (type == typeof(float)) return "real";
            if (type == typeof(DateTime)) return "timestamp";
            if (type == typeof(Guid)) return "uuid";
            if (type == typeof(TimeSpan)) return "interval";
            return "bytea";
        }
        #endregion

        #region Schema
        /// <summary>
        /// Creates a table for each entity class, adds the columns that are new, then applies the
        /// procedures in DAL/Procedures. Safe to run again, also by several processes at once: each
        /// waits for the others' schema step (an advisory lock held until its transaction ends).
        /// </summary>
        public static void EnsureCreated()
        {
            using (DbConnection connection = Open())
            using (DbTransaction transaction = connection.BeginTransaction())
            {
                connection.Execute("select pg_advisory_xact_lock(hashtext('EnsureCreated'))", transaction: transaction);
                var existing = new HashSet<string>(connection.Query<string>(
                    "select table_name || '.' || column_name from information_schema.columns where table_schema = current_schema()", transaction: transaction));
                var script = new StringBuilder();
                IEnumerable<Type> entities = typeof(Database).Assembly.GetTypes()
                    .Where(t => t.Namespace == EntityNamespace && t.IsClass && t.IsPublic && !t.IsAbstract && !t.IsGenericType);
                foreach (Type entity in entities)
                {
                    PropertyInfo[] columns = Columns(entity);
                    if (columns.Length == 0) continue;
                    string table = entity.Name.ToLowerInvariant();
                    PropertyInfo key = Key(entity);
                    if (!existing.Any(c => c.StartsWith(table + ".", StringComparison.Ordinal)))
                    {
                        script.Append("create table if not exists ").Append(Quote(table)).Append(" (");
                        script.Append(string.Join(", ", columns.Select(c => Quote(c.Name) + " " + SqlType(c.PropertyType) + (c == key ? KeyClause(c) : ""))));
                        script.AppendLine(");");
                        continue;
                    }
                    foreach (PropertyInfo column in columns.Where(c => !existing.Contains(table + "." + c.Name.ToLowerInvariant())))
                        script.AppendFormat("alter table {0} add column if not exists {1} {2};", Quote(table), Quote(column.Name), SqlType(column.PropertyType)).AppendLine();
                }
                if (script.Length > 0)
                    connection.Execute(script.ToString(), transaction: transaction);

                Assembly assembly = typeof(Database).Assembly;
                foreach (string resource in assembly.GetManifestResourceNames().Where(n => n.EndsWith(".sql", StringComparison.OrdinalIgnoreCase)).OrderBy(n => n))
                {
                    using (var reader = new StreamReader(assembly.GetManifestResourceStream(resource)))
                        connection.Execute(reader.ReadToEnd(), transaction: transaction);
                }
                transaction.Commit();
            }
        }

        private static string KeyClause(PropertyInfo key)
        {
            Type type = Nullable.GetUnderlyingType(key.PropertyType) ?? key.PropertyType;
            bool generated = type == typeof(int) || type == typeof(long) || type == typeof(short);
            return (generated ? " generated by default as identity" : "") + " primary key";
        }
        #endregion

        #region SQL dialect
        private static readonly Regex ExecCall = new Regex(
            @"^\s*exec(?:ute)?\s+(?:\[?dbo\]?\.)?\[?(?<name>\w+)\]?(?<args>.*?)\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex NamedArgument = new Regex(@"^@(?<name>\w+)\s*=\s*(?<value>.*)$", RegexOptions.Singleline);
        private static readonly Regex DynamicExecCall = new Regex(
            @"^\s*declare\s+@(?<var>\w+)\s+n?varchar\s*\(\s*\w+\s*\)\s*=\s*N?'(?<name>\w+)'\s*;\s*exec(?:ute)?\s+@\k<var>\b(?<args>.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// Given SQL runs as written, but for the T-SQL call form: <c>exec [dbo.]Name @a = x, ...</c>
        /// and <c>EXEC [Name] 'x', 'y'</c> become a call of the PostgreSQL function Name, as does
        /// <c>declare @sp nvarchar(n) = N'Name'; exec @sp @a = x</c>.
        /// </summary>
        public static string Translate(string sql)
        {
            if (sql == null) return null;
            // declare @sp nvarchar(4000) = N'Name'; exec @sp @a = x: the procedure named in a variable.
            Match dynamic = DynamicExecCall.Match(sql);
            if (dynamic.Success) sql = "exec " + dynamic.Groups["name"].Value + dynamic.Groups["args"].Value;
            Match call = ExecCall.Match(sql);
            if (!call.Success) return sql;
            var arguments = new List<string>();
            foreach (string argument in SplitArguments(call.Groups["args"].Value))
            {
                Match named = NamedArgument.Match(argument);
                arguments.Add(named.Success
                    ? named.Groups["name"].Value + " => " + Literal(named.Groups["value"].Value.Trim())
                    : Literal(argument));
            }
            return "select * from " + call.Groups["name"].Value + "(" + string.Join(", ", arguments) + ")";
        }

        /// <summary>T-SQL's N'...' is a plain string literal here.</summary>
        private static string Literal(string value)
        {
            return value.Length > 2 && (value[0] == 'N' || value[0] == 'n') && value[1] == '\'' ? value.Substring(1) : value;
        }

        /// <summary>Splits on the commas that stand outside quotes and brackets.</summary>
        private static IEnumerable<string> SplitArguments(string text)
        {
            var current = new StringBuilder();
            bool quoted = false;
            int depth = 0;
            foreach (char c in text)
            {
                if (c == '\'') quoted = !quoted;
                else if (!quoted && c == '(') depth++;
                else if (!quoted && c == ')') depth--;
                if (c == ',' && !quoted && depth == 0)
                {
                    yield return current.ToString().Trim();
                    current.Clear();
                    continue;
                }
                current.Append(c);
            }
            if (current.ToString().Trim().Length > 0)
                yield return current.ToString().Trim();
        }
        #endregion
    }
}
