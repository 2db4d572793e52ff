/*
 * Reads sample preparations through several filters: by job, by client, by location, by the
 * Minerals division, by sample ids, or by a set of optional search options. It also updates them
 * in a batch and deletes them by job. Several queries join job (and division or sample) only to
 * filter, and they return only the preparation columns through p.*. GetManyByIDS reads the
 * preparations listed in XML. It then loads their jobs through JobDataController in the same
 * transaction to fill in missing job names.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobSamplePreparationDataController : DataController<JobSamplePreparation>
    {
        public List<JobSamplePreparation> GetJobSamplePreparationByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Sorted by jobsamplepreparationid only. The client, location and search-option
            // lookups sort by preporder first.
            return Query("select * from jobsamplepreparation where jobid = @jobID order by jobsamplepreparationid", new { jobID }, dbTransaction);
        }

        /// <summary>
        /// The preparations of the jobs listed in the XML (&lt;Root&gt;&lt;JobID&gt;...), each with its job's
        /// name where it has none of its own (ChangeNextPreparationStatus finds the job's batches by it).
        /// </summary>
        public List<JobSamplePreparation> GetManyByIDS(string xml, DbTransaction dbTransaction = null)
        {
            // GetManyByField reads the preparations whose JobID the XML lists.
            List<JobSamplePreparation> preparations = GetManyByField(xml, "JobID", dbTransaction);
            // A single GetMany call loads all the jobs at once, inside the caller's transaction.
            // Distinct sends each JobID only once, and the jobs are then keyed by JobID so each
            // preparation can look up its name.
            Dictionary<long, string> jobNames = new JobDataController().GetMany(preparations.Select(p => p.JobID).Distinct().ToList(), dbTransaction)
                .ToDictionary(j => j.JobID, j => j.JobName);
            // Only preparations with a null or empty JobName are filled in; a name already on a
            // preparation is kept.
            foreach (JobSamplePreparation preparation in preparations.Where(p => string.IsNullOrEmpty(p.JobName)))
            {
                // For example, preparations of job 7 take job 7's name. If no job 7 row comes
                // back, the name stays null.
                preparation.JobName = jobNames.TryGetValue(preparation.JobID, out string jobName) ? jobName : null;
            }
            return preparations;
        }

        public List<JobSamplePreparation> GetJobSamplePreparationByClientID(int clientID, DbTransaction dbTransaction = null)
        {
            // Joins job only to filter on its clientid. The result is sorted by preporder, then by
            // preparation id.
            return Query("select p.* from " + Table + " p join job j on j.jobid = p.jobid where j.clientid = @clientID order by p.preporder, p.jobsamplepreparationid", new { clientID }, dbTransaction);
        }

        /// <summary>The preparations done at the location (at every location when it is null).</summary>
        public List<JobSamplePreparation> GetAllFromJobSamplePreparation(int? locationID, DbTransaction dbTransaction = null)
        {
            // A null locationID makes the first test true, so every preparation is returned.
            // Otherwise only preparations with that preparationlocationid are returned.
            return Query("select * from " + Table + " where (@locationID is null or preparationlocationid = @locationID) order by preporder, jobsamplepreparationid", new { locationID }, dbTransaction);
        }

        /// <summary>The preparations done at the location (every location when null) for jobs of the Minerals division.</summary>
        public List<JobSamplePreparation> GetAllFromJobSamplePreparationMinerals(int? locationID, DbTransaction dbTransaction = null)
        {
            // Two joins reach the division name, and only jobs whose division is named exactly
            // 'Minerals' pass. A null location matches every location, as in
            // GetAllFromJobSamplePreparation.
            return Query("select p.* from " + Table + " p join job j on j.jobid = p.jobid join division d on d.divisionid = j.divisionid"
                + " where (@locationID is null or p.preparationlocationid = @locationID) and d.divisionname = 'Minerals' order by p.preporder, p.jobsamplepreparationid", new { locationID }, dbTransaction);
        }

        /// <summary>The preparations of the jobs of the samples listed comma-separated ("5,9").</summary>
        public List<JobSamplePreparation> GetJobSamplePreparationByManySampleID(string sampleIDs, DbTransaction dbTransaction = null)
        {
            // Splits on commas and drops empty entries, so "5,,9" or a trailing comma both give
            // {5, 9}, and a null string gives no ids. long.Parse throws on a non-numeric entry
            // such as "5,x".
            long[] ids = (sampleIDs ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => long.Parse(s.Trim())).ToArray();
            // Matches the jobs of the given samples, so it returns every preparation of each such
            // job. An empty id array matches no job, because = any over an empty array is false.
            return Query("select * from " + Table + " where jobid in (select jobid from sample where sampleid = any(@ids)) order by jobsamplepreparationid", new { ids }, dbTransaction);
        }

        /// <summary>The preparations that match every option given; a null or empty option does not filter.</summary>
        public List<JobSamplePreparation> GetJobSamplePreparationByCustomSearchOptions(int? locationID, string jobName, int? clientID, string clientSampleNumber, int? worktypeID, DbTransaction dbTransaction = null)
        {
            // Each option's test is true when the option is null (or, for the strings, empty
            // through coalesce), so only the options given narrow the result. The client sample
            // number matches when any sample of the job has it. The exists test checks this
            // without repeating preparation rows.
            return Query("select p.* from " + Table + " p join job j on j.jobid = p.jobid where (@locationID is null or p.preparationlocationid = @locationID)"
                + " and (coalesce(@jobName, '') = '' or j.jobname = @jobName) and (@clientID is null or j.clientid = @clientID)"
                + " and (coalesce(@clientSampleNumber, '') = '' or exists (select 1 from sample s where s.jobid = p.jobid and s.clientsampleno = @clientSampleNumber))"
                + " and (@worktypeID is null or j.worktypeid = @worktypeID) order by p.preporder, p.jobsamplepreparationid",
                new { locationID, jobName, clientID, clientSampleNumber, worktypeID }, dbTransaction);
        }

        public List<JobSamplePreparation> UpdateManyJobSamplePreparationPrepChecksXML(List<JobSamplePreparation> items, DbTransaction dbTransaction = null)
        {
            // Hands the whole list to the base's UpdateManyXML.
            return UpdateManyXML(items, dbTransaction);
        }

        public void DeleteJobPreparationByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Removes every preparation row of the job in one statement.
            Execute("delete from " + Table + " where jobid = @jobID", new { jobID }, dbTransaction);
        }
    }
}
