using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds one entry of a batch template as settable properties: a scheme and standard with a
    /// Position, StandardAtBeginning and StandardAtEnd, CycleSize and StandardsPerCycle as strings,
    /// and a StartIndex to EndIndex span.
    /// </summary>
    public class BatchTemplateAnalysis
    {
        public int BatchTemplateAnalysisID { get; set; }
        public int BatchID { get; set; }
        public int SchemeID { get; set; }
        public int StandardID { get; set; }
        public int Position { get; set; }
        public string StandardAtBeginning { get; set; }
        public string StandardAtEnd { get; set; }
        public string Flag { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public bool Active { get; set; }
        public string CycleSize { get; set; }
        public string StandardsPerCycle { get; set; }
        public string Name { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public int ParentID { get; set; }
        /// <summary>
        /// Spelled PostionType, and JSON must use that spelling; a member named PositionType finds
        /// no property and adds one to the host's misfit score.
        /// </summary>
        public string PostionType { get; set; }
        public int Sequence { get; set; }
        public int StartIndex { get; set; }
        public int EndIndex { get; set; }
    }
}
