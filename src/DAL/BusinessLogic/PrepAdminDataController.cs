using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PrepAdminDataController : DataController<PrepAdmin>
    {
        /// <summary>The settings with the key at the location.</summary>
        public List<PrepAdmin> GetPrepAdminByLocationIDAndPrepKey(int locationID, string prepKey, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where locationid = @locationID and prepkey = @prepKey order by prepadminid",
                new { locationID, prepKey }, dbTransaction);
        }

        /// <summary>The settings of the location.</summary>
        public List<PrepAdmin> GetPrepAdminByLocationID(int locationID, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where locationid = @locationID order by prepadminid", new { locationID }, dbTransaction);
        }

        protected override string[] SearchIntColumns { get { return new[] { "LocationID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "PrepKey" }; } }

        /// <summary>SearchStrings[2]: a comma-separated list of location ids (the settings of any of them); SearchStrings[1] names no filter.</summary>
        protected override string[] SearchStringIdListColumns { get { return new[] { null, null, "LocationID" }; } }
    }
}
