/*
 * Gives checklist template-to-question links the inherited data access and a named bulk method
 * that forwards to ProcessManyXML unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ChecklistTemplateToQuestionDataController : DataController<ChecklistTemplateToQuestion>
    {
        public List<ChecklistTemplateToQuestion> ProcessManyChecklistTemplateToQuestionXML(List<ChecklistTemplateToQuestion> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
