/*
 * Builds a results grid for a laboratory job or batch, with one row per sample and one extra
 * string column per distinct element symbol found in that job's or batch's results. Each public
 * entry point resolves the name to an ID, loads the results and derives the element and
 * digest-code pairs. It then creates the fixed columns plus the element columns and hands off to
 * AddRecordIntoDataTable or AddBatchRecordIntoDataTable. Those row builders fill the sample fields
 * and call AddResultIntoDataTable, which places each formatted result in its element column. The
 * string-returning variants serialize the finished table with DataTable.WriteXml.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields; every call builds its own controllers, dictionaries and table, so nothing
    /// is shared between calls.
    /// </summary>
    public class ResultDataTableService
    {
        /// <summary>
        /// Returns an empty table with no columns when the job name matches nothing or the job has
        /// no results. It returns columns but no rows when the job has no samples.
        /// </summary>
        public DataTable GetResultDataTableAsCSVByJobName(int locationID, string jobName)
        {
            DataTable lookdt = new DataTable("lookdt");
            // Only the first job the search returns is used; any further matches for the same name
            // and location are ignored.
            Job jobobj = new JobDataController().SearchByJobName(jobName, locationID, 0).FirstOrDefault();
            if (jobobj != null)
            {
                long jobID = jobobj.JobID;
                List<Result> resultslist = new ResultDataController().GetResultsByJobID(jobID);
                if (resultslist != null && resultslist.Count > 0)
                {
                    // Grouping on the anonymous type yields one pair per distinct (ElementSymbol,
                    // DigestCode) combination, with the element symbol as Key and the digest code
                    // as Value. Results for Cu/AR, Cu/AR and Cu/HF give two pairs: (Cu, AR) and
                    // (Cu, HF).
                    List<KeyValuePair<string, string>> digestElements = resultslist.GroupBy(g => new { g.ElementSymbol, g.DigestCode }).Select(s => new KeyValuePair<string, string>(s.Key.ElementSymbol, s.Key.DigestCode)).ToList();
                    if (digestElements != null && digestElements.Count > 0)
                    {
                        if (lookdt.Columns.Count == 0)
                        {
                            lookdt.Columns.Add("SampleID", typeof(long));
                            lookdt.Columns.Add("SampleName", typeof(string));
                            lookdt.Columns.Add("BarCode", typeof(long));
                            lookdt.Columns.Add("status", typeof(string));
                            lookdt.Columns.Add("Mill", typeof(string));
                            lookdt.Columns.Add("SampleCategory", typeof(int));
                            lookdt.Columns.Add("SampleSequance", typeof(int));
                            lookdt.Columns.Add("SampleCategoryName", typeof(string));

                            // Despite the variable name, this collects the pairs' Keys, so the
                            // dynamic columns are named by element symbol. (Cu, AR) and (Cu, HF)
                            // produce a single "Cu" column.
                            List<string> distinctDigestCodes = digestElements.Select(s => s.Key).Distinct().ToList();
                            if (distinctDigestCodes != null && distinctDigestCodes.Count > 0)
                            {
                                foreach (string digestCode in distinctDigestCodes)
                                {
                                    // DataColumnCollection.Add rejects a duplicate name, so this
                                    // check keeps a symbol that matches an existing column from
                                    // throwing.
                                    if (!lookdt.Columns.Contains(digestCode))
                                    {
                                        lookdt.Columns.Add(digestCode, typeof(string));
                                    }
                                }
                            }
                        }
                        // Columns must already exist here, because the row builders write to them
                        // by name and a missing column name throws.
                        AddRecordIntoDataTable(jobID, lookdt, digestElements, resultslist);
                    }
                }
            }
            return lookdt;
        }

        /// <summary>
        /// Builds the same table as GetResultDataTableAsCSVByJobName but returns it as an XML
        /// string produced by DataTable.WriteXml. When nothing is found, it still returns the XML
        /// of an empty table named lookdt.
        /// </summary>
        public string GetResultDataSetAsCSVByJobName(int locationID, string jobName)
        {
            DataTable lookdt = new DataTable("lookdt");
            DataSet lookds = new DataSet("lookds");
            // The table is attached to a data set named lookds before it is filled and serialized.
            lookds.Tables.Add(lookdt);
            Job jobobj = new JobDataController().SearchByJobName(jobName, locationID, 0).FirstOrDefault();
            if (jobobj != null)
            {
                long jobID = jobobj.JobID;
                List<Result> resultslist = new ResultDataController().GetResultsByJobID(jobID);
                if (resultslist != null && resultslist.Count > 0)
                {
                    List<KeyValuePair<string, string>> digestElements = resultslist.GroupBy(g => new { g.ElementSymbol, g.DigestCode }).Select(s => new KeyValuePair<string, string>(s.Key.ElementSymbol, s.Key.DigestCode)).ToList();
                    if (digestElements != null && digestElements.Count > 0)
                    {
                        if (lookdt.Columns.Count == 0)
                        {
                            lookdt.Columns.Add("SampleID", typeof(long));
                            lookdt.Columns.Add("SampleName", typeof(string));
                            lookdt.Columns.Add("BarCode", typeof(long));
                            lookdt.Columns.Add("status", typeof(string));
                            lookdt.Columns.Add("Mill", typeof(string));
                            lookdt.Columns.Add("SampleCategory", typeof(int));
                            lookdt.Columns.Add("SampleSequance", typeof(int));
                            lookdt.Columns.Add("SampleCategoryName", typeof(string));

                            List<string> distinctDigestCodes = digestElements.Select(s => s.Key).Distinct().ToList();
                            if (distinctDigestCodes != null && distinctDigestCodes.Count > 0)
                            {
                                foreach (string digestCode in distinctDigestCodes)
                                {
                                    if (!lookdt.Columns.Contains(digestCode))
                                    {
                                        lookdt.Columns.Add(digestCode, typeof(string));
                                    }
                                }
                            }
                        }
                        AddRecordIntoDataTable(jobID, lookdt, digestElements, resultslist);
                    }
                }
            }
            string CSV = string.Empty;
            using (TextWriter writer = new StringWriter())
            {
                // WriteXml emits the rows of this one table as XML; the text is captured from the
                // StringWriter and returned unchanged.
                lookdt.WriteXml(writer);
                CSV = writer.ToString();
            }
            return CSV;
        }
        /// <summary>
        /// Batch counterpart of the job-based table builder: results come from the batch, and rows
        /// follow the batch's own sequence rather than the job's sample list.
        /// </summary>
        public DataTable GetResultDataTableAsCSVByBatchName(string batchName)
        {
            DataTable lookdt = new DataTable("lookdt");
            // The scheme argument is passed as null, and only the first batch returned for the
            // name is used.
            Batch batchobj = new BatchDataController().GetBatchByBatchNameAndSchemeID(batchName, null).FirstOrDefault();
            if (batchobj != null)
            {
                long batchID = batchobj.BatchID;
                List<Result> resultslist = new ResultDataController().GetResultsByBatchID(batchID);
                if (resultslist != null && resultslist.Count > 0)
                {
                    List<KeyValuePair<string, string>> digestElements = resultslist.GroupBy(g => new { g.ElementSymbol, g.DigestCode }).Select(s => new KeyValuePair<string, string>(s.Key.ElementSymbol, s.Key.DigestCode)).ToList();
                    if (digestElements != null && digestElements.Count > 0)
                    {
                        if (lookdt.Columns.Count == 0)
                        {
                            lookdt.Columns.Add("SampleID", typeof(long));
                            lookdt.Columns.Add("SampleName", typeof(string));
                            lookdt.Columns.Add("BarCode", typeof(long));
                            lookdt.Columns.Add("status", typeof(string));
                            lookdt.Columns.Add("Mill", typeof(string));
                            lookdt.Columns.Add("SampleCategory", typeof(int));
                            lookdt.Columns.Add("SampleSequance", typeof(int));
                            lookdt.Columns.Add("SampleCategoryName", typeof(string));

                            List<string> distinctDigestCodes = digestElements.Select(s => s.Key).Distinct().ToList();
                            if (distinctDigestCodes != null && distinctDigestCodes.Count > 0)
                            {
                                foreach (string digestCode in distinctDigestCodes)
                                {
                                    if (!lookdt.Columns.Contains(digestCode))
                                    {
                                        lookdt.Columns.Add(digestCode, typeof(string));
                                    }
                                }
                            }
                        }
                        // The batch row builder fills every column except Mill, which it sets to
                        // an empty string for each row.
                        AddBatchRecordIntoDataTable(batchID, lookdt, digestElements, resultslist);
                    }
                }
            }
            return lookdt;
        }

        /// <summary>
        /// Same as GetResultDataTableAsCSVByBatchName, but returns the table's WriteXml output
        /// instead of the table.
        /// </summary>
        public string GetResultDataSetAsCSVByBatchName(string batchName)
        {
            DataTable lookdt = new DataTable("lookdt");
            DataSet lookds = new DataSet("lookds");
            lookds.Tables.Add(lookdt);
            Batch batchobj = new BatchDataController().GetBatchByBatchNameAndSchemeID(batchName, null).FirstOrDefault();
            if (batchobj != null)
            {
                long batchID = batchobj.BatchID;
                List<Result> resultslist = new ResultDataController().GetResultsByBatchID(batchID);
                if (resultslist != null && resultslist.Count > 0)
                {
                    List<KeyValuePair<string, string>> digestElements = resultslist.GroupBy(g => new { g.ElementSymbol, g.DigestCode }).Select(s => new KeyValuePair<string, string>(s.Key.ElementSymbol, s.Key.DigestCode)).ToList();
                    if (digestElements != null && digestElements.Count > 0)
                    {
                        if (lookdt.Columns.Count == 0)
                        {
                            lookdt.Columns.Add("SampleID", typeof(long));
                            lookdt.Columns.Add("SampleName", typeof(string));
                            lookdt.Columns.Add("BarCode", typeof(long));
                            lookdt.Columns.Add("status", typeof(string));
                            lookdt.Columns.Add("Mill", typeof(string));
                            lookdt.Columns.Add("SampleCategory", typeof(int));
                            lookdt.Columns.Add("SampleSequance", typeof(int));
                            lookdt.Columns.Add("SampleCategoryName", typeof(string));

                            List<string> distinctDigestCodes = digestElements.Select(s => s.Key).Distinct().ToList();
                            if (distinctDigestCodes != null && distinctDigestCodes.Count > 0)
                            {
                                foreach (string digestCode in distinctDigestCodes)
                                {
                                    if (!lookdt.Columns.Contains(digestCode))
                                    {
                                        lookdt.Columns.Add(digestCode, typeof(string));
                                    }
                                }
                            }
                        }
                        AddBatchRecordIntoDataTable(batchID, lookdt, digestElements, resultslist);
                    }
                }
            }
            string CSV = string.Empty;
            using (TextWriter writer = new StringWriter())
            {
                lookdt.WriteXml(writer);
                CSV = writer.ToString();
            }
            return CSV;
        }

        ///
        /// For JobWise
        /// 
        private void AddRecordIntoDataTable(long jobID, DataTable lookdt, List<KeyValuePair<string, string>> digestElement, List<Result> results)
        {
            // Adds one row per sample of the job, in the order GetSamplesByJobID returns them.
            // Element cells are left unset when a sample has no result for that element.
            try
            {
                List<Sample> jobSamples = new SampleDataController().GetSamplesByJobID(jobID, null);
                // A job with results but no samples leaves the table with its columns and zero
                // rows.
                if (jobSamples == null || jobSamples.Count <= 0) { return; }

                // Both mill lookups and the category list are loaded once here and reused for
                // every row, rather than being queried per sample.
                Dictionary<string, string> jobsamplemilldictionary = GetSampleMillIntoDictionary(jobID);
                Dictionary<string, string> milldictionary = GetAllMillIntoDictionary();
                List<BraveNor.LIMS.DAL.BusinessEntities.SampleCategory> samplecatagorieslist = GetSampleCategory();

                int count = jobSamples.Count();
                for (int sampleCounter = 0; sampleCounter < count; sampleCounter++)
                {
                    DataRow datarow = lookdt.NewRow();
                    Sample sample = jobSamples[sampleCounter];
                    datarow["SampleID"] = sample.SampleID;
                    datarow["SampleName"] = sample.ClientSampleNo;
                    // The two-step lookup goes from sample ID to mill ID to mill name, and gives
                    // an empty string if either step finds no entry.
                    datarow["Mill"] = GetMillName(sample.SampleID, jobsamplemilldictionary, milldictionary);
                    // A null sample sequence is stored as 0.
                    datarow["SampleSequance"] = sample.SampleSequence.GetValueOrDefault(0);
                    datarow["SampleCategory"] = sample.SampleCategoryID;
                    datarow["SampleCategoryName"] = GetSampleCategoryName(sample.SampleCategoryID, samplecatagorieslist);
                    datarow["BarCode"] = GetSampleBarcode(sample);
                    // The row must be fully populated before Rows.Add, because NewRow only creates
                    // a detached row carrying the table's schema.
                    AddResultIntoDataTable(sample, digestElement, results, ref datarow);
                    lookdt.Rows.Add(datarow);
                }

            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception carrying only the original message,
                // so callers do not see the original exception type or stack trace.
                throw new Exception(ex.Message);
            }
        }

        ///
        /// For BatchWise
        /// 
        private void AddBatchRecordIntoDataTable(long batchID, DataTable lookdt, List<KeyValuePair<string, string>> digestElement, List<Result> results)
        {
            try
            {
                // Batch objects link the batch to samples; their SampleIDs decide which samples
                // are fetched.
                List<BatchObjects> batchobjList = new BatchObjectsDataController().GetBatchObjectsByBatchID(batchID);
                List<Sample> samples = null;

                if (batchobjList != null && batchobjList.Count > 0)
                {
                    // Only objects with a positive ObjectID contribute IDs here, and a null
                    // SampleID becomes 0 in the list.
                    List<long> sampleIds = batchobjList.Where(w => w.ObjectID != null && w.ObjectID > 0).Select(s => s.SampleID.GetValueOrDefault(0)).ToList();
                    if (sampleIds != null && sampleIds.Count > 0)
                    {
                        // The ID list is sent to the data layer as a JSON array string, for
                        // example [12, 15] (indented).
                        samples = new SampleDataController().GetManySamplesByJsonSampleIDs(JsonConvert.SerializeObject(sampleIds, Formatting.Indented));
                    }
                }
                // This also covers a batch with no batch objects, since samples stays null in that
                // case. That is why batchobjList is not dereferenced again while it could be null.
                if (samples == null || samples.Count <= 0) { return; }

                List<BraveNor.LIMS.DAL.BusinessEntities.SampleCategory> samplecatagorieslist = GetSampleCategory();
                // Rows follow SequenceNo. Objects with a null SequenceNo sort before numbered
                // ones, and objects without a positive SampleID are dropped.
                batchobjList = batchobjList.Where(b => b.SampleID.GetValueOrDefault(0) > 0).OrderBy(s => s.SequenceNo).ToList();
                foreach (BatchObjects batchObj in batchobjList)
                {
                    // This is a linear search per batch object. A sample referenced by two batch
                    // objects produces two rows, and objects whose sample was not returned produce
                    // none.
                    Sample sample = samples.Where(s => s.SampleID == batchObj.SampleID).FirstOrDefault();
                    if (sample != null)
                    {
                        DataRow datarow = lookdt.NewRow();
                        datarow["SampleID"] = sample.SampleID;
                        datarow["SampleName"] = sample.ClientSampleNo;
                        datarow["Mill"] = string.Empty;
                        datarow["SampleCategory"] = sample.SampleCategoryID;
                        // The sequence shown is the batch object's position, not the sample's own
                        // SampleSequence, and null becomes 0.
                        datarow["SampleSequance"] = batchObj.SequenceNo.GetValueOrDefault(0);
                        datarow["SampleCategoryName"] = GetSampleCategoryName(sample.SampleCategoryID, samplecatagorieslist);
                        datarow["BarCode"] = GetSampleBarcode(sample);
                        AddResultIntoDataTable(sample, digestElement, results, ref datarow);
                        lookdt.Rows.Add(datarow);
                    }
                }

            }
            catch (Exception ex)
            {
                // Same rethrow behaviour as the job-wise builder: only the message survives.
                throw new Exception(ex.Message);
            }
        }

        private void AddResultIntoDataTable(Sample sample, List<KeyValuePair<string, string>> elementDigest, List<Result> results, ref DataRow datarow)
        {
            // Maps each composite key to the index of that key's first occurrence in results. The
            // index is stored as a string and parsed back in GetResultIndex. The map covers every
            // sample's results and is rebuilt on each call, so it is rebuilt once per row.
            Dictionary<string, string> resultdictionary = new Dictionary<string, string>();
            int resultCounter = 0;
            foreach (Result result in results)
            {
                // When several results share a sample, element and digest, only the first one's
                // index is kept. For results [S10/Cu/AR, S10/Cu/AR, S11/Cu/AR], S10ECuDAR maps to
                // "0" and S11ECuDAR maps to "2".
                if (resultdictionary.ContainsKey(GetResultDictionaryKey(result.SampleID.ToString(), result.ElementSymbol, result.DigestCode)) == false)
                {
                    resultdictionary.Add(GetResultDictionaryKey(result.SampleID.ToString(), result.ElementSymbol, result.DigestCode), resultCounter.ToString());
                }
                // The counter advances for every result, including skipped duplicates, so stored
                // values stay true indexes into results.
                resultCounter++;
            }
            // Because columns are named by element symbol only, pairs with the same symbol but
            // different digest codes write to the same cell. The later pair in elementDigest
            // overwrites an earlier match.
            foreach (var column in elementDigest)
            {
                int resultIndex = GetResultIndex(sample, column.Key, column.Value, resultdictionary);
                if (resultIndex != -1)
                {
                    // FormatedEntry is written as it comes from the result; no formatting happens
                    // here.
                    datarow[column.Key] = results[resultIndex].FormatedEntry;
                }
            }
        }

        private int GetResultIndex(Sample sample, string elementSymbol, string digestCode, Dictionary<string, string> resultdictionary)
        {
            int resultIndex = -1;
            // Returns -1 when this sample has no result for the element and digest pair; the
            // caller treats -1 as "leave the cell unset".
            if (resultdictionary.ContainsKey(GetResultDictionaryKey(sample.SampleID.ToString(), elementSymbol, digestCode)))
            {
                resultIndex = int.Parse(resultdictionary[GetResultDictionaryKey(sample.SampleID.ToString(), elementSymbol, digestCode)]);
            }
            return resultIndex;
        }

        private string GetResultDictionaryKey(string sampleKey, string elementSymbol, string digestCode)
        {
            // For sample 42, element Fe and digest AQ, the key is "S42EFeDAQ".
            return "S" + sampleKey + "E" + elementSymbol + "D" + digestCode;
        }

        /// <summary>
        /// Maps MillID (as a string) to MillName. If the data returns a mill ID twice, the first
        /// name is kept.
        /// </summary>
        public Dictionary<string, string> GetAllMillIntoDictionary()
        {
            Dictionary<string, string> millDictionary = new Dictionary<string, string>();
            try
            {
                foreach (var item in new MillDataController().GetAll())
                {
                    if (millDictionary.ContainsKey(item.MillID.ToString()) == false)
                    {
                        millDictionary.Add(item.MillID.ToString(), item.MillName);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MillDTOService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The exception is logged and rethrown with a bare throw, which keeps the original
                // stack trace.
                throw;
            }
            return millDictionary;
        }
        /// <summary>
        /// Maps SampleID to MillID, both as strings, for the samples of one job. A sample with
        /// several mill links keeps only the first one returned.
        /// </summary>
        public Dictionary<string, string> GetSampleMillIntoDictionary(long jobID)
        {
            Dictionary<string, string> sampleMillDictionary = new Dictionary<string, string>();
            try
            {
                foreach (var item in new SampleMillDataController().GetSampleMillByJobID(jobID))
                {
                    // The keys are strings so GetMillName can look them up with
                    // sampleID.ToString().
                    if (sampleMillDictionary.ContainsKey(item.SampleID.ToString()) == false)
                    {
                        sampleMillDictionary.Add(item.SampleID.ToString(), item.MillID.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardItemDTOService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return sampleMillDictionary;
        }
        public string GetMillName(long sampleID, Dictionary<string, string> millsampledictionary, Dictionary<string, string> milldictionary)
        {
            string millName = string.Empty;
            // Returns string.Empty, not null, when the sample has no mill link or the linked mill
            // is not in the mill dictionary.
            if (millsampledictionary.ContainsKey(sampleID.ToString()))
            {
                string millID = millsampledictionary[sampleID.ToString()];
                if (milldictionary.ContainsKey(millID))
                {
                    millName = milldictionary[millID];
                }
            }
            return millName;
        }
        /// <summary>
        /// Returns only categories whose Active flag is true; a null flag counts as inactive.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.SampleCategory> GetSampleCategory()
        {
            List<BraveNor.LIMS.DAL.BusinessEntities.SampleCategory> samplecatlist = new List<BraveNor.LIMS.DAL.BusinessEntities.SampleCategory>();
            try
            {
                // Where is lazy, so the data call and the filter both run inside the try when
                // Any() first enumerates.
                IEnumerable<BraveNor.LIMS.DAL.BusinessEntities.SampleCategory> samplecategories = (new BraveNor.LIMS.DAL.BusinessLogic.SampleCategoryDataController()).GetAll().Where(itm => itm.Active.HasValue && itm.Active.Value);
                if (samplecategories.Any())
                {
                    samplecatlist.Clear();
                    foreach (var item in samplecategories)
                    {
                        samplecatlist.Add(item);
                    }
                }
            }
            catch { }
            // Any exception is swallowed and an empty list is returned, so category names then
            // come out blank instead of failing the export.
            return samplecatlist;
        }
        private string GetSampleCategoryName(int? CategoryID, List<DAL.BusinessEntities.SampleCategory> samplecatagorieslist)
        {
            string SampleCatagorynames = string.Empty;
            if (samplecatagorieslist.Any())
            {
                // With a non-empty list and no matching category ID (including a null ID), the ?.
                // operator yields null rather than an empty string.
                SampleCatagorynames = samplecatagorieslist.FirstOrDefault(itm => itm.SampleCategoryID == CategoryID)?.SampleCategoryName;
            }
            return SampleCatagorynames;
        }

        // Barcode used when exporting results.
        // If Sample is main sample then Prefix column will be barcode.
        // If sample is subsample then Parent sample id will be barcode
        private long GetSampleBarcode(Sample sample)
        {
            // Falls back to the sample's own ID whenever neither category rule below applies or
            // supplies a value.
            long barcode = sample.SampleID;
            // For category 3, a numeric Prefix wins: "12345" gives 12345. If Prefix is non-blank
            // but not numeric, such as "AB1", a positive SampleBarcode like 900 is used instead.
            // If Prefix is blank, SampleBarcode is not consulted and SampleID is kept.
            if (sample.SampleCategoryID == 3)
            {
                if (!string.IsNullOrWhiteSpace(sample.Prefix))
                {
                    long barCodePrefix = 0;
                    if (long.TryParse(sample.Prefix, out barCodePrefix))
                    {
                        barcode = barCodePrefix;
                    }
                    else if (sample.SampleBarcode.GetValueOrDefault(0) > 0)
                    {
                        barcode = sample.SampleBarcode.GetValueOrDefault(0);
                    }
                }
            }
            else if (sample.SampleCategoryID == 4)
            {
                // For category 4, a missing or zero ParentSampleID leaves the barcode as the
                // sample's own ID.
                if (sample.ParentSampleID.GetValueOrDefault(0) > 0)
                {
                    barcode = sample.ParentSampleID.GetValueOrDefault(0);
                }
            }
            return barcode;
        }
    }
}
