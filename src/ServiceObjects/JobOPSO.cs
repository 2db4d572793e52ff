/*
 * Extends JobSO with OP job data: operation type, coordinator and email, overtime approval and
 * charge, sample timing, a routine switch, contract name, notes and OP samples.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobOPSO : JobSO
    {
        public string OperationType { get; set; }
        public string JobCoordinator { get; set; }
        public string CoordinatorEmail { get; set; }
        public string OvertimeApproved { get; set; }
        public string OvertimeApprovalBy { get; set; }
        public string OvertimeCharged { get; set; }
        public string SampleTiming { get; set; }
        public string AlterationCounter { get; set; }
        public bool IsRoutineJob { get; set; }
        public string ExpectedDate2 { get; set; }
        public string ActionRequired { get; set; }
        public string ContractName { get; set; }
        /// <summary>
        /// Notes and SampleOPs are null until assigned.
        /// </summary>
        public List<NoteSO> Notes { get; set; }
        public List<SampleOPSO> SampleOPs { get; set; }
        /// <summary>
        /// Defaults to false when not set.
        /// </summary>
        public bool WillCancelInitialSamples { get; set; }
    }
}
