/*
 * Carries one historical data record for an element under a client, product, grade and scheme,
 * with its unit, calculation, control limits, pilot settings and summary statistics. Besides the
 * ids it can hold related objects and a list of trial records, but nothing here loads them or
 * keeps them in step with the ids.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class HistoricalDataSO
    {
        public int RCount { get; set; }
        public long HistoricalDataID { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public int ClientID { get; set; }
        public int ProductID { get; set; }
        public string ProductSubCategory { get; set; }
        public int GradeID { get; set; }
        public int SchemeID { get; set; }
        public string ElementName { get; set; }
        /// <summary>
        /// PreformedHeaderID is nullable, while the other ids are plain ints that default to 0 on a
        /// new instance.
        /// </summary>
        public int? PreformedHeaderID { get; set; }
        public int UnitID { get; set; }
        public string Calculation { get; set; }
        public decimal? PrepWeight { get; set; }
        public string PilotType { get; set; }
        public string PilotFrequency { get; set; }
        public DateTime? LastPilotDate { get; set; }
        public bool IsPilotFirstSample { get; set; }
        /// <summary>
        /// Control and warning limits are strings, so no numeric comparison between LCL and UCL is
        /// made here.
        /// </summary>
        public string LCL { get; set; }
        public string LCLWarning { get; set; }
        public string UCL { get; set; }
        public string UCLWarning { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string TotalResult { get; set; }
        public string EvaluatedResult { get; set; }
        public string STDDEV { get; set; }
        public string MeanValue { get; set; }
        public string ActionRequired { get; set; }
        public int DepartmentID { get; set; }
        public ProductSO ProductSO { get; set; }
        public string ProductName { get; set; }
        public ClientSO ClientSO { get; set; }
        /// <summary>
        /// TrialCollectionSO has no initializer, so it is null on a new instance; callers must
        /// create the list before adding trials.
        /// </summary>
        public System.Collections.Generic.List<HistoricalDataTrialSO> TrialCollectionSO { get; set; }
        public GradeSO GradeSO { get; set; }
        public SchemeSO SchemeSO { get; set; }
        public PreFormedHeaderSO PreFormedHeaderSO { get; set; }
    }
}
