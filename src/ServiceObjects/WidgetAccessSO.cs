/*
 * Holds one access rule for a widget, with a Priority. It names what the rule belongs to by a
 * name, a column name and an ID, plus a key given the same way.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class WidgetAccessSO
    {
        /// <summary>
        /// RCount is nullable here, unlike the int RCount in most other classes in this namespace.
        /// </summary>
        public int? RCount { get; set; }
        public int WidgetAccessID { get; set; }
        public int WidgetID { get; set; }
        public string BelongsTo { get; set; }
        public string BelongsToColumn { get; set; }
        public int BelongsToID { get; set; }
        public int Priority { get; set; }
        public string BelongsToKey { get; set; }
        public string BelongsToKeyColumn { get; set; }
        public int BelongsToKeyID { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
