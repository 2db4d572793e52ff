/*
 * Grade data access on DataController<Grade>, adding one named wrapper over the inherited
 * ProcessManyXML call.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class GradeDataController : DataController<Grade>
    {
        public List<Grade> ProcessManyGradeXML(List<Grade> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
