/*
 * Stores container types; its one added method saves a batch by each item's ActionRequired, in a
 * single transaction, through the base ProcessManyXML.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ContainerTypeDataController : DataController<ContainerType>
    {
        public List<ContainerType> ProcessManyContainerTypeXML(List<ContainerType> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
