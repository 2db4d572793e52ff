/*
 * Caveat data access: it maps search positions to columns, adds bulk XML processing, and reads by
 * caveat ids or by reporting template ids.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CaveatDataController : DataController<Caveat>
    {
        /// <summary>The sub-contract data searches by division (SearchInts[1]), kind ("Sub Contract" in SearchStrings[2]) and Active (SearchObjects[0]).</summary>
        protected override string[] SearchIntColumns { get { return new[] { null, "DivisionID" }; } }
        /// <summary>
        /// The two leading nulls are placeholders that keep CaveatType at index 2.
        /// </summary>
        protected override string[] SearchStringColumns { get { return new[] { null, null, "CaveatType" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }

        public List<Caveat> ProcessManyCaveatXML(List<Caveat> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>
        /// Hands the int ids to the inherited GetMany unchanged.
        /// </summary>
        public List<Caveat> GetCaveatsByCaveatIDs(List<int> caveatIds, DbTransaction dbTransaction = null)
        {
            return GetMany(caveatIds, dbTransaction);
        }

        /// <summary>The caveats of the given reporting templates, in their sequence.</summary>
        public List<Caveat> GetCaveatsByReportingTemplateIDs(List<int> reportingTemplateIDs, DbTransaction dbTransaction = null)
        {
            // A null list becomes an empty array, which returns no rows. Sorting is by sequence
            // first, not by template, so sequence 1 of every template comes before any sequence 2,
            // with caveatid breaking ties.
            return Query("select * from caveat where reportingtemplateid = any(@ids) order by sequence, caveatid",
                new { ids = (reportingTemplateIDs ?? new List<int>()).ToArray() }, dbTransaction);
        }
    }
}
