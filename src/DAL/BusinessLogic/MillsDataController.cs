using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class MillsDataController : DataController<Mills>
    {
        /// <summary>Deletes the job's preparation records on mill sets (its prep log); the mill sets stay.</summary>
        public void DeleteJobPreparationByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            Execute("delete from preplog where jobid = @jobID", new { jobID }, dbTransaction);
        }
    }
}
