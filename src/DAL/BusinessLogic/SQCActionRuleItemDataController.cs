/*
 * Forwards SQC action rule items and the optional transaction straight to the base ProcessManyXML
 * and returns whatever it returns.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCActionRuleItemDataController : DataController<SQCActionRuleItem>
    {
        public List<SQCActionRuleItem> ProcessManySQCActionRuleItemXML(List<SQCActionRuleItem> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
