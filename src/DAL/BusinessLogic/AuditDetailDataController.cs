using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AuditDetailDataController : DataController<AuditDetail>
    {
        /// <summary>The columns a field search may name: the detail's own, then its audit's.</summary>
        private static readonly Dictionary<string, string> Fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "AuditDetailID", "d.auditdetailid" }, { "AuditID", "d.auditid" }, { "AuditTypeID", "d.audittypeid" },
            { "Description", "d.description" }, { "EventType", "d.eventtype" }, { "EventID", "d.eventid" }, { "CreatedBy", "d.createdby" },
            { "JobID", "a.jobid" }, { "BelongsTo", "a.belongsto" }, { "AuditDescription", "a.auditdescription" }, { "LocationID", "a.locationid" }
        };

        /// <summary>The detail of one type under an audit: the first, or null.</summary>
        public AuditDetail GetOneByAuditIDAndByAuditTypeID(long auditID, int auditTypeID, DbTransaction dbTransaction = null)
        {
            return Query("select * from auditdetail where auditid = @auditID and audittypeid = @auditTypeID order by auditdetailid",
                new { auditID, auditTypeID }, dbTransaction).FirstOrDefault();
        }

        /// <summary>
        /// The details whose field (a column of the detail or of its audit, such as JobID) holds
        /// one of the XML list's values and that meet the extra "Column=value" conditions, each
        /// with its audit's description and job, and the job's name.
        /// </summary>
        public List<AuditDetail> GetManyAuditDetailsByField(string xml, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            string field;
            if (searchField == null || !Fields.TryGetValue(searchField, out field)) throw new ArgumentException("AuditDetail has no field " + searchField);
            var parameters = new Dictionary<string, object> { { "values", FieldCondition.Values(xml) } };
            string extra = FieldCondition.Parse(extraParameter, Fields, parameters);
            return Query("select d.auditdetailid, d.auditid, d.audittypeid, d.createdby, d.createdon, d.description, d.eventtype, d.eventid, "
                + "a.auditdescription, a.jobid, j.jobname from auditdetail d left join audit a on a.auditid = d.auditid "
                + "left join job j on j.jobid = a.jobid where " + field + "::text = any(@values)" + extra + " order by d.auditdetailid",
                new Dapper.DynamicParameters(parameters), dbTransaction);
        }
    }
}
