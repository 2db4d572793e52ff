/*
 * Describes one hazard within a division. It holds a name, a description, a category, image text,
 * a regulation code and an extra tag, plus an Active switch, flags and audit stamps.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Hazard
    {
        public int RCount { get; set; }
        public int HazardID { get; set; }
        public string HazardName { get; set; }
        public string HazardDescription { get; set; }
        public int DivisionID { get; set; }
        public string Category { get; set; }
        public string HazardImage { get; set; }
        /// <summary>
        /// RegulationCode and AdditionalTag are plain strings with no format enforced here.
        /// </summary>
        public string RegulationCode { get; set; }
        public string AdditionalTag { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
