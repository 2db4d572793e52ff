/*
 * HazardToCountry data access on DataController<HazardToCountry>, adding one named wrapper.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class HazardToCountryDataController : DataController<HazardToCountry>
    {
        public List<HazardToCountry> ProcessManyHazardToCountryXML(List<HazardToCountry> items, DbTransaction dbTransaction = null)
        {
            // Hands the list and transaction to the inherited ProcessManyXML and returns its
            // result.
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
