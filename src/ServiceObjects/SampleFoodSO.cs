/*
 * Extends SampleSO, so a food sample carries every SampleSO property plus the food-specific ones
 * declared here. The type has no logic, so each value is just what the caller assigns. Dates that
 * may be missing are nullable, while several related values are kept as free text.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleFoodSO : SampleSO
    {
        public string BSGrade { get; set; }
        /// <summary>
        /// ManufactureDate is nullable and ManufactureDateOther is text, so either form can be
        /// held; nothing here picks between them.
        /// </summary>
        public DateTime? ManufactureDate { get; set; }
        public string ManufactureDateOther { get; set; }
        public string OtherInformation { get; set; }
        public string ModeOfPacking { get; set; }
        public string ScientificName { get; set; }
        public string SamplingByLab { get; set; }
        public string Ingredients { get; set; }
        public string Nutritions { get; set; }
        /// <summary>
        /// IsVegetarian, IsRegConformed and IsSigned are non-nullable bools, so unset values read
        /// false rather than unknown.
        /// </summary>
        public bool IsVegetarian { get; set; }
        public string Additives { get; set; }
        /// <summary>
        /// BestBefore is a string, unlike the DateTime fields, so no date parsing happens on it.
        /// </summary>
        public string BestBefore { get; set; }
        public string CountryOfOrigin { get; set; }
        public string RegulationCategory { get; set; }
        public string RegulationNo { get; set; }
        public string Remarks { get; set; }
        public bool IsRegConformed { get; set; }
        public string Brand { get; set; }
        public string TestRequested { get; set; }
        public string SealCondition { get; set; }
        public bool IsSigned { get; set; }
        public string Standard { get; set; }
        public string ApprovalNo { get; set; }
        public DateTime? DeliveredDate { get; set; }
        public string DeliveredBy { get; set; }
        /// <summary>
        /// Volume is a nullable decimal whose unit is the separate VolumeUnitID; Preservation and
        /// Temperature are strings, each with its own unit id, and nothing here converts them.
        /// </summary>
        public decimal? Volume { get; set; }
        public string Preservation { get; set; }
        public int PreservationUnitID { get; set; }
        public string Temperature { get; set; }
        public int TemperatureUnitID { get; set; }
        public string Source { get; set; }
        public string DeliveredTo { get; set; }
        public int VolumeUnitID { get; set; }
        public string Discipline { get; set; }
        public string ReceiptCondition { get; set; }
        public string SampleCondition { get; set; }

        /// <summary>
        /// These remark, note and address fields are plain strings with no length or format check
        /// here.
        /// </summary>
        public string COARemark { get; set; }
        public string TestingRemark { get; set; }
        public string WorksheetNote { get; set; }
        public string ConsigneeAddress { get; set; }
        public string NotifyPartyAddress { get; set; }
        public string PackerAddress { get; set; }
        public string AcknowledgementRemark { get; set; }
    }
}
