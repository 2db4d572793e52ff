using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Logs one transaction against an inventory record. It holds who made it and when, its type,
    /// the quantity and cost, a comment, purchase-order, invoice and order references, and receipt
    /// details.
    /// </summary>
    public class InventoryActivity
    {
        public int RCount { get; set; }
        public int InventoryActivityID { get; set; }
        public int InventoryID { get; set; }
        /// <summary>
        /// TransactionON is a string, unlike ReceivedOn, which is a nullable DateTime. Comparing or
        /// sorting by transaction time therefore needs parsing.
        /// </summary>
        public string TransactionON { get; set; }
        public string TransactionBy { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Quantity and Cost are nullable, and nothing here fixes their sign for an outgoing
        /// transaction.
        /// </summary>
        public decimal? Quantity { get; set; }
        public decimal? Cost { get; set; }
        public string Comment { get; set; }
        public string PONumber { get; set; }
        public DateTime? ReceivedOn { get; set; }
        public string ReceivedBy { get; set; }
        public string InvoiceNumber { get; set; }
        public int OrderID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string ActionRequired { get; set; }
    }
}
