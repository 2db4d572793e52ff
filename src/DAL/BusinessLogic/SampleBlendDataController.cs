/*
 * Wraps the inherited ProcessManyXML for sample blends; the items and the optional transaction go
 * straight through.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleBlendDataController : DataController<SampleBlend>
    {
        public List<SampleBlend> ProcessManySampleBlendXML(List<SampleBlend> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
