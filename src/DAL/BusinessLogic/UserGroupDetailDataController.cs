/*
 * Stores user group detail rows through the DataController base, passing batches and the optional
 * transaction straight to ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class UserGroupDetailDataController : DataController<UserGroupDetail>
    {
        public List<UserGroupDetail> ProcessManyUserGroupDetailXML(List<UserGroupDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
