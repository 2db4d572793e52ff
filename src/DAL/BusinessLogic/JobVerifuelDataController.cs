/*
 * Reads and writes Verifuel jobs through JobPartDataController, where a job is a Job row plus a
 * verifuel row keyed by JobID. GetOneWithDetail adds the contract name after the joined read.
 * InsertOneIncludedJob writes the Job row through JobDataController before the verifuel row,
 * inside one transaction.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobVerifuelDataController : JobPartDataController<JobVerifuel>
    {
        public List<JobVerifuel> ProcessManyJobVerifuelXML(List<JobVerifuel> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The verifuel job with its job fields and its contract's name.</summary>
        public JobVerifuel GetOneWithDetail(long id, DbTransaction dbTransaction = null)
        {
            JobVerifuel job = GetOne(id, dbTransaction);
            // Only a job with a ContractID looks up a name. If no contract row is found,
            // ExecuteScalar gives null and the name already on the job is kept.
            if (job != null && job.ContractID.HasValue)
                job.ContractName = Database.Run(dbTransaction, c => Dapper.SqlMapper.ExecuteScalar<string>(c,
                    "select contractname from contract where contractid = @id", new { id = job.ContractID.Value }, dbTransaction)) ?? job.ContractName;
            return job;
        }

        /// <summary>Writes the job row and the verifuel row in one call.</summary>
        public JobVerifuel InsertOneIncludedJob(JobVerifuel item, DbTransaction dbTransaction = null)
        {
            // Without a transaction, the method runs itself again inside one from
            // DatabaseTransactionDataController, so both inserts succeed or fail together.
            if (dbTransaction == null)
                return DatabaseTransactionDataController.Execute(null, (data, transaction) => InsertOneIncludedJob(item, transaction));
            // The Job row is written first. The verifuel row is keyed by the item's JobID, and the
            // joined read-back in InsertOne needs the Job row to exist.
            new JobDataController().InsertOne(item, dbTransaction);
            return InsertOne(item, dbTransaction);
        }
    }
}
