/*
 * Reads the production list, which is the rows of the database function GetProductionList. It can
 * be read for one location with optional filters, or for a set of job ids. For a set of ids,
 * GetManyByIDS parses the ids from XML and finds each location the jobs are tied to, through their
 * job locations or their yard location. It then calls GetProductionList once per location with no
 * filters and keeps one row for each listed job.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using Dapper;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The production list: rows of the procedure GetProductionList, over the jobs of a laboratory.</summary>
    public class ProductionListDataController : DataController<ProductionList>
    {
        public List<ProductionList> GetProductionList(int locationID, short? divisionID = null, string jobName = null, string clientIDs = null,
            string productionIDs = null, string gradeIDs = null, string jobStatus = null, string labSection = null, bool isTargetDate = false,
            DateTime? targetDateFrom = null, DateTime? targetDateTo = null, string clientSampleNo = null, DateTime? jobReceivedDateFrom = null,
            DateTime? jobReceivedDateTo = null, string sortBy = null, string jobTypeIds = null, DbTransaction dbTransaction = null)
        {
            // Every filter is bound even when it is null, so the function always gets all sixteen
            // arguments. divisionID is sent as an int? rather than a short.
            return Query("select * from GetProductionList(@locationID, @divisionID, @jobName, @clientIDs, @productionIDs, @gradeIDs, @jobStatus, @labSection, "
                + "@isTargetDate, @targetDateFrom, @targetDateTo, @clientSampleNo, @jobReceivedDateFrom, @jobReceivedDateTo, @sortBy, @jobTypeIds)",
                new
                {
                    locationID, divisionID = (int?)divisionID, jobName, clientIDs, productionIDs, gradeIDs, jobStatus, labSection, isTargetDate,
                    targetDateFrom, targetDateTo, clientSampleNo, jobReceivedDateFrom, jobReceivedDateTo, sortBy, jobTypeIds
                }, dbTransaction);
        }

        /// <summary>The production list of the jobs whose ids the XML list holds, wherever they are.</summary>
        public List<ProductionList> GetManyByIDS(string xml, ProductionListGetMany by, DbTransaction dbTransaction = null)
        {
            // Each child element of the root holds one job id, with its whitespace trimmed, and
            // long.Parse throws on a value that is not a number. For example, <Jobs><ID>5</ID><ID>
            // 9 </ID></Jobs> gives [5, 9].
            long[] jobIDs = System.Xml.Linq.XElement.Parse(xml).Elements().Select(e => long.Parse(e.Value.Trim())).ToArray();
            // union removes duplicates across both selects, so a location that is both a job
            // location and a yard location is queried only once.
            List<int> locations = Database.Run(dbTransaction, c => c.Query<int>(
                "select distinct locationid from joblocation where jobid = any(@jobIDs) union select distinct yardlocationid from job where jobid = any(@jobIDs)",
                new { jobIDs }, dbTransaction).ToList());
            // The unfiltered list of every location is narrowed to the listed jobs. A job that
            // appears under more than one location is kept once, as the first row of its group,
            // and the rows are then sorted by JobID.
            return locations.SelectMany(l => GetProductionList(l, dbTransaction: dbTransaction)).Where(p => jobIDs.Contains(p.JobID))
                .GroupBy(p => p.JobID).Select(g => g.First()).OrderBy(p => p.JobID).ToList();
        }
    }
}
