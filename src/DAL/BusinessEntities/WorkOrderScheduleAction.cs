/*
 * Links one planned execution time to a schedule, a work order and a task by integer IDs.
 * ExecutionDateTime is nullable, so an unset time reads null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkOrderScheduleAction
    {
        public int RCount { get; set; }
        public int WorkOrderScheduleActionID { get; set; }
        public int WorkOrderScheduleID { get; set; }
        public DateTime? ExecutionDateTime { get; set; }
        public int WorkOrderID { get; set; }
        public int TaskID { get; set; }
        public int Flags { get; set; }
        public string ActionRequired { get; set; }
    }
}
