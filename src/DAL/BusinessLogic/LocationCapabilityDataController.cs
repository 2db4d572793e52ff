/*
 * Exposes the base DataController's ProcessManyXML batch call for location capabilities under its
 * own name; nothing else is added.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LocationCapabilityDataController : DataController<LocationCapability>
    {
        public List<LocationCapability> ProcessManyLocationCapabilityXML(List<LocationCapability> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
