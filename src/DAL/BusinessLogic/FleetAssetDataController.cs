/*
 * Exposes the inherited batch processing for FleetAsset rows under its own name, handing the list
 * and optional transaction to ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class FleetAssetDataController : DataController<FleetAsset>
    {
        public List<FleetAsset> ProcessManyFleetAssetXML(List<FleetAsset> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
