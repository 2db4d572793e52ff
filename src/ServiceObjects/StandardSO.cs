using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// Carries one standard with an optional nested certificate, defaults, locations and notes,
    /// with no logic.
    /// </summary>
    public class StandardSO
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int StandardID { get; set; }
        public int StandardTypeID { get; set; }
        public string StandardName { get; set; }
        public string StandardNumber { get; set; }
        public int Flags { get; set; }
        public string ShortName { get; set; }
        public string LocationName { get; set; }
        public string CertificateFilePath { get; set; }
        /// <summary>
        /// MoistHoursLimit is a string, so using it as a number needs parsing.
        /// </summary>
        public string MoistHoursLimit { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>
        /// Holds a single StandardCertSO, null until assigned.
        /// </summary>
        public StandardCertSO StandardCertSO { get; set; }
        /// <summary>
        /// List is fully qualified because only System is imported; these three lists are null
        /// until assigned.
        /// </summary>
        public System.Collections.Generic.List<StandardCRMDefaultSO> StandardCRMDefaultSOs { get; set; }
        /// <summary>
        /// A list of the same type, so each entry can itself hold further AssignedLocations.
        /// </summary>
        public System.Collections.Generic.List<StandardSO> AssignedLocations { get; set; }
        public System.Collections.Generic.List<NoteSO> NoteSOs { get; set; }
    }
}
