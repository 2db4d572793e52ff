// Part of the report server's client contract (with BraveNor.S2ReportsWCF.GeneralReporting), which these machines lack.
namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>A rendered report: whether it succeeded, its file name and content, or the message of its failure.</summary>
    public class ReportObjectSO
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public string ReportFileName { get; set; }
        public byte[] ReportData { get; set; }
    }
}
