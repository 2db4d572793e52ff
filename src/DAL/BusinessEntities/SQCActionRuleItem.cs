using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SQCActionRuleItem
    {
        public int RCount { get; set; }
        public int SQCActionRuleItemID { get; set; }
        public int SQCActionRuleID { get; set; }
        public int DataPointTypeID { get; set; }
        public int SQCActionID { get; set; }
        public string Expression { get; set; }
        public int Sequence { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>The StageID of the item's rule, as the active-items query gives it.</summary>
        public int ActionRuleStageID { get; set; }
        /// <summary>The Name of the item's action, as the active-items query gives it.</summary>
        public string ActionName { get; set; }
    }
}
