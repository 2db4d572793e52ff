/*
 * Stores tracking process template masters through the DataController base. The batch method hands
 * its list and optional transaction to ProcessManyXML and returns that result.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class TrackingProcessTemplateMasterDataController : DataController<TrackingProcessTemplateMaster>
    {
        public List<TrackingProcessTemplateMaster> ProcessManyTrackingProcessTemplateMasterXML(List<TrackingProcessTemplateMaster> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
