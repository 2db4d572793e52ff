using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportingTemplateDataController : DataController<ReportingTemplate>
    {
        /// <summary>SearchInts: [1] DivisionID, [2] LocationID (as DataItemWrapperService and the division and locations search fill them).</summary>
        protected override string[] SearchIntColumns { get { return new[] { null, "DivisionID", "LocationID" }; } }
        /// <summary>SearchObjects: [0] Active ([2] is SQL, as everywhere).</summary>
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }

        /// <summary>SearchStrings[4], when not empty, keeps the templates of the comma-separated locations ("3,7,12").</summary>
        protected override string[] SearchStringIdListColumns { get { return new[] { null, null, null, null, "LocationID" }; } }

        public List<ReportingTemplate> ProcessManyReportingTemplateXML(List<ReportingTemplate> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
