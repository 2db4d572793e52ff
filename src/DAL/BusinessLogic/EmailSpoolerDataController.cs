/*
 * Finds email spoolers through their details. The detail controller filters details by the record
 * ids in the XML and by belongsTo, and the spooler ids those details carry then load the spoolers.
 * Updates from XML go to the inherited UpdateManyXML.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class EmailSpoolerDataController : DataController<EmailSpooler>
    {
        /// <summary>The spoolers that have a detail belonging to belongsTo whose RecordID is listed in the XML.</summary>
        public List<EmailSpooler> GetManyEmailSpoolerByBelongsToAndRecordIDs(string belongsTo, string xml, DbTransaction dbTransaction = null)
        {
            // Several details can point to one spooler, so Distinct keeps each spooler id once
            // before the lookup.
            List<int> ids = new EmailSpoolerDetailDataController().GetManyEmailSpoolerDetailByBelongsToAndRecordIDs(belongsTo, xml, dbTransaction).Select(d => d.EmailSpoolerID).Distinct().ToList();
            return GetMany(ids, dbTransaction);
        }

        public List<EmailSpooler> UpdateEmailSpoolersXML(string xml, DbTransaction dbTransaction = null)
        {
            return UpdateManyXML(xml, dbTransaction);
        }
    }
}
