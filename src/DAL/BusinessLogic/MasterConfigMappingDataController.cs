using System.Text.RegularExpressions;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class MasterConfigMappingDataController : DataController<MasterConfigMapping>
    {
        public List<MasterConfigMapping> ProcessManyMasterConfigMappingXML(List<MasterConfigMapping> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>
        /// The mappings for the ids listed in the XML. A fieldName "Source&lt;Entity&gt;ID" (or
        /// "Target&lt;Entity&gt;ID") gives the mappings whose Source (Target) is Entity and whose SourceID
        /// (TargetID) is one of the ids; any other fieldName is a column that holds the ids.
        /// </summary>
        public List<MasterConfigMapping> GetManyByIDs(string xmlIDs, string fieldName, DbTransaction dbTransaction = null)
        {
            Match side = Regex.Match(fieldName ?? "", @"^(?<side>Source|Target)(?<entity>\w+)ID$");
            if (!side.Success)
                return GetManyByField(xmlIDs, fieldName, dbTransaction);
            string[] ids = System.Xml.Linq.XElement.Parse(xmlIDs).Elements().Select(e => e.Value.Trim()).ToArray();
            string column = side.Groups["side"].Value.ToLowerInvariant();
            return Query("select * from masterconfigmapping where " + column + " = @entity and " + column + "id = any(@ids)",
                new { entity = side.Groups["entity"].Value, ids }, dbTransaction);
        }

        private const string SameMapping = "source = @Source and sourceid = @SourceID and target = @Target and targetid = @TargetID";

        /// <summary>A mapping has no id of its own: its Source, SourceID, Target and TargetID name it.</summary>
        public override MasterConfigMapping UpdateOne(MasterConfigMapping item, DbTransaction dbTransaction = null)
        {
            if (item.LastUpdatedOn == null) item.LastUpdatedOn = System.DateTime.Now;
            return Query("update masterconfigmapping set active = @Active, flags = @Flags, lastupdatedby = @LastUpdatedBy, lastupdatedon = @LastUpdatedOn where "
                + SameMapping + " returning *", item, dbTransaction).FirstOrDefault();
        }

        /// <summary>Deletes the mapping with the item's Source, SourceID, Target and TargetID.</summary>
        public override bool DeleteOne(MasterConfigMapping item, DbTransaction dbTransaction = null)
        {
            return Execute("delete from masterconfigmapping where " + SameMapping, item, dbTransaction) > 0;
        }
    }
}
