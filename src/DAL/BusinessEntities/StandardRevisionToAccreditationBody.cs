/*
 * Links a SchemeToStandardRevisionID to an AccreditationBodyID for a division and location, with a
 * MinReportThreshold string, flags and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardRevisionToAccreditationBody
    {
        public int RCount { get; set; }
        public int StandardRevisionToAccreditationBodyID { get; set; }
        public int SchemeToStandardRevisionID { get; set; }
        public int AccreditationBodyID { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// MinReportThreshold is a string, so its numeric form is interpreted outside this class.
        /// </summary>
        public string MinReportThreshold { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
