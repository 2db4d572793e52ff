/*
 * Holds one asset part with its usage, fuel, scrubber, homogenizer, oil and cost fields as
 * settable properties, pairing most measured values with a unit ID and several picked IDs with
 * free-text Other members; nothing here enforces which member of a pair is used.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AssetPart
    {
        public int RCount { get; set; }
        public int AssetPartID { get; set; }
        public int AssetID { get; set; }
        public int PartID { get; set; }
        public string UsageType { get; set; }
        /// <summary>
        /// FuelViscosity and FuelViscosityTemp are strings with separate unit IDs, so each number
        /// and its unit travel apart.
        /// </summary>
        public string FuelViscosity { get; set; }
        public int FuelViscosityUnitID { get; set; }
        public string FuelViscosityTemp { get; set; }
        public int FuelViscosityTempUnitID { get; set; }
        public bool IsScrubberInstalled { get; set; }
        public string ScrubberType { get; set; }
        public string NoOfSettlingTanks { get; set; }
        public string NoOfServiceTanks { get; set; }
        public string IsoFuelGrade { get; set; }
        public bool IsHomogenizerinstalled { get; set; }
        public string HomogenizerLocation { get; set; }
        public string Configuration { get; set; }
        public string NumberOf { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Declared as lastUpdatedBy, so output JSON uses that lower-case name; a JSON argument
        /// sending LastUpdatedBy still binds, because Json.NET's closest-match lookup falls back to
        /// a case-insensitive name.
        /// </summary>
        public string lastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int Position { get; set; }
        public string FuelType { get; set; }
        public string PartType { get; set; }
        public string PartName { get; set; }
        public string SampleMatrix { get; set; }
        public int ManufacturerID { get; set; }
        public string ManufacturerOther { get; set; }
        public int ModelID { get; set; }
        public string ModelOther { get; set; }
        public string SerialNo { get; set; }
        public string ClientAssetIdentifier { get; set; }
        public int OilManufacturerID { get; set; }
        public string OilManufacturerOther { get; set; }
        public int OilBrandID { get; set; }
        public string OilBrandOther { get; set; }
        public int OilGradeID { get; set; }
        public string OilGradeOther { get; set; }
        /// <summary>
        /// OilAmount is a nullable decimal and can stay null, unlike OilUnitID, which reads 0 when
        /// omitted.
        /// </summary>
        public decimal? OilAmount { get; set; }
        public int OilUnitID { get; set; }
        public string OilGallons { get; set; }
        public DateTime? OverhaulDate { get; set; }
        public string CollantType { get; set; }
        public string Filters { get; set; }
        public string FilterType { get; set; }
        public int CostItemID { get; set; }
        /// <summary>
        /// Price is decimal?, while CostItemID is a plain int that reads 0 when absent.
        /// </summary>
        public decimal? Price { get; set; }
        public string SubPartType { get; set; }
        public string YearOfManufacturer { get; set; }
    }
}
