/*
 * Reads a job's worksheet messages, optionally narrowed to a single note.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobWorkSheetMessageDataController : DataController<JobWorksheetMessage>
    {
        /// <summary>The job's worksheet messages, of the note when one is given.</summary>
        public List<JobWorksheetMessage> GetJobWorksheetMessageByJobIDAndByNoteID(int jobID, int? noteID, DbTransaction dbTransaction = null)
        {
            // A null noteID makes the note test true, so all of the job's messages come back. For
            // example, noteID 3 keeps only rows with noteid 3, in message id order.
            return Query("select * from " + Table + " where jobid = @jobID and (@noteID is null or noteid = @noteID) order by jobworksheetmessageid", new { jobID, noteID }, dbTransaction);
        }
    }
}
