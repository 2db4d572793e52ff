/*
 * Holds one element symbol with its caption and order, tied to a display entry by
 * SampleTemplateConfigurationDisplayID, and offers either an empty constructor or one that sets
 * every field but RCount at once.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>An element symbol shown by a sample template configuration display.</summary>
    public class SampleTemplateConfigurationDisplayElementSymbol
    {
        public int RCount { get; set; }
        public int SampleTemplateConfigurationDisplayElementSymbolID { get; set; }
        public int SampleTemplateConfigurationDisplayID { get; set; }
        public string ElementSymbol { get; set; }
        public string Caption { get; set; }
        public int Sequence { get; set; }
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
        public SampleTemplateConfigurationDisplayElementSymbol()
        {
        }

        /// <summary>
        /// Takes locationID before sequence, though it assigns Sequence first, so positional
        /// callers must pass the location and then the sequence; both are ints, so a swap compiles
        /// without a warning. RCount is not set and stays 0.
        /// </summary>
        public SampleTemplateConfigurationDisplayElementSymbol(int sampleTemplateConfigurationDisplayElementSymbolID, int sampleTemplateConfigurationDisplayID, string elementSymbol, string caption, int locationID, int sequence, int flags, bool active, string lastUpdatedBy, DateTime? lastUpdatedOn, string createdBy, DateTime? createdOn)
        {
            SampleTemplateConfigurationDisplayElementSymbolID = sampleTemplateConfigurationDisplayElementSymbolID;
            SampleTemplateConfigurationDisplayID = sampleTemplateConfigurationDisplayID;
            ElementSymbol = elementSymbol;
            Caption = caption;
            Sequence = sequence;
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
