/*
 * Adds standards to a standard set and removes them, through standardsetdetail rows. Adding is
 * idempotent for a set and standard pair: a second call with any sequence leaves the existing row,
 * and its sequence, untouched.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardSetDataController : DataController<StandardSet>
    {
        /// <summary>Adds the standard to the set at the given sequence, unless it is there already.</summary>
        public void MapStandardToStandardSet(int standardID, int standardSetID, int standardSequence, DbTransaction dbTransaction = null)
        {
            // An insert-select guarded by not exists skips duplicates instead of adding a second
            // row. recordid repeats the standard ID as text, and belongsto is set to 'Standard'.
            Execute("insert into standardsetdetail (standardsetid, standardid, standardsequence, belongsto, recordid, active, createdon)"
                + " select @standardSetID, @standardID, @standardSequence, 'Standard', @standardID::text, true, now()"
                + " where not exists (select 1 from standardsetdetail d where d.standardsetid = @standardSetID and d.standardid = @standardID)",
                new { standardID, standardSetID, standardSequence }, dbTransaction);
        }

        public void RemoveStandardToStandardSet(int standardID, int standardSetID, DbTransaction dbTransaction = null)
        {
            Execute("delete from standardsetdetail where standardsetid = @standardSetID and standardid = @standardID", new { standardID, standardSetID }, dbTransaction);
        }
    }
}
