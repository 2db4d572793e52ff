/*
 * Holds one SQC action: a name scoped by location and division, a Flags integer and audit fields;
 * SQCActionDetail rows refer to it by SQCActionID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SQCAction
    {
        public int RCount { get; set; }
        public int SQCActionID { get; set; }
        public string Name { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
