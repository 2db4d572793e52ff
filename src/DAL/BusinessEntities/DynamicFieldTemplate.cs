/*
 * Describes one dynamic field definition: its caption, data type, entry style, default value, list
 * source, order and grouping. These are plain properties with no logic; callers must interpret the
 * string-typed settings themselves.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DynamicFieldTemplate
    {
        public int RCount { get; set; }
        public string BelongsTo { get; set; }
        public string Caption { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DataType { get; set; }
        public string DefaultValue { get; set; }
        public string Display { get; set; }
        public int DynamicFieldTemplateID { get; set; }
        public int DynamicFieldTemplateTypeID { get; set; }
        public string EntryType { get; set; }
        public string FieldName { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ListSource { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// ReadOnly is a string while Required is a bool, so callers have to test the two in
        /// different ways.
        /// </summary>
        public string ReadOnly { get; set; }
        public bool Required { get; set; }
        /// <summary>
        /// Sequence defaults to 0, and nothing here prevents duplicate positions.
        /// </summary>
        public int Sequence { get; set; }
        /// <summary>
        /// DependsOn is typed as a nullable DateTime, so it can hold only a date/time value or
        /// null.
        /// </summary>
        public DateTime? DependsOn { get; set; }
        public string GroupName { get; set; }
        public int Flags { get; set; }
    }
}
