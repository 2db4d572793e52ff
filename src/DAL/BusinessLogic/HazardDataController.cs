/*
 * Hazard data access that adds a named wrapper over the inherited ProcessManyXML and one query for
 * the hazards of a division.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class HazardDataController : DataController<Hazard>
    {
        public List<Hazard> ProcessManyHazardXML(List<Hazard> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The hazards of one division.</summary>
        public List<Hazard> GetAllFilterByDivisionID(short divisionID, DbTransaction dbTransaction = null)
        {
            // The short divisionID is widened to int for the parameter, and rows come back in
            // hazardid order.
            return Query("select * from hazard where divisionid = @divisionID order by hazardid", new { divisionID = (int)divisionID }, dbTransaction);
        }
    }
}
