using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class FleetDataController : DataController<Fleet>
    {
        /// <summary>The fleets whose field holds one of the values in the XML.</summary>
        public List<Fleet> GetManyFleet(string xml, string searchField, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, searchField, dbTransaction);
        }
    }
}
