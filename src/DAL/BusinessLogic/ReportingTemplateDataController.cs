using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportingTemplateDataController : DataController<ReportingTemplate>
    {
        /// <summary>SearchInts: [1] DivisionID, [2] LocationID (as DataItemWrapperService and the division and locations search fill them).</summary>
        protected override string[] SearchIntColumns { get { return new[] { null, "DivisionID", "LocationID" }; } }
        /// <summary>SearchObjects: [0] Active ([2] is SQL, as everywhere).</summary>
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }

        /// <summary>SearchStrings[4], when not empty, keeps the templates of the comma-separated locations ("3,7,12").</summary>
        public override List<ReportingTemplate> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            string[] strings = parameter == null ? null : parameter.SearchStrings;
            if (strings == null || strings.Length < 5 || string.IsNullOrWhiteSpace(strings[4]))
                return base.Search(parameter, dbTransaction);
            int[] locations = strings[4].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(l => int.Parse(l.Trim())).ToArray();
            List<ReportingTemplate> templates = base.Search(new WCFSearchParameter { SearchInts = parameter.SearchInts, SearchBigInts = parameter.SearchBigInts,
                SearchDates = parameter.SearchDates, SearchObjects = parameter.SearchObjects }, dbTransaction)
                .Where(t => locations.Contains(t.LocationID)).ToList();
            templates.ForEach(t => t.RCount = templates.Count);
            return templates;
        }

        public List<ReportingTemplate> ProcessManyReportingTemplateXML(List<ReportingTemplate> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
