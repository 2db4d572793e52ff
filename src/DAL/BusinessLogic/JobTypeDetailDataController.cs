/*
 * Gives JobTypeDetail rows the base's reads and writes, and passes a list of them to
 * ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobTypeDetailDataController : DataController<JobTypeDetail>
    {
        public List<JobTypeDetail> ProcessManyJobTypeDetailXML(List<JobTypeDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
