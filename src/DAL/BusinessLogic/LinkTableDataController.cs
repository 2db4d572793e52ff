using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Links between records of two kinds (Source, SourceID) -> (Target, TargetID); the four
    /// together identify a link, and ids are kept as text. GetOne and GetMany look links up by SourceID.
    /// </summary>
    public class LinkTableDataController : DataController<LinkTable>
    {
        private const string SameLink = "source = @Source and sourceid = @SourceID and target = @Target and targetid = @TargetID";

        protected override string[] SearchStringColumns { get { return new[] { "Source", "SourceID", "Target", "TargetID" }; } }
        /// <summary>SearchObjects[0]: Active (UserAuthenticationService.GetUserWithPermissions passes true). SearchInts hold the comparison of each string position (3, equal, is the only one used).</summary>
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }

        public LinkTable GetOne(string sourceID, DbTransaction dbTransaction = null)
        {
            return Query("select * from linktable where sourceid = @sourceID order by source, target, targetid", new { sourceID }, dbTransaction).FirstOrDefault();
        }

        public List<LinkTable> GetMany(List<string> sourceIDs, DbTransaction dbTransaction = null)
        {
            return Query("select * from linktable where sourceid = any(@sourceIDs) order by source, sourceid, target, targetid",
                new { sourceIDs = (sourceIDs ?? new List<string>()).ToArray() }, dbTransaction);
        }

        public override List<LinkTable> GetAll(DbTransaction dbTransaction = null)
        {
            return Query("select * from linktable order by source, sourceid, target, targetid", null, dbTransaction);
        }

        /// <summary>Writes Active, Flags and the audit columns of the link with the same four ids.</summary>
        public override LinkTable UpdateOne(LinkTable item, DbTransaction dbTransaction = null)
        {
            if (item.LastUpdatedOn == null) item.LastUpdatedOn = System.DateTime.Now;
            return Query("update linktable set active = @Active, flags = @Flags, lastupdatedon = @LastUpdatedOn, lastupdatedby = @LastUpdatedBy where "
                + SameLink + " returning *", item, dbTransaction).FirstOrDefault();
        }

        public override bool DeleteOne(LinkTable item, DbTransaction dbTransaction = null)
        {
            return Execute("delete from linktable where " + SameLink, item, dbTransaction) > 0;
        }
    }
}
