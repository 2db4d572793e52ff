/*
 * Data access for OblavanIntegration rows. Its one method passes a batch unchanged to the
 * inherited ProcessManyXML within the caller's transaction.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class OblavanIntegrationDataController : DataController<OblavanIntegration>
    {
        public List<OblavanIntegration> ProcessManyOblavanIntegrationXML(List<OblavanIntegration> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
