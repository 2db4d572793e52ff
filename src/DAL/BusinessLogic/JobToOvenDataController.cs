using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobToOvenDataController : DataController<JobToOven>
    {
        /// <summary>
        /// Deletes the row with the item's key; an item without one stands for the job's rows in
        /// the oven OvenID, or in every oven when OvenID is -1 (CommonService.RemoveJobFromAllOvens).
        /// </summary>
        public override bool DeleteOne(JobToOven item, DbTransaction dbTransaction = null)
        {
            if (item.JobToOvenID != 0)
                return base.DeleteOne(item, dbTransaction);
            return Execute("delete from jobtooven where jobid = @JobID and (@OvenID = -1 or ovenid = @OvenID)", new { item.JobID, item.OvenID }, dbTransaction) > 0;
        }

        public List<JobToOven> ProcessManyJobToOvenXML(List<JobToOven> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
