/*
 * Stores reporting rows parsed from XML for a job and reads them back for a job or a sample.
 * Inserting stamps each parsed row with the job ID and then makes one InsertMany call. The reads
 * sort by sample (for a job), then by report order, with the row ID breaking ties.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ResultReportingDataController : DataController<ResultReporting>
    {
        /// <summary>Inserts the reporting rows of the XML for the job, in one transaction.</summary>
        public void InsertResultReportingXML(string xml, long jobID, DbTransaction dbTransaction = null)
        {
            List<ResultReporting> rows = XmlRows.Read<ResultReporting>(xml);
            foreach (ResultReporting row in rows)
                row.JobID = (int)jobID;
            InTransaction(dbTransaction, transaction => InsertMany(rows, transaction));
        }

        public List<ResultReporting> GetResultReportingsByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select * from resultreporting where jobid = @jobID order by sampleid, reportorder, resultreportingid", new { jobID }, dbTransaction);
        }

        public List<ResultReporting> GetResultReportingsBySampleID(long sampleID, DbTransaction dbTransaction = null)
        {
            return Query("select * from resultreporting where sampleid = @sampleID order by reportorder, resultreportingid", new { sampleID }, dbTransaction);
        }
    }
}
