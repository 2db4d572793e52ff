/*
 * Link row pairing one ClientContactID with one PhoneEmailID under its own ContactToPhoneEmailID
 * key.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ClientContactToPhoneEmailSO
    {
        public int ContactToPhoneEmailID { get; set; }
        public int ClientContactID { get; set; }
        public int PhoneEmailID { get; set; }
        public string ActionRequired { get; set; }
    }
}
