/*
 * Client mapping access, keyed by BelongsTo, ClientID and RecordID rather than by one id. Delete
 * and both reads filter on these columns. Reads take the first two, or all three.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>A client mapping has no ID of its own: BelongsTo, ClientID and RecordID together name it.</summary>
    public class ClientMappingDataController : DataController<ClientMapping>
    {
        /// <summary>
        /// The three key values are bound from the item's own properties. The result is true when
        /// at least one row was deleted.
        /// </summary>
        public override bool DeleteOne(ClientMapping item, DbTransaction dbTransaction = null)
        {
            return Execute("delete from clientmapping where belongsto = @BelongsTo and clientid = @ClientID and recordid = @RecordID", item, dbTransaction) > 0;
        }

        public List<ClientMapping> GetClientMappingByBelongsToAndByClientID(string belongsTo, int clientID, DbTransaction dbTransaction = null)
        {
            // Rows come back ordered by recordid.
            return Query("select * from clientmapping where belongsto = @belongsTo and clientid = @clientID order by recordid",
                new { belongsTo, clientID }, dbTransaction);
        }

        public List<ClientMapping> GetClientMappingByBelongsToAndByClientIDAndByRecordID(string belongsTo, int clientID, int recordID, DbTransaction dbTransaction = null)
        {
            // Returns a list even with all three key parts given, and an empty list when none
            // match.
            return Query("select * from clientmapping where belongsto = @belongsTo and clientid = @clientID and recordid = @recordID",
                new { belongsTo, clientID, recordID }, dbTransaction);
        }
    }
}
