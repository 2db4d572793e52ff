/*
 * Holds one setting value as text, tied to a setting type through FormSettingTypeID, with flags
 * and audit stamps. Nothing here parses or checks Setting.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class FormSourceSetting
    {
        public int RCount { get; set; }
        public int FormSourceSettingID { get; set; }
        public int FormSettingTypeID { get; set; }
        public string Setting { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
