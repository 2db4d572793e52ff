/*
 * Extends Sample with equipment and oil fields: coolant, oil and fuel types, ratings,
 * manufacturer, brand and grade, usage and times since maintenance, temperatures, make-up oil,
 * client identifiers, bottle and seal data, and five free text fields. Its SampleID override
 * forwards to the base property, so Sample and this class share one key value.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleOCM : Sample
    {
        /// <summary>The row of Sample that this one extends: the key of this table too.</summary>
        [System.ComponentModel.DataAnnotations.Key]
        public override long SampleID { get { return base.SampleID; } set { base.SampleID = value; } }
        public string CollantType { get; set; }
        public string PowerRating { get; set; }
        public string VoltageRating { get; set; }
        public string Rating { get; set; }
        public string OilType { get; set; }
        public string FuelType { get; set; }
        public int Position { get; set; }
        /// <summary>
        /// ManufacturerID, BrandID and GradeID each pair with an Other text; each ID is a plain
        /// int, so an unset one reads 0, and the class does not choose between the ID and the text.
        /// </summary>
        public int ManufacturerID { get; set; }
        public string ManufacturerOther { get; set; }
        public int BrandID { get; set; }
        public string BrandOther { get; set; }
        public int GradeID { get; set; }
        public string GradeOther { get; set; }
        public string EquipmentUsage { get; set; }
        public string OilUsage { get; set; }
        public int UsageUnitID { get; set; }
        public string OilTemperature { get; set; }
        public string AmbientTemperature { get; set; }
        public string TimeSinceOverhaul { get; set; }
        public string TimeSinceOilChange { get; set; }
        public string TimeSinceFilterChange { get; set; }
        /// <summary>
        /// One unit ID covers all three TimeSince values above, which are stored as text.
        /// </summary>
        public int TimeSinceUnitID { get; set; }
        /// <summary>
        /// Nullable, so a sample with no make-up oil recorded holds null; its unit is the separate
        /// MakeupOilAmountUnitID.
        /// </summary>
        public decimal? MakeupOilAmount { get; set; }
        public int MakeupOilAmountUnitID { get; set; }
        public string FilterMaintenance { get; set; }
        public string OilMaintenance { get; set; }
        public string ClientIdentifier1 { get; set; }
        public string ClientIdentifier2 { get; set; }
        public string ClientIdentifier3 { get; set; }
        public string ClientIdentifier4 { get; set; }
        public DateTime? LandedDate { get; set; }
        public string WorkOrderNumber { get; set; }
        public string InspectionRef { get; set; }
        public string EquipmentCapacity { get; set; }
        public int EquipmentCapacityUnitID { get; set; }
        public string TypeOfBottle { get; set; }
        public string SealIntegrity { get; set; }
        public string BottleNo { get; set; }
        public string Filteration { get; set; }
        public int PurifierModelID { get; set; }
        public int PurifierManufacturerID { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
    }
}
