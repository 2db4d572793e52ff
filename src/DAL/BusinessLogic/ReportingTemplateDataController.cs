using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportingTemplateDataController : DataController<ReportingTemplate>
    {
        public List<ReportingTemplate> ProcessManyReportingTemplateXML(List<ReportingTemplate> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
