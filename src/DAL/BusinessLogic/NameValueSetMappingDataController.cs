/*
 * Finds name-value set mappings for a given owner and set. Both columns must equal the given
 * values, and rows come back in mapping-id order, or as an empty list when none match.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class NameValueSetMappingDataController : DataController<NameValueSetMapping>
    {
        public List<NameValueSetMapping> GetNameValueSetMappingByBelongsToAndByNameValueSetID(string belongsTo, int nameValueSetID, DbTransaction dbTransaction = null)
        {
            return Query("select * from namevaluesetmapping where belongsto = @belongsTo and namevaluesetid = @nameValueSetID order by namevaluesetmappingid",
                new { belongsTo, nameValueSetID }, dbTransaction);
        }
    }
}
