using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AuditDataController : DataController<Audit>
    {
        protected override string[] SearchIntColumns { get { return new[] { "AuditID", "JobID", "LocationID", "Flags" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "BelongsTo", "AuditDescription", "CreatedBy" }; } }

        /// <summary>
        /// Puts the audit back as the caller holds it (the full copy, its own AuditID included):
        /// a deleted audit is stored again under its ID, one still there is written over.
        /// </summary>
        public Audit Recovery(Audit audit, DbTransaction dbTransaction = null)
        {
            if (audit.AuditID > 0 && GetOne(audit.AuditID, dbTransaction) != null)
                return UpdateOne(audit, dbTransaction);
            return InsertOne(audit, dbTransaction);
        }
    }
}
