/*
 * Holds one order record as mutable auto-properties with no validation or behaviour, so every rule
 * about these values lives in the code that fills and reads it.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Order
    {
        public int RCount { get; set; }
        public int OrderID { get; set; }
        public string Description { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int VendorID { get; set; }
        public string ApprovedBy { get; set; }
        /// <summary>
        /// ApprovedOn and the audit dates are nullable, so an unset time reads as null, while the
        /// plain int IDs such as VendorID, DivisionID and LocationID read as 0 when unset.
        /// </summary>
        public DateTime? ApprovedOn { get; set; }
        public int DivisionID { get; set; }
        public string Status { get; set; }
        public string InvoiceNumber { get; set; }
        public string PONumber { get; set; }
        public string OrderedBy { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string ActionRequired { get; set; }
    }
}
