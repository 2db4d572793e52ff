/*
 * Gives assay split limits the inherited data access, plus a named bulk method that hands the list
 * and transaction to ProcessManyXML unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AssaySplitLimitDataController : DataController<AssaySplitLimit>
    {
        public List<AssaySplitLimit> ProcessManyAssaySplitLimitXML(List<AssaySplitLimit> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
