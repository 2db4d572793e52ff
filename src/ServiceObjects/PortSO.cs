/*
 * Holds one port record as plain properties with no logic. Unset ints read 0 and unset strings
 * read null.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class PortSO
    {
        public int RCount { get; set; }
        public int PortID { get; set; }
        public string PortType { get; set; }
        public string PortName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Latitude and Longitude are strings, so they are not range-checked and must be parsed
        /// before any numeric use.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        /// <summary>
        /// ParentID reads 0 when no parent is assigned.
        /// </summary>
        public int ParentID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string Country { get; set; }
        public string ActionRequired { get; set; }
    }
}
