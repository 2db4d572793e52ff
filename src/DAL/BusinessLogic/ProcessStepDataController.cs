/*
 * Reads and writes ProcessStep rows through DataController, and adds a lookup of many steps from
 * an XML list of ids.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ProcessStepDataController : DataController<ProcessStep>
    {
        public List<ProcessStep> GetManyByXMLString(string xml, DbTransaction dbTransaction = null)
        {
            // The inherited GetManyByField matches the values in the XML against the ProcessStepID
            // column.
            return GetManyByField(xml, "ProcessStepID", dbTransaction);
        }
    }
}
