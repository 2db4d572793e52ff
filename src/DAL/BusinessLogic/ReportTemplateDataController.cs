using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportTemplateDataController : DataController<ReportTemplate>
    {

        /// <summary>The templates whose column (by) holds one of the values in the XML list.</summary>
        public List<ReportTemplate> GetManyByIDs(string xml, ReportTemplateGetMany by, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, by.ToString(), dbTransaction);
        }
    }
}
