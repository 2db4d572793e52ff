/*
 * Reads a unit's rollovers in roller order. It also hands deletion of a job's preparation entries
 * to PrepLogDataController.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class RolloverDataController : DataController<Rollover>
    {
        public List<Rollover> GetRolloverByUnitID(int unitID, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where unitid = @unitID order by rollerid", new { unitID }, dbTransaction);
        }

        /// <summary>Deletes the job's preparation log entries, as PrepLogDataController does.</summary>
        public void DeleteJobPreparationByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // A new PrepLogDataController does the delete, with the caller's transaction passed
            // through as given.
            new PrepLogDataController().DeleteJobPreparationByJobID(jobID, dbTransaction);
        }
    }
}
