/*
 * Stores user groups through the DataController base. The batch method forwards its list and
 * transaction to ProcessManyXML unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class UserGroupDataController : DataController<UserGroup>
    {
        public List<UserGroup> ProcessManyUserGroupXML(List<UserGroup> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
