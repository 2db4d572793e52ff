/*
 * Gives checklist templates the inherited data access and a named bulk method that forwards to
 * ProcessManyXML unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ChecklistTemplateDataController : DataController<ChecklistTemplate>
    {
        public List<ChecklistTemplate> ProcessManyChecklistTemplateXML(List<ChecklistTemplate> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
