/*
 * Helpers for the job service that write sample and job data, mostly inside a database transaction
 * the caller may supply. One method merges an enabled "SampleSummary" free-text setting into each
 * sample's stored XML settings and saves all the inserts and updates in one batch. Another removes
 * duplicate result-spec rows and trims their creation times before saving them. The other methods
 * each build an "exec dbo.…" statement from their arguments and pass it to
 * CommonService.GenericSearchILSQL as the third search object, along with the transaction where
 * the method takes one. Every method is void, so callers get no result back.
 */
using BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using log4net;
using log4net.Config;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.ServiceModel;
using J = Newtonsoft.Json.JsonPropertyAttribute;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class JobOPService
    {
        /// <summary>
        /// Enable sample(s) sample summary free text
        /// Sample summary = 'SampleSummary'
        /// </summary>
        /// <param name="sampleIds"></param>
        /// <param name="updatedBy"></param>
        /// <param name="dbTransaction"></param>
        private void EnableSampleSummaryFreeTypeOn(IList<long> sampleIds, string updatedBy, DbTransaction dbTransaction)
        {
            // A null or empty list returns at once, so nothing is read or written.
            if (sampleIds == null || sampleIds.Count <= 0) return;
            var objectXmlSoCollection = new List<ObjectXMLSO>();
            // Existing settings for all samples are fetched in one call, keyed as "Sample.{id}";
            // for example, sample 42 becomes "Sample.42".
            var objectXmlSos = new DataItemWrapperService().GetFreeTypeSettings(sampleIds.Select(x => String.Format("Sample.{0}", x)).ToList(), dbTransaction);

            foreach (var sampleid in sampleIds)
            {
                try
                {
                    var sampleBelongsTo = String.Format("Sample.{0}", sampleid);
                    // The match on BelongsTo ignores case, so a stored "sample.42" still counts as
                    // the existing record for sample 42.
                    var objectXmlSo = objectXmlSos.FirstOrDefault(x => sampleBelongsTo.Equals(x.BelongsTo, StringComparison.OrdinalIgnoreCase));

                    // With no stored record, a new one is built with ObjectXMLID -1 and
                    // ActionRequired "Insert", so the batch call knows to create it.
                    if (objectXmlSo == null)
                    {
                        objectXmlSo = new ObjectXMLSO
                        {
                            ObjectXMLID = -1,
                            BelongsTo = sampleBelongsTo,
                            ObjectXMLTypeID = 22, // Free text definition
                            LocationID = 99999,
                            CreatedBy = updatedBy,
                            CreatedOn = DateTime.UtcNow,
                            ActionRequired = "Insert",
                        };

                        // A new record holds just one setting, the enabled SampleSummary field.
                        var ftsSettings = new List<FreeTypeFieldSetting>()
                    {
                        new FreeTypeFieldSetting { Field = "SampleSummary", Enabled = true }
                    };

                        objectXmlSo.ObjectXMLData = XMLSerializer.Serialize(ftsSettings);
                    }
                    else
                    {
                        // An existing record keeps its other field settings. SampleSummary is
                        // either switched on or appended, and the record is then marked "Update".
                        var ftsSettings = XMLSerializer.Deserialize<List<FreeTypeFieldSetting>>(objectXmlSo.ObjectXMLData);

                        // Unlike BelongsTo, the field name is compared case-sensitively, so a
                        // stored "samplesummary" would not match and a second entry would be
                        // appended.
                        var sampleSummaryFts = ftsSettings.FirstOrDefault(x => "SampleSummary".Equals(x.Field));

                        if (sampleSummaryFts == null)
                        {
                            ftsSettings.Add(new FreeTypeFieldSetting { Field = "SampleSummary", Enabled = true });
                        }
                        else
                        {
                            sampleSummaryFts.Enabled = true;
                        }

                        objectXmlSo.ObjectXMLData = XMLSerializer.Serialize(ftsSettings);
                        objectXmlSo.ActionRequired = "Update";
                        objectXmlSo.LastUpdatedOn = DateTime.UtcNow;
                        objectXmlSo.LastUpdatedBy = updatedBy;
                    }

                    // Only samples whose record was built or updated without an exception reach
                    // the batch.
                    objectXmlSoCollection.Add(objectXmlSo);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }

            // The save is skipped when nothing was collected, for example when every sample threw.
            if (objectXmlSoCollection.Count > 0)
            {
                // All inserts and updates go in one call that shares the caller's transaction.
                new ObjectXMLService().ProcessManyObjectXMLXML(objectXmlSoCollection, dbTransaction);
            }
        }

        private void UpdateSampleRequirement(long jobID, DbTransaction dbTransaction = null)
        {
            // The job ID is a long, so the formatted statement holds only digits there.
            string sqlQuery = string.Format("exec dbo.UpdateSampleRequirementSamples @jobID={0}", jobID);

            // The statement is carried as the third search object, with the first two left empty;
            // the same shape is used by every helper below.
            WCFSearchParameter wCFSearchParameter = new WCFSearchParameter
            {
                SearchStrings = new string[] { },
                SearchObjects = new object[] { string.Empty, string.Empty, sqlQuery }
            };

            var commonService = new CommonService();
            commonService.GenericSearchILSQL(wCFSearchParameter, dbTransaction);
        }

        private void CancelInitialSamples(long jobID, string lastUpdatedBy, DbTransaction dbTransaction = null)
        {
            // Single quotes in the user name are doubled before it goes into the quoted literal,
            // so ab'c is sent as ab''c. A null name is sent as an empty string.
            string sqlQuery = string.Format("exec dbo.CancelInitialSamples @jobID={0}, @lastUpdatedBy='{1}'", jobID, (lastUpdatedBy ?? string.Empty).Replace("'", "''"));

            WCFSearchParameter wCFSearchParameter = new WCFSearchParameter
            {
                SearchStrings = new string[] { },
                SearchObjects = new object[] { string.Empty, string.Empty, sqlQuery }
            };

            var commonService = new CommonService();
            commonService.GenericSearchILSQL(wCFSearchParameter, dbTransaction);
        }

        private void DeleteMissingSamplingRequirement(long jobID, IList<long> currentJobSampleIDs, DbTransaction dbTransaction = null)
        {
            // The IDs become a comma list; for example, [5, 7] gives "5,7", and an empty list
            // gives an empty string inside the quotes.
            var jobSampleIDs = string.Join(",", currentJobSampleIDs);
            string sqlQuery = string.Format("exec dbo.DeleteMissingSamplingRequirements @jobID={0}, @exceptSampleIds='{1}'", jobID, jobSampleIDs);

            WCFSearchParameter wCFSearchParameter = new WCFSearchParameter
            {
                SearchStrings = new string[] { },
                SearchObjects = new object[] { string.Empty, string.Empty, sqlQuery }
            };

            var commonService = new CommonService();
            commonService.GenericSearchILSQL(wCFSearchParameter, dbTransaction);
        }

        /// <summary>
        /// Runs in the caller's transaction when one is given.
        /// </summary>
        private void DeleteJobData(long jobID, DbTransaction dbTransaction = null)
        {
            string sqlQuery = string.Format("exec dbo.DeleteJobOPData @jobID={0}", jobID);

            WCFSearchParameter wCFSearchParameter = new WCFSearchParameter
            {
                SearchStrings = new string[] { },
                SearchObjects = new object[] { string.Empty, string.Empty, sqlQuery }
            };

            var commonService = new CommonService();
            commonService.GenericSearchILSQL(wCFSearchParameter, dbTransaction);
        }

        /// <summary>
        /// Runs without a transaction.
        /// </summary>
        private void DeleteSampleContainerbySampleID(long sampleId)
        {
            // This statement is sent on its own, outside any transaction a caller may hold.
            string sqlQuery = string.Format("exec dbo.DeleteSampleContainerBySampleID @sampleID={0}", sampleId);

            WCFSearchParameter wCFSearchParameter = new WCFSearchParameter
            {
                SearchStrings = new string[] { },
                SearchObjects = new object[] { string.Empty, string.Empty, sqlQuery }
            };

            var commonService = new CommonService();
            commonService.GenericSearchILSQL(wCFSearchParameter);
        }

        private void DeleteSampleTestbySampleID(long sampleId, string exceptedTestIds, DbTransaction dbTransaction = null)
        {
            // As with the user name above, quotes in the test ID list are doubled, and null
            // becomes an empty string.
            string sqlQuery = string.Format("exec dbo.DeleteSampleTestBySampleID @sampleID={0}, @exceptedTestIds='{1}'", sampleId, (exceptedTestIds ?? string.Empty).Replace("'", "''"));

            WCFSearchParameter wCFSearchParameter = new WCFSearchParameter
            {
                SearchStrings = new string[] { },
                SearchObjects = new object[] { string.Empty, string.Empty, sqlQuery }
            };

            var commonService = new CommonService();
            commonService.GenericSearchILSQL(wCFSearchParameter, dbTransaction);
        }

        private void DeleteJobClientsBySampleIDs(IList<long> sampleIds)
        {
            // The sample IDs are joined with commas the same way as above, and the call takes no
            // transaction argument.
            string sqlQuery = "exec dbo.DeleteJobClientsBySampleIDs @sampleIDs='" + string.Join(",", sampleIds) + "'";

            WCFSearchParameter wCFSearchParameter = new WCFSearchParameter
            {
                SearchStrings = new string[] { },
                SearchObjects = new object[] { string.Empty, string.Empty, sqlQuery }
            };

            var commonService = new CommonService();
            commonService.GenericSearchILSQL(wCFSearchParameter);
        }

        private void InsertOrUpdateReportFormatForResultSpecByJson(IList<ResultSpecSO> resultSpecSOs, DbTransaction dbTransaction = null)
        {
            // A null or empty list does nothing.
            if (resultSpecSOs != null && resultSpecSOs.Count > 0)
            {
                #region [Get Distinct result spec by result id and spec id]

                var resultSpecSoDictionary = new Dictionary<string, ResultSpecSO>();
                foreach (var resultSpecSo in resultSpecSOs)
                {
                    // The key pairs result and spec, for example "10-3". The first row with a
                    // given key is kept and later duplicates are dropped.
                    var tempKey = string.Format("{0}-{1}", resultSpecSo.ResultID, resultSpecSo.SpecID);
                    if (!resultSpecSoDictionary.ContainsKey(tempKey))
                    {
                        resultSpecSoDictionary[tempKey] = resultSpecSo;
                    }
                }

                var freshResultSpecSoCollection = resultSpecSoDictionary.Values.ToList();

                foreach (var resultSpecSo in freshResultSpecSoCollection)
                {
                    if (resultSpecSo.CreatedOn.HasValue)
                    {
                        // Formatting to whole seconds and parsing the string back drops any
                        // fraction of a second; for example, 12:30:45.678 becomes 12:30:45. This
                        // changes the objects taken from the caller's list.
                        resultSpecSo.CreatedOn = Convert.ToDateTime(resultSpecSo.CreatedOn.Value.ToString("yyyy.MM.dd HH:mm:ss"));
                    }
                }

                // Only the deduplicated rows are passed on, inside the caller's transaction when
                // one is given.
                new ResultSpecService().InsertOrUpdateReportFormatForResultSpecByJson(freshResultSpecSoCollection, dbTransaction);

                #endregion
            }
        }
    }
}
