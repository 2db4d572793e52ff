/*
 * Holds one row of a production list for a job: client, dates, status and priority IDs, sample and
 * element counts, progress and target fields. Unlike most entities here it has no active or
 * last-updated fields, and JobID is a long rather than an int.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ProductionList
    {
        /// <summary>
        /// Age, EstimatedDaysToFinish, TargetDaysToFinish and JobPercentDone are strings, so
        /// arithmetic on them, such as comparing days left with a target, needs parsing first.
        /// </summary>
        public string Age { get; set; }
        public int ClientID { get; set; }
        public string ClientName { get; set; }
        public DateTime? DateFinished { get; set; }
        public DateTime? DateReceived { get; set; }
        public string EstimatedDaysToFinish { get; set; }
        public int Flags { get; set; }
        public long JobID { get; set; }
        public string JobName { get; set; }
        /// <summary>
        /// The sample and element counts are nullable ints, so null marks an unknown count apart
        /// from a real zero.
        /// </summary>
        public int? ClientSampleCount { get; set; }
        public int StatusID { get; set; }
        public string TargetDaysToFinish { get; set; }
        public int ProductionListPriority { get; set; }
        public int SampleTypeID { get; set; }
        public string FirstClientSampleNo { get; set; }
        public string LastClientSampleNo { get; set; }
        public string JobPercentDone { get; set; }
        public bool IsReportMark { get; set; }
        public int ProductID { get; set; }
        public int GradeID { get; set; }
        public string GradeName { get; set; }
        public string ProductName { get; set; }
        public DateTime? ActivatedOn { get; set; }
        public int JobTypeID { get; set; }
        public string ReceivedDateFromOMS { get; set; }
        public DateTime? TargetDate { get; set; }
        public DateTime? TargetDateApprovedOn { get; set; }
        public int JobMessageCount { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int PulverizerStatusID { get; set; }
        public int PriorityStatusID { get; set; }
        public int? JobSampleCount { get; set; }
        public int? JobElementCount { get; set; }
    }
}
