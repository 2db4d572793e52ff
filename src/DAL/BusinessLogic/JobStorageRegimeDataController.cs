/*
 * Gives JobStorageRegime rows the base's reads and writes, and passes a list of them to the base's
 * ProcessManyXML for batch processing.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobStorageRegimeDataController : DataController<JobStorageRegime>
    {
        public List<JobStorageRegime> ProcessManyJobStorageRegimeXML(List<JobStorageRegime> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
