/*
 * Reads and deletes result spec limits, mostly from lists of IDs sent as XML or by a
 * sample-and-spec pair. GetManyByIDs turns an enum choice into the column it hands to the base
 * GetManyByField. The exception is the by-sample choice, which joins limits to their results so it
 * can match the sample. Deleting many pairs parses the item XML and calls the single-pair delete
 * once for each complete item, passing the same transaction to every call.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ResultSpecLimitDataController : DataController<ResultSpecLimit>
    {
        public List<ResultSpecLimit> ProcessManyResultSpecLimitXML(List<ResultSpecLimit> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>
        /// The limits whose column (chosen by <paramref name="by"/>) holds one of the IDs in the XML
        /// list; by sample, the limits of the sample's results.
        /// </summary>
        public List<ResultSpecLimit> GetManyByIDs(string xml, ResultSpecLimitGetMany by, DbTransaction dbTransaction = null)
        {
            // ByResultSpecLimitID has no case of its own: it and any value outside the enum fall
            // to the default, which matches on the limit's own ID.
            switch (by)
            {
                case ResultSpecLimitGetMany.BySpecID: return GetManyByField(xml, "SpecID", dbTransaction);
                case ResultSpecLimitGetMany.ByResultID: return GetManyByField(xml, "ResultID", dbTransaction);
                case ResultSpecLimitGetMany.BySpecElementLimitID: return GetManyByField(xml, "SpecElementLimitID", dbTransaction);
                case ResultSpecLimitGetMany.BySampleID:
                    // The result's sample ID is cast to text so it can be compared with the values
                    // FieldCondition.Values takes from the XML; samples without limits add no
                    // rows.
                    return Query("select l.* from resultspeclimit l join result r on r.resultid = l.resultid where r.sampleid::text = any(@values) order by l.resultspeclimitid",
                        new { values = FieldCondition.Values(xml) }, dbTransaction);
                default: return GetManyByField(xml, "ResultSpecLimitID", dbTransaction);
            }
        }

        public List<ResultSpecLimit> GetManyResultSpecLimitsByField(string xml, string searchField, string extraParameter, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }

        public List<ResultSpecLimit> GetManyResultSpecLimitsBySampleIDAndSpecID(long sampleID, int specID, DbTransaction dbTransaction = null)
        {
            return Query("select l.* from resultspeclimit l join result r on r.resultid = l.resultid where r.sampleid = @sampleID and l.specid = @specID order by l.resultspeclimitid",
                new { sampleID, specID }, dbTransaction);
        }

        public void DeleteResultSpecLimitBySampleIDAndSpecID(long sampleID, int specID, DbTransaction dbTransaction = null)
        {
            // PostgreSQL's delete-using joins each limit to its result, so only the limits whose
            // result belongs to the sample and that carry the spec are removed.
            Execute("delete from resultspeclimit l using result r where r.resultid = l.resultid and r.sampleid = @sampleID and l.specid = @specID",
                new { sampleID, specID }, dbTransaction);
        }

        /// <summary>
        /// The XML lists items of a sample and a spec (&lt;Root&gt;&lt;Item&gt;&lt;SampleID&gt;..&lt;/SampleID&gt;&lt;SpecID&gt;..&lt;/SpecID&gt;&lt;/Item&gt;...);
        /// the limits of each pair are deleted.
        /// </summary>
        public void DeleteResultSpecLimitBySampleIDsAndSpecIDs(string itemXML, DbTransaction dbTransaction = null)
        {
            // Each child of the root element counts as one item, whatever its name.
            foreach (var item in System.Xml.Linq.XElement.Parse(itemXML).Elements())
            {
                // Names match by local name and ignore case, so a namespace prefix or a spelling
                // such as sampleid still counts.
                var sample = item.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("SampleID", System.StringComparison.OrdinalIgnoreCase));
                var spec = item.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("SpecID", System.StringComparison.OrdinalIgnoreCase));
                // An item missing either element is skipped. A value that is not a whole number
                // makes Parse throw, which stops the loop after the earlier pairs' deletes have
                // already run.
                if (sample != null && spec != null)
                    DeleteResultSpecLimitBySampleIDAndSpecID(long.Parse(sample.Value.Trim()), int.Parse(spec.Value.Trim()), dbTransaction);
            }
        }
    }
}
