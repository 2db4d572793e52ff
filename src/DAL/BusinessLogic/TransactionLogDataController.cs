/*
 * Stores transaction log entries through the DataController base. The batch method only forwards
 * to ProcessManyXML, with the caller's transaction if there is one.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class TransactionLogDataController : DataController<TransactionLog>
    {
        public List<TransactionLog> ProcessManyTransactionLogXML(List<TransactionLog> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
