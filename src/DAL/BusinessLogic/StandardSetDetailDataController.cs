using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardSetDetailDataController : DataController<StandardSetDetail>
    {
        /// <summary>The details whose column <paramref name="fieldName"/> holds one of the IDs in the XML list.</summary>
        public List<StandardSetDetail> GetManyByIDs(string xml, string fieldName, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, fieldName, dbTransaction);
        }
    }
}
