/*
 * Gives JobVerifuelPickup rows the base's reads and writes, and passes a list of them to
 * ProcessManyXML for batch processing.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobVerifuelPickupDataController : DataController<JobVerifuelPickup>
    {
        public List<JobVerifuelPickup> ProcessManyJobVerifuelPickupXML(List<JobVerifuelPickup> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
