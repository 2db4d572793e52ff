using System;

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
        public object SearchObjects { get; set; }
    }
}
