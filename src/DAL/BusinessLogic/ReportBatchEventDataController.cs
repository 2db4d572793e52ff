/*
 * Reads and writes ReportBatchEvent rows through DataController and maps search slots to a
 * record's kind, id and Active flag. Bulk work is handed on unchanged: lists of items go to the
 * inherited ProcessManyXML, and an XML string of changes goes to UpdateManyXML.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportBatchEventDataController : DataController<ReportBatchEvent>
    {
        /// <summary>A record's batches: its kind in SearchStrings[2] ("Job"), its id in SearchBigInts[0], Active in SearchObjects[1].</summary>
        protected override string[] SearchBigIntColumns { get { return new[] { "RecordID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { null, null, "BelongsTo" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { null, "Active" }; } }

        public List<ReportBatchEvent> ProcessManyReportBatchEventXML(List<ReportBatchEvent> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        public List<ReportBatchEvent> UpdateReportBatchEventsXML(string xml, DbTransaction dbTransaction = null)
        {
            // The XML is passed through as it is, so its format is the one that the inherited
            // UpdateManyXML reads.
            return UpdateManyXML(xml, dbTransaction);
        }
    }
}
