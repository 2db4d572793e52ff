/*
 * Adds a typed entry point for saving many accreditation bodies. It passes the list and optional
 * transaction straight to the base ProcessManyXML and returns that method's result.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AccreditationBodyDataController : DataController<AccreditationBody>
    {
        public List<AccreditationBody> ProcessManyAccreditationBodyXML(List<AccreditationBody> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
