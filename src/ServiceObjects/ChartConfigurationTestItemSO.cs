/*
 * Configures one measured item on a chart, linked by ChartConfigurationID, and names its digest
 * code, element, unit and standard. The reference, center, sigma, warning, control and tolerance
 * limits, repeatability, reproducibility and alpha values are all strings, so nothing here parses
 * them or checks their order. Option, rule and precision parameter settings are each kept as one
 * string.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ChartConfigurationTestItemSO
    {
        public int RCount { get; set; }
        /// <summary>
        /// The key and the parent link are long, the same type as
        /// ChartConfigurationSO.ChartConfigurationID.
        /// </summary>
        public long ChartConfigurationTestItemID { get; set; }
        public long ChartConfigurationID { get; set; }
        public string DigestCode { get; set; }
        public string ElementSymbol { get; set; }
        public int UnitID { get; set; }
        public string ARV { get; set; }
        public string DisplayFormat { get; set; }
        public string CenterLimitValue { get; set; }
        public string SigmaValue { get; set; }
        /// <summary>
        /// Limits come in pairs numbered 1 and 2, and nothing here enforces which one is lower.
        /// </summary>
        public string WarningLimit1 { get; set; }
        public string WarningLimit2 { get; set; }
        public string ControlLimit1 { get; set; }
        public string ControlLimit2 { get; set; }
        public string ChartValue { get; set; }
        public string TransformationExpression { get; set; }
        public string EWFactor { get; set; }
        public int StandardID { get; set; }
        public string Repeatability { get; set; }
        public string Reproducibility { get; set; }
        public string LabSigma { get; set; }
        /// <summary>
        /// The determination levels are integers, unlike the string limits.
        /// </summary>
        public int LabSigmaDeterminationLevel { get; set; }
        public int RatDeterminationLevel { get; set; }
        public string ToleranceLimit1 { get; set; }
        public string ToleranceLimit2 { get; set; }
        public string AlphaTCritical { get; set; }
        public string AlphaFCritical { get; set; }
        public string ReportedName { get; set; }
        public string STDError { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public int ControlStrategyID { get; set; }
        public string OptionConfig { get; set; }
        public string RuleConfig { get; set; }
        public string PrecisionParameterConfig { get; set; }
        public int Sequence { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
