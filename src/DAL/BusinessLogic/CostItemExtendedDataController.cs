/*
 * Exposes two base operations for extended cost items under their own names. One is the lookup by
 * one column's listed values, narrowed further by Column=Value pairs. The other is the batch save
 * by ActionRequired in one transaction.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CostItemExtendedDataController : DataController<CostItemExtended>
    {
        public List<CostItemExtended> GetManyCostItemExtendedsByField(string xml, string field, string extraParameter, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, field, extraParameter, dbTransaction);
        }

        public List<CostItemExtended> ProcessManyCostItemExtendedXML(List<CostItemExtended> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
