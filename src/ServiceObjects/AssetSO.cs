/*
 * Holds the core record of one asset: name, number, type and subtype IDs, division, status and
 * audit stamps. Subtype and status each carry both an ID and a name, and nothing here keeps each
 * pair in step.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class AssetSO
    {
        public int RCount { get; set; }
        public int AssetID { get; set; }
        public string AssetName { get; set; }
        public string AssetDescription { get; set; }
        public int AssetTypeID { get; set; }
        public int DivisionID { get; set; }
        public string AssetNo { get; set; }
        public int AssetSubTypeID { get; set; }
        public string AssetSubTypeName { get; set; }
        public int Flags { get; set; }
        public int StatusID { get; set; }
        public string StatusName { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
