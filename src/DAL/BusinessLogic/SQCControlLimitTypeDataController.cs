/*
 * SQC control limit types reach the inherited ProcessManyXML through this method, with the list
 * and transaction passed as given.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCControlLimitTypeDataController : DataController<SQCControlLimitType>
    {
        public List<SQCControlLimitType> ProcessManySQCControlLimitTypeXML(List<SQCControlLimitType> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
