using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkTypeDataController : DataController<WorkType>
    {
        /// <summary>SearchInts[2]: the division (the sample manager's worksheet report work types).</summary>
        protected override string[] SearchIntColumns { get { return new string[] { null, null, "DivisionID" }; } }
    }
}
