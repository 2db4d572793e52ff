using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleDataController : DataController<Sample>
    {
        /// <summary>The job's samples in sequence.</summary>
        public List<Sample> GetSamplesByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return GetManyByJobID(new List<long> { jobID }, dbTransaction);
        }

        /// <summary>The samples of the jobs, by job and sequence.</summary>
        public List<Sample> GetManyByJobID(List<long> jobIDs, DbTransaction dbTransaction = null)
        {
            return Query("select * from sample where jobid = any(@jobIDs) order by jobid, samplesequence, sampleid",
                new { jobIDs = (jobIDs ?? new List<long>()).ToArray() }, dbTransaction);
        }

        /// <summary>The samples whose IDs the JSON array lists ([12, 15] or ["12","15"]).</summary>
        public List<Sample> GetManySamplesByJsonSampleIDs(string jsonSampleIDs, DbTransaction dbTransaction = null)
        {
            List<long> ids = string.IsNullOrWhiteSpace(jsonSampleIDs) ? new List<long>()
                : Newtonsoft.Json.JsonConvert.DeserializeObject<List<long?>>(jsonSampleIDs).Where(i => i.HasValue).Select(i => i.Value).ToList();
            return GetMany(ids, dbTransaction);
        }

        /// <summary>The first sample of the job with that category, location and status; null when there is none.</summary>
        public Sample GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusID(long jobID, int sampleCategoryID, int locationID, int statusID, DbTransaction dbTransaction = null)
        {
            return Query("select * from sample where jobid = @jobID and samplecategoryid = @sampleCategoryID and locationid = @locationID and statusid = @statusID order by samplesequence, sampleid limit 1",
                new { jobID, sampleCategoryID, locationID, statusID }, dbTransaction).FirstOrDefault();
        }

        /// <summary>The job's samples that have an unflagged result (flag 2 clear) of the digest (any digest when none is given).</summary>
        public List<Sample> GetSampleWithNoFlagsForPrinting(long jobID, string digestCode, DbTransaction dbTransaction = null)
        {
            return GetSampleByJobIDWithNoFlags(jobID, digestCode, null, " AND coalesce(Result.Flags, 0) & 2 <> 2", dbTransaction);
        }

        /// <summary>
        /// The job's samples, in sequence, that have a result of the digest (any digest when none is
        /// given) and of one of the comma-separated element symbols, bare or quoted as WeighingService
        /// lists them ("'Cu','Fe'"; any when none), which also meets
        /// resultFlags: given SQL conditions on the row Result (" AND ISNULL(Result.Flags,0) &amp; 2!=2 ...").
        /// </summary>
        public List<Sample> GetSampleByJobIDWithNoFlags(long jobID, string digestCode, string elementSymbols, string resultFlags, DbTransaction dbTransaction = null)
        {
            return WithResults(jobID, digestCode, elementSymbols, resultFlags, null, dbTransaction);
        }

        /// <summary>As GetSampleByJobIDWithNoFlags, without the standards: the samples whose category is prepValue (the prep LOV's standard category; "0" for none).</summary>
        public List<Sample> GetSampleWithNoFlagsAndExcludeStd(long jobID, string digestCode, string prepValue, string elementSymbols, string resultFlags, DbTransaction dbTransaction = null)
        {
            int standardCategory;
            int.TryParse(prepValue, out standardCategory);
            return WithResults(jobID, digestCode, elementSymbols, resultFlags, standardCategory, dbTransaction);
        }

        private List<Sample> WithResults(long jobID, string digestCode, string elementSymbols, string resultFlags, int? excludedCategory, DbTransaction dbTransaction)
        {
            string[] symbols = (elementSymbols ?? "").Split(',').Select(e => e.Trim().Trim('\'')).Where(e => e.Length > 0).ToArray();
            return Query("select s.* from sample s where s.jobid = @jobID"
                + " and (@excludedCategory is null or coalesce(s.samplecategoryid, 0) <> @excludedCategory)"
                + " and exists (select 1 from result Result where Result.sampleid = s.sampleid"
                + " and (coalesce(@digestCode, '') = '' or Result.digestcode = @digestCode)"
                + " and (cardinality(@symbols) = 0 or Result.elementsymbol = any(@symbols)) " + (resultFlags ?? "") + ")"
                + " order by s.samplesequence, s.sampleid", new { jobID, digestCode, symbols, excludedCategory }, dbTransaction);
        }

        /// <summary>The job's samples for the prep list and weighing: every sample but the cancelled ones, in sequence.</summary>
        public List<Sample> GetPrepLOVAndWeighingSamplesByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select * from sample where jobid = @jobID and cancelledon is null order by samplesequence, sampleid", new { jobID }, dbTransaction);
        }

        /// <summary>
        /// The samples whose ids are listed comma-separated, in id order. With
        /// shouldCalculateRootClientSampleNum, a sample made from another (ParentSampleID) carries the
        /// ClientSampleNo of the first sample of its line.
        /// </summary>
        public List<Sample> GetSamplesBySampleIds(string sampleIDs, bool shouldCalculateRootClientSampleNum = false, DbTransaction dbTransaction = null)
        {
            return Rooted(GetMany(sampleIDs, dbTransaction), shouldCalculateRootClientSampleNum, dbTransaction);
        }

        /// <summary>The samples whose ClientSampleNo is one of the comma-separated numbers; see GetSamplesBySampleIds for the root number.</summary>
        public List<Sample> GetSamplesByClientSampleNos(string clientSampleNos, bool shouldCalculateRootClientSampleNum = false, DbTransaction dbTransaction = null)
        {
            string[] numbers = (clientSampleNos ?? "").Split(',').Select(n => n.Trim()).Where(n => n.Length > 0).ToArray();
            return Rooted(Query("select * from sample where clientsampleno = any(@numbers) order by sampleid", new { numbers }, dbTransaction), shouldCalculateRootClientSampleNum, dbTransaction);
        }

        private List<Sample> Rooted(List<Sample> samples, bool root, DbTransaction dbTransaction)
        {
            if (!root) return samples;
            foreach (Sample sample in samples)
            {
                Sample line = sample;
                var seen = new HashSet<long> { line.SampleID };
                while (line.ParentSampleID.GetValueOrDefault() > 0 && seen.Add(line.ParentSampleID.Value))
                {
                    Sample parent = GetOne(line.ParentSampleID.Value, dbTransaction);
                    if (parent == null) break;
                    line = parent;
                }
                sample.ClientSampleNo = line.ClientSampleNo;
            }
            return samples;
        }

        /// <summary>The samples whose SealNumber is one of the comma-separated seal numbers.</summary>
        public List<Sample> GetManySamplesBySealNumber(string sealNumbers, DbTransaction dbTransaction = null)
        {
            string[] seals = (sealNumbers ?? "").Split(',').Select(n => n.Trim()).Where(n => n.Length > 0).ToArray();
            return Query("select * from sample where sealnumber = any(@seals) order by sampleid", new { seals }, dbTransaction);
        }

        /// <summary>The samples of the jobs whose ids the JSON array lists, by job and sequence.</summary>
        public List<Sample> GetSamplesByManyJobIDs(string jsonJobIDs, DbTransaction dbTransaction = null)
        {
            List<long> ids = string.IsNullOrWhiteSpace(jsonJobIDs) ? new List<long>()
                : Newtonsoft.Json.JsonConvert.DeserializeObject<List<long?>>(jsonJobIDs).Where(i => i.HasValue).Select(i => i.Value).ToList();
            return GetManyByJobID(ids, dbTransaction);
        }

        /// <summary>Sets each sample's FinalCondition and FinalConditionColor from its sample specs (procedure UpdateFinalSampleCondition).</summary>
        public void UpdateFinalSampleCondition(List<long> sampleIDs, DbTransaction dbTransaction = null)
        {
            Execute("select UpdateFinalSampleCondition(@ids)", new { ids = (sampleIDs ?? new List<long>()).ToArray() }, dbTransaction);
        }

        /// <summary>Inserts the samples in one transaction and returns them as stored.</summary>
        public List<Sample> InsertMultipleWithTransaction(List<Sample> samples, DbTransaction dbTransaction = null)
        {
            return InsertManyXML(samples, dbTransaction);
        }

        /// <summary>
        /// ProcessManyXML for samples; a sample inserted with a ParentSampleID that is the
        /// OldSampleID of another sample inserted in the same batch and job (a copy of its parent) is
        /// linked to that new sample instead. A repeat (OldSampleID and ParentSampleID both its
        /// parent) keeps its parent.
        /// </summary>
        public List<Sample> ProcessManySampleXML(List<Sample> samples, DbTransaction dbTransaction = null)
        {
            if (dbTransaction == null)
                return DatabaseTransactionDataController.Execute(null, (data, transaction) => ProcessManySampleXML(samples, transaction));
            List<Sample> result = ProcessManyXML(samples, dbTransaction);
            var copies = result.Where(r => r.OldSampleID.HasValue).GroupBy(r => r.OldSampleID.Value).ToDictionary(g => g.Key, g => g.ToList());
            foreach (Sample sample in result)
            {
                // A sample made from its parent (a repeat: OldSampleID is the parent) keeps that parent.
                List<Sample> parents;
                if (!sample.ParentSampleID.HasValue || sample.OldSampleID == sample.ParentSampleID
                    || !copies.TryGetValue(sample.ParentSampleID.Value, out parents)) continue;
                Sample parent = parents.FirstOrDefault(p => p.JobID == sample.JobID && p.SampleID != sample.SampleID && p.ParentSampleID != p.OldSampleID);
                if (parent == null) continue;
                sample.ParentSampleID = parent.SampleID;
                Execute("update sample set parentsampleid = @parent where sampleid = @id", new { parent = parent.SampleID, id = sample.SampleID }, dbTransaction);
            }
            return result;
        }

        /// <summary>ProcessManySampleXML that also hands back, in sampleXML, the samples it stored as JSON.</summary>
        public List<Sample> SampleDMXML(List<Sample> samples, ref string sampleXML, DbTransaction dbTransaction)
        {
            List<Sample> result = ProcessManySampleXML(samples, dbTransaction);
            sampleXML = Newtonsoft.Json.JsonConvert.SerializeObject(result);
            return result;
        }

        /// <summary>ProcessManySampleXML that adds the ids of the samples it inserted to insertedSampleIds, when given.</summary>
        public List<Sample> SampleDMXML(List<Sample> samples, List<long> insertedSampleIds = null, DbTransaction dbTransaction = null)
        {
            var before = new HashSet<long>(samples.Select(s => s.SampleID).Where(id => id > 0));
            List<Sample> result = ProcessManySampleXML(samples, dbTransaction);
            if (insertedSampleIds != null)
                insertedSampleIds.AddRange(result.Where(r => !before.Contains(r.SampleID)).Select(r => r.SampleID));
            return result;
        }
    }
}
