/*
 * Carries out sample operations for a lab service: it reads the test rows used when starting
 * tests, and it inserts, saves, updates and deletes samples. Each method turns SampleSO objects
 * into Sample entities with TranslateServiceObjectToBusinessEntity and hands them to a
 * SampleDataController. Raw stored-procedure calls go through CommonService.GenericSearchILSQL
 * instead. Where entities come back, they are translated into SampleSO again. The job-level
 * methods build on InsertManySamples and SaveSamples before creating results, and every method
 * except UpdateSamplePartialFieldsByXML logs an exception with BVLogger and rethrows it with
 * `throw;`, which keeps the original stack trace.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DAL.BusinessEntities;
    using DAL.BusinessLogic;
    using ServiceObjects;
    using Utilities;
    using System.Data.Common;

    public partial class SampleService
    {
        #region SampleSearch
        #region GetTestGridData_ForSamples

        /// <summary>
        /// Runs the GetTestForStartTest procedure with the given arguments and maps each returned
        /// row to a WorkAssignmentSO by column position. The conditions are joined with ", " after
        /// the procedure name, so ["1", "'A'"] gives "exec GetTestForStartTest 1, 'A'", and each
        /// string must already be a valid SQL argument.
        /// </summary>
        public List<WorkAssignmentSO> GetTestForStartTest(IEnumerable<string> whereCoditions)
        {
            List<WorkAssignmentSO> testSOList = new List<WorkAssignmentSO>();
            try
            {
                string coditon = "exec GetTestForStartTest " + string.Join(", ", whereCoditions);
                // SearchStrings names the 27 columns read back, which appear as Results[0] through
                // Results[26]. SearchObjects passes two empty strings and then the full command
                // text.
                WCFSearchParameter wcfParameter = new WCFSearchParameter
                {
                    SearchStrings = new[] {"SampleID", "JobID", "TestID", "SuiteID", "LocationID", "StatusID",
                                           "JobName", "ClientSampleNo", "AssignedTo", "EnteredBy", "ReleasedBy",
                                            "ApprovedBy", "DateAssigned", "AnalysisRequiredOn", "DateReceived", "DateStarted",
                                            "TestMethod", "LabSectionName", "TestStatusName", "SchemeName", "InstrumentName",
                                            "SampleReceivedDate", "InspectionLocationName", "SampleReportedOn", "SampleReportedBy","SampleingDate",
                                            "RCount"},
                    SearchObjects = new object[] { string.Empty, string.Empty, coditon }
                };
                // A null column leaves the matching property at its default value. Convert throws
                // on a value it can't convert or one that doesn't fit, such as an Int32 overflow,
                // and that exception is logged and rethrown below.
                foreach (ILSQLSO res in new CommonService().GenericSearchILSQL(wcfParameter, null))
                {
                    WorkAssignmentSO tLIMSStdSo = new WorkAssignmentSO();
                    if (res.Results[0] != null)
                    {
                        tLIMSStdSo.SampleID = Convert.ToInt64(res.Results[0]);
                    }
                    if (res.Results[1] != null)
                    {
                        tLIMSStdSo.JobID = Convert.ToInt64(res.Results[1]);
                    }
                    if (res.Results[2] != null)
                    {
                        tLIMSStdSo.TestID = Convert.ToInt32(res.Results[2]);
                    }
                    if (res.Results[3] != null)
                    {
                        // Column 3 is listed as SuiteID but is stored in SchemeID.
                        tLIMSStdSo.SchemeID = Convert.ToInt32(res.Results[3]);
                    }
                    if (res.Results[4] != null)
                    {
                        tLIMSStdSo.LocationID = Convert.ToInt32(res.Results[4]);
                    }
                    if (res.Results[5] != null)
                    {
                        tLIMSStdSo.StatusID = Convert.ToInt32(res.Results[5]);
                    }
                    if (res.Results[6] != null)
                    {
                        tLIMSStdSo.JobName = res.Results[6].ToString();
                    }
                    if (res.Results[7] != null)
                    {
                        tLIMSStdSo.ClientSampleName = res.Results[7].ToString();
                    }
                    if (res.Results[8] != null)
                    {
                        tLIMSStdSo.AssignedTo = res.Results[8].ToString();
                    }
                    if (res.Results[9] != null)
                    {
                        tLIMSStdSo.EnteredBy = res.Results[9].ToString();
                    }
                    if (res.Results[10] != null)
                    {
                        tLIMSStdSo.ReleasedBy = res.Results[10].ToString();
                    }
                    if (res.Results[11] != null)
                    {
                        tLIMSStdSo.ApprovedBy = res.Results[11].ToString();
                    }
                    if (res.Results[12] != null)
                    {
                        tLIMSStdSo.DateAssigned = Convert.ToDateTime(res.Results[12]);
                    }
                    if (res.Results[13] != null)
                    {
                        tLIMSStdSo.RequiredOn = Convert.ToDateTime(res.Results[13]);
                    }
                    if (res.Results[14] != null)
                    {
                        tLIMSStdSo.DateRecieved = Convert.ToDateTime(res.Results[14]);
                    }
                    if (res.Results[15] != null)
                    {
                        tLIMSStdSo.DateStarted = Convert.ToDateTime(res.Results[15]);
                    }
                    if (res.Results[16] != null)
                    {
                        tLIMSStdSo.TestMethod = res.Results[16].ToString();
                    }
                    if (res.Results[17] != null)
                    {
                        tLIMSStdSo.LabSection = res.Results[17].ToString();
                    }
                    if (res.Results[18] != null)
                    {
                        tLIMSStdSo.TestStatusName = res.Results[18].ToString();
                    }
                    if (res.Results[19] != null)
                    {
                        tLIMSStdSo.SchemeName = res.Results[19].ToString();
                        // Test is only set when SchemeName is present, and then it holds the same
                        // text.
                        tLIMSStdSo.Test = tLIMSStdSo.SchemeName;
                    }
                    if (res.Results[20] != null)
                    {
                        tLIMSStdSo.InstrumentName = res.Results[20].ToString();
                    }
                    if (res.Results[21] != null)
                    {
                        tLIMSStdSo.SampleReceivedDate = Convert.ToDateTime(res.Results[21]);
                    }
                    if (res.Results[22] != null)
                    {
                        tLIMSStdSo.InspectionLocationName = res.Results[22].ToString();
                    }
                    if (res.Results[23] != null)
                    {
                        tLIMSStdSo.SampleReportedOn = Convert.ToDateTime(res.Results[23]);
                    }
                    if (res.Results[24] != null)
                    {
                        tLIMSStdSo.SampleReportedBy = res.Results[24].ToString();
                    }
                    if (res.Results[25] != null)
                    {
                        tLIMSStdSo.SampleingDate = Convert.ToDateTime(res.Results[25]);
                    }
                    if (res.Results[26] != null)
                    {
                        tLIMSStdSo.RCount = Convert.ToInt32(res.Results[26]);
                    }
                    testSOList.Add(tLIMSStdSo);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> StandardSearch() method. BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return testSOList;
        }
        #endregion
        #endregion

        /// <summary>
        /// Inserts one sample through InsertOne and translates the returned entity back into stdSO.
        /// The caller therefore gets the database-assigned values in the object it passed in.
        /// </summary>
        public SampleSO InsertSample(SampleSO stdSO)
        {
            try
            {
                Sample sample = new Sample();
                TranslateServiceObjectToBusinessEntity(stdSO, ref sample);
                sample = new SampleDataController().InsertOne(sample);
                TranslateBusinessEntityToServiceObject(sample, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSO;
        }
        /// <summary>
        /// Bulk-inserts new samples in batches and returns the caller's own SampleSO objects with
        /// their new SampleID set, ordered by SampleSequence. The inputs are modified in place:
        /// each is first marked with SampleID -1 and ActionRequired "Insert", whatever it held
        /// before.
        /// </summary>
        public List<SampleSO> InsertManySamples(List<SampleSO> samples)
        {
            List<SampleSO> sampleSOs = new List<SampleSO>();
            try
            {
                List<Sample> bsList = new List<Sample>();
                foreach (SampleSO sample in samples)
                {
                    sample.SampleID = -1L;
                    sample.ActionRequired = "Insert";
                    Sample bstd = new Sample();
                    TranslateServiceObjectToBusinessEntity(sample, ref bstd);
                    bsList.Add(bstd);
                }

                var sampleController = new SampleDataController();
                var list = new List<Sample>();

                // Perfomance Ennhancement insert data in group of 50
                for (int i = -1; i < bsList.Count; i += 50)
                {
                    var sampleList = bsList.Skip(i + 1).Take(50).ToList();
                    // This check stops ProcessManySampleXML from receiving an empty batch. That
                    // happens when the input is empty (i = -1, Skip(0) yields nothing) or when the
                    // count is a multiple of 50, since 100 samples reach i = 99 and Skip(100) is
                    // empty.
                    if (sampleList.Count > 0)
                    {
                        List<Sample> newSamples = sampleController.ProcessManySampleXML(sampleList);
                        list.AddRange(newSamples);
                    }
                }


                // Returned entities are matched to inputs first by ClientSampleNo, then by
                // SampleSequence. object.Equals also treats two nulls as equal, so a sample with
                // no ClientSampleNo matches the first returned entity that also has none.
                foreach (var sample in samples)
                {
                    var insertedSample = list.FirstOrDefault(x => object.Equals(x.ClientSampleNo, sample.ClientSampleNo)) ??
                                         list.FirstOrDefault(x => x.SampleSequence == sample.SampleSequence);
                    if (insertedSample != null)
                    {
                        // Removing the matched entity makes sure each returned row is used once,
                        // so inputs with duplicate numbers or sequences get different IDs. An
                        // input with no match is left out of the result altogether.
                        list.Remove(insertedSample);
                        sample.SampleID = insertedSample.SampleID;
                        sampleSOs.Add(sample);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return sampleSOs.OrderBy(item => item.SampleSequence).ToList();
        }
        /// <summary>
        /// Splits samples into inserts (SampleID below 1, so 0 and -1 both count as new) and
        /// updates, runs InsertMany and then UpdateMany, and returns both groups as new SampleSO
        /// objects sorted by SampleSequence.
        /// </summary>
        public List<SampleSO> SaveSamples(List<SampleSO> samples)
        {
            List<SampleSO> sampleSOs = new List<SampleSO>();
            try
            {
                List<Sample> bsList = new List<Sample>();
                List<Sample> updatebsList = new List<Sample>();
                foreach (SampleSO sample in samples)
                {
                    Sample bstd = new Sample();
                    TranslateServiceObjectToBusinessEntity(sample, ref bstd);
                    if (bstd.SampleID < 1)
                    {
                        bsList.Add(bstd);
                    }
                    else
                    {
                        updatebsList.Add(bstd);
                    }
                }
                var sampleController = new SampleDataController();
                // Inserted samples come from the entities InsertMany returns, so they carry the
                // new IDs.
                var sampleList = sampleController.InsertMany(bsList);
                sampleController.UpdateMany(updatebsList);

                foreach (var sample in sampleList)
                {
                    SampleSO sampleSO = new SampleSO();
                    TranslateBusinessEntityToServiceObject(sample, ref sampleSO);
                    sampleSOs.Add(sampleSO);
                }
                // Updated samples are built from the entities sent to UpdateMany rather than
                // reloaded, so they show only what that call left in them.
                foreach (var updateSample in updatebsList)
                {
                    SampleSO sampleSO = new SampleSO();
                    TranslateBusinessEntityToServiceObject(updateSample, ref sampleSO);
                    sampleSOs.Add(sampleSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return sampleSOs.OrderBy(item => item.SampleSequence).ToList();
        }

        /// <summary>
        /// Updates one sample and then queues the given notification events. The events are only
        /// pushed if UpdateOne did not throw.
        /// </summary>
        public void UpdateSample(SampleSO stdSO, List<NotificationTempQueueSO> notificationEvents = null)
        {
            try
            {
                Sample sample = new Sample();
                TranslateServiceObjectToBusinessEntity(stdSO, ref sample);
                var sampleController = new SampleDataController();
                sampleController.UpdateOne(sample);
                new NotificationTempQueueService().PushNewNotificationTempQueueSos(notificationEvents);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Updates all samples in one UpdateMany call. If willUpdateFinalCondition is set, it then
        /// recalculates the final condition once for each distinct SampleID, so repeated IDs such
        /// as [5, 5, 7] become [5, 7]. Notifications are pushed last, after both steps have
        /// succeeded.
        /// </summary>
        public void UpdateManySamples(List<SampleSO> samples, bool willUpdateFinalCondition, List<NotificationTempQueueSO> notificationEvents = null)
        {
            try
            {
                List<Sample> bsamples = new List<Sample>();
                foreach (var sample in samples)
                {
                    Sample bstd = new Sample();
                    TranslateServiceObjectToBusinessEntity(sample, ref bstd);
                    bsamples.Add(bstd);
                }
                var sampleController = new SampleDataController();
                sampleController.UpdateMany(bsamples);
                if (willUpdateFinalCondition)
                {
                    var sampleIds = samples.Select(x => x.SampleID).Distinct().ToList();
                    // An empty samples list produces no IDs, and the final-condition call is
                    // skipped for it.
                    if (sampleIds.Count > 0)
                        sampleController.UpdateFinalSampleCondition(sampleIds);
                }
                new NotificationTempQueueService().PushNewNotificationTempQueueSos(notificationEvents);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        public void UpdateSamplePartialFieldsByXML(string strXML, string spName)
        {
            string TablaName = "Sample";
            string ConditionName = string.Empty;
            string[] strColumns = { "SampleID" };
            string strCondition = string.Format("exec {0} @XML ='{1}'", spName, (strXML ?? string.Empty).Replace("'", "''"));
            WCFSearchParameter wcfParameter = new WCFSearchParameter
            {
                SearchStrings = strColumns,
                SearchObjects = new object[] { TablaName, ConditionName, strCondition }
            };
            CommonService cService = new CommonService();
            cService.GenericSearchILSQL(wcfParameter, null);
        }
        /// <summary>
        /// Translates the sample and deletes that one entity through the data controller.
        /// </summary>
        public void DeleteSample(SampleSO sample)
        {
            try
            {
                Sample bsstd = new Sample();
                TranslateServiceObjectToBusinessEntity(sample, ref bsstd);
                var sampleController = new SampleDataController();
                sampleController.DeleteOne(bsstd);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates every sample first and then deletes them all in one DeleteMany call, so a
        /// translation failure happens before anything is deleted.
        /// </summary>
        public void DeleteManySamples(List<SampleSO> samples)
        {
            try
            {
                List<Sample> bsList = new List<Sample>();
                foreach (var sample in samples)
                {
                    Sample bstd = new Sample();
                    TranslateServiceObjectToBusinessEntity(sample, ref bstd);
                    bsList.Add(bstd);
                }
                var sampleController = new SampleDataController();
                sampleController.DeleteMany(bsList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Inserts all samples in one InsertMultipleWithTransaction call and returns translated
        /// copies in the order the controller returns them. Unlike InsertManySamples and
        /// SaveSamples, it does not sort by SampleSequence.
        /// </summary>
        public List<SampleSO> InsertManySamplesInTransaction(List<SampleSO> samples)
        {
            List<SampleSO> sampleSOs = new List<SampleSO>();
            try
            {
                List<Sample> bsList = new List<Sample>();
                foreach (SampleSO sample in samples)
                {
                    Sample bstd = new Sample();
                    TranslateServiceObjectToBusinessEntity(sample, ref bstd);
                    bsList.Add(bstd);
                }
                var sampleController = new SampleDataController();
                var list = sampleController.InsertMultipleWithTransaction(bsList);

                foreach (var sample in list)
                {
                    SampleSO sampleSO = new SampleSO();
                    TranslateBusinessEntityToServiceObject(sample, ref sampleSO);
                    sampleSOs.Add(sampleSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return sampleSOs;
        }


        /// <summary>
        /// Insert Manay Samples without bv transactionScpae. Need to call from an active transaction
        /// </summary>
        /// <param name="samples"></param>
        /// <param name="iJobID"></param>
        /// <param name="bGeneratResults"></param>
        /// <param name="iAuditID"></param>
        /// <returns></returns>
        public List<SampleSO> InsertJobSamplesAndCreateResults(
            List<SampleSO> samples, long iJobID, bool bGeneratResults, long iAuditID)
        {
            try
            {
                // SaveSamples both inserts and updates, depending on each SampleID, and the list
                // it returns replaces the caller's list.
                samples = SaveSamples(samples);
                if (bGeneratResults)
                {
                    var controller = new ResultDataController();
                    // Results are created for the whole job through iJobID, not only for the
                    // samples just saved.
                    controller.CreateJobResults(iJobID, iAuditID);
                    // Sets the bit with value 65536 (bit 16) in Flags on every returned sample and
                    // leaves the other bits unchanged. This runs only after CreateJobResults has
                    // returned.
                    samples.ForEach(smp => smp.Flags = smp.Flags | 65536L);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return samples;
        }

        /// <summary>
        /// Inserts the samples in batches and then creates results for exactly the samples
        /// InsertManySamples could match to inserted rows, so an unmatched input gets no results.
        /// </summary>
        public List<SampleSO> InsertJobSamplesWithCreateResults(InsertingSampleAndCreateResultSO dataSo)
        {
            try
            {
                List<SampleSO> sampleSos = InsertManySamples(dataSo.Samples);
                CreateResultsForSamples(sampleSos, dataSo, true, true, null);
                return sampleSos;


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
}
