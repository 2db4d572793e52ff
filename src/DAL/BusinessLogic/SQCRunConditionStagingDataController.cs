/*
 * Gives SQC run condition staging rows an entry point to the base ProcessManyXML, passing the list
 * and the transaction straight through.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCRunConditionStagingDataController : DataController<SQCRunConditionStaging>
    {
        public List<SQCRunConditionStaging> ProcessManySQCRunConditionStagingXML(List<SQCRunConditionStaging> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
