/*
 * Links one client contact to one phone-or-email record by ID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientContactToPhoneEmail
    {
        /// <summary>
        /// Key marks this as the key, because its name does not match ClientContactToPhoneEmailID.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public int ContactToPhoneEmailID { get; set; }
        public int ClientContactID { get; set; }
        public int PhoneEmailID { get; set; }
        public string ActionRequired { get; set; }
    }
}
