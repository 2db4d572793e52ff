/*
 * Gives asset sub-types the inherited data access and a named bulk method forwarding to
 * ProcessManyXML unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AssetSubTypeDataController : DataController<AssetSubType>
    {
        public List<AssetSubType> ProcessManyAssetSubTypeXML(List<AssetSubType> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
