/*
 * A thin wrapper: SQC activities go to the inherited ProcessManyXML along with the caller's
 * transaction, unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCActivityDataController : DataController<SQCActivity>
    {
        public List<SQCActivity> ProcessManySQCActivityXML(List<SQCActivity> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
