using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using Dapper;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobDataController : DataController<Job>
    {
        protected override string[] SearchBigIntColumns { get { return new[] { "JobID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "JobName" }; } }

        /// <summary>
        /// Inserts the job row and gives the item its new JobID and CreatedOn, so that the caller's
        /// entity (a JobVerifuel, JobFood, ...) can go on to key its own rows by it.
        /// </summary>
        public override Job InsertOne(Job item, DbTransaction dbTransaction = null)
        {
            Job inserted = base.InsertOne(item, dbTransaction);
            item.JobID = inserted.JobID;
            item.CreatedOn = inserted.CreatedOn;
            return inserted;
        }

        /// <summary>Inserts the job row alone (no location, clients or notes).</summary>
        public Job InsertOneBunk(Job item, DbTransaction dbTransaction = null)
        {
            return InsertOne(item, dbTransaction);
        }

        public Job GetJobByJobTypeIDAndByLocationIDAndByStatusID(int jobTypeID, int locationID, int statusID, DbTransaction dbTransaction = null)
        {
            return Query("select * from job where jobtypeid = @jobTypeID and locationid = @locationID and statusid = @statusID order by jobid",
                new { jobTypeID, locationID, statusID }, dbTransaction).FirstOrDefault();
        }

        public List<Job> GetManyJobByJobID(List<long> ids, DbTransaction dbTransaction = null)
        {
            return GetMany(ids, dbTransaction);
        }

        public List<Job> GetManyJobByJobName(string jobName, DbTransaction dbTransaction = null)
        {
            return Query("select * from job where jobname = @jobName order by jobid", new { jobName }, dbTransaction);
        }

        public List<Job> GetManyJobByLocationIDAndStatusID(int locationID, int statusID, DbTransaction dbTransaction = null)
        {
            return Query("select * from job where locationid = @locationID and statusid = @statusID order by jobid", new { locationID, statusID }, dbTransaction);
        }

        /// <summary>Jobs in a status; the client, priority and location narrow it when given.</summary>
        public List<Job> GetJobSummaryByStatus(int statusID, int? clientID, string priority, int? locationID, DbTransaction dbTransaction = null)
        {
            return Query("select * from job where statusid = @statusID"
                + " and (@clientID::integer is null or clientid = @clientID)"
                + " and (@locationID::integer is null or locationid = @locationID)"
                + " and (coalesce(@priority::text, '') = '' or productionlistpriority::text = @priority)"
                + " order by productionlistpriority nulls last, jobid",
                new { statusID, clientID, priority, locationID }, dbTransaction);
        }

        /// <summary>The JobIDs of the jobs that the search finds.</summary>
        public List<long> GetListExistingJobIDs(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            return Search(parameter, dbTransaction).Select(j => j.JobID).ToList();
        }

        /// <summary>
        /// The ten jobs with the most samples, most first; SamplesCount holds the count. With a dashboard
        /// widget user, only the jobs of the sites linked to that user's roles (as the user's locations are).
        /// </summary>
        public List<Job> GetTopJobsWithMostSamples(long? dashboardWidgetUserID, DbTransaction dbTransaction = null)
        {
            return Query("select j.*, c.n as SamplesCount from job j join (select jobid, count(*)::integer as n from sample group by jobid) c on c.jobid = j.jobid"
                + " where @dashboardWidgetUserID::bigint is null or j.siteid::text in (select l.targetid from dashboardwidgetuser w"
                + " join usertorole r on r.username = w.username and r.active join linktable l on l.source = 'Users' and l.sourceid = r.usertoroleid::text"
                + " and l.target = 'Locations' and l.active where w.dashboardwidgetuserid = @dashboardWidgetUserID)"
                + " order by c.n desc, j.jobid limit 10", new { dashboardWidgetUserID }, dbTransaction);
        }

        /// <summary>Marks the job locked by the user and writes an audit with its detail.</summary>
        public void LockJobWithAudit(long jobID, string lockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID, DbTransaction dbTransaction = null)
        {
            DateTime on = lockedOn ?? DateTime.Now;
            Execute("update job set islocked = true, lockedby = @lockedBy, lockedon = @on where jobid = @jobID", new { jobID, lockedBy, on }, dbTransaction);
            Database.Run(dbTransaction, c =>
            {
                long auditID = c.ExecuteScalar<long>("insert into audit (auditdescription, createdby, createdon, jobid, locationid, flags) values (@auditDescription, @lockedBy, @on, @jobID, @currentLocationID, 0) returning auditid",
                    new { auditDescription, lockedBy, on, jobID, currentLocationID }, dbTransaction);
                return c.Execute("insert into auditdetail (auditid, audittypeid, createdby, createdon, description, auditdescription, jobid) values (@auditID, @auditTypeID, @lockedBy, @on, @auditDetailDescription, @auditDescription, @jobID)",
                    new { auditID, auditTypeID, lockedBy, on, auditDetailDescription, auditDescription, jobID }, dbTransaction);
            });
        }

        /// <summary>Locks the job (when asked) and reads it back.</summary>
        public Job GetAndLockJobWithDetail(long jobID, bool tobeLocked, string lockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID, DbTransaction dbTransaction = null)
        {
            if (tobeLocked)
                LockJobWithAudit(jobID, lockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID, dbTransaction);
            return GetOne(jobID, dbTransaction);
        }

        public void UpdateJobTFDEFD(long jobID, int locationID, int clientID, int? clientAddressID, int? siteID, int? targetDaysToFinish, int? estimatedDaysToFinish, int? productionListPriority, DateTime? dateReceived, DbTransaction dbTransaction = null)
        {
            Execute("update job set locationid = @locationID, clientid = @clientID, clientaddressid = @clientAddressID, siteid = @siteID, targetdaystofinish = @targetDaysToFinish,"
                + " estimateddaystofinish = @estimatedDaysToFinish, productionlistpriority = @productionListPriority, datereceived = @dateReceived where jobid = @jobID",
                new { jobID, locationID, clientID, clientAddressID, siteID, targetDaysToFinish, estimatedDaysToFinish, productionListPriority, dateReceived }, dbTransaction);
        }

        /// <summary>Each job's prebook order is its place in the list, from 1.</summary>
        public void UpdateJobPreBookOrder(List<Job> jobs, DbTransaction dbTransaction = null)
        {
            for (int i = 0; i < jobs.Count; i++)
                Execute("update job set prebooksummaryorder = @order where jobid = @jobID", new { order = i + 1, jobID = jobs[i].JobID }, dbTransaction);
        }

        public void UpdatePrebookOrderJobIDPrebookNo(List<KeyValuePair<long, int?>> jobIDOrderNopairs, DbTransaction dbTransaction = null)
        {
            foreach (KeyValuePair<long, int?> pair in jobIDOrderNopairs)
                Execute("update job set prebooksummaryorder = @order where jobid = @jobID", new { order = pair.Value, jobID = pair.Key }, dbTransaction);
        }

        /// <summary>Sets each job's production list (prep) order and gives them all the priority.</summary>
        public void UpdatePrepOrder(List<KeyValuePair<long, int?>> jobIDOrderNopairs, int priorityID, DbTransaction dbTransaction = null)
        {
            foreach (KeyValuePair<long, int?> pair in jobIDOrderNopairs)
                Execute("update job set productionlistpriority = @order, prioritystatusid = @priorityID where jobid = @jobID", new { order = pair.Value, priorityID, jobID = pair.Key }, dbTransaction);
        }


        /// <summary>The jobs of that name at the location, newest first; a statusID of 0 takes any status.</summary>
        public List<Job> SearchByJobName(string jobName, int locationID, int statusID = 0, DbTransaction dbTransaction = null)
        {
            return Query("select * from job where jobname = @jobName and locationid = @locationID and (@statusID = 0 or statusid = @statusID) order by jobid desc",
                new { jobName, locationID, statusID }, dbTransaction);
        }
    }
}
