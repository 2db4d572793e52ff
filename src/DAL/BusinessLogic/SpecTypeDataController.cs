/*
 * Exposes the base controller's Search for SpecType rows under a type-specific method name.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecTypeDataController : DataController<SpecType>
    {
        public List<SpecType> SpecTypeSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            // Passes both arguments to the inherited Search unchanged.
            return Search(parameter, dbTransaction);
        }
    }
}
