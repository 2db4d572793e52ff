/*
 * Saves control limit sets in batches, applying each item's ActionRequired in one transaction
 * through the base ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ControlLimitSetDataController : DataController<ControlLimitSet>
    {
        public List<ControlLimitSet> ProcessManyControlLimitSetXML(List<ControlLimitSet> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
