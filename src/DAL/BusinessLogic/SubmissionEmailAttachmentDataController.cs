/*
 * Lists one submission email's attachment rows with a parameterized query on the entity's table,
 * ordered by attachment id so callers get them in a stable order.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SubmissionEmailAttachmentDataController : DataController<SubmissionEmailAttachment>
    {
        public List<SubmissionEmailAttachment> GetSubmissionEmailAttachmentsBySubmissionEmailID(int submissionEmailID, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where submissionemailid = @submissionEmailID order by submissionemailattachmentid", new { submissionEmailID }, dbTransaction);
        }
    }
}
