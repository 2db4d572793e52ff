/*
 * InstrumentType data access that adds a query for the instrument types of one location.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InstrumentTypeDataController : DataController<InstrumentType>
    {
        public List<InstrumentType> GetInstrumentTypeByLocationID(int locationID, DbTransaction dbTransaction = null)
        {
            // The location ID is sent as a parameter, not written into the SQL, and rows come back
            // in instrumenttypeid order.
            return Query("select * from instrumenttype where locationid = @locationID order by instrumenttypeid", new { locationID }, dbTransaction);
        }
    }
}
