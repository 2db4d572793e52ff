using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AccreditationReportingRuleDataController : DataController<AccreditationReportingRule>
    {
        public List<AccreditationReportingRule> ProcessManyAccreditationReportingRuleXML(List<AccreditationReportingRule> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
