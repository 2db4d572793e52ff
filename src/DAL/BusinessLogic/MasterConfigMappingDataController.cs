using System;
using System.Text.RegularExpressions;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class MasterConfigMappingDataController : DataController<MasterConfigMapping>
    {
        /// <summary>The first mapping whose Source is source.</summary>
        public MasterConfigMapping GetOne(string source, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where source = @source", new { source }, dbTransaction).FirstOrDefault();
        }

        public List<MasterConfigMapping> GetMany(List<string> sources, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where source = any(@sources) order by source", new { sources = sources.ToArray() }, dbTransaction);
        }
    

        /// <summary>
        /// The mappings for the ids listed in the XML. A fieldName "Source&lt;Entity&gt;ID" (or
        /// "Target&lt;Entity&gt;ID"), as ChartConfigurationService and SQCWorksheetScheduleService pass it,
        /// gives the mappings whose Source (Target) is Entity and whose SourceID (TargetID) is one of
        /// the ids; any other fieldName is the column that holds the values.
        /// </summary>
        public List<MasterConfigMapping> GetManyByIDs(string xml, string fieldName, DbTransaction dbTransaction = null)
        {
            Match side = Regex.Match(fieldName ?? "", @"^(?<side>Source|Target)(?<entity>\w+)ID$");
            if (!side.Success)
                return GetManyByField(xml, fieldName, dbTransaction);
            string[] ids = FieldCondition.Values(xml);
            string column = side.Groups["side"].Value.ToLowerInvariant();
            return Query("select * from " + Table + " where " + column + " = @entity and " + column + "id = any(@ids)",
                new { entity = side.Groups["entity"].Value, ids }, dbTransaction);
        }

        private const string SameMapping = "source = @Source and sourceid = @SourceID and target = @Target and targetid = @TargetID";

        /// <summary>A mapping has no id of its own: its Source, SourceID, Target and TargetID name the row.</summary>
        public override MasterConfigMapping UpdateOne(MasterConfigMapping item, DbTransaction dbTransaction = null)
        {
            if (item.LastUpdatedOn == null) item.LastUpdatedOn = DateTime.Now;
            return Query("update " + Table + " set active = @Active, flags = @Flags, lastupdatedby = @LastUpdatedBy, lastupdatedon = @LastUpdatedOn where "
                + SameMapping + " returning *", item, dbTransaction).FirstOrDefault();
        }

        /// <summary>Deletes the mapping with the item's Source, SourceID, Target and TargetID.</summary>
        public override bool DeleteOne(MasterConfigMapping item, DbTransaction dbTransaction = null)
        {
            return Execute("delete from " + Table + " where " + SameMapping, item, dbTransaction) > 0;
        }

        public List<MasterConfigMapping> ProcessManyMasterConfigMappingXML(List<MasterConfigMapping> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
