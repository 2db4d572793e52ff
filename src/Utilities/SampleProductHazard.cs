namespace BVUtilities.Helpers
{
    /// <summary>A record's product and grade hazard data for label printing: UN number, severity and up to six hazard ids.</summary>
    public class SampleProductHazard
    {
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public string UNNumber { get; set; }
        public string Severity { get; set; }
        public int HZ1 { get; set; }
        public int HZ2 { get; set; }
        public int HZ3 { get; set; }
        public int HZ4 { get; set; }
        public int HZ5 { get; set; }
        public int HZ6 { get; set; }
    }
}
