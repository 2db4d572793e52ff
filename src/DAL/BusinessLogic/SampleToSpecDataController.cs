using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Links of samples to specs. A link is the pair (SampleID, SpecID): the table has no key of
    /// its own, so the calls that find one row go by that pair (GetOne by SpecID).
    /// </summary>
    public class SampleToSpecDataController : DataController<SampleToSpec>
    {
        /// <summary>The first link of the spec.</summary>
        public override SampleToSpec GetOne(long id, DbTransaction dbTransaction = null)
        {
            return Query("select * from sampletospec where specid = @id order by sampleid limit 1", new { id }, dbTransaction).FirstOrDefault();
        }

        public override List<SampleToSpec> GetMany(List<long> ids, DbTransaction dbTransaction = null)
        {
            return Query("select * from sampletospec where specid = any(@ids) order by specid, sampleid",
                new { ids = (ids ?? new List<long>()).ToArray() }, dbTransaction);
        }

        public override List<SampleToSpec> GetAll(DbTransaction dbTransaction = null)
        {
            return Query("select * from sampletospec order by sampleid, specid", null, dbTransaction);
        }

        public override SampleToSpec UpdateOne(SampleToSpec item, DbTransaction dbTransaction = null)
        {
            if (item.LastUpdatedOn == null) item.LastUpdatedOn = System.DateTime.Now;
            return Query("update sampletospec set jobid = @JobID, flags = @Flags, createdon = @CreatedOn, createdby = @CreatedBy, lastupdatedon = @LastUpdatedOn, "
                + "lastupdatedby = @LastUpdatedBy, specname = @SpecName where sampleid = @SampleID and specid = @SpecID returning *", item, dbTransaction).FirstOrDefault();
        }

        public override bool DeleteOne(SampleToSpec item, DbTransaction dbTransaction = null)
        {
            return Execute("delete from sampletospec where sampleid = @SampleID and specid = @SpecID", new { item.SampleID, item.SpecID }, dbTransaction) > 0;
        }

        /// <summary>The links of the samples whose ids are listed, comma-separated ("101,102"); none for an empty list.</summary>
        public List<SampleToSpec> GetSampleToSpecsBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            long[] ids = (sampleIDs ?? "").Split(',').Where(s => s.Trim().Length > 0).Select(s => long.Parse(s.Trim())).ToArray();
            return Query("select * from sampletospec where sampleid = any(@ids) order by sampleid, specid", new { ids }, dbTransaction);
        }

        public List<SampleToSpec> ProcessManySampleToSpecXML(List<SampleToSpec> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
