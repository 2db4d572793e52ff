using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using Dapper;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobMasterDataController : DataController<JobMaster>
    {
        /// <summary>SearchStrings[0] is the job name; SearchStrings[2] names the kind of job master.</summary>
        protected override string[] SearchStringColumns { get { return new[] { "JobName" }; } }

        /// <summary>
        /// Where SearchStrings[2] is "JobCoal", the coal jobs (job rows, as JobCoal) with the name
        /// in SearchStrings[0], if given; otherwise the job master rows, as the base searches.
        /// </summary>
        public override List<JobMaster> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            string[] strings = parameter == null ? null : parameter.SearchStrings;
            if (strings == null || strings.Length < 3 || strings[2] != "JobCoal")
                return base.Search(parameter, dbTransaction);
            string name = strings[0];
            List<JobMaster> rows = Database.Run(dbTransaction, c => c.Query<JobCoal>(
                "select * from job where (@name::text is null or jobname = @name) order by jobid", new { name }, dbTransaction).Cast<JobMaster>().ToList());
            foreach (JobMaster row in rows) row.RCount = rows.Count;
            return rows;
        }
    }
}
