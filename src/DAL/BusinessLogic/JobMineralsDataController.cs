using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>Minerals jobs are plain Job rows.</summary>
    public class JobMineralsDataController : DataController<Job>
    {
    }
}
