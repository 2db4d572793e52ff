/*
 * Holds one phone or email entry as plain properties with no logic. Its type is given by
 * PhoneEmailTypeID, which reads 0 when unset.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class PhoneEmailSO
    {
        public int RCount { get; set; }
        public int PhoneEmailID { get; set; }
        public bool Active { get; set; }
        public string PhoneEmailName { get; set; }
        public string Extension { get; set; }
        public int Flags { get; set; }
        public int PhoneEmailTypeID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// AddressID and ClientContactID both default to 0, and nothing here requires either or
        /// both of them to be set.
        /// </summary>
        public int AddressID { get; set; }
        public int ClientContactID { get; set; }
        public string ActionRequired { get; set; }
    }
}
