using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ResultHistoryDataController : DataController<ResultHistory>
    {
        /// <summary>
        /// A history row has no ID of its own: it is the value of a result (ResultID) recorded under
        /// an audit (AuditId). GetOne gives the result's latest row, GetMany all rows of the results,
        /// and an update or delete acts on the row of the item's result and audit.
        /// </summary>
        public override ResultHistory GetOne(long id, DbTransaction dbTransaction = null)
        {
            return GetResultHistoryByResultID(id, dbTransaction).FirstOrDefault();
        }

        public override List<ResultHistory> GetMany(List<long> ids, DbTransaction dbTransaction = null)
        {
            return Query("select * from resulthistory where resultid = any(@ids) order by resultid, lastupdatedon desc nulls last, auditid desc",
                new { ids = (ids ?? new List<long>()).ToArray() }, dbTransaction);
        }

        public override ResultHistory UpdateOne(ResultHistory item, DbTransaction dbTransaction = null)
        {
            if (item.LastUpdatedOn == null) item.LastUpdatedOn = System.DateTime.Now;
            return Query("update resulthistory set jobsampleelement = @JobSampleElement, formatedentry = @FormatedEntry, originalunitid = @OriginalUnitId,"
                + " lastupdatedby = @LastUpdatedBy, lastupdatedon = @LastUpdatedOn, entry = @Entry, text = @Text where resultid = @ResultID and auditid = @AuditId returning *",
                item, dbTransaction).FirstOrDefault();
        }

        public override bool DeleteOne(ResultHistory item, DbTransaction dbTransaction = null)
        {
            return Execute("delete from resulthistory where resultid = @ResultID and auditid = @AuditId", item, dbTransaction) > 0;
        }

        /// <summary>The result's history, newest first.</summary>
        public List<ResultHistory> GetResultHistoryByResultID(long resultID, DbTransaction dbTransaction = null)
        {
            return Query("select * from resulthistory where resultid = @resultID order by lastupdatedon desc nulls last, auditid desc", new { resultID }, dbTransaction);
        }

        /// <summary>
        /// Records the results of the XML (rows of ResultID, Entry, FormatedEntry, OriginalUnitId, ...)
        /// under the audit; with deltasOnly, only the results whose entry differs from their latest history.
        /// </summary>
        public void InsertResultHistoryDeltas(long auditId, string xml, bool deltasOnly, DbTransaction dbTransaction = null)
        {
            var rows = new List<ResultHistory>();
            foreach (ResultHistory row in XmlRows.Read<ResultHistory>(xml))
            {
                if (deltasOnly)
                {
                    ResultHistory latest = GetResultHistoryByResultID(row.ResultID, dbTransaction).FirstOrDefault();
                    if (latest != null && latest.Entry == row.Entry && latest.FormatedEntry == row.FormatedEntry)
                        continue;
                }
                row.AuditId = auditId;
                if (row.LastUpdatedOn == null) row.LastUpdatedOn = System.DateTime.Now;
                rows.Add(row);
            }
            InTransaction(dbTransaction, transaction => InsertMany(rows, transaction));
        }
    }
}
