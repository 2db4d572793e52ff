/*
 * Holds one work type: its name and description, a division id, its flags and audit fields.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class WorkTypeSO
    {
        public int RCount { get; set; }
        public int WorkTypeID { get; set; }
        public string WorkTypeName { get; set; }
        public string WorkTypeDescription { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        /// <summary>
        /// DivisionID is an int, so a work type built without one reads 0.
        /// </summary>
        public int DivisionID { get; set; }
    }
}
