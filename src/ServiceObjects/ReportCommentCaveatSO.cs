/*
 * Four lists, each created empty on construction, so a caller can add to them or read them without
 * a null check even when nothing was found.
 */
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>The comments and caveats of a set of report events.</summary>
    public class ReportCommentCaveatSO
    {
        public List<NoteSO> Notes { get; set; } = new List<NoteSO>();
        public List<CaveatSO> ReportTemplateCaveats { get; set; } = new List<CaveatSO>();
        /// <summary>
        /// Entries are ReportEventSampleData, each pairing a ReportEventID with its sample IDs,
        /// test methods and test items.
        /// </summary>
        public List<ReportEventSampleData> ReportEventSampleDataList { get; set; } = new List<ReportEventSampleData>();
        public List<ObjectToCaveatSO> ObjectToCaveats { get; set; } = new List<ObjectToCaveatSO>();
    }
}
