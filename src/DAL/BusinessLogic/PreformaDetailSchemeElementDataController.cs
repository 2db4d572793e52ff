/*
 * Data access for PreformaDetailSchemeElement rows. Batches go unchanged to the inherited
 * ProcessManyXML. One query fetches the scheme elements of several pre-formed headers named in a
 * comma-separated string, grouped by header through its ordering.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PreformaDetailSchemeElementDataController : DataController<PreformaDetailSchemeElement>
    {
        public List<PreformaDetailSchemeElement> ProcessManyPreformaDetailSchemeElementXML(List<PreformaDetailSchemeElement> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The scheme elements of the pre-formed headers listed in the comma-separated string ("3,7").</summary>
        public List<PreformaDetailSchemeElement> GetPreformaDetailSchemeElementsByPreformedHeaderIDs(string preformedHeaderIDs, DbTransaction dbTransaction = null)
        {
            // "3,7" gives [3, 7], and null or empty gives no ids, so no rows. Each entry must
            // parse as an integer after trimming, or int.Parse throws.
            int[] ids = (preformedHeaderIDs ?? "").Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i.Trim())).ToArray();
            // Sorting by header first keeps each header's elements together, in id order.
            return Query("select * from preformadetailschemeelement where preformedheaderid = any(@ids) order by preformedheaderid, preformadetailschemeelementid", new { ids }, dbTransaction);
        }
    }
}
