/*
 * Routes SQC action rule lists to the inherited ProcessManyXML and returns its result as is,
 * adding no checks or steps.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCActionRuleDataController : DataController<SQCActionRule>
    {
        public List<SQCActionRule> ProcessManySQCActionRuleXML(List<SQCActionRule> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
