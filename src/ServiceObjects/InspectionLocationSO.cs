/*
 * Carries one inspection location of a division, with name, description, type name, country, city,
 * active flag and audit stamps, as plain get/set properties.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InspectionLocationSO
    {
        public int RCount { get; set; }
        public int InspectionLocationID { get; set; }
        public string InspectionLocationName { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        /// <summary>
        /// The location type is held only by name, with no id beside it.
        /// </summary>
        public string InspectionLocationTypeName { get; set; }
        public int DivisionID { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string ActionRequired { get; set; }
    }
}
