/*
 * Data access for ObjectLocking rows, where a lock is addressed by BelongsTo and RecordID because
 * it has no id column of its own. Batch and by-field calls pass through to the inherited
 * ProcessManyXML and GetManyByField. GetOne, GetMany, GetAll, UpdateOne and DeleteOne are
 * overridden with SQL keyed on those two columns. UpdateOne and DeleteOne share the SameLock
 * condition, so both act on the rows matching the item's BelongsTo and RecordID.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectLockingDataController : DataController<ObjectLocking>
    {
        public List<ObjectLocking> ProcessManyObjectLockingXML(List<ObjectLocking> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose searchField holds one of the values in the XML list.</summary>
        public List<ObjectLocking> GetManyObjectLockingsByField(string xml, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }

        // A lock is the record (BelongsTo, RecordID) and has no id of its own: it is found by RecordID.
        private const string SameLock = "belongsto = @BelongsTo and recordid = @RecordID";

        protected override string[] SearchStringColumns { get { return new[] { "BelongsTo", "ProgramName", "LockedBy" }; } }
        protected override string[] SearchBigIntColumns { get { return new[] { "RecordID" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "IsLocked" }; } }

        public override ObjectLocking GetOne(long id, DbTransaction dbTransaction = null)
        {
            // The id is treated as a RecordID. If locks of several BelongsTo types share it, the
            // one whose belongsto sorts first is returned, and null comes back when none match.
            return Query("select * from objectlocking where recordid = @id order by belongsto", new { id }, dbTransaction).FirstOrDefault();
        }

        public override List<ObjectLocking> GetMany(List<long> ids, DbTransaction dbTransaction = null)
        {
            // A null list is sent as an empty array, which any() matches against no row, so the
            // result is an empty list.
            return Query("select * from objectlocking where recordid = any(@ids) order by recordid, belongsto",
                new { ids = (ids ?? new List<long>()).ToArray() }, dbTransaction);
        }

        public override List<ObjectLocking> GetAll(DbTransaction dbTransaction = null)
        {
            return Query("select * from objectlocking order by belongsto, recordid", null, dbTransaction);
        }

        public override ObjectLocking UpdateOne(ObjectLocking item, DbTransaction dbTransaction = null)
        {
            // Only ProgramName, IsLocked, LockedBy and LockedOn are written. The returning clause
            // yields the updated row, or null through FirstOrDefault when no lock matches.
            return Query("update objectlocking set programname = @ProgramName, islocked = @IsLocked, lockedby = @LockedBy, lockedon = @LockedOn where "
                + SameLock + " returning *", item, dbTransaction).FirstOrDefault();
        }

        public override bool DeleteOne(ObjectLocking item, DbTransaction dbTransaction = null)
        {
            // True when at least one row matching the item's BelongsTo and RecordID was removed.
            return Execute("delete from objectlocking where " + SameLock, item, dbTransaction) > 0;
        }
    }
}
