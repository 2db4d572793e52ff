/*
 * Holds one division record as plain auto-properties with no logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Division
    {
        public int RCount { get; set; }
        /// <summary>
        /// DivisionID is a short here, while other entities store DivisionID as an int. A short
        /// widens to an int implicitly, but going back needs a cast and fails to fit above 32767.
        /// </summary>
        public short DivisionID { get; set; }
        public string DivisionName { get; set; }
        public string DivisionDescription { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
