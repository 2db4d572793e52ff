/*
 * Reads and writes ReportEvent rows through DataController. A search can filter events by their
 * batch in SearchInts[1], and lists go to the inherited ProcessManyXML for bulk processing.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportEventDataController : DataController<ReportEvent>
    {
        /// <summary>SearchInts[1]: the batch (GetManyReportEventsByReportBatchEventID, the data item wrappers).</summary>
        protected override string[] SearchIntColumns { get { return new string[] { null, "ReportBatchEventID" }; } }

        public List<ReportEvent> ProcessManyReportEventXML(List<ReportEvent> items, DbTransaction dbTransaction = null)
        {
            // Hands the list on unchanged and returns whatever the inherited ProcessManyXML
            // returns.
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
