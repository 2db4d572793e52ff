/*
 * Holds one accreditation body's fields as plain settable properties with no behaviour; the host
 * builds it from JSON by matching member names and prints every property, nulls included.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AccreditationBody
    {
        public int RCount { get; set; }
        public int AccreditationBodyID { get; set; }
        public string AccreditationBodyName { get; set; }
        public string Country { get; set; }
        public string AccreditationBodyDescription { get; set; }
        public string AccreditationLogo { get; set; }
        public string AccreditationLogoText { get; set; }
        public string DefaultMinReportThreshold { get; set; }
        /// <summary>
        /// A JSON argument that omits Active leaves it false, since a new instance starts with
        /// default values.
        /// </summary>
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
