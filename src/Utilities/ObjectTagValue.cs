namespace BVUtilities.Helpers
{
    /// <summary>One tag of a label template and the value that replaces it, for one record.</summary>
    public class ObjectTagValue
    {
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public string Tag { get; set; }
        public string Value { get; set; }
        /// <summary>Tells apart labels of one record that print more than once; null where the query gives none.</summary>
        public string UniqueRecordID { get; set; }
    }
}
