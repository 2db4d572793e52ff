/*
 * Reads and writes sub-contract sample details through the shared DataController base. A batch of
 * items is passed whole to ProcessManyXML. GetManyByIDs picks one column from the getMany value
 * and hands the XML id list to GetManyByField.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SubContractSampleDetailDataController : DataController<SubContractSampleDetail>
    {
        public List<SubContractSampleDetail> ProcessManySubContractSampleDetailXML(List<SubContractSampleDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The details whose column (by getMany) holds one of the ids in the XML list.</summary>
        public List<SubContractSampleDetail> GetManyByIDs(string xml, SubContractSampleDetailGetMany getMany, DbTransaction dbTransaction = null)
        {
            switch (getMany)
            {
                case SubContractSampleDetailGetMany.BySubContractID: return GetManyByField(xml, "SubContractID", dbTransaction);
                case SubContractSampleDetailGetMany.BySourceSampleID: return GetManyByField(xml, "SourceSampleID", dbTransaction);
                case SubContractSampleDetailGetMany.BySubContractSampleID: return GetManyByField(xml, "SubContractSampleID", dbTransaction);
                // Any value not matched above, BySubContractSampleDetailID included, lands here
                // and matches against the row's own id column.
                default: return GetManyByField(xml, "SubContractSampleDetailID", dbTransaction);
            }
        }
    }
}
