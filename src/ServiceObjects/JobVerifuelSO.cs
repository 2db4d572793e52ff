/*
 * Extends the shared job holder with bunkering and fuel-delivery details and carries the related
 * seals, pickup contact and tanks as nested members. Readings such as density, viscosity, sulphur,
 * flashpoint and temperatures are strings, each paired with an int UnitID, so values and units are
 * stored apart and are not parsed here. The object has no behaviour; callers fill it and pass it
 * on whole.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// Deriving from JobSO lets a value of this type be passed wherever a JobSO is expected,
    /// carrying these extra fields along with it.
    /// </summary>
    public class JobVerifuelSO : JobSO
    {
        public string ContractName { get; set; }
        public DateTime? EarliestSampleReceivedDate { get; set; }
        public string DensityType { get; set; }
        public int FleetID { get; set; }
        public DateTime? BunkerDate { get; set; }
        public string GradeOrdered { get; set; }
        public string GradeSulphurContent { get; set; }
        public string FuelUsage { get; set; }
        public string QuantityOrdered { get; set; }
        public int QuantityOrderedUnitID { get; set; }
        public string Supplier { get; set; }
        public int ProductGradeID { get; set; }
        public string ProductGradeSulphurContent { get; set; }
        public int SulphurLevel { get; set; }
        public string BunkerInstallation { get; set; }
        public string Density { get; set; }
        public int DensityUnitID { get; set; }
        public string Viscocity { get; set; }
        public string ViscocityTempurature { get; set; }
        public int ViscocityTempuratureUnitID { get; set; }
        public string StartPumping { get; set; }
        public string Sulphur { get; set; }
        public int SulphurUnitID { get; set; }
        public string EndPumping { get; set; }
        public string Flashpoint { get; set; }
        public int FlashpointUnitID { get; set; }
        /// <summary>
        /// DeliveredVolume is the only decimal here and it is nullable; the other amounts are text.
        /// </summary>
        public decimal? DeliveredVolume { get; set; }
        public int DeliveredVolumeUnitID { get; set; }
        public string DeliveredTempurature { get; set; }
        public int DeliveredTempuratureUnitID { get; set; }
        public string DeliveredQty { get; set; }
        public int DeliveredQtyUnitID { get; set; }
        public string WeatherCondition { get; set; }
        public string SeaState { get; set; }
        public string PumpingRate { get; set; }
        public int PumpingRateUnitID { get; set; }
        public string FuelTemperatureDelivery { get; set; }
        public int FuelTemperatureDeliveryUnitID { get; set; }
        public string Feedback { get; set; }
        /// <summary>
        /// IsNoticeGiven defaults to false, so an unfilled object reads as no notice given.
        /// </summary>
        public bool IsNoticeGiven { get; set; }
        public string SampleGivenTo { get; set; }
        public string SepConfiguration { get; set; }
        public string SepInletTemperature { get; set; }
        public int SepInletTempUnitID { get; set; }
        public string SepInletFlowRate { get; set; }
        public int SepInletFlowRateUnitID { get; set; }
        public string VesselLocation { get; set; }
        public string ActionRequired { get; set; }
        public string Installation { get; set; }
        public string AssetNo { get; set; }
        public string AssetName { get; set; }
        public int SampleID { get; set; }
        public string SealNumber { get; set; }
        public string ReasonForNotice { get; set; }
        public string DensityTempurature { get; set; }
        public int DensityTempuratureUnitID { get; set; }
        /// <summary>
        /// StartPumpingTime and EndPumpingTime are nullable DateTimes, kept alongside the text
        /// fields StartPumping and EndPumping declared above.
        /// </summary>
        public DateTime? StartPumpingTime { get; set; }
        public DateTime? EndPumpingTime { get; set; }
        public string ClientOrderNo { get; set; }
        /// <summary>
        /// The three nested members stay null until assigned, so callers must check them or set
        /// empty lists before iterating.
        /// </summary>
        public List<JobVerifuelSealSO> JobVerifuelSeals { get; set; }
        public JobVerifuelPickupSO JobVerifuelPickup { get; set; }
        public List<JobTankSO> JobTanks { get; set; }
    }
}
