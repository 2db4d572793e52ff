/*
 * InstrumentWorkflowManagerStep data access on DataController<InstrumentWorkflowManagerStep>,
 * adding one named wrapper over the inherited ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InstrumentWorkflowManagerStepDataController : DataController<InstrumentWorkflowManagerStep>
    {
        public List<InstrumentWorkflowManagerStep> ProcessManyInstrumentWorkflowManagerStepXML(List<InstrumentWorkflowManagerStep> items, DbTransaction dbTransaction = null)
        {
            // The list and transaction are passed through unchanged, and the base result is
            // returned.
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
