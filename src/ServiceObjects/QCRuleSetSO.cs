/*
 * Holds one QC rule set record: its ID, name and description, the location and department it
 * belongs to, an Active switch, an int of flags, and who created and last changed it and when.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class QCRuleSetSO
    {
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int DepartmentID { get; set; }
        public int QCRuleSetID { get; set; }
        public string QCRuleSetName { get; set; }
        public string QCRuleSetDescription { get; set; }
    }
}
