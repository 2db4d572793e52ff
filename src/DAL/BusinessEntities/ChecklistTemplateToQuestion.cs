/*
 * Links one checklist question to one checklist template by their integer IDs, so a template with
 * five questions needs five such rows. The class itself does not stop two rows from holding the
 * same pair.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ChecklistTemplateToQuestion
    {
        public int RCount { get; set; }
        public int ChecklistTemplateToQuestionID { get; set; }
        public int ChecklistQuestionID { get; set; }
        public int ChecklistTemplateID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
