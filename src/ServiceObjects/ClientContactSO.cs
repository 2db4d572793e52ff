/*
 * Holds one client contact with name, type and audit fields, plus nested PhoneEmailSO and
 * AddressSO lists so a contact and its details travel in one object; ClientContactToPhoneEmailSO
 * carries the phone link as a separate row.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ClientContactSO
    {
        public int RCount { get; set; }
        public int ClientContactID { get; set; }
        public int ClientID { get; set; }
        /// <summary>
        /// PrimaryAddressID is an int set independently of Addresses, so nothing here ensures it
        /// matches an entry in that list.
        /// </summary>
        public int PrimaryAddressID { get; set; }
        public bool Active { get; set; }
        public string Copies { get; set; }
        public int Flags { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Attention { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string Title { get; set; }
        public string MiddleName { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public string Gender { get; set; }
        public int ClientContactTypeID { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>
        /// Both lists start null, not empty, so code that walks them before they are assigned gets
        /// a NullReferenceException.
        /// </summary>
        public List<PhoneEmailSO> PhoneEmails { get; set; }
        public List<AddressSO> Addresses { get; set; }
    }
}
