/*
 * Loads the equations whose EquationID is one of the values in an XML list, through the inherited
 * GetManyByField, optionally inside the caller's transaction.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class EquationDataController : DataController<Equation>
    {
        /// <summary>The equations whose ids the XML list holds.</summary>
        public List<Equation> GetManyByIDs(string xml, EquationGetMany by, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, "EquationID", dbTransaction);
        }
    }
}
