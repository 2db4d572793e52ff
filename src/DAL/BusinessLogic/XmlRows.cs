using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Reads the row lists that callers build as XML (&lt;Root&gt;&lt;Row&gt;&lt;Column&gt;value&lt;/Column&gt;...&lt;/Row&gt;...&lt;/Root&gt;)
    /// into entities: each child of the root is a row, each of its children sets the property of
    /// the same name (case-insensitive); empty elements and unknown names are skipped.
    /// </summary>
    internal static class XmlRows
    {
        public static List<T> Read<T>(string xml) where T : new()
        {
            var rows = new List<T>();
            if (string.IsNullOrWhiteSpace(xml)) return rows;
            foreach (XElement element in XElement.Parse(xml).Elements())
            {
                var row = new T();
                foreach (XElement field in element.Elements())
                {
                    PropertyInfo property = typeof(T).GetProperty(field.Name.LocalName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (property == null || !property.CanWrite || field.Value.Length == 0) continue;
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    object value = type == typeof(string) ? field.Value
                        : type == typeof(bool) && (field.Value == "1" || field.Value == "0") ? field.Value == "1"
                        : TypeDescriptor.GetConverter(type).ConvertFromInvariantString(field.Value.Trim());
                    property.SetValue(row, value);
                }
                rows.Add(row);
            }
            return rows;
        }
    }
}
