/*
 * Holds one part record as plain properties with no logic. Ints default to 0, and strings,
 * nullable decimals and nullable dates to null.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class PartSO
    {
        public int RCount { get; set; }
        public int PartID { get; set; }
        public string PartDescription { get; set; }
        public int DivisionID { get; set; }
        public string Manufacturer { get; set; }
        public string MFGPartNum { get; set; }
        public int VendorID { get; set; }
        public string VendorPartNum { get; set; }
        public string PartType { get; set; }
        /// <summary>
        /// Cost is a nullable decimal, and CostUnit and Currency are separate strings; nothing here
        /// converts between units or currencies.
        /// </summary>
        public decimal? Cost { get; set; }
        public string CostUnit { get; set; }
        public string Currency { get; set; }
        public bool Active { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// Quantity is a nullable decimal, unlike the string quantities in OrderItemSO.
        /// </summary>
        public decimal? Quantity { get; set; }
        public string Model { get; set; }
        public string SubPartType { get; set; }
        /// <summary>
        /// MaximumDensity and MaximumViscosity are strings, each paired with its own unit string;
        /// no numeric check or unit conversion happens here.
        /// </summary>
        public string MaximumDensity { get; set; }
        public string MaximumDensityUnit { get; set; }
        public string MaximumViscosity { get; set; }
        public string MaximumViscosityUnit { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
