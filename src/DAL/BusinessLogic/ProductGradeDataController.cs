/*
 * Reads and writes ProductGrade rows through DataController. ProcessManyProductGradeXML hands a
 * list of grades to the inherited ProcessManyXML and returns its result.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ProductGradeDataController : DataController<ProductGrade>
    {
        public List<ProductGrade> ProcessManyProductGradeXML(List<ProductGrade> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
