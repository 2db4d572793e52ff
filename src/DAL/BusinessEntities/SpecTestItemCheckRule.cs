/*
 * Holds the header of one test item check rule in a spec: an Action, an ActionType and a
 * DisplayOrder. SpecTestItemCheckRuleDetail and SpecTestItemVariant rows carry its
 * SpecTestItemCheckRuleID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecTestItemCheckRule
    {
        public int RCount { get; set; }
        public int SpecTestItemCheckRuleID { get; set; }
        public int SpecID { get; set; }
        public int DisplayOrder { get; set; }
        public string Action { get; set; }
        public string ActionType { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
