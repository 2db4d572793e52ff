/*
 * Saves contract samples in batches by each item's ActionRequired, in one transaction, through the
 * base ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ContractSampleDataController : DataController<ContractSample>
    {
        public List<ContractSample> ProcessManyContractSampleXML(List<ContractSample> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
