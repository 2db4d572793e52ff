using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class DashboardWidgetUserDataController : DataController<DashboardWidgetUser>
    {


        /// <summary>
        /// SearchInts: the dashboard, the widget (slot 4, which its callers set to 3, names no
        /// column and does not filter); SearchStrings: the user name; SearchBigInts: the row.
        /// </summary>
        protected override string[] SearchIntColumns { get { return new[] { "DashboardID", "WidgetID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "UserName" }; } }
        protected override string[] SearchBigIntColumns { get { return new[] { "DashboardWidgetUserID" }; } }
    }
}
