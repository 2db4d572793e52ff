/*
 * Data access for OblavanFlexIntegration rows. Its one method passes a batch unchanged to the
 * inherited ProcessManyXML within the caller's transaction.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class OblavanFlexIntegrationDataController : DataController<OblavanFlexIntegration>
    {
        public List<OblavanFlexIntegration> ProcessManyOblavanFlexIntegrationXML(List<OblavanFlexIntegration> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
