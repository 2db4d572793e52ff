/*
 * Describes one grade within a division. It holds a name, description, barcode text, an Active
 * switch, flags and nullable audit stamps.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Grade
    {
        public int RCount { get; set; }
        public int GradeID { get; set; }
        public int DivisionID { get; set; }
        public string GradeName { get; set; }
        public string GradeDescription { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// ActionRequired is free text, and this class fixes no allowed values for it.
        /// </summary>
        public string ActionRequired { get; set; }
    }
}
