/*
 * Holds one filter condition of a template configuration: a category and a field, an operator, a
 * value and an AndOr value, ordered by Sequence; it offers an empty constructor or one that sets
 * every field but RCount.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleTemplateConfigurationFilter
    {
        public int RCount { get; set; }
        public int SampleTemplateConfigurationFilterID { get; set; }
        public int SampleTemplateConfigurationID { get; set; }
        public string Category { get; set; }
        public string Field { get; set; }
        public string Operator { get; set; }
        public string Value { get; set; }
        public int Sequence { get; set; }
        public string AndOr { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Declaring the constructor below removes the implicit parameterless one, so this one is
        /// kept for new with object initializers.
        /// </summary>
        public SampleTemplateConfigurationFilter()
        {
        }

        /// <summary>
        /// Parameters come in the same order as the assignments; the operator parameter needs the @
        /// prefix because operator is a C# keyword. RCount is not set and stays 0.
        /// </summary>
        public SampleTemplateConfigurationFilter(int sampleTemplateConfigurationFilterID, int sampleTemplateConfigurationID, string category, string field, string @operator, string value, int sequence, string andOr, int locationID, int flags, bool active, string lastUpdatedBy, DateTime? lastUpdatedOn, string createdBy, DateTime? createdOn)
        {
            SampleTemplateConfigurationFilterID = sampleTemplateConfigurationFilterID;
            SampleTemplateConfigurationID = sampleTemplateConfigurationID;
            Category = category;
            Field = field;
            Operator = @operator;
            Value = value;
            Sequence = sequence;
            AndOr = andOr;
            LocationID = locationID;
            Flags = flags;
            Active = active;
            LastUpdatedBy = lastUpdatedBy;
            LastUpdatedOn = lastUpdatedOn;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
        }
    }
}
