using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardDataController : DataController<Standard>
    {
        /// <summary>The standards named in the XML list (StandardName); with ignoreSpace, spaces do not count.</summary>
        public List<Standard> GetManyByXMLString(string xml, bool ignoreSpace, DbTransaction dbTransaction = null)
        {
            string[] names = FieldCondition.Values(xml);
            return ignoreSpace
                ? Query("select * from standard where replace(standardname, ' ', '') = any(select replace(n, ' ', '') from unnest(@names) n) order by standardid", new { names }, dbTransaction)
                : Query("select * from standard where standardname = any(@names) order by standardid", new { names }, dbTransaction);
        }

        public List<Standard> GetManyStandardsByFieldNameXML(string xml, string fieldName, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, fieldName, dbTransaction);
        }

        /// <summary>The standards that the job's results were measured against.</summary>
        public List<Standard> GetStandardByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select * from standard where standardid in (select standardid from result where jobid = @jobID) order by standardid", new { jobID }, dbTransaction);
        }

        /// <summary>The standards that the job's results of the digest were measured against.</summary>
        public List<Standard> GetStandardByJobIDAndDigestCode(long jobID, string digestCode, DbTransaction dbTransaction = null)
        {
            return Query("select * from standard where standardid in (select standardid from result where jobid = @jobID and digestcode = @digestCode) order by standardid",
                new { jobID, digestCode }, dbTransaction);
        }

        /// <summary>
        /// The locations the standards are assigned to: one row per assignment, carrying the
        /// standard's StandardID and the assigned LocationID.
        /// </summary>
        public List<Standard> GetLocationsByStandardIDs(List<string> standardIDs, DbTransaction dbTransaction = null)
        {
            return Query("select s.standardid, t.locationid, s.standardname, s.standardnumber, s.standardtypeid, s.shortname, s.active, s.flags"
                + " from standardsetting t join standard s on s.standardid = t.standardid where t.standardid::text = any(@ids) order by t.standardid, t.locationid",
                new { ids = (standardIDs ?? new List<string>()).ToArray() }, dbTransaction);
        }

        /// <summary>
        /// Applies each assignment's ActionRequired (Insert or Update: the standard is assigned to
        /// the row's LocationID; Delete: it is no longer) in one transaction; returns the rows not deleted.
        /// </summary>
        public List<Standard> ProcessManyStandardSettingXML(List<Standard> items, DbTransaction dbTransaction = null)
        {
            if (dbTransaction == null)
                return DatabaseTransactionDataController.Execute(null, (data, transaction) => ProcessManyStandardSettingXML(items, transaction));
            var kept = new List<Standard>();
            foreach (Standard item in items)
            {
                string action = (item.ActionRequired ?? "").ToLowerInvariant();
                if (action == "delete")
                {
                    Execute("delete from standardsetting where standardid = @StandardID and locationid = @LocationID", item, dbTransaction);
                    continue;
                }
                if (action == "insert" || action == "update")
                    Execute("insert into standardsetting (standardid, locationid, createdon) select @StandardID, @LocationID, now()"
                        + " where not exists (select 1 from standardsetting where standardid = @StandardID and locationid = @LocationID)", item, dbTransaction);
                kept.Add(item);
            }
            return kept;
        }
    }
}
