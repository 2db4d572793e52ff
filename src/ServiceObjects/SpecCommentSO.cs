/*
 * Carries a comment code and its text with Flags and audit fields; nothing here enforces that
 * SpecCommentCode is unique or non-empty.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SpecCommentSO
    {
        public int RCount { get; set; }
        public int SpecCommentID { get; set; }
        public string SpecCommentCode { get; set; }
        public string SpecCommentText { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
