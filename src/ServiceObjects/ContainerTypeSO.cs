/*
 * Holds one container type with description, size and unit, an active flag and audit fields,
 * scoped by division and location.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ContainerTypeSO
    {
        public int RCount { get; set; }
        public int ContainerTypeID { get; set; }
        public string ContainerTypeDescription { get; set; }
        /// <summary>
        /// ContainerSize is text and ContainerUnitID a separate int, so a size such as "500" and
        /// its unit are stored apart, and nothing here checks that the text is numeric.
        /// </summary>
        public string ContainerSize { get; set; }
        public int ContainerUnitID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public string ActionRequired { get; set; }
    }
}
