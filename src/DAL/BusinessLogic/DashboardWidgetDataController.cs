/*
 * Dashboard widgets are searched on SearchInts positions 0 to 2, by row, dashboard and widget.
 * Positions beyond these never filter.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class DashboardWidgetDataController : DataController<DashboardWidget>
    {


        /// <summary>SearchInts: the dashboard widget, the dashboard, the widget.</summary>
        protected override string[] SearchIntColumns { get { return new[] { "DashboardWidgetID", "DashboardID", "WidgetID" }; } }
    }
}
