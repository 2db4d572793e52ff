/*
 * Batch-processes verifuel seals through the base's ProcessManyXML and lists a job's seals.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobVerifuelSealDataController : DataController<JobVerifuelSeal>
    {
        public List<JobVerifuelSeal> ProcessManyJobVerifuelSealXML(List<JobVerifuelSeal> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        public List<JobVerifuelSeal> SearchByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Reads the jobverifuelseal table by its literal name and returns the job's seals in
            // jobverifuelsealid order.
            return Query("select * from jobverifuelseal where jobid = @jobID order by jobverifuelsealid", new { jobID }, dbTransaction);
        }
    }
}
