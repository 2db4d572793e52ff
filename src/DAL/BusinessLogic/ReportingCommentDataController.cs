/*
 * Reads and writes ReportingComment rows through DataController. Comments can be looked up by any
 * column from an XML list of values, and lists go to ProcessManyXML for bulk processing.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportingCommentDataController : DataController<ReportingComment>
    {
        public List<ReportingComment> GetManyReportingCommentsByField(string xml, string field, string extraParameter, DbTransaction dbTransaction = null)
        {
            // field names the column that the XML values are matched against, and extraParameter
            // adds a further condition. Both are passed straight to the inherited GetManyByField.
            return GetManyByField(xml, field, extraParameter, dbTransaction);
        }

        public List<ReportingComment> ProcessManyReportingCommentXML(List<ReportingComment> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
