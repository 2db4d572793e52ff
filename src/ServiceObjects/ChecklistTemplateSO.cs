/*
 * Holds a named checklist template scoped by DivisionID, with no list of questions inside it;
 * questions attach through separate ChecklistTemplateToQuestionSO rows that carry this
 * ChecklistTemplateID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ChecklistTemplateSO
    {
        public int RCount { get; set; }
        public int ChecklistTemplateID { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int DivisionID { get; set; }
        public string ActionRequired { get; set; }
    }
}
