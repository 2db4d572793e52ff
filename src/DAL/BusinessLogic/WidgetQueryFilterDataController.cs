using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WidgetQueryFilterDataController : DataController<WidgetQueryFilter>
    {

        /// <summary>
        /// The widget's active filters, each with its Data for this user (the PostgreSQL function
        /// GetWidgetQueryFilterWithData).
        /// </summary>
        public List<WidgetQueryFilter> GetByWidgetIDWithData(int widgetID, string userName, string businessUnitCode, DbTransaction dbTransaction = null)
        {
            return Query("select * from GetWidgetQueryFilterWithData(@widgetID, @userName, @businessUnitCode)", new { widgetID, userName, businessUnitCode }, dbTransaction);
        }
    }
}
