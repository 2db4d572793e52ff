/*
 * Holds one line of an order, carrying an OrderID that matches the key property of Order, as plain
 * settable properties with no logic of its own.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class OrderItem
    {
        public int RCount { get; set; }
        public int OrderItemID { get; set; }
        public int ItemID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// SalesTax, OrderQty and ReceivedQty are strings while ItemCost and ActualCost are
        /// nullable decimals, so tax and quantities can hold any text and need parsing before any
        /// arithmetic, and a null cost stays apart from a zero cost.
        /// </summary>
        public string SalesTax { get; set; }
        public decimal? ItemCost { get; set; }
        public decimal? ActualCost { get; set; }
        public string ReceivedQty { get; set; }
        public DateTime? ReceivedOn { get; set; }
        public string ReceivedBy { get; set; }
        public string OrderQty { get; set; }
        public string Status { get; set; }
        public string PartNumber { get; set; }
        public string LotNumber { get; set; }
        public string SerialNumber { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public int InventoryID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public int OrderID { get; set; }
        public string ActionRequired { get; set; }
    }
}
