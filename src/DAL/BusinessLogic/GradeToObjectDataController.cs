/*
 * GradeToObject data access on DataController<GradeToObject>, adding one named wrapper.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class GradeToObjectDataController : DataController<GradeToObject>
    {
        public List<GradeToObject> ProcessManyGradeToObjectXML(List<GradeToObject> items, DbTransaction dbTransaction = null)
        {
            // The list and the optional transaction go unchanged to the inherited ProcessManyXML,
            // and its result is returned as is.
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
