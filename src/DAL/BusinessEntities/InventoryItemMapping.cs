using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds one mapping for an item, with a mapping type name and its data as a JSON string, plus
    /// flags and audit stamps.
    /// </summary>
    public class InventoryItemMapping
    {
        public int RCount { get; set; }
        public int InventoryItemMappingID { get; set; }
        public int ItemID { get; set; }
        public string MappingType { get; set; }
        /// <summary>
        /// JsonData is stored as raw text. It is not parsed or validated here, and its shape is not
        /// fixed by this class.
        /// </summary>
        public string JsonData { get; set; }
        public int Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    }
}
