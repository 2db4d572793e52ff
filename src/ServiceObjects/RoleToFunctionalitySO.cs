/*
 * Links one role to one functionality by RoleID and FunctionalityID, and carries the module name,
 * functionality name and description, a sequence number, flags and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class RoleToFunctionalitySO
    {
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int FunctionalityID { get; set; }
        public int RoleID { get; set; }
        public int RoleToFunctionalityID { get; set; }
        public string ModuleName { get; set; }
        public string FunctionalityName { get; set; }
        public string FunctionalityDescription { get; set; }
        /// <summary>
        /// SequenceNo is a string, so sorting by it is textual: "10" comes before "9".
        /// </summary>
        public string SequenceNo { get; set; }
    }
}
