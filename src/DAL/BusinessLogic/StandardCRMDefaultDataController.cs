using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardCRMDefaultDataController : DataController<StandardCRMDefault>
    {
        /// <summary>The defaults whose StandardCRMDefaultID or StandardID (as <paramref name="by"/> says) is in the XML list.</summary>
        public List<StandardCRMDefault> GetManyByIDs(string xml, StandardCRMDefaultGetMany by, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, by == StandardCRMDefaultGetMany.ByStandardID ? "StandardID" : "StandardCRMDefaultID", dbTransaction);
        }


        /// <summary>The defaults of the comma-separated elements and standards (an empty list does not filter).</summary>
        public List<StandardCRMDefault> StandardCRMDefaultByElementbyStandardID(string elements, string standardIDs, DbTransaction dbTransaction = null)
        {
            string[] e = IdList.Split(elements), s = IdList.Split(standardIDs);
            return Query("select * from standardcrmdefault where (cardinality(@e) = 0 or elementsymbol = any(@e)) and (cardinality(@s) = 0 or standardid::text = any(@s)) order by standardcrmdefaultid",
                new { e, s }, dbTransaction);
        }
    }
}
