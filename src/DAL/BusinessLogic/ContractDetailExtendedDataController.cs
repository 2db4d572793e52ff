/*
 * Stores extended contract details; its one added method applies each item's ActionRequired
 * (insert, update or delete) as one transaction through the base ProcessManyXML.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ContractDetailExtendedDataController : DataController<ContractDetailExtended>
    {
        public List<ContractDetailExtended> ProcessManyContractDetailExtendedXML(List<ContractDetailExtended> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
