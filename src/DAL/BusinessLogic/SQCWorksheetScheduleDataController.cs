/*
 * SQC worksheet schedules go to the inherited ProcessManyXML through this method, with no checks
 * of its own before or after.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCWorksheetScheduleDataController : DataController<SQCWorksheetSchedule>
    {
        public List<SQCWorksheetSchedule> ProcessManySQCWorksheetScheduleXML(List<SQCWorksheetSchedule> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
