using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobElementDataController : DataController<JobElement>
    {
        /// <summary>JobElementService.GetJobElementsByJobID searches by the job in SearchBigInts[0].</summary>
        protected override string[] SearchBigIntColumns { get { return new[] { "JobID" }; } }

        /// <summary>SearchStrings[4], when given, names the column that orders the result.</summary>
        public override List<JobElement> Search(ServiceObjects.WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            List<JobElement> rows = base.Search(parameter, dbTransaction);
            string orderBy = parameter?.SearchStrings != null && parameter.SearchStrings.Length > 4 ? parameter.SearchStrings[4] : null;
            System.Reflection.PropertyInfo column = orderBy == null ? null : typeof(JobElement).GetProperty(orderBy, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
            return column == null ? rows : rows.OrderBy(r => column.GetValue(r)).ToList();
        }

        public List<JobElement> GetManyByJobID(List<long> jobIDs, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where jobid = any(@ids) order by jobid, reportorder, jobelementid", new { ids = jobIDs.ToArray() }, dbTransaction);
        }

        /// <summary>The elements at the location of the jobs that have a priority, highest priority first.</summary>
        public List<JobElement> GetPriorityJobElements(int locationID, DbTransaction dbTransaction = null)
        {
            return Query("select e.* from " + Table + " e join job j on j.jobid = e.jobid where e.locationid = @locationID and j.prioritystatusid > 0"
                + " order by j.prioritystatusid desc, e.jobid, e.reportorder", new { locationID }, dbTransaction);
        }

        /// <summary>
        /// Saves the elements in one transaction (the caller's, or one of its own): a new element (id 0)
        /// is inserted, the others updated. Sets elementXML to the ids of the saved elements
        /// (&lt;Root&gt;&lt;JobElementID&gt;id&lt;/JobElementID&gt;...&lt;/Root&gt;).
        /// </summary>
        public List<JobElement> JobElementDMXML(List<JobElement> items, ref string elementXML, DbTransaction dbTransaction)
        {
            List<JobElement> saved = InTransaction(dbTransaction, transaction => Save(items, transaction));
            elementXML = new System.Xml.Linq.XElement("Root", saved.Select(e => new System.Xml.Linq.XElement("JobElementID", e.JobElementID))).ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
            return saved;
        }

        private List<JobElement> Save(List<JobElement> items, DbTransaction dbTransaction)
        {
            return items.Select(e => e.JobElementID == 0 ? InsertOne(e, dbTransaction) : UpdateOne(e, dbTransaction)).ToList();
        }

        public void DeleteJobElementsByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            Execute("delete from " + Table + " where jobid = @jobID", new { jobID }, dbTransaction);
        }
    }
}
