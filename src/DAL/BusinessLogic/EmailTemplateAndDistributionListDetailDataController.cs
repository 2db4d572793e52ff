/*
 * Saves batches of template and distribution-list detail rows through the inherited
 * ProcessManyXML. It also deletes the rows tied to one record of one owner type.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class EmailTemplateAndDistributionListDetailDataController : DataController<EmailTemplateAndDistributionListDetail>
    {
        public List<EmailTemplateAndDistributionListDetail> ProcessManyEmailTemplateAndDistributionListDetailXML(List<EmailTemplateAndDistributionListDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        public void DeleteByBelongToAndRecordID(string belongsTo, string recordID, DbTransaction dbTransaction = null)
        {
            // Table comes from the base class. Both values go in as parameters, and every row that
            // matches both is deleted; when none match, nothing changes.
            Execute("delete from " + Table + " where belongsto = @belongsTo and recordid = @recordID", new { belongsTo, recordID }, dbTransaction);
        }
    }
}
