/*
 * Gives SQC action details a named entry point to the base ProcessManyXML; the items and the
 * transaction go through untouched.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCActionDetailDataController : DataController<SQCActionDetail>
    {
        public List<SQCActionDetail> ProcessManySQCActionDetailXML(List<SQCActionDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
