using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>One report event's samples, and the test methods (schemes) and test items (scheme elements) on them.</summary>
    public class ReportEventSampleData
    {
        public int ReportEventID { get; set; }
        public int? ReportingTemplateID { get; set; }
        public List<long?> SampleIDs { get; set; } = new List<long?>();
        public List<int?> TestMethods { get; set; } = new List<int?>();
        public List<int?> TestItems { get; set; } = new List<int?>();
    }
}
