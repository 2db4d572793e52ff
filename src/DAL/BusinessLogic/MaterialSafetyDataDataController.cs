/*
 * Exposes the base DataController's ProcessManyXML batch call for material safety data under its
 * own name; nothing else is added.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class MaterialSafetyDataDataController : DataController<MaterialSafetyData>
    {
        public List<MaterialSafetyData> ProcessManyMaterialSafetyDataXML(List<MaterialSafetyData> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
