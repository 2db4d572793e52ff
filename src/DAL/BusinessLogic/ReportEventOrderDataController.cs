/*
 * Reads and writes ReportEventOrder rows through DataController. Orders can be looked up many at a
 * time by their report events, listed in XML, and lists go to the inherited ProcessManyXML for
 * bulk processing.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportEventOrderDataController : DataController<ReportEventOrder>
    {
        public List<ReportEventOrder> ProcessManyReportEventOrderXML(List<ReportEventOrder> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The orders of the report events whose ids the XML lists.</summary>
        public List<ReportEventOrder> GetManyByIDs(string xml, ReportEventOrderGetMany by, DbTransaction dbTransaction = null)
        {
            // The values are matched against ReportEventID, so each listed event returns all of
            // its orders.
            return GetManyByField(xml, "ReportEventID", dbTransaction);
        }
    }
}
