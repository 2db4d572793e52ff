using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>The comments and caveats of a report batch event.</summary>
    public class BatchReportCommentCaveatSO
    {
        public List<NoteSO> Notes { get; set; } = new List<NoteSO>();
        public List<CaveatSO> JobCaveats { get; set; } = new List<CaveatSO>();
        public List<ObjectToCaveatSO> ObjectToCaveats { get; set; } = new List<ObjectToCaveatSO>();
    }
}
