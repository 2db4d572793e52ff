/*
 * Extends Job with operation type, coordinator, overtime, timing and routine-job fields;
 * ExpectedDate2 is a string, separate from the inherited ExpectedDate, which is DateTime?.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobOP : Job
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
    }
}
