namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>An SQC group row as the JSON search "SQCGroup.SearchSQCGroupByDocumentIDByJson" returns it.</summary>
    public class TempSQCGroupSO
    {
        public long ChartDataID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
    }
}
