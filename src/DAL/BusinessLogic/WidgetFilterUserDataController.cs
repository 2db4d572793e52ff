using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WidgetFilterUserDataController : DataController<WidgetFilterUser>
    {


        /// <summary>SearchInts: the widget query filter; SearchBigInts: the row, the dashboard widget user.</summary>
        protected override string[] SearchIntColumns { get { return new[] { "WidgetQueryFilterID" }; } }
        protected override string[] SearchBigIntColumns { get { return new[] { "WidgetFilterUserID", "DashboardWidgetUserID" }; } }
    }
}
