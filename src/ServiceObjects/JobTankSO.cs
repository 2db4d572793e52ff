/*
 * Describes one fuel tank attached to a job, covering capacity, grade and the bunkered, remaining
 * and mixed quantities, as a plain settable object. Most measured values are paired with their own
 * int UnitID field, so a number and its unit travel separately and have to be read together.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobTankSO
    {
        public int RCount { get; set; }
        public int JobTankID { get; set; }
        public long JobID { get; set; }
        public int FuelTankID { get; set; }
        /// <summary>
        /// Quantity is a nullable decimal, while the other amounts below are strings that are not
        /// parsed here.
        /// </summary>
        public decimal? Quantity { get; set; }
        public int QuantityUnitID { get; set; }
        public string Grade { get; set; }
        public int GradeUnitID { get; set; }
        public string MaxCapacity { get; set; }
        public int MaxCapacityUnitID { get; set; }
        public int TankID { get; set; }
        public string QuantityBunkered { get; set; }
        public int QuantityBunkeredUnitID { get; set; }
        public string FuelInUseFrom { get; set; }
        public string QuantityLeftInTank { get; set; }
        public int QuantityLeftInTankUnitID { get; set; }
        public string Capacity { get; set; }
        public int CapacityUnitID { get; set; }
        public string IxFuelMixed { get; set; }
        public string QtyMixed { get; set; }
        public int QtyMixedUnitID { get; set; }
        /// <summary>
        /// FromBunkerPortID reads 0 when never assigned.
        /// </summary>
        public int FromBunkerPortID { get; set; }
        public string GradeMixed { get; set; }
        public int GradeMixedUnitID { get; set; }
        public string FuelTankUse { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
