/*
 * Exposes the base DataController's ProcessManyXML batch call for master config types under its
 * own name; nothing else is added.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class MasterConfigTypeDataController : DataController<MasterConfigType>
    {
        public List<MasterConfigType> ProcessManyMasterConfigTypeXML(List<MasterConfigType> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
