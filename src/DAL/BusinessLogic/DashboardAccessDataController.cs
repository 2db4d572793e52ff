/*
 * Dashboard access rows are searched by access ID and dashboard ID in the first two SearchInts
 * positions; later positions are ignored.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class DashboardAccessDataController : DataController<DashboardAccess>
    {


        /// <summary>SearchInts: the access, the dashboard.</summary>
        protected override string[] SearchIntColumns { get { return new[] { "DashboardAccessID", "DashboardID" }; } }
    }
}
