using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleConfigurationDataController : DataController<SampleConfiguration>
    {
        /// <summary>The configuration of a job type at a location; null when there is none.</summary>
        public SampleConfiguration GetSampleConfigurationByJobTypeIDAndByLocationID(int jobTypeID, int locationID, DbTransaction dbTransaction = null)
        {
            return Query("select * from sampleconfiguration where jobtypeid = @jobTypeID and locationid = @locationID order by sampleconfigurationid",
                new { jobTypeID, locationID }, dbTransaction).FirstOrDefault();
        }
    }
}
