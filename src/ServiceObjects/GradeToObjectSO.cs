/*
 * Links a grade by GradeID to a record named by the BelongsTo and RecordID pair, with one extra
 * string value and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class GradeToObjectSO
    {
        public int RCount { get; set; }
        public int GradeToObjectID { get; set; }
        public int GradeID { get; set; }
        public string GradeToObjectName { get; set; }
        public string BelongsTo { get; set; }
        /// <summary>
        /// RecordID is an int here, while HazardObjectSO keeps its RecordID as a string.
        /// </summary>
        public int RecordID { get; set; }
        public string Value1 { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
