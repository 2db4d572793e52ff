/*
 * Exposes the inherited batch processing for DisposalMethod rows under its own name, handing the
 * list and optional transaction to ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class DisposalMethodDataController : DataController<DisposalMethod>
    {
        public List<DisposalMethod> ProcessManyDisposalMethodXML(List<DisposalMethod> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
