/*
 * Widget access rows keep the inherited DataController behaviour and only name the columns that
 * the base class's int search slots filter on.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WidgetAccessDataController : DataController<WidgetAccess>
    {


        /// <summary>SearchInts: the access, the widget.</summary>
        protected override string[] SearchIntColumns { get { return new[] { "WidgetAccessID", "WidgetID" }; } }
    }
}
