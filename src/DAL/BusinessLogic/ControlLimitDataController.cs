/*
 * Saves control limits in batches, applying each item's ActionRequired in one transaction through
 * the base ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ControlLimitDataController : DataController<ControlLimit>
    {
        public List<ControlLimit> ProcessManyControlLimitXML(List<ControlLimit> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
