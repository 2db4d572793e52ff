/*
 * Data access for PortToLocation rows. Its one method passes a batch unchanged to the inherited
 * ProcessManyXML, inside the caller's transaction when one is given.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PortToLocationDataController : DataController<PortToLocation>
    {
        public List<PortToLocation> ProcessManyPortToLocationXML(List<PortToLocation> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
