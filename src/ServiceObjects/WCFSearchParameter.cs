using System;
using System.Linq;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// Positional search criteria: each data controller names the column that each position
    /// filters; a null position does not filter. SearchObjects is an object[]; where its third
    /// item holds SQL, that SQL is run instead.
    /// </summary>
    public class WCFSearchParameter
    {
        public int?[] SearchInts { get; set; }
        public long?[] SearchBigInts { get; set; }
        public string[] SearchStrings { get; set; }
        public DateTime?[] SearchDates { get; set; }
        /// <summary>
        /// An object[]. Given as JSON (the Host's arguments), the array arrives as a JArray: it is
        /// kept as an object[] of plain values, as the data layer reads it.
        /// </summary>
        public object SearchObjects
        {
            get { return searchObjects; }
            set
            {
                var array = value as Newtonsoft.Json.Linq.JArray;
                searchObjects = array == null ? value
                    : array.Select(t => t is Newtonsoft.Json.Linq.JValue v ? v.Value : (object)t).ToArray();
            }
        }
        private object searchObjects;
    }
}
