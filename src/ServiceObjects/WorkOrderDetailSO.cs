/*
 * Holds one line of a work order. It carries a cost in a currency, a status, the record it belongs
 * to, and purchase order details. It also has assignment, performance, receipt and cancellation
 * stamps, and free text for the task, problem and action.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class WorkOrderDetailSO
    {
        public int RCount { get; set; }
        public int WorkOrderDetailID { get; set; }
        public int WorkOrderID { get; set; }
        /// <summary>
        /// Cost and POAmount are nullable decimals, so null means no amount was given, which is
        /// distinct from 0.
        /// </summary>
        public decimal? Cost { get; set; }
        public int CurrencyID { get; set; }
        public int StatusID { get; set; }
        public string BelongsTo { get; set; }
        /// <summary>
        /// BelongsTo and RecordID name the record by a string and an int. Nothing here checks that
        /// they point at an existing record.
        /// </summary>
        public int RecordID { get; set; }
        public string Description { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string PerformedBy { get; set; }
        public DateTime? PerformedOn { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string PONumber { get; set; }
        public int PartID { get; set; }
        /// <summary>
        /// CancelledOn and ReceivedOn are nullable, and a null value means that stamp is unset.
        /// </summary>
        public DateTime? CancelledOn { get; set; }
        public string CancelledBy { get; set; }
        public string ReceivedBy { get; set; }
        public DateTime? ReceivedOn { get; set; }
        public string Type { get; set; }
        public decimal? POAmount { get; set; }
        public string POType { get; set; }
        public string AffectedMethods { get; set; }
        public string TaskToPerform { get; set; }
        public string AssignedTo { get; set; }
        public string AssignedBy { get; set; }
        public DateTime? AssignedOn { get; set; }
        public string Problem { get; set; }
        public string Action { get; set; }
        public string TaskCategory { get; set; }
        public string ActionRequired { get; set; }
    }
}
