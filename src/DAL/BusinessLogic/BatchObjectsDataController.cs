/*
 * Reads and writes batch objects through the generic controller: bulk XML processing, a bulk
 * insert run through InTransaction, and reads by batch id. The single-batch read delegates to the
 * many-batch read, so both share one query and one ordering.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class BatchObjectsDataController : DataController<BatchObjects>
    {
        public List<BatchObjects> ProcessManyBatchObjectsXML(List<BatchObjects> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>Inserts the list in one transaction and returns the stored rows.</summary>
        public List<BatchObjects> InsertManyBatchObjectsXML(List<BatchObjects> items, DbTransaction dbTransaction = null)
        {
            // The caller's transaction, when given, goes to InTransaction, and InsertMany runs on
            // the transaction it hands back.
            return InTransaction(dbTransaction, transaction => InsertMany(items, transaction));
        }

        /// <summary>The batch's objects in running order.</summary>
        public List<BatchObjects> GetBatchObjectsByBatchID(long batchID, DbTransaction dbTransaction = null)
        {
            // A single id is wrapped in a one-item list so ordering matches the many-batch read.
            return GetManyBatchObjectsByBatchID(new List<long> { batchID }, dbTransaction);
        }

        public List<BatchObjects> GetManyBatchObjectsByBatchID(List<long> batchIDs, DbTransaction dbTransaction = null)
        {
            // A null list becomes an empty array, which matches no rows. Rows sort by batch and
            // sequence, and batchobjectsid breaks ties between equal sequence numbers.
            return Query("select * from batchobjects where batchid = any(@batchIDs) order by batchid, sequenceno, batchobjectsid",
                new { batchIDs = (batchIDs ?? new List<long>()).ToArray() }, dbTransaction);
        }
    }
}
