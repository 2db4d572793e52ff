/*
 * Stores tracking process templates through the DataController base, with the batch method passing
 * the list and optional transaction straight to ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class TrackingProcessTemplateDataController : DataController<TrackingProcessTemplate>
    {
        public List<TrackingProcessTemplate> ProcessManyTrackingProcessTemplateXML(List<TrackingProcessTemplate> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
