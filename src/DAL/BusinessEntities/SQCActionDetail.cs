/*
 * Holds one detail of an SQC action, tied by SQCActionID, with a name and a CalculationFunction
 * string that this class stores as text only.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SQCActionDetail
    {
        public int RCount { get; set; }
        public int SQCActionDetailID { get; set; }
        public int SQCActionID { get; set; }
        public string Name { get; set; }
        public string CalculationFunction { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
