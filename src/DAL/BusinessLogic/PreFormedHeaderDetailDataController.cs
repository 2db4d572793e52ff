/*
 * Data access for PreFormedHeaderDetail rows, mostly returned as arrays. Batches pass through to
 * the inherited ProcessManyXML, and GetAll hides the inherited version only to turn its list into
 * an array. Two queries fetch the details of one header or of a comma-separated list of headers.
 * Both order the rows by preformedheaderdetailid so the sequence is stable.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PreFormedHeaderDetailDataController : DataController<PreFormedHeaderDetail>
    {
        public List<PreFormedHeaderDetail> ProcessManyPreFormedHeaderDetailXML(List<PreFormedHeaderDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>Every row, as an array (its callers take one).</summary>
        public new PreFormedHeaderDetail[] GetAll(DbTransaction dbTransaction = null)
        {
            return base.GetAll(dbTransaction).ToArray();
        }

        public PreFormedHeaderDetail[] GetManyByPreformedHeaderID(int preFormedHeaderID, DbTransaction dbTransaction = null)
        {
            // Returns an empty array when the header has no details.
            return Query("select * from preformedheaderdetail where preformedheaderid = @preFormedHeaderID order by preformedheaderdetailid",
                new { preFormedHeaderID }, dbTransaction).ToArray();
        }

        /// <summary>The details of the headers listed in the comma-separated string ("3,7,12").</summary>
        public PreFormedHeaderDetail[] GetManyByPreformedHeaderIDs(string preFormedHeaderIDs, DbTransaction dbTransaction = null)
        {
            // "3,7,12" gives [3, 7, 12], and null or empty gives no ids and therefore no rows.
            // Every entry must be an integer after trimming; a blank between commas such as ", ,"
            // makes int.Parse throw.
            int[] ids = (preFormedHeaderIDs ?? "").Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i.Trim())).ToArray();
            return Query("select * from preformedheaderdetail where preformedheaderid = any(@ids) order by preformedheaderdetailid", new { ids }, dbTransaction).ToArray();
        }
    }
}
