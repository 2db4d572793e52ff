using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// The extra parameter of the GetMany...ByField calls: "Column=value" conditions (several
    /// separated by ';'), such as "NoteTypeID=34" or "BelongsTo=ObjectMapping", each an equality on
    /// a column that the caller allows. Empty or null means no condition.
    /// </summary>
    public static class FieldCondition
    {
        /// <summary>
        /// SQL "and column::text = @xN" for each condition, the column given as the allowed name
        /// maps it (a name it does not know fails); the values go into parameters.
        /// </summary>
        public static string Parse(string extraParameter, IDictionary<string, string> allowed, IDictionary<string, object> parameters)
        {
            string sql = "";
            foreach (string part in (extraParameter ?? "").Split(';').Select(p => p.Trim()).Where(p => p.Length > 0))
            {
                int equals = part.IndexOf('=');
                if (equals <= 0) throw new ArgumentException("Not a Column=value condition: " + part);
                string name = part.Substring(0, equals).Trim();
                string column = allowed.FirstOrDefault(a => string.Equals(a.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
                if (column == null) throw new ArgumentException("Unknown column in condition: " + name);
                string key = "x" + parameters.Count;
                parameters[key] = part.Substring(equals + 1).Trim();
                sql += " and " + column + "::text = @" + key;
            }
            return sql;
        }

        /// <summary>The values of the XML list that HelperMethods.XMLStringBuilder makes.</summary>
        public static string[] Values(string xml)
        {
            return System.Xml.Linq.XElement.Parse(xml).Elements().Select(e => e.Value.Trim()).ToArray();
        }
    }
}
