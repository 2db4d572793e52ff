/*
 * Reads and writes Product rows through DataController. ProcessManyProductXML hands a list of
 * products to the inherited ProcessManyXML and returns what that gives back.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ProductDataController : DataController<Product>
    {
        public List<Product> ProcessManyProductXML(List<Product> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
