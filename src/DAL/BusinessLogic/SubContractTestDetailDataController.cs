/*
 * Reads and writes sub-contract test details through the DataController base. Batches go to
 * ProcessManyXML, and GetManyByIDs maps the getMany value to a column name for GetManyByField.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SubContractTestDetailDataController : DataController<SubContractTestDetail>
    {
        public List<SubContractTestDetail> ProcessManySubContractTestDetailXML(List<SubContractTestDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The details whose column (by getMany) holds one of the ids in the XML list.</summary>
        public List<SubContractTestDetail> GetManyByIDs(string xml, SubContractTestDetailGetMany getMany, DbTransaction dbTransaction = null)
        {
            switch (getMany)
            {
                case SubContractTestDetailGetMany.BySubContractSampleDetailID: return GetManyByField(xml, "SubContractSampleDetailID", dbTransaction);
                // ByID matches the SubContractID column, not the detail's own id.
                // BySubContractTestDetailID and any other value fall to the default.
                case SubContractTestDetailGetMany.ByID: return GetManyByField(xml, "SubContractID", dbTransaction);
                default: return GetManyByField(xml, "SubContractTestDetailID", dbTransaction);
            }
        }
    }
}
