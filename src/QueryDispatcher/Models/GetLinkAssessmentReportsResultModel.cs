namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Models
{
    /// <summary>A link between an assessed chart data point and its report document, as JSON carries it.</summary>
    public class GetLinkAssessmentReportsResultModel
    {
        public string ChartDataPointID { get; set; }
        public string DocumentID { get; set; }
    }
}
