/*
 * Holds one QC rule of a template configuration: an equation text, an error message, a rule method
 * ID, the target category and column, and a flag colour, ordered by Sequence, with an empty
 * constructor and one that sets every field but RCount.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleTemplateConfigurationQCRule
    {
        public int RCount { get; set; }
        public int SampleTemplateConfigurationQCRuleID { get; set; }
        public int SampleTemplateConfigurationID { get; set; }
        public int Sequence { get; set; }
        /// <summary>
        /// The equation is stored as plain text; nothing here parses or checks it.
        /// </summary>
        public string Equation { get; set; }
        public string ErrorMessage { get; set; }
        public int QCRuleMethodID { get; set; }
        public string TargetCategory { get; set; }
        public string TargetColumn { get; set; }
        public string FlagColour { get; set; }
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
        public SampleTemplateConfigurationQCRule()
        {
        }

        /// <summary>
        /// Sets each field from its parameter in declaration order; RCount is left at 0.
        /// </summary>
        public SampleTemplateConfigurationQCRule(int sampleTemplateConfigurationQCRuleID, int sampleTemplateConfigurationID, int sequence, string equation, string errorMessage, int qCRuleMethodID, string targetCategory, string targetColumn, string flagColour, int locationID, int flags, bool active, string lastUpdatedBy, DateTime? lastUpdatedOn, string createdBy, DateTime? createdOn)
        {
            SampleTemplateConfigurationQCRuleID = sampleTemplateConfigurationQCRuleID;
            SampleTemplateConfigurationID = sampleTemplateConfigurationID;
            Sequence = sequence;
            Equation = equation;
            ErrorMessage = errorMessage;
            QCRuleMethodID = qCRuleMethodID;
            TargetCategory = targetCategory;
            TargetColumn = targetColumn;
            FlagColour = flagColour;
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
