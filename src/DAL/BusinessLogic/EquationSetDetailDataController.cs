/*
 * Maintains the link rows between equations and equation sets with direct SQL. Mapping inserts one
 * detail row built from the equation's own data, and removing deletes the link for that pair.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class EquationSetDetailDataController : DataController<EquationSetDetail>
    {
        /// <summary>Adds the equation to the set (its prefix and description, with the given text), unless it is there already.</summary>
        public void MapEquationToEquationSet(int equationID, int equationSetID, string equation, DbTransaction dbTransaction = null)
        {
            // Prefix and description are copied from the equation row, and coalesce falls back to
            // its equationdata when equation is null. The not-exists guard turns a repeat call
            // into a no-op, and an unknown equationID inserts nothing because the select finds no
            // row.
            Execute("insert into equationsetdetail (equationsetid, equationid, equationprefix, equationdescription, equation, active, createdon)"
                + " select @equationSetID, e.equationid, e.equationprefix, e.equationdescription, coalesce(@equation, e.equationdata), true, now() from equation e"
                + " where e.equationid = @equationID and not exists (select 1 from equationsetdetail d where d.equationsetid = @equationSetID and d.equationid = @equationID)",
                new { equationID, equationSetID, equation }, dbTransaction);
        }

        public void RemoveEquationToEquationSet(int equationID, int equationSetID, DbTransaction dbTransaction = null)
        {
            // Deletes every detail row for the pair; nothing happens when there is none.
            Execute("delete from equationsetdetail where equationsetid = @equationSetID and equationid = @equationID", new { equationID, equationSetID }, dbTransaction);
        }
    }
}
