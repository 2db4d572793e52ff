/*
 * Holds one work order: a location id, the record that BelongsTo and RecordID name, its status and
 * scheduled mark, a description, and who created, updated and completed it and when.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class WorkOrderSO
    {
        public int RCount { get; set; }
        public int WorkOrderID { get; set; }
        public int LocationID { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public int StatusID { get; set; }
        public bool IsScheduled { get; set; }
        public string Description { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string CompletedBy { get; set; }
        public DateTime? CompletedOn { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Takes one of the ConstantsHolder values Insert, Update or Delete, which tell the data
        /// layer what to do with this row.
        /// </summary>
        public string ActionRequired { get; set; }
    }
}
