/*
 * Handles JobFood rows through the JobPartDataController base and adds a named entry point for
 * batch saves.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobFoodDataController : JobPartDataController<JobFood>
    {
        public List<JobFood> ProcessManyJobFoodXML(List<JobFood> items, DbTransaction dbTransaction = null)
        {
            // Passes the list and the caller's transaction, or null, on to ProcessManyXML
            // unchanged.
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
