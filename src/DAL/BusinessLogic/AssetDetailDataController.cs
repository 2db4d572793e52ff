/*
 * Reads asset details through the generic controller and attaches each detail's Asset before
 * returning. All five read paths here (by field, one id, many ids, all, and search) pass their
 * result through WithAssets. WithAssets fetches the distinct referenced assets with one GetMany
 * call on the same transaction. It then sets each detail's Asset from that batch.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AssetDetailDataController : DataController<AssetDetail>
    {
        /// <summary>The asset details whose field holds one of the values in the XML.</summary>
        public List<AssetDetail> GetManyAssetDetailByFieldIDs(string xml, string searchField, DbTransaction dbTransaction = null)
        {
            return WithAssets(GetManyByField(xml, searchField, dbTransaction), dbTransaction);
        }

        public override AssetDetail GetOne(long id, DbTransaction dbTransaction = null)
        {
            AssetDetail detail = base.GetOne(id, dbTransaction);
            // A missing detail returns null without any asset lookup. Otherwise the detail is
            // wrapped in a one-item list so it shares WithAssets, and element 0 is taken back out.
            return detail == null ? null : WithAssets(new List<AssetDetail> { detail }, dbTransaction)[0];
        }

        public override List<AssetDetail> GetMany(List<long> ids, DbTransaction dbTransaction = null)
        {
            return WithAssets(base.GetMany(ids, dbTransaction), dbTransaction);
        }

        public override List<AssetDetail> GetAll(DbTransaction dbTransaction = null)
        {
            return WithAssets(base.GetAll(dbTransaction), dbTransaction);
        }

        public override List<AssetDetail> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            return WithAssets(base.Search(parameter, dbTransaction), dbTransaction);
        }

        /// <summary>Each detail read carries its asset (an empty one when there is none), which the services copy field by field.</summary>
        private static List<AssetDetail> WithAssets(List<AssetDetail> details, DbTransaction dbTransaction)
        {
            // Distinct keeps the lookup to one id per asset, e.g. details on assets 5, 5, 7 ask
            // for [5, 7]. The cast matches GetMany's List<long> parameter.
            List<long> assetIDs = details.Select(d => (long)d.AssetID).Distinct().ToList();
            // An empty detail list skips the asset query altogether. The dictionary is keyed by
            // the int AssetID so it can be matched against each detail.
            Dictionary<int, Asset> assets = assetIDs.Count == 0 ? new Dictionary<int, Asset>()
                : new AssetDataController().GetMany(assetIDs, dbTransaction).ToDictionary(a => a.AssetID);
            // The list is changed in place and returned, and no detail is left with a null Asset.
            foreach (AssetDetail detail in details)
                detail.Asset = assets.TryGetValue(detail.AssetID, out Asset asset) ? asset : new Asset();
            return details;
        }
    }
}
