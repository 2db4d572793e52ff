/*
 * Finds status types by their owning location or by name. The name lookup ignores case and returns
 * at most one row.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StatusTypeDataController : DataController<StatusType>
    {
        public List<StatusType> GetStatusTypeByLocationID(int locationID, DbTransaction dbTransaction = null)
        {
            return Query("select * from statustype where locationid = @locationID order by statustypeid", new { locationID }, dbTransaction);
        }

        /// <summary>The status type of that name (case ignored); null when there is none.</summary>
        public StatusType GetStatusTypeByName(string name, DbTransaction dbTransaction = null)
        {
            // Lowering both sides makes 'Open' match 'OPEN'; with several matches, the lowest
            // statustypeid is returned.
            return Query("select * from statustype where lower(statustypename) = lower(@name) order by statustypeid limit 1", new { name }, dbTransaction).FirstOrDefault();
        }
    }
}
