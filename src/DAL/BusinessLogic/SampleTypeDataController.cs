/*
 * Sample type data access on the generic DataController, with a typed wrapper around its
 * ProcessManyXML batch call.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleTypeDataController : DataController<SampleType>
    {
        public List<SampleType> ProcessManySampleTypeXML(List<SampleType> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
