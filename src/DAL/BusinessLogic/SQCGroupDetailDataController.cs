/*
 * Forwards SQC group detail lists to the inherited ProcessManyXML and returns its result, adding
 * no steps of its own.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCGroupDetailDataController : DataController<SQCGroupDetail>
    {
        public List<SQCGroupDetail> ProcessManySQCGroupDetailXML(List<SQCGroupDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
