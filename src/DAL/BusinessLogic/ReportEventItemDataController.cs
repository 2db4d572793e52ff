/*
 * Reads and writes ReportEventItem rows through DataController. A search can filter items by their
 * batch in SearchInts[2]. Items can also be looked up many at a time by their parent report
 * events, listed in XML, and lists go to the inherited ProcessManyXML for bulk processing.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportEventItemDataController : DataController<ReportEventItem>
    {
        /// <summary>SearchInts[2]: the batch (GetManyReportEventItemByReportBatchEventID).</summary>
        protected override string[] SearchIntColumns { get { return new string[] { null, null, "ReportBatchEventID" }; } }

        public List<ReportEventItem> ProcessManyReportEventItemXML(List<ReportEventItem> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The items of the report events whose ids the XML lists.</summary>
        public List<ReportEventItem> GetManyByIDs(string xml, ReportEventItemGetMany by, DbTransaction dbTransaction = null)
        {
            // The XML values are matched against ReportEventID, not against the item's own id, so
            // each listed event brings back all of its items.
            return GetManyByField(xml, "ReportEventID", dbTransaction);
        }
    }
}
