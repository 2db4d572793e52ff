/*
 * Exposes the base ProcessManyXML for SQC actions, passing the list and the caller's transaction
 * through with no logic of its own.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCActionDataController : DataController<SQCAction>
    {
        public List<SQCAction> ProcessManySQCActionXML(List<SQCAction> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
