/*
 * Finds a location by its address.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LocationDataController : DataController<Location>
    {
        /// <summary>The (first) location at the address, or null.</summary>
        public Location GetStatusByAddressID(int addressID, DbTransaction dbTransaction = null)
        {
            // When several locations share the address, the lowest locationid wins; limit 1
            // fetches just that row, and FirstOrDefault gives null when none match.
            return Query("select * from " + Table + " where addressid = @addressID order by locationid limit 1", new { addressID }, dbTransaction).FirstOrDefault();
        }
    }
}
