using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectToCaveatDataController : DataController<ObjectToCaveat>
    {
        public List<ObjectToCaveat> ProcessManyObjectToCaveatXML(List<ObjectToCaveat> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
