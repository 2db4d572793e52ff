/*
 * Reads and writes ReportEmailGenerator rows through DataController.
 * ProcessManyReportEmailGeneratorXML hands a list of them to the inherited ProcessManyXML and
 * returns its result.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportEmailGeneratorDataController : DataController<ReportEmailGenerator>
    {
        public List<ReportEmailGenerator> ProcessManyReportEmailGeneratorXML(List<ReportEmailGenerator> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
