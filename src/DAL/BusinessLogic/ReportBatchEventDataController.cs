using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportBatchEventDataController : DataController<ReportBatchEvent>
    {
        public List<ReportBatchEvent> ProcessManyReportBatchEventXML(List<ReportBatchEvent> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        public List<ReportBatchEvent> UpdateReportBatchEventsXML(string xml, DbTransaction dbTransaction = null)
        {
            return UpdateManyXML(xml, dbTransaction);
        }
    }
}
