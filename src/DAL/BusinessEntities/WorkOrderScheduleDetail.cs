/*
 * Describes one recurring task attached to a record by BelongsTo and RecordID, with its period
 * settings, next event and run limits, all as plain settable properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkOrderScheduleDetail
    {
        public int RCount { get; set; }
        public int WorkOrderScheduleDetailID { get; set; }
        public string BelongsTo { get; set; }
        /// <summary>
        /// RecordID is a string here, while WorkOrder and WorkOrderToNotification keep it as int,
        /// so values copied between them need converting.
        /// </summary>
        public string RecordID { get; set; }
        public bool IsDisabled { get; set; }
        public DateTime? IsDisabledOn { get; set; }
        public string IsDisabledBy { get; set; }
        public string TaskCategory { get; set; }
        public decimal? Cost { get; set; }
        public string TaskToPerform { get; set; }
        /// <summary>
        /// Frequency and the warning and grace periods are strings, and LastRunAt is a string
        /// rather than a date, so none of them is parsed or checked here.
        /// </summary>
        public string Frequency { get; set; }
        public string WarningPeriod { get; set; }
        public string GracePeriod { get; set; }
        public string WarningGracePeriod { get; set; }
        public bool SendWarningEmail { get; set; }
        public DateTime? NextEventDate { get; set; }
        public string RepetitionSetting { get; set; }
        public int MaxRuns { get; set; }
        public int RepetitionTypeID { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int Flags { get; set; }
        public string LastRunAt { get; set; }
        public DateTime? EndDateTime { get; set; }
        public DateTime? StartDateTime { get; set; }
        public string ActionRequired { get; set; }
    }
}
