using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ResultHistoryDataController : DataController<ResultHistory>
    {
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
            if (dbTransaction == null)
                DatabaseTransactionDataController.Execute(null, (data, transaction) => InsertMany(rows, transaction));
            else
                InsertMany(rows, dbTransaction);
        }
    }
}
