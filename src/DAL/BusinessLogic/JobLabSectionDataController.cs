using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobLabSectionDataController : DataController<JobLabSection>
    {
        public List<JobLabSection> GetManyByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select * from joblabsection where jobid = @jobID order by joblabsectionid", new { jobID }, dbTransaction);
        }
    }
}
