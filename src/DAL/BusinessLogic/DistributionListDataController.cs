/*
 * Exposes the inherited batch processing for DistributionList rows under an entity-specific name,
 * handing the list and optional transaction to ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class DistributionListDataController : DataController<DistributionList>
    {
        public List<DistributionList> ProcessManyDistributionListXML(List<DistributionList> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
