/*
 * Routes a batch of WorkCenterRouting rows and an optional transaction to the inherited
 * ProcessManyXML, returning whatever list that call produces.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkCenterRoutingDataController : DataController<WorkCenterRouting>
    {
        public List<WorkCenterRouting> ProcessManyWorkCenterRoutingXML(List<WorkCenterRouting> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
