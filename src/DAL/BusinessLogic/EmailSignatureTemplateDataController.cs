/*
 * Exposes the inherited batch processing for EmailSignatureTemplate rows under an entity-specific
 * name, handing the list and the optional transaction straight to ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class EmailSignatureTemplateDataController : DataController<EmailSignatureTemplate>
    {
        public List<EmailSignatureTemplate> ProcessManyEmailSignatureTemplateXML(List<EmailSignatureTemplate> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
