/*
 * Exposes the base DataController's ProcessManyXML batch call for master config items under its
 * own name; nothing else is added.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class MasterConfigItemDataController : DataController<MasterConfigItem>
    {
        public List<MasterConfigItem> ProcessManyMasterConfigItemXML(List<MasterConfigItem> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
