/*
 * Holds the pickup contact details for one job, namely company, contact person, email, phone and
 * address, as plain strings with no format check, plus flags and nullable creation and update
 * stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobVerifuelPickupSO
    {
        public int RCount { get; set; }
        public long JobID { get; set; }
        public string CompanyName { get; set; }
        public string ContactPerson { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public string PickupAddress { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
