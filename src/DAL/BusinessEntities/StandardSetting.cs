using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>A location that a standard is assigned to (StandardDataController's standard settings).</summary>
    public class StandardSetting
    {
        public int StandardSettingID { get; set; }
        public int StandardID { get; set; }
        public int LocationID { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
