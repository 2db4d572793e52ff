using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CaveatDataController : DataController<Caveat>
    {
        public List<Caveat> ProcessManyCaveatXML(List<Caveat> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        public List<Caveat> GetCaveatsByCaveatIDs(List<int> caveatIds, DbTransaction dbTransaction = null)
        {
            return GetMany(caveatIds, dbTransaction);
        }

        /// <summary>The caveats of the given reporting templates, in their sequence.</summary>
        public List<Caveat> GetCaveatsByReportingTemplateIDs(List<int> reportingTemplateIDs, DbTransaction dbTransaction = null)
        {
            return Query("select * from caveat where reportingtemplateid = any(@ids) order by sequence, caveatid",
                new { ids = (reportingTemplateIDs ?? new List<int>()).ToArray() }, dbTransaction);
        }
    }
}
