using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AccreditationReportingRuleDataController : DataController<AccreditationReportingRule>
    {
        /// <summary>SearchInts: AccreditationReportingRuleID, AccreditationBodyID, DivisionID, LocationID.</summary>
        protected override string[] SearchIntColumns { get { return new[] { "AccreditationReportingRuleID", "AccreditationBodyID", "DivisionID", "LocationID" }; } }
        /// <summary>SearchStrings: RuleName, MinReportThreshold; [2] is a list (below).</summary>
        protected override string[] SearchStringColumns { get { return new[] { "RuleName", "MinReportThreshold" }; } }
        /// <summary>SearchObjects: [1] Active ([2] is SQL, as everywhere).</summary>
        protected override string[] SearchObjectColumns { get { return new[] { null, "Active" }; } }

        /// <summary>SearchStrings[2], when not empty, keeps the rules of the comma-separated locations ("3,7,12").</summary>
        public override List<AccreditationReportingRule> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            string[] strings = parameter == null ? null : parameter.SearchStrings;
            if (strings == null || strings.Length < 3 || string.IsNullOrWhiteSpace(strings[2]))
                return base.Search(parameter, dbTransaction);
            int[] locations = strings[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(l => int.Parse(l.Trim())).ToArray();
            string[] rest = (string[])strings.Clone();
            rest[2] = null;
            List<AccreditationReportingRule> rules = base.Search(new WCFSearchParameter { SearchInts = parameter.SearchInts, SearchBigInts = parameter.SearchBigInts,
                SearchStrings = rest, SearchDates = parameter.SearchDates, SearchObjects = parameter.SearchObjects }, dbTransaction)
                .Where(r => locations.Contains(r.LocationID)).ToList();
            rules.ForEach(r => r.RCount = rules.Count);
            return rules;
        }

        public List<AccreditationReportingRule> ProcessManyAccreditationReportingRuleXML(List<AccreditationReportingRule> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
