using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AssetDataController : DataController<Asset>
    {
        /// <summary>The assets whose field holds one of the values in the XML.</summary>
        public List<Asset> GetManyAssetByFieldIDs(string xml, string searchField, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, searchField, dbTransaction);
        }
    }
}
