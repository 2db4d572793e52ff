/*
 * Reads and writes ReportingTemplateDetail rows through DataController. It forwards lists of
 * details to ProcessManyXML and can remove all the details of one reporting template at once.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportingTemplateDetailDataController : DataController<ReportingTemplateDetail>
    {
        public List<ReportingTemplateDetail> ProcessManyReportingTemplateDetailXML(List<ReportingTemplateDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        public void DeleteByRepoprtTemplateID(int reportingTemplateID, DbTransaction dbTransaction = null)
        {
            // Deletes every detail row of the template in one statement. Table is this
            // controller's inherited table name, and the template id is bound as a parameter.
            Execute("delete from " + Table + " where reportingtemplateid = @reportingTemplateID", new { reportingTemplateID }, dbTransaction);
        }
    }
}
