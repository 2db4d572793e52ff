/*
 * Looks up StandardCRM rows by any mix of element symbols, digest codes, standard IDs and location
 * IDs, all through one query. The two narrower methods delegate to the general one, passing null
 * for elements, and also for standard IDs in the digest-only case.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The lists that callers pass are comma-separated; an empty list does not filter.</summary>
    public class StandardCRMDataController : DataController<StandardCRM>
    {
        public List<StandardCRM> GetStandardCRMByManyDigest(string digestcodes, string locationIds, DbTransaction dbTransaction = null)
        {
            return GetStandardCRMByElementbyDigestByStandardID(null, digestcodes, null, locationIds, dbTransaction);
        }

        public List<StandardCRM> GetStandardCRMByDigestByStandardID(string digestcodes, string standardIDs, string locationIds, DbTransaction dbTransaction = null)
        {
            return GetStandardCRMByElementbyDigestByStandardID(null, digestcodes, standardIDs, locationIds, dbTransaction);
        }

        public List<StandardCRM> GetStandardCRMByElementbyDigestByStandardID(string elements, string digestcodes, string standardIDs, string locationIds, DbTransaction dbTransaction = null)
        {
            string[] e = IdList.Split(elements), d = IdList.Split(digestcodes), s = IdList.Split(standardIDs), l = IdList.Split(locationIds);
            // Each filter has the form cardinality(@x) = 0 or column = any(@x), so an empty array
            // drops that condition. Standard and location IDs are compared as text because the
            // split values are strings. For example, d = {"A"} with the other arrays empty returns
            // every row with digestcode A, ordered by standardcrmid.
            return Query("select * from standardcrm where (cardinality(@e) = 0 or elementsymbol = any(@e)) and (cardinality(@d) = 0 or digestcode = any(@d))"
                + " and (cardinality(@s) = 0 or standardid::text = any(@s)) and (cardinality(@l) = 0 or locationid::text = any(@l)) order by standardcrmid",
                new { e, d, s, l }, dbTransaction);
        }
    }
}
