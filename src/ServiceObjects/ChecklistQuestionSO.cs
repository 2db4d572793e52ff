/*
 * Holds one checklist question's text with an active flag, a division and audit fields;
 * ChecklistQuestionID has the same name and int type as the field in
 * ChecklistTemplateToQuestionSO.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ChecklistQuestionSO
    {
        public int RCount { get; set; }
        public int ChecklistQuestionID { get; set; }
        public string Question { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int DivisionID { get; set; }
        public string ActionRequired { get; set; }
    }
}
