/*
 * Holds one SQC worksheet schedule as plain settable properties plus two child lists, with no
 * logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SQCWorksheetScheduleSO
    {
        public int RCount { get; set; }
        /// <summary>
        /// SQCWorksheetScheduleID is long, unlike the int location and division ids.
        /// </summary>
        public long SQCWorksheetScheduleID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>
        /// Both lists are null until assigned, so code reading them must handle null as well as
        /// empty; nothing here keeps the two lists related to each other.
        /// </summary>
        public System.Collections.Generic.List<MasterConfigMappingSO> MasterConfigMappingSOs { get; set; }
        public System.Collections.Generic.List<MasterConfigItemSO> MasterConfigItemSOs { get; set; }
    }
}
