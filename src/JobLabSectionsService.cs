/*
 * Maps job lab section records between the data-layer entities and the JobLabSectionSO and
 * JobLabSectionAnalysisSO service objects. Each public method creates a new
 * JobLabSectionDataController for one call and passes results through the Translate methods. Any
 * exception is logged through BVLogger and rethrown. GetJobLabSectionsForSamples works out,
 * without saving anything, which lab sections a set of samples needs, using tests, link tables,
 * schemes and the job's location. UpdateJobLabSectionTargetDate saves a lab section's target date
 * and then runs direct SQL updates on the Job row and, for some divisions, on its Test rows.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, so its methods share no state and an instance can be created for
    /// each call.
    /// </summary>
    public class JobLabSectionsService
    {
        /// <summary>
        /// When GetOne finds nothing and returns null, the translate step returns early, so the
        /// caller gets a default JobLabSectionSO rather than null. Test a key such as
        /// JobLabSectionID to detect a miss.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.JobLabSectionSO GetJobLabSectionByID(long id)
        {
            BraveNor.LIMS.ServiceObjects.JobLabSectionSO std1 = new BraveNor.LIMS.ServiceObjects.JobLabSectionSO();
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobLabSection std2 = new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(std2, ref std1);
            }
            catch (Exception ex)
            {
                // "throw;" rethrows the original exception with its stack trace, so callers still
                // see the failure after it is logged.
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return std1;
        }

        /// <summary>
        /// Like GetJobLabSectionByID, this returns a default object rather than null when the pair
        /// has no match, because a null entity leaves stdSO as it was created.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.JobLabSectionSO GetJobLabSectionByJobIDAndByLabSectionID(int jobID, int labSectionID)
        {
            BraveNor.LIMS.ServiceObjects.JobLabSectionSO stdSO = new BraveNor.LIMS.ServiceObjects.JobLabSectionSO();
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobLabSection std = new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController().GetJobLabSectionByJobIDAndByLabSectionID(jobID, labSectionID);
                TranslateBusinessEntityToServiceObject(std, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSO;
        }

        /// <summary>
        /// Returns results in the order the controller gives them. When nothing matches, the list
        /// is empty rather than null.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> GetManyJobLabSection(List<int> id)
        {
            List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> stdSOs = new List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobLabSection> stds = new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController().GetMany(id);
                // Each entity gets its own new service object, so the returned items never share
                // an instance.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.JobLabSection std1 in stds)
                {
                    BraveNor.LIMS.ServiceObjects.JobLabSectionSO std2 = new BraveNor.LIMS.ServiceObjects.JobLabSectionSO();
                    TranslateBusinessEntityToServiceObject(std1, ref std2);
                    stdSOs.Add(std2);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSOs;
        }

        /// <summary>
        /// Holds the same mapping loop as GetManyJobLabSection, but selects by one job ID through
        /// GetManyByJobID.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> GetManyJobLabSectionByJobID(long id)
        {
            List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> stdSOs = new List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO>();
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController cnt = new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController();
                List<BraveNor.LIMS.DAL.BusinessEntities.JobLabSection> stds = cnt.GetManyByJobID(id);

                foreach (BraveNor.LIMS.DAL.BusinessEntities.JobLabSection std in stds)
                {
                    BraveNor.LIMS.ServiceObjects.JobLabSectionSO stdSO = new BraveNor.LIMS.ServiceObjects.JobLabSectionSO();
                    TranslateBusinessEntityToServiceObject(std, ref stdSO);
                    stdSOs.Add(stdSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSOs;
        }

        /// <summary>
        /// Builds proposed lab sections for the samples in a job without saving them, so each
        /// result keeps a default JobLabSectionID. A null sampleIDs skips all lookups and returns
        /// an empty list. Lab sections come from two sources: direct links from each sample's
        /// suite, and, for suites with no direct link, links from the scheme's digest code. Both
        /// sets are then limited to the lab sections the job's location search returns.
        /// </summary>
        public List<JobLabSectionSO> GetJobLabSectionsForSamples(long jobID, List<long> sampleIDs)
        {
            List<JobLabSectionSO> mergeSections = new List<JobLabSectionSO>();
            if (sampleIDs != null)
            {
                try
                {
                    JobSO job = new JobService().GetJobByID(jobID);
                    List<TestSO> tests = new TestService().GetTestByJobID(jobID);
                    // Keeps the tests whose SampleID is in sampleIDs and takes one SuiteID per
                    // suite, as strings for the link table lookup. For example, tests on suites
                    // 10, 10 and 11 give ["10", "11"].
                    var suiteIDs = tests?.Where(x => sampleIDs.Contains(x.SampleID))?.GroupBy(x => x.SuiteID)?.Select(x => x.First()?.SuiteID.ToString())?.ToList();

                    if (suiteIDs != null)
                    {
                        //Get All linkTable through the parameter
                        var linkTableValues = new LinkTableService().GetManyLinkTablesExtend("LabSection", "Variant", null, suiteIDs);

                        // Keeps one link row per SourceID. The SourceIDs then become the first
                        // list of candidate lab section IDs.
                        var linkTableValuesforSampleIds = linkTableValues?.GroupBy(x => x.SourceID).Select(x => x.First()).ToList();
                        var labSectionValuesforSampleIds = linkTableValuesforSampleIds?.Select(x => x.SourceID).ToList();
                        // Removes every suite that already has a direct link. Only suites with no
                        // direct lab section go on to the digest code lookup. For example, suites
                        // ["10", "11"] with a link from source "3" to target "10" leave candidates
                        // ["3"] and suites ["11"].
                        foreach (var linkTable in linkTableValues)
                        {
                            if (suiteIDs.Contains(linkTable.TargetID))
                            {
                                //Remove the occurance of the collated Variant
                                suiteIDs.Remove(linkTable.TargetID);
                            }
                        }

                        // Loads the schemes for the remaining suite IDs, passed as one
                        // comma-separated string.
                        List<SchemeSO> suiteVariant = new SchemeService().GetManySchemesBySchemeIDs(string.Join(",", suiteIDs));
                        if (suiteVariant != null)
                        {
                            // Collects the distinct digest codes of those schemes. Each code is
                            // then used to find the lab sections linked to it as a test method.
                            var schemeDigestCode = suiteVariant.GroupBy(x => x.DigestCode)?.Select(x => x.First()?.DigestCode)?.ToList();

                            //Check if the digest code in at least one of them and Get All linkTable through the digest code  
                            var linkTableTestMethod = new LinkTableService().GetManyLinkTablesExtend("LabSection", "TestMethod", null, schemeDigestCode);

                            // Keeps one SourceID per lab section found through a digest code.
                            var sourcetestMethodAsUseableLabsection = linkTableTestMethod?.GroupBy(x => x.SourceID)?.Select(x => x?.First()?.SourceID)?.ToList();
                            // Adds only the lab sections not already listed, so the candidates
                            // stay free of repeats. Continuing the example, if suite 11's digest
                            // code links to sources "3" and "7", the candidates become ["3", "7"].
                            foreach (var labsectionSource in sourcetestMethodAsUseableLabsection)
                            {
                                if (!labSectionValuesforSampleIds.Contains(labsectionSource))
                                {
                                    labSectionValuesforSampleIds.Add(labsectionSource);
                                }
                            }

                            //Filter Labsection according to site
                            WCFSearchParameter lsSP = new WCFSearchParameter();
                            // Only the first int slot is filled, with the job's LocationID. The
                            // other slots stay null, and a single true value is passed in
                            // SearchObjects.
                            lsSP.SearchInts = new int?[] { job?.LocationID, null, null, null, null, null, null };
                            lsSP.SearchStrings = new string[4];
                            lsSP.SearchObjects = new object[] { true };

                            List<LabSectionSO> allSectionData = new LabSectionService().LabSectionSearch(lsSP);
                            // This Select is deferred, so the Contains check below enumerates
                            // allSectionData again for each candidate.
                            var allLabsections = allSectionData?.Select(x => x.LabSectionID);

                            // Candidates that do not parse as integers are skipped. If the
                            // location search returned null, every parsed ID is accepted.
                            // Otherwise only IDs found in the search result are kept.
                            foreach (string labsection in labSectionValuesforSampleIds)
                            {
                                int labId;
                                if (int.TryParse(labsection, out labId))
                                {
                                    JobLabSectionSO labSection;
                                    if (allLabsections == null || allLabsections.Contains(labId))
                                    {
                                        labSection = new JobLabSectionSO();
                                        labSection.JobID = jobID;
                                        labSection.LabSectionID = labId;
                                        // For these proposed rows, SuiteLabSectionID is set to the
                                        // same value as LabSectionID.
                                        labSection.SuiteLabSectionID = labId;

                                        // Removes duplicates by numeric ID after parsing. For
                                        // example, the strings "3" and "03" both parse to 3 and
                                        // produce only one entry.
                                        if (mergeSections.Where(l => l.LabSectionID == labSection.LabSectionID).FirstOrDefault() == null)
                                        {
                                            mergeSections.Add(labSection);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
            }
            return mergeSections;
        }

        /// <summary>
        /// Returns analysis rows for several jobs at once. They are mapped with the analysis
        /// translator, not the JobLabSection one.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.JobLabSectionAnalysisSO> GetManyJobLabSectionAnalysisByManyJobID(List<long> ids)
        {
            List<BraveNor.LIMS.ServiceObjects.JobLabSectionAnalysisSO> stdSOs = new List<BraveNor.LIMS.ServiceObjects.JobLabSectionAnalysisSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobLabSectionAnalysis> stds = new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController().GetLabSectionAnalysisByManyJobID(ids);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.JobLabSectionAnalysis std1 in stds)
                {
                    BraveNor.LIMS.ServiceObjects.JobLabSectionAnalysisSO std2 = new BraveNor.LIMS.ServiceObjects.JobLabSectionAnalysisSO();
                    TranslateBusinessEntityToServiceObjectAnalysis(std1, ref std2);
                    stdSOs.Add(std2);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSOs;
        }

        /// <summary>
        /// Holds the same mapping loop as GetManyJobLabSectionByJobID, but for a list of job IDs
        /// sent in one controller call.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> GetManyJobLabSectionByManyJobID(List<long> ids)
        {
            List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> stdSOs = new List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobLabSection> stds = new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController().GetManyByManyJobID(ids);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.JobLabSection std1 in stds)
                {
                    BraveNor.LIMS.ServiceObjects.JobLabSectionSO std2 = new BraveNor.LIMS.ServiceObjects.JobLabSectionSO();
                    TranslateBusinessEntityToServiceObject(std1, ref std2);
                    stdSOs.Add(std2);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSOs;
        }

        /// <summary>
        /// Loads and maps every row the controller's GetAll returns, with no filter.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> GetAllJobLabSection()
        {
            List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> stdSOs = new List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobLabSection> stds = new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController().GetAll();
                foreach (BraveNor.LIMS.DAL.BusinessEntities.JobLabSection std1 in stds)
                {
                    BraveNor.LIMS.ServiceObjects.JobLabSectionSO std2 = new BraveNor.LIMS.ServiceObjects.JobLabSectionSO();
                    TranslateBusinessEntityToServiceObject(std1, ref std2);
                    stdSOs.Add(std2);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSOs;
        }

        /// <summary>
        /// Translates the caller's object into a new entity, inserts it, and then copies the entity
        /// returned by InsertOne back into that same stdSO. The caller's instance is therefore
        /// overwritten with the stored values. If InsertOne returns null, stdSO is returned
        /// unchanged.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.JobLabSectionSO InsertJobLabSection(BraveNor.LIMS.ServiceObjects.JobLabSectionSO stdSO)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobLabSection std = new BraveNor.LIMS.DAL.BusinessEntities.JobLabSection();
                TranslateServiceObjectToBusinessEntity(stdSO, ref std);
                std = new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController().InsertOne(std);
                TranslateBusinessEntityToServiceObject(std, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSO;
        }

        /// <summary>
        /// Translates all items before the single InsertMany call, so a failure during translation
        /// stops the insert before anything is sent.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> InsertManyJobLabSection(List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> jobLabSections)
        {
            List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> results = new List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobLabSection> i = new List<BraveNor.LIMS.DAL.BusinessEntities.JobLabSection>();
                foreach (BraveNor.LIMS.ServiceObjects.JobLabSectionSO std2 in jobLabSections)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobLabSection std1 = new BraveNor.LIMS.DAL.BusinessEntities.JobLabSection();
                    TranslateServiceObjectToBusinessEntity(std2, ref std1);
                    i.Add(std1);
                }
                // The results are built only from the list InsertMany returns, not from the input
                // list.
                List<BraveNor.LIMS.DAL.BusinessEntities.JobLabSection> alError = new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController().InsertMany(i);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.JobLabSection std1 in alError)
                {
                    BraveNor.LIMS.ServiceObjects.JobLabSectionSO std2 = new BraveNor.LIMS.ServiceObjects.JobLabSectionSO();
                    TranslateBusinessEntityToServiceObject(std1, ref std2);
                    results.Add(std2);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return results;
        }

        /// <summary>
        /// The entity passed to UpdateOne carries every mapped field from the caller's object,
        /// including CreatedBy and CreatedOn. Fields left unset on the service object are passed as
        /// their default values. For a change that keeps the stored values, see
        /// UpdateJobLabSectionTargetDate.
        /// </summary>
        public void UpdateJobLabSection(BraveNor.LIMS.ServiceObjects.JobLabSectionSO std)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobLabSection stdBE = new BraveNor.LIMS.DAL.BusinessEntities.JobLabSection();
                TranslateServiceObjectToBusinessEntity(std, ref stdBE);
                new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController().UpdateOne(stdBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first and then sends them in one UpdateMany call. A null element
        /// throws during translation before any update is sent.
        /// </summary>
        public void UpdateManyJobLabSection(List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> jobLabSections)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobLabSection> i = new List<BraveNor.LIMS.DAL.BusinessEntities.JobLabSection>();
                foreach (BraveNor.LIMS.ServiceObjects.JobLabSectionSO std2 in jobLabSections)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobLabSection std1 = new BraveNor.LIMS.DAL.BusinessEntities.JobLabSection();
                    TranslateServiceObjectToBusinessEntity(std2, ref std1);
                    i.Add(std1);
                }
                new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController().UpdateMany(i);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Changes the target date on one stored lab section row and then adjusts its job. The
        /// job's approval fields are cleared every time. The job's TargetDate is changed only when
        /// updateJobTargetDate is true. The writes are separate calls, so if a later one throws,
        /// the earlier ones have already been issued before the exception is logged and rethrown.
        /// </summary>
        public void UpdateJobLabSectionTargetDate(long jobLabSectionID, DateTime? targetDate, string message, bool updateJobTargetDate, string userName = null, DateTime? time = null, DateTime? maxJobTargetDate = null)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.ILSqlDataController cnt = new BraveNor.LIMS.DAL.BusinessLogic.ILSqlDataController();
                BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController jobLabSectionCnt = new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController();
                // Starts from the stored row, not from a caller's object, so every field not set
                // below keeps its saved value.
                BraveNor.LIMS.DAL.BusinessEntities.JobLabSection jobLabSection = jobLabSectionCnt.GetOne(jobLabSectionID);
                // The target date is always written, so passing null clears it.
                jobLabSection.TargetDate = targetDate;
                // A blank or whitespace-only message leaves the stored Reason unchanged.
                if (!string.IsNullOrWhiteSpace(message))
                {
                    jobLabSection.Reason = message;
                }
                // This test differs from the one for message: a userName made only of spaces is
                // still written, and only null or empty is ignored.
                if (!string.IsNullOrEmpty(userName))
                {
                    jobLabSection.LastUpdatedBy = userName;
                }
                if (time != null)
                {
                    jobLabSection.LastUpdatedOn = time;
                }
                jobLabSectionCnt.UpdateOne(jobLabSection);

                // The job is loaded through the lab section's JobID so that the SQL below can
                // address that job's row.
                BraveNor.LIMS.DAL.BusinessEntities.Job job = new BraveNor.LIMS.DAL.BusinessLogic.JobDataController().GetOne(jobLabSection.JobID);

                string executeScalarStr = string.Empty;
                // Exactly one of three statements is built, and all of them null
                // TargetDateApprovedBy and TargetDateApprovedOn. When updateJobTargetDate is true,
                // the job's TargetDate becomes maxJobTargetDate, or null if none is given. When it
                // is false, TargetDate is left as it is.
                if (updateJobTargetDate)
                {
                    if (!maxJobTargetDate.HasValue)
                    {
                        // Update job target date
                        executeScalarStr = string.Format("UPDATE Job SET TargetDateApprovedBy=null, TargetDateApprovedOn=null, TargetDate =null WHERE JobID = '{0}'", job.JobID);
                    }
                    else
                    {
                        // The date is written as a four-digit year, two-digit month and two-digit
                        // day with no separators, then a space and a 24-hour time with seconds.
                        executeScalarStr = string.Format("UPDATE Job SET TargetDateApprovedBy=null, TargetDateApprovedOn=null, TargetDate = '{0}' WHERE JobID = '{1}'",
                            maxJobTargetDate.Value.ToString("yyyyMMdd HH:mm:ss"), job.JobID);
                    }
                }
                else
                {
                    // Leave the target date as same and remove approved dates
                    executeScalarStr = string.Format("UPDATE Job SET TargetDateApprovedBy=null, TargetDateApprovedOn=null WHERE JobID = '{0}'", job.JobID);
                }

                cnt.ExecuteNonQuery(executeScalarStr);

                // Only jobs whose DivisionID is 5 also have their tests' AnalysisRequiredOn
                // changed.
                if (job.DivisionID == 5)
                {
                    List<DAL.BusinessEntities.Test> tests = new BraveNor.LIMS.DAL.BusinessLogic.TestDataController().GetTestByJobID(job.JobID);

                    // Collects the distinct suite IDs of the job's tests. It then keeps only the
                    // schemes whose LabSectionID equals this row's SuiteLabSectionID, not its
                    // LabSectionID.
                    var schemes = new BraveNor.LIMS.DAL.BusinessLogic.SchemeDataController().GetManySchemesBySchemeIDs(string.Join(",", tests.Select(obj => obj.SuiteID).Distinct())).Where(obj => obj.LabSectionID == jobLabSection.SuiteLabSectionID);

                    // When no scheme matches, no Test update is run.
                    if (schemes.Count() > 0)
                    {
                        // The test date follows maxJobTargetDate, not targetDate. It is set
                        // whatever updateJobTargetDate is, so with no maximum given, the matching
                        // tests' AnalysisRequiredOn is cleared.
                        if (!maxJobTargetDate.HasValue)
                        {
                            executeScalarStr = string.Format("UPDATE Test SET AnalysisRequiredOn = null WHERE JobID = '{0}' and SuiteID in ({1})", job.JobID, string.Join(",", schemes.Select(obj => obj.SchemeID)));
                        }
                        else
                        {
                            // Limits the update to the matching scheme IDs, joined by commas for
                            // the IN list, and formats the date the same way as for the job.
                            executeScalarStr = string.Format("UPDATE Test SET AnalysisRequiredOn = '{0}' WHERE JobID = '{1}' and SuiteID in ({2})",
                                maxJobTargetDate.Value.ToString("yyyyMMdd HH:mm:ss"), job.JobID, string.Join(",", schemes.Select(obj => obj.SchemeID)));
                        }

                        cnt.ExecuteNonQuery(executeScalarStr);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole service object is translated into the entity passed to DeleteOne. The row it
        /// deletes depends on the data controller.
        /// </summary>
        public void DeleteJobLabSection(BraveNor.LIMS.ServiceObjects.JobLabSectionSO std)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobLabSection stdBE = new BraveNor.LIMS.DAL.BusinessEntities.JobLabSection();
                TranslateServiceObjectToBusinessEntity(std, ref stdBE);
                new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController().DeleteOne(stdBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first and then deletes them in one DeleteMany call. A null element
        /// throws before any delete is sent.
        /// </summary>
        public void DeleteManyJobLabSection(List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> jobLabSections)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobLabSection> i = new List<BraveNor.LIMS.DAL.BusinessEntities.JobLabSection>();
                foreach (BraveNor.LIMS.ServiceObjects.JobLabSectionSO std2 in jobLabSections)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobLabSection std1 = new BraveNor.LIMS.DAL.BusinessEntities.JobLabSection();
                    TranslateServiceObjectToBusinessEntity(std2, ref std1);
                    i.Add(std1);
                }
                new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController().DeleteMany(i);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter unchanged to the controller and maps each returned row.
        /// Unlike the other methods, it returns from inside the try block.
        /// </summary>
        public List<JobLabSectionSO> JobLabSectionSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO> stdSOs = new List<BraveNor.LIMS.ServiceObjects.JobLabSectionSO>();
                List<BraveNor.LIMS.DAL.BusinessEntities.JobLabSection> stds = new BraveNor.LIMS.DAL.BusinessLogic.JobLabSectionDataController().Search(parameter);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.JobLabSection std1 in stds)
                {
                    BraveNor.LIMS.ServiceObjects.JobLabSectionSO std2 = new BraveNor.LIMS.ServiceObjects.JobLabSectionSO();
                    TranslateBusinessEntityToServiceObject(std1, ref std2);
                    stdSOs.Add(std2);
                }
                return stdSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobLabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null entity leaves the target untouched. Callers therefore get a default object, not
        /// null, for a missing row. Fourteen properties are copied one by one, mirroring
        /// TranslateServiceObjectToBusinessEntity. A new property needs a line in both methods to
        /// make the round trip.
        /// </summary>
        public void TranslateBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.JobLabSection _objBE, ref JobLabSectionSO _objSO)
        {
            if (_objBE == null)
                return;

            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.JobID = _objBE.JobID;
            _objSO.JobLabSectionID = _objBE.JobLabSectionID;
            _objSO.LabSectionID = _objBE.LabSectionID;
            _objSO.TargetDate = _objBE.TargetDate;
            _objSO.TotalScheme = _objBE.TotalScheme;
            _objSO.TotalSchemeNames = _objBE.TotalSchemeNames;
            _objSO.SuiteLabSectionID = _objBE.SuiteLabSectionID;
            _objSO.Reason = _objBE.Reason;
            _objSO.Flags = _objBE.Flags;
        }

        /// <summary>
        /// There is no null check here, so a null service object throws. Every property is
        /// overwritten, including audit fields and RCount.
        /// </summary>
        public void TranslateServiceObjectToBusinessEntity(JobLabSectionSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.JobLabSection _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.JobID = _objSO.JobID;
            _objBE.JobLabSectionID = _objSO.JobLabSectionID;
            _objBE.LabSectionID = _objSO.LabSectionID;
            _objBE.TargetDate = _objSO.TargetDate;
            _objBE.TotalScheme = _objSO.TotalScheme;
            _objBE.TotalSchemeNames = _objSO.TotalSchemeNames;
            _objBE.SuiteLabSectionID = _objSO.SuiteLabSectionID;
            _objBE.Reason = _objSO.Reason;
            _objBE.Flags = _objSO.Flags;
        }

        /// <summary>
        /// A null entity leaves the target unchanged. Seven properties are copied.
        /// </summary>
        public void TranslateBusinessEntityToServiceObjectAnalysis(BraveNor.LIMS.DAL.BusinessEntities.JobLabSectionAnalysis _objBE, ref BraveNor.LIMS.ServiceObjects.JobLabSectionAnalysisSO _objSO)
        {
            if (_objBE == null)
                return;

            _objSO.LabSectionID = _objBE.LabSectionID;
            _objSO.JobID = _objBE.JobID;
            _objSO.LabSectionName = _objBE.LabSectionName;
            _objSO.SchemeName = _objBE.SchemeName;
            _objSO.StatusName = _objBE.StatusName;
            _objSO.DateApproved = _objBE.DateApproved;
            _objSO.Reportable = _objBE.Reportable;
        }

        /// <summary>
        /// This is the reverse of the analysis mapping, with the same seven properties and no null
        /// check on the service object.
        /// </summary>
        public void TranslateServiceObjectToBusinessEntityAnalysis(BraveNor.LIMS.ServiceObjects.JobLabSectionAnalysisSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.JobLabSectionAnalysis _objBE)
        {
            _objBE.LabSectionID = _objSO.LabSectionID;
            _objBE.LabSectionName = _objSO.LabSectionName;
            _objBE.SchemeName = _objSO.SchemeName;
            _objBE.StatusName = _objSO.StatusName;
            _objBE.JobID = _objSO.JobID;
            _objBE.DateApproved = _objSO.DateApproved;
            _objBE.Reportable = _objSO.Reportable;
        }
    }
}
