/*
 * Gives checklist details the inherited data access and a named bulk method that forwards to
 * ProcessManyXML unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ChecklistDetailDataController : DataController<ChecklistDetail>
    {
        public List<ChecklistDetail> ProcessManyChecklistDetailXML(List<ChecklistDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
