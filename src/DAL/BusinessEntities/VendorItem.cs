/*
 * Pairs an ItemID with a VendorID and the vendor's own part number, as plain settable properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class VendorItem
    {
        public int RCount { get; set; }
        public int VendorItemID { get; set; }
        public int ItemID { get; set; }
        public int VendorID { get; set; }
        public string VendorPartNumber { get; set; }
        public string ActionRequired { get; set; }
    }
}
