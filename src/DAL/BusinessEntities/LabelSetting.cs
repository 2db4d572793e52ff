/*
 * Carries a label setting's fields as public get/set properties with no behavior, linking a
 * location, work type, label type and report template by integer ID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LabelSetting
    {
        public int RCount { get; set; }
        public int LabelSettingID { get; set; }
        public int LocationID { get; set; }
        public int WorkTypeID { get; set; }
        public int LabelTypeID { get; set; }
        public int ReportTemplateID { get; set; }
        public string LabelSettingDescription { get; set; }
        /// <summary>
        /// DefaulLabelQty, Flags, the two dates, Width and Height are nullable, so null stands for
        /// no value rather than zero, while the non-nullable ints read 0 when never set.
        /// </summary>
        public int? DefaulLabelQty { get; set; }
        public bool Active { get; set; }
        public int? Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public decimal? Width { get; set; }
        public decimal? Height { get; set; }
        public string ActionRequired { get; set; }
    }
}
