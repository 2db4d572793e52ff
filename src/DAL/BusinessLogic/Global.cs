using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>Helpers for the XML fragments that services build by hand.</summary>
    public static class Global
    {
        /// <summary>Escapes the five XML special characters; null gives "".</summary>
        public static string ReplaceStringXMLCharachers(string value)
        {
            if (value == null) return string.Empty;
            return value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
        }

        /// <summary>Escapes the XML special characters, as ReplaceStringXMLCharachers does.</summary>
        public static string ReplaceSepciaCharacterXML(string value)
        {
            return ReplaceStringXMLCharachers(value);
        }

        /// <summary>A value of another type, as text, escaped; null gives "".</summary>
        public static string ReplaceStringXMLCharachers(object value)
        {
            return ReplaceStringXMLCharachers(value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        /// <summary>An XML dateTime (yyyy-MM-ddTHH:mm:ss.fff); null gives "".</summary>
        public static string ConvertDateTimeToXMLString(DateTime? value)
        {
            return value.HasValue ? value.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>A date held as text, as an XML dateTime when it reads as one, else as it is (escaped).</summary>
        public static string ConvertDateTimeToXMLString(string value)
        {
            DateTime parsed;
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
                return ConvertDateTimeToXMLString((DateTime?)parsed);
            return ReplaceStringXMLCharachers(value);
        }
    }
}
