/*
 * Carries one reporting comment attached to a record through BelongsTo, RecordID and
 * SecondRecordID, with efficiency and evaluation text, a title, the comment and its translation,
 * and an ItemOrder for placement.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ReportingComment
    {
        public int RCount { get; set; }
        public int ReportingCommentID { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public int SecondRecordID { get; set; }
        public string Efficiency { get; set; }
        public string Evaluation { get; set; }
        public string Comment { get; set; }
        public int ItemOrder { get; set; }
        public string CommentTitle { get; set; }
        public string TranslatedComment { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// Condition, ConditionColour and FinalConditionColour are free strings; nothing in this
        /// class checks or limits their values.
        /// </summary>
        public string Condition { get; set; }
        public string ConditionColour { get; set; }
        public string FinalConditionColour { get; set; }
        public string ActionRequired { get; set; }
    }
}
