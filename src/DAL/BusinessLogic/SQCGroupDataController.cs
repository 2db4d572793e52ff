/*
 * A pass-through to the base ProcessManyXML for SQC groups; the items and the transaction are
 * forwarded untouched.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCGroupDataController : DataController<SQCGroup>
    {
        public List<SQCGroup> ProcessManySQCGroupXML(List<SQCGroup> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
