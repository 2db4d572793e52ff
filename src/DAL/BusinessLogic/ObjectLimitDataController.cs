/*
 * Data access for ObjectLimit rows. Its single method forwards a batch to the inherited
 * ProcessManyXML, sharing the caller's transaction if any.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectLimitDataController : DataController<ObjectLimit>
    {
        public List<ObjectLimit> ProcessManyObjectLimitXML(List<ObjectLimit> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
