/*
 * Gives asset parts the inherited data access plus a bulk delete of all parts under one asset.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AssetPartDataController : DataController<AssetPart>
    {
        /// <summary>Deletes every part of the asset.</summary>
        public void DeleteManyAssetPartByAssetID(int assetID, DbTransaction dbTransaction = null)
        {
            // The asset id is sent as a bound parameter, and the number of rows deleted is
            // discarded.
            Execute("delete from " + Table + " where assetid = @assetID", new { assetID }, dbTransaction);
        }
    }
}
