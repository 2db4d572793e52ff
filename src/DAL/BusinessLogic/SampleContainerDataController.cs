using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleContainerDataController : DataController<SampleContainer>
    {
        public List<SampleContainer> ProcessManySampleContainerXML(List<SampleContainer> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The containers whose column fieldName holds one of the values in the XML list.</summary>
        public List<SampleContainer> GetManyByIDs(string xml, string fieldName, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, fieldName, dbTransaction);
        }
    }
}
