/*
 * Carries one template describing how to read an instrument output file for a location: lines to
 * skip and take, cells holding job, run and client numbers, row offsets for headers, units and
 * data, settings for sequential data blocks, delimiters, and filters for job names, sequence
 * numbers, columns and results. Counts and offsets are held as strings, so nothing here parses
 * them or checks their range.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InstrumentImportTemplateSO
    {
        public int RCount { get; set; }
        public int InstrumentImportTemplateID { get; set; }
        public int LocationID { get; set; }
        public string TemplateName { get; set; }
        public bool IsSequential { get; set; }
        public bool IsRunNumberFileName { get; set; }
        public string SkipLines { get; set; }
        public string TakeLines { get; set; }
        public string JobNumberCell { get; set; }
        public string RunNumberCell { get; set; }
        public string ClientNumberCell { get; set; }
        public DateTime? DateTimeCell { get; set; }
        public string ColumnHeaderRowOffset { get; set; }
        public string UnitsHeaderRowOffset { get; set; }
        public string DataStartRowOffset { get; set; }
        public string SequentialDataBlockStartString { get; set; }
        public string SequentialColumnNameOffset { get; set; }
        public string SequentialResultOffset { get; set; }
        public string SequentialSampleNameRowOffset { get; set; }
        public string SequantialSampleNameColumnOffset { get; set; }
        public string SequentialUnitsOffset { get; set; }
        public string Delimiters { get; set; }
        public string JobNameColumnName { get; set; }
        /// <summary>
        /// The filter fields are plain strings; nothing here compiles or tests them.
        /// </summary>
        public string JobNameRegexFilter { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string SequenceNumberColumnName { get; set; }
        public string SequenceNumberRegexFilter { get; set; }
        /// <summary>
        /// SampleNameColumnIndex is the one index held as an int, and it is 0 on a new instance.
        /// </summary>
        public int SampleNameColumnIndex { get; set; }
        public string TakeUntil { get; set; }
        public string FilterCharacters { get; set; }
        public string ExcludeColumns { get; set; }
        public string ColumnNameRegexFilter { get; set; }
        public string SequentialDataBlockTakeUntil { get; set; }
        public string ResultRegexFilter { get; set; }
    }
}
