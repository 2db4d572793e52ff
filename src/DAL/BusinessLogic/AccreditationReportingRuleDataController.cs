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
        protected override string[] SearchStringIdListColumns { get { return new[] { null, null, "LocationID" }; } }

        public List<AccreditationReportingRule> ProcessManyAccreditationReportingRuleXML(List<AccreditationReportingRule> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
