using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleCategoryDataController : DataController<SampleCategory>
    {
        /// <summary>The category of that name (case ignored); null when there is none.</summary>
        public SampleCategory GetSampleCategoryByName(string name, DbTransaction dbTransaction = null)
        {
            return Query("select * from samplecategory where lower(samplecategoryname) = lower(@name) order by samplecategoryid limit 1", new { name }, dbTransaction).FirstOrDefault();
        }
    }
}
