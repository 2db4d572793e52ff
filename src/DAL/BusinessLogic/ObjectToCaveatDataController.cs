using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectToCaveatDataController : DataController<ObjectToCaveat>
    {
        public List<ObjectToCaveat> ProcessManyObjectToCaveatXML(List<ObjectToCaveat> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>
        /// The caveats that belong to any of the comma-separated "Type.ID" keys
        /// ("ReportEvent.15,Sample.12": BelongsTo "ReportEvent" with RecordID "15", ...), in sequence.
        /// </summary>
        public List<ObjectToCaveat> SearchByBelongsToCollection(string belongsToCollection, DbTransaction dbTransaction = null)
        {
            string[] keys = (belongsToCollection ?? "").Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).ToArray();
            return Query("select * from objecttocaveat where belongsto || '.' || recordid = any(@keys) order by sequenceno, objecttocaveatid", new { keys }, dbTransaction);
        }

        /// <summary>The caveats that belong to the record type with any of the record ids of the JSON array (["A","B"]).</summary>
        public List<ObjectToCaveat> GetManyObjectToCaveatsByBelongsToAndJsonRecordIDs(string belongsTo, string jsonRecordIDs, DbTransaction dbTransaction = null)
        {
            string[] recordIDs = Newtonsoft.Json.JsonConvert.DeserializeObject<string[]>(jsonRecordIDs ?? "[]") ?? new string[0];
            return Query("select * from objecttocaveat where belongsto = @belongsTo and recordid = any(@recordIDs) order by sequenceno, objecttocaveatid",
                new { belongsTo, recordIDs }, dbTransaction);
        }

        /// <summary>GetMany, GetAll and InsertMany as arrays, as their callers take them.</summary>
        public new ObjectToCaveat[] GetMany(List<int> ids, DbTransaction dbTransaction = null)
        {
            return base.GetMany(ids, dbTransaction).ToArray();
        }

        public new ObjectToCaveat[] GetAll(DbTransaction dbTransaction = null)
        {
            return base.GetAll(dbTransaction).ToArray();
        }

        public new ObjectToCaveat[] InsertMany(List<ObjectToCaveat> items, DbTransaction dbTransaction = null)
        {
            return base.InsertMany(items, dbTransaction).ToArray();
        }
    }
}
