/*
 * Stores transaction log events through the DataController base. ProcessManyTransactionLogEventXML
 * passes the list and optional transaction to ProcessManyXML and returns its list.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class TransactionLogEventDataController : DataController<TransactionLogEvent>
    {
        public List<TransactionLogEvent> ProcessManyTransactionLogEventXML(List<TransactionLogEvent> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
