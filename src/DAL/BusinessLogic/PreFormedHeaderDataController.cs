using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using Dapper;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PreFormedHeaderDataController : DataController<PreFormedHeader>
    {
        /// <summary>
        /// The active headers (work items) that fit a job: SearchInts are ClientID, LocationID,
        /// WorkTypeID, DivisionID, ProductID, GradeID, CoalTypeID, SiteID, ContractID. A header
        /// fits when each of its criteria is unset (null or 0: any) or equals the given value; a
        /// null position checks nothing. The most specific headers come first.
        /// </summary>
        public List<PreFormedHeader> GetMatchingPreformedHeader(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            return Matching(parameter, new[] { "ClientID", "LocationID", "WorkTypeID", "DivisionID", "ProductID", "GradeID", "CoalTypeID", "SiteID", "ContractID" }, dbTransaction);
        }

        /// <summary>As GetMatchingPreformedHeader, for fuel (Verifuel) work: SearchInts are ClientID, LocationID, WorkTypeID, DivisionID, ProductID, GradeID, SiteID.</summary>
        public List<PreFormedHeader> GetMatchingPreformedHeaderForVerifuel(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            return Matching(parameter, new[] { "ClientID", "LocationID", "WorkTypeID", "DivisionID", "ProductID", "GradeID", "SiteID" }, dbTransaction);
        }

        /// <summary>As GetMatchingPreformedHeader, for MMT (asset) work: SearchInts are ClientID, LocationID, WorkTypeID, DivisionID, AssetID, FleetID.</summary>
        public List<PreFormedHeader> GetMatchingPreformedHeaderForMMT(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            return Matching(parameter, new[] { "ClientID", "LocationID", "WorkTypeID", "DivisionID", "AssetID", "FleetID" }, dbTransaction);
        }

        private List<PreFormedHeader> Matching(WCFSearchParameter parameter, string[] columns, DbTransaction dbTransaction)
        {
            var conditions = new List<string> { "coalesce(active, false)" };
            var specific = new List<string>();
            var values = new DynamicParameters();
            int?[] given = parameter == null ? null : parameter.SearchInts;
            for (int i = 0; given != null && i < given.Length && i < columns.Length; i++)
            {
                if (given[i] == null) continue;
                string column = Database.Quote(columns[i]);
                conditions.Add("(coalesce(" + column + ", 0) = 0 or " + column + " = @p" + i + ")");
                specific.Add("case when coalesce(" + column + ", 0) = 0 then 0 else 1 end");
                values.Add("p" + i, given[i]);
            }
            return Query("select * from preformedheader where " + string.Join(" and ", conditions)
                + " order by " + (specific.Count == 0 ? "" : string.Join(" + ", specific) + " desc, ") + "preformedheaderid", values, dbTransaction);
        }
    }
}
