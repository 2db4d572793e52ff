/*
 * Exposes the inherited batch processing for DataPointAssessment rows under an entity-specific
 * name, passing the list and optional transaction straight to ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class DataPointAssessmentDataController : DataController<DataPointAssessment>
    {
        public List<DataPointAssessment> ProcessManyDataPointAssessmentXML(List<DataPointAssessment> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
