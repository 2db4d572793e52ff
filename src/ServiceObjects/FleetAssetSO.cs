/*
 * Carries one link between a fleet and an asset, with the asset's number and name and audit
 * stamps, as plain get/set properties.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class FleetAssetSO
    {
        public int RCount { get; set; }
        public int FleetAssetID { get; set; }
        public int FleetID { get; set; }
        public int AssetID { get; set; }
        /// <summary>
        /// Active is false on a new instance, so a caller must set it explicitly.
        /// </summary>
        public bool Active { get; set; }
        public string ManagementCompany { get; set; }
        public string AssetNo { get; set; }
        public string AssetName { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
