using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class EmailSpoolerDetailDataController : DataController<EmailSpoolerDetail>
    {
        public List<EmailSpoolerDetail> ProcessManyEmailSpoolerDetailXML(List<EmailSpoolerDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The details that belong to belongsTo and whose RecordID is listed in the XML.</summary>
        public List<EmailSpoolerDetail> GetManyEmailSpoolerDetailByBelongsToAndRecordIDs(string belongsTo, string xml, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, "RecordID", dbTransaction).Where(d => d.BelongsTo == belongsTo).ToList();
        }

        /// <summary>The details of the spoolers whose ids the XML lists.</summary>
        public List<EmailSpoolerDetail> GetManyByIDs(string xml, EmailSpoolerDetailGetMany by, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, "EmailSpoolerID", dbTransaction);
        }
    }
}
