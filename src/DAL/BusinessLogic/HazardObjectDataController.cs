/*
 * HazardObject data access. It links hazards to records by a BelongsTo name and a RecordID, and
 * adds named wrappers over the inherited batch and by-field lookups. It can read the rows for a
 * job and delete the rows for any owner. Every query it writes compares recordid as text, so
 * callers pass the record's ID as a string.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class HazardObjectDataController : DataController<HazardObject>
    {
        public List<HazardObject> ProcessManyHazardObjectXML(List<HazardObject> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose searchField holds one of the XML list's values, kept to extraParameter's "Column=Value" pairs.</summary>
        public List<HazardObject> GetManyHazardObjectsByField(string xml, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            // Passes the arguments straight through to the inherited GetManyByField; an empty
            // extraParameter is the default.
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }

        /// <summary>The hazards recorded against the job (BelongsTo "Job", RecordID the JobID).</summary>
        public List<HazardObject> GetManyByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Only rows whose BelongsTo is exactly 'Job' match. The job ID is turned into text and
            // compared with recordid::text, so job 42 matches a recordid of 42 whether the column
            // holds text or a number.
            return Query("select * from hazardobject where belongsto = 'Job' and recordid::text = @recordID order by hazardobjectid", new { recordID = jobID.ToString() }, dbTransaction);
        }

        /// <summary>
        /// Removes every hazardobject row that matches both belongsTo and recordID, so a record's
        /// hazard links can be cleared in one call.
        /// </summary>
        public void DeleteByBelongsToAndRecordID(string belongsTo, string recordID, DbTransaction dbTransaction = null)
        {
            // The cast to text lets the string recordID match the column whatever its type, for
            // example "42" against a stored 42.
            Execute("delete from hazardobject where belongsto = @belongsTo and recordid::text = @recordID", new { belongsTo, recordID }, dbTransaction);
        }
    }
}
