/*
 * Looks up job report details from XML id lists and batch-processes them. The lookups pass to the
 * base's GetManyByField, and GetManyByIDs fixes the column to JobReportsID.
 * ProcessManyJobReportsDetailXML hands its list to the base's ProcessManyXML.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobReportsDetailDataController : DataController<JobReportsDetail>
    {
        public List<JobReportsDetail> ProcessManyJobReportsDetailXML(List<JobReportsDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        public List<JobReportsDetail> GetManyJobReportsDetailsByField(string xml, string field, string extraParameter, DbTransaction dbTransaction = null)
        {
            // The caller chooses through field which column the XML ids match. The extraParameter
            // value is passed on unchanged.
            return GetManyByField(xml, field, extraParameter, dbTransaction);
        }

        /// <summary>The details of the job reports whose ids the XML lists (GetManyJobReportsDetailByJobReportsID).</summary>
        public List<JobReportsDetail> GetManyByIDs(string xml, DbTransaction dbTransaction = null)
        {
            // Uses the GetManyByField overload that takes no extraParameter.
            return GetManyByField(xml, "JobReportsID", dbTransaction);
        }
    }
}
