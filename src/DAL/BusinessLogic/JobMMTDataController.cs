/*
 * Handles JobMMT rows through the JobPartDataController base and adds a named entry point for
 * batch saves.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobMMTDataController : JobPartDataController<JobMMT>
    {
        public List<JobMMT> ProcessManyJobMMTXML(List<JobMMT> items, DbTransaction dbTransaction = null)
        {
            // Passes the list and the caller's transaction, or null, on to ProcessManyXML
            // unchanged.
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
