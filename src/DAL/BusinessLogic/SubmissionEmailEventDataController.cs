/*
 * Finds submission email events through their attachments, so one email id reaches the events of
 * all its attachments.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SubmissionEmailEventDataController : DataController<SubmissionEmailEvent>
    {
        /// <summary>The events of the attachments of the submission email.</summary>
        public List<SubmissionEmailEvent> SearchBySubmissionEmailID(int submissionEmailID, DbTransaction dbTransaction = null)
        {
            // The inner join on submissionemaileventattachmentid drops any event that has no
            // matching attachment row.
            return Query("select e.* from " + Table + " e join submissionemailattachment a on a.submissionemailattachmentid = e.submissionemaileventattachmentid"
                + " where a.submissionemailid = @submissionEmailID order by e.submissionemaileventid", new { submissionEmailID }, dbTransaction);
        }
    }
}
