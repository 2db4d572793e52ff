/*
 * Gives checklist questions the inherited data access and a named bulk method that forwards to
 * ProcessManyXML unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ChecklistQuestionDataController : DataController<ChecklistQuestion>
    {
        public List<ChecklistQuestion> ProcessManyChecklistQuestionXML(List<ChecklistQuestion> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
