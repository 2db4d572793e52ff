using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobReportsDataController : DataController<JobReports>
    {
        /// <summary>A job's reports: the job in SearchBigInts[0], Active in SearchObjects[0].</summary>
        protected override string[] SearchBigIntColumns { get { return new[] { "JobID" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }
    }
}
