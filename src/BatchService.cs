/*
 * Converts Batch records between the BatchSO service objects and the DAL Batch business entities,
 * and passes each read, insert, update, delete and search on to a BatchDataController. Each public
 * method creates its own controllers, so the class keeps no state between calls. Two private copy
 * methods translate in each direction over the same set of fields. BatchSearch adds job names, a
 * pilot flag, first-sample details and note counts to the search results, taken from a
 * stored-procedure query and a note lookup. UpdateBatchData inserts samples, tests, results and
 * batch objects in that order, and links each later item to rows inserted earlier by matching Tag
 * strings.
 */
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.ServiceObjects;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Each method wraps its work in a catch that rethrows with a bare throw, so controller
    /// exceptions reach the caller unchanged and keep their original stack trace.
    /// </summary>
    public class BatchService
    {
        /// <summary>
        /// This Service call for Batch; To get the single Batch details This Service call will call the GetOne() from the BatchDataController
        /// </summary>
        /// <param name="id"></param>
        /// <returns>result as BatchSO object</returns>
        public BatchSO GetBatchByID(long id)
        {
            // The result object exists before the call, and the translation fills its properties
            // in place. Every field of objBE is read, so a null entity from GetOne ends in a
            // NullReferenceException rather than an empty BatchSO.
            var objSO = new BatchSO();
            try
            {
                var batchDAO = new BraveNor.LIMS.DAL.BusinessLogic.BatchDataController();
                var objBE = batchDAO.GetOne(id);
                TranslateBatchBusinessEntityToServiceObject(objBE, ref objSO);
                return objSO;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This Service call for Batch; To get multiple Batch details. This Service call will call the GetMany() from the BatchDataController
        /// </summary>
        /// <param name="id"></param>
        /// <returns>result as List<BatchSO> object</returns>
        public List<BatchSO> GetManyBatch(List<long> id)
        {
            var lstSO = new List<BatchSO>();
            try
            {
                var batchDAO = new BraveNor.LIMS.DAL.BusinessLogic.BatchDataController();
                // One fresh BatchSO is built for each entity the controller returns, in the
                // controller's order, so the count and order of the result follow GetMany and not
                // the id list passed in.
                var lstBatch = batchDAO.GetMany(id);

                foreach (var item in lstBatch)
                {
                    var objSO = new BatchSO();
                    TranslateBatchBusinessEntityToServiceObject(item, ref objSO);
                    lstSO.Add(objSO);
                }
                return lstSO;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This Service call for Batch; To get all the Batch list. This Service call will call the GetAll() from the BatchDataController
        /// </summary>
        /// <returns>result as List<BatchSO> object</returns>
        public List<BatchSO> GetAllBatch()
        {
            var lstSO = new List<BatchSO>();
            try
            {
                var batchDAO = new BraveNor.LIMS.DAL.BusinessLogic.BatchDataController();
                var lstBatch = batchDAO.GetAll();

                // A new BatchSO is used for each entity, so no returned item shares state with
                // another. An empty GetAll result gives an empty list, not null.
                foreach (var item in lstBatch)
                {
                    var objSO = new BatchSO();
                    TranslateBatchBusinessEntityToServiceObject(item, ref objSO);
                    lstSO.Add(objSO);
                }
                return lstSO;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This Service call for Batch; To Insert the Batch details. This Service call will call the InsertOne() from the BatchDataController
        /// </summary>
        /// <param name="Batch"></param>
        /// <returns>result as BatchSO object</returns>
        public BatchSO InsertBatch(BatchSO Batch)
        {
            try
            {
                var objBE = new BraveNor.LIMS.DAL.BusinessEntities.Batch();
                TranslateBatchServiceObjectToBusinessEntity(Batch, ref objBE);

                var batchDAO = new BraveNor.LIMS.DAL.BusinessLogic.BatchDataController();
                // Only CreatedBy, CreatedOn and BatchID are copied back from the inserted entity
                // onto the caller's own object, which is then returned. For example, a BatchSO
                // sent with BatchID 0 comes back as the same instance with BatchID 42 if the
                // controller assigned 42. All its other fields keep the caller's values.
                var updatedBE = batchDAO.InsertOne(objBE);

                Batch.CreatedBy = updatedBE.CreatedBy;
                Batch.CreatedOn = updatedBE.CreatedOn;
                Batch.BatchID = updatedBE.BatchID;

                return Batch;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This Service call for Batch; To Insert multiple Batch details. This Service call will call the InsertMany() from the BatchDataController
        /// </summary>
        /// <param name="Batch"></param>
        /// <returns>result as List<BatchSO> object</returns>
        public List<BatchSO> InsertManyBatch(List<BatchSO> Batch)
        {
            var objSOResult = new List<BatchSO>();
            try
            {
                var lstBatch = new List<BraveNor.LIMS.DAL.BusinessEntities.Batch>();
                foreach (var item in Batch)
                {
                    var objBE = new BraveNor.LIMS.DAL.BusinessEntities.Batch();
                    TranslateBatchServiceObjectToBusinessEntity(item, ref objBE);
                    lstBatch.Add(objBE);
                }

                var batchDAO = new BraveNor.LIMS.DAL.BusinessLogic.BatchDataController();
                // Unlike InsertBatch, the result is built from fresh BatchSO objects translated
                // from the returned entities. The caller's input list is not updated, and each
                // result item carries every field the controller returned.
                var lstUpdatedBE = batchDAO.InsertMany(lstBatch);

                foreach (var item in lstUpdatedBE)
                {
                    var objSO = new BatchSO();
                    TranslateBatchBusinessEntityToServiceObject(item, ref objSO);
                    objSOResult.Add(objSO);
                }

                return objSOResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This Service call for Batch; To Update the Batch details. This Service call will call the UpdateOne() from the BatchDataController
        /// </summary>
        /// <param name="Batch"></param>
        public void UpdateBatch(BatchSO Batch)
        {
            try
            {
                var objBE = new BraveNor.LIMS.DAL.BusinessEntities.Batch();
                // Every translated field is handed to UpdateOne, including the created, approved,
                // locked and NoteCount values, so those fields must be filled in on the BatchSO
                // and not left at their defaults.
                TranslateBatchServiceObjectToBusinessEntity(Batch, ref objBE);

                var batchDAO = new BraveNor.LIMS.DAL.BusinessLogic.BatchDataController();
                batchDAO.UpdateOne(objBE);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This Service call for Batch; To Update the multiple Batch details. This Service call will call the UpdateMany() from the BatchDataController
        /// </summary>
        /// <param name="Batch"></param>
        public void UpdateManyBatch(List<BatchSO> Batch)
        {
            try
            {
                var lstBatch = new List<BraveNor.LIMS.DAL.BusinessEntities.Batch>();
                foreach (var item in Batch)
                {
                    var objBE = new BraveNor.LIMS.DAL.BusinessEntities.Batch();
                    TranslateBatchServiceObjectToBusinessEntity(item, ref objBE);
                    lstBatch.Add(objBE);
                }

                var batchDAO = new BraveNor.LIMS.DAL.BusinessLogic.BatchDataController();
                batchDAO.UpdateMany(lstBatch);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This Service call for Batch; To Delete the Batch details. This Service call will call the DeleteOne() from the BatchDataController
        /// </summary>
        /// <param name="Batch"></param>
        public void DeleteBatch(BatchSO Batch)
        {
            try
            {
                var objBE = new BraveNor.LIMS.DAL.BusinessEntities.Batch();
                // The whole BatchSO is translated and passed on, so the controller receives a
                // complete entity rather than a bare id.
                TranslateBatchServiceObjectToBusinessEntity(Batch, ref objBE);

                var batchDAO = new BraveNor.LIMS.DAL.BusinessLogic.BatchDataController();
                batchDAO.DeleteOne(objBE);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This Service call for Batch; To Delete the multiple Batch details. This Service call will call the DeleteMany() from the BatchDataController
        /// </summary>
        /// <param name="Batch"></param>
        public void DeleteManyBatch(List<BatchSO> Batch)
        {
            try
            {
                var lstBatch = new List<BraveNor.LIMS.DAL.BusinessEntities.Batch>();
                foreach (var item in Batch)
                {
                    var objBE = new BraveNor.LIMS.DAL.BusinessEntities.Batch();
                    TranslateBatchServiceObjectToBusinessEntity(item, ref objBE);
                    lstBatch.Add(objBE);
                }

                var batchDAO = new BraveNor.LIMS.DAL.BusinessLogic.BatchDataController();
                batchDAO.DeleteMany(lstBatch);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the batch search and then enriches each result with one job query and one note
        /// query for all matched batches. These are not run once per batch.
        /// </summary>
        public List<BatchSO> BatchSearch(WCFSearchParameter parameter)
        {
            try
            {
                var lstBatchSO = new List<BatchSO>();
                var lstBatch = new BraveNor.LIMS.DAL.BusinessLogic.BatchDataController().Search(parameter);
                // The matched batch ids drive both the job query and the note lookup below.
                var batchIDs = lstBatch.Select(obj => obj.BatchID).ToList();
                // SearchStrings names the six result columns in order: batch id, job name, job
                // type, first trial sample, barcode and category id. The exec text joins the ids
                // with commas. For example, batches 3 and 8 give "exec
                // GetBatchJobNameByBatchIDsSearch @batchIds = '3,8'".
                WCFSearchParameter jobSearchParam = new WCFSearchParameter()
                {
                    SearchStrings = new string[] { "BatchID", "JobName", "JobTypeName", "FirstTrialSample", "FirstSampleBarcode","FirstSampleCategoryID"},
                    SearchObjects = new object[] {null, null, "exec GetBatchJobNameByBatchIDsSearch @batchIds = '" + string.Join(",", batchIDs) + "'" }
                };
                var jobSearchResult = new BraveNor.LIMS.DAL.BusinessLogic.ILSqlDataController().GenericSearch(jobSearchParam, null);
                var jobListResult = new List<Tuple<long, string, string>>();
                var firstSampleDetails = new Dictionary<long, Tuple<string, long?, int?>>();
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ILSql item in jobSearchResult)
                {
                    // A row with no Results array, or with fewer than three values, is skipped.
                    // Each kept row adds one job tuple of batch id, job name and job type name.
                    if (item.Results != null && item.Results.Length >= 3)
                    {
                        jobListResult.Add(Tuple.Create(Convert.ToInt64(item.Results[0]), Convert.ToString(item.Results[1]), Convert.ToString(item.Results[2])));
                        string firstTrialSample = Convert.ToString(item.Results[3]);
                        long? firstSampleBarcode = null;
                        int? firstSampleCategoryID = null;
                        // The null checks keep a missing barcode or category as null.
                        // Convert.ToInt64 and Convert.ToInt32 would turn a null into 0.
                        if (item.Results[4] != null) firstSampleBarcode = Convert.ToInt64(item.Results[4]);
                        if (item.Results[5] != null) firstSampleCategoryID = Convert.ToInt32(item.Results[5]);
                        // The details are keyed by batch id, so when a batch has several job rows,
                        // the last row read wins. For example, if batch 3 has two rows, the second
                        // row's sample details are kept.
                        firstSampleDetails[Convert.ToInt64(item.Results[0])] = Tuple.Create(firstTrialSample, firstSampleBarcode, firstSampleCategoryID);
                    }
                }
                // Each dictionary value is the grouping of every job tuple for one batch id. A
                // batch with three jobs therefore maps to a group of three tuples.
                var jobListGrouped = jobListResult.GroupBy(x => x.Item1).ToDictionary(x => x.Key);
                // Notes are keyed by a "Batch." prefix plus the id, for example "Batch.3". The
                // same form is rebuilt below to count notes for each batch.
                var batchBelongsTos = batchIDs.Select(obj => "Batch." + obj).ToList();

                var notes = new BraveNor.LIMS.DAL.BusinessLogic.NoteDataController().SearchByBelongsToListAndNoteType(batchBelongsTos, 1);
                foreach (var batch in lstBatch)
                {
                    var objSO = new BatchSO();
                    TranslateBatchBusinessEntityToServiceObject(batch, ref objSO);
                    lstBatchSO.Add(objSO);

                    // Only batches with at least one job row get IsPilotBatch, JobNames,
                    // first-sample details and NoteCount set here. Batches with no jobs keep the
                    // values from translation, including the entity's own NoteCount.
                    if (jobListGrouped.TryGetValue(batch.BatchID, out var jobs))
                    {
                        // The batch counts as pilot if any of its jobs has a job type exactly
                        // equal to "Pilot", compared case-sensitively. The tuples are reference
                        // types, so FirstOrDefault returns null when none match.
                        if (jobs.FirstOrDefault(obj => obj.Item3 == "Pilot") == null)
                        {
                            objSO.IsPilotBatch = false;
                        }
                        else
                        {
                            objSO.IsPilotBatch = true;
                        }
                        // Job names are joined in row order. For example, jobs "Alpha" and "Beta"
                        // give "Alpha, Beta".
                        objSO.JobNames = string.Join(", ", jobs.Select(x => x.Item2));
                        if (firstSampleDetails.TryGetValue(batch.BatchID, out var detail))
                        {
                            objSO.FirstTrialSample = detail.Item1;
                            objSO.FirstSampleBarcode = detail.Item2;
                            objSO.FirstSampleCategoryID = detail.Item3;
                        }
                        // This overwrites the NoteCount copied from the entity with a count of the
                        // fetched notes whose BelongsTo matches this batch. The count scans the
                        // whole note list once for each batch.
                        objSO.NoteCount = notes.Count(obj => obj.BelongsTo == "Batch." + objSO.BatchID);
                    }
                }
                return lstBatchSO;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The nullable scheme id is passed to the controller as it is. Each returned entity
        /// becomes a fresh BatchSO in the controller's order.
        /// </summary>
        public List<BatchSO> GetBatchByBatchIDAndSchemeID(long batchID, int? schemeID)
        {
            var lstSO = new List<BatchSO>();
            try
            {
                var batchDao = new BraveNor.LIMS.DAL.BusinessLogic.BatchDataController();
                var batchListResult = batchDao.GetBatchByBatchIDAndSchemeID(batchID, schemeID);
                foreach (var item in batchListResult)
                {
                    var objSO = new BatchSO();
                    TranslateBatchBusinessEntityToServiceObject(item, ref objSO);
                    lstSO.Add(objSO);
                }
                return lstSO;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This follows the same pattern as the lookup by id, but matches on batch name. An empty
        /// controller result gives an empty list.
        /// </summary>
        public List<BatchSO> GetBatchByBatchNameAndSchemeID(string batchName, int? schemeID)
        {
            var lstSO = new List<BatchSO>();
            try
            {
                var batchDao = new BraveNor.LIMS.DAL.BusinessLogic.BatchDataController();
                var batchListResult = batchDao.GetBatchByBatchNameAndSchemeID(batchName, schemeID);
                foreach (var item in batchListResult)
                {
                    var objSO = new BatchSO();
                    TranslateBatchBusinessEntityToServiceObject(item, ref objSO);
                    lstSO.Add(objSO);
                }
                return lstSO;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The order of steps matters. Samples are inserted first so that tests can take their
        /// SampleID, and tests are inserted before results and batch objects, which take TestID and
        /// SampleID from the inserted tests. Links are made only through Tag strings, and any item
        /// whose tag matches nothing keeps the ids it arrived with.
        /// </summary>
        public void UpdateBatchData(List<SampleSO> sampleSos, List<TestSO> testSos, List<ResultSO> resultSos, List<BatchObjectsSO> batchObjects)
        {
            try
            {

                // ************** Sample Processing **************
                SampleService sampleService = new SampleService();
                var insertedSamples = sampleService.InsertManySamples(sampleSos);


                // ************** Test Processing **************
                //Assigning SampleID based on Tag for Test
                foreach (TestSO testSo in testSos)
                {
                    if (!string.IsNullOrEmpty(testSo.Tag))
                    {
                        // A test tag holds '#'-separated parts. The first part starting with
                        // "Sample" is compared with the inserted sample tags. For example,
                        // "Sample1#Test2" gives "Sample1", and the inserted sample tagged
                        // "Sample1" supplies the SampleID.
                        string[] separateTag = testSo.Tag.Split('#');
                        string sampleTag = separateTag.FirstOrDefault(x => x.StartsWith("Sample"));
                        if (!string.IsNullOrEmpty(sampleTag))
                        {
                            // If several inserted samples share the tag, the first one in the
                            // returned list is used.
                            var tagSample = insertedSamples.FirstOrDefault(x => sampleTag.Equals(x.Tag));
                            if (tagSample != null)
                            {
                                testSo.SampleID = tagSample.SampleID;
                            }
                        }
                    }
                }
                TestService testService = new TestService();
                // The inserted tests keep their Tag values, which are the only link used below to
                // give results and batch objects their TestID and SampleID.
                var insertedTest = testService.InsertManyTest(testSos, null);

                // ************** Result Processing ************
                // Assign TestId and SampleId for Results
                foreach (ResultSO resultSo in resultSos)
                {
                    if (!string.IsNullOrEmpty(resultSo.Tag))
                    {
                        // A result must match a test's whole Tag string, not one '#' part of it. A
                        // result tagged "Sample1#Test2" attaches only to the test tagged exactly
                        // "Sample1#Test2".
                        var tagSample = insertedTest.FirstOrDefault(x => resultSo.Tag.Equals(x.Tag));
                        if (tagSample != null)
                        {
                            resultSo.TestID = tagSample.TestID;
                            resultSo.SampleID = tagSample.SampleID;
                        }
                    }
                }

                ResultService resultService = new ResultService();
                resultService.InsertManyXML(resultSos, null, 0L, -1L);

                // ************** BatchObject Processing **************
                // Assign associate objectid for batchobject
                foreach (BatchObjectsSO batchObjectsSo in batchObjects)
                {
                    // Every batch object is marked "Insert" before matching, whether or not it has
                    // a tag. Here a whitespace-only tag is skipped, while the test and result
                    // loops treat any non-empty tag as present.
                    batchObjectsSo.ActionRequired = "Insert";
                    if (!string.IsNullOrWhiteSpace(batchObjectsSo.Tag))
                    {
                        var tagSample = insertedTest.FirstOrDefault(x => batchObjectsSo.Tag.Equals(x.Tag));
                        if (tagSample != null)
                        {
                            // A matched batch object takes the test's id as its ObjectID, and the
                            // sample id comes from the same test, so both point at one inserted
                            // test row.
                            batchObjectsSo.ObjectID = tagSample.TestID;
                            batchObjectsSo.SampleID = tagSample.SampleID;
                        }
                    }
                }

                BatchObjectsService batchObjectsService = new BatchObjectsService();
                batchObjectsService.ProcessManyBatchObjectsXML(batchObjects);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<long> GetAllBatchesByJobANDScheme(long jobID, int schemeID)
        {
            var ret = new List<long>();
            try
            {
                var searchParam = new WCFSearchParameter()
                {
                    SearchStrings = new string[] { "BatchID" },
                    SearchObjects = new object[] { null,null, $"exec GetAllBatchesByJobANDScheme @jobID={jobID}, @schemeID={schemeID}" }
                };
                var searchResults = new BraveNor.LIMS.DAL.BusinessLogic.ILSqlDataController().GenericSearch(searchParam, null);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ILSql item in searchResults)
                {
                    if (item.Results != null && item.Results.Length >= 1)
                    {
                        // A row whose Results array is null or empty is skipped. Any other row
                        // adds exactly one id.
                        ret.Add(Convert.ToInt64(item.Results[0]));
                    }
                }
                return ret;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Translate DAO BE object into SO data object
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateBatchBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.Batch _objBE, ref BatchSO _objSO)
        {

            // Every property of the target is overwritten from the entity, with no null checks.
            // IsPilotBatch, JobNames and the first-sample fields are not copied, so they keep
            // whatever the target already held; on the fresh objects used here those are defaults
            // until BatchSearch sets them.
            _objSO.RCount = _objBE.RCount;
            _objSO.BatchID = _objBE.BatchID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.Prefix = _objBE.Prefix;
            _objSO.Name = _objBE.Name;
            _objSO.StatusID = _objBE.StatusID;
            _objSO.BatchStartDate = _objBE.BatchStartDate;
            _objSO.BatchFinishDate = _objBE.BatchFinishDate;
            _objSO.BatchSize = _objBE.BatchSize;
            _objSO.Description = _objBE.Description;
            _objSO.Comment = _objBE.Comment;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastModifiedBy = _objBE.LastModifiedBy;
            _objSO.LastModifiedOn = _objBE.LastModifiedOn;
            _objSO.Flag = _objBE.Flag;
            _objSO.Active = _objBE.Active;
            _objSO.TemplateBatchID = _objBE.TemplateBatchID;
            _objSO.ReceivedOn = _objBE.ReceivedOn;
            _objSO.ReceivedBy = _objBE.ReceivedBy;
            _objSO.ApprovedOn = _objBE.ApprovedOn;
            _objSO.ApprovedBy = _objBE.ApprovedBy;
            _objSO.ReportedOn = _objBE.ReportedOn;
            _objSO.ReportedBy = _objBE.ReportedBy;
            _objSO.CancelledOn = _objBE.CancelledOn;
            _objSO.CancelledBy = _objBE.CancelledBy;
            _objSO.LockedBy = _objBE.LockedBy;
            _objSO.IsLocked = _objBE.IsLocked;
            _objSO.LockedOn = _objBE.LockedOn;
            _objSO.NoOfInstruments = _objBE.NoOfInstruments;
            _objSO.TargetWeight = _objBE.TargetWeight;
            _objSO.Tolerance = _objBE.Tolerance;
            _objSO.NoteCount = _objBE.NoteCount;
            _objSO.IsTargetWeightRange = _objBE.IsTargetWeightRange;
            _objSO.MinTargetWeight = _objBE.MinTargetWeight;
            _objSO.MaxTargetWeight = _objBE.MaxTargetWeight;
            _objSO.TargetVolume = _objBE.TargetVolume;
            _objSO.QCVolume = _objBE.QCVolume;
            _objSO.VolumeTestItem = _objBE.VolumeTestItem;
            _objSO.CatchWeight = _objBE.CatchWeight;
            _objSO.CatchWeightUnitID = _objBE.CatchWeightUnitID;
            _objSO.Value1 = _objBE.Value1;
            _objSO.Value2 = _objBE.Value2;
            _objSO.Value3 = _objBE.Value3;
        }

        /// <summary>
        /// Translate SO data object into DAO BE object
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateBatchServiceObjectToBusinessEntity(BatchSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.Batch _objBE)
        {
            // This copies the same field set as the entity-to-object translation, in reverse. A
            // field added to one method but not the other will not survive a round trip through
            // insert, update or delete.
            _objBE.RCount = _objSO.RCount;
            _objBE.BatchID = _objSO.BatchID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.Prefix = _objSO.Prefix;
            _objBE.Name = _objSO.Name;
            _objBE.StatusID = _objSO.StatusID;
            _objBE.BatchStartDate = _objSO.BatchStartDate;
            _objBE.BatchFinishDate = _objSO.BatchFinishDate;
            _objBE.BatchSize = _objSO.BatchSize;
            _objBE.Description = _objSO.Description;
            _objBE.Comment = _objSO.Comment;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastModifiedBy = _objSO.LastModifiedBy;
            _objBE.LastModifiedOn = _objSO.LastModifiedOn;
            _objBE.Flag = _objSO.Flag;
            _objBE.Active = _objSO.Active;
            _objBE.TemplateBatchID = _objSO.TemplateBatchID;
            _objBE.ReceivedOn = _objSO.ReceivedOn;
            _objBE.ReceivedBy = _objSO.ReceivedBy;
            _objBE.ApprovedOn = _objSO.ApprovedOn;
            _objBE.ApprovedBy = _objSO.ApprovedBy;
            _objBE.ReportedOn = _objSO.ReportedOn;
            _objBE.ReportedBy = _objSO.ReportedBy;
            _objBE.CancelledOn = _objSO.CancelledOn;
            _objBE.CancelledBy = _objSO.CancelledBy;
            _objBE.LockedBy = _objSO.LockedBy;
            _objBE.IsLocked = _objSO.IsLocked;
            _objBE.LockedOn = _objSO.LockedOn;
            _objBE.NoOfInstruments = _objSO.NoOfInstruments;
            _objBE.TargetWeight = _objSO.TargetWeight;
            _objBE.Tolerance = _objSO.Tolerance;
            _objBE.NoteCount = _objSO.NoteCount;
            _objBE.IsTargetWeightRange = _objSO.IsTargetWeightRange;
            _objBE.MinTargetWeight = _objSO.MinTargetWeight;
            _objBE.MaxTargetWeight = _objSO.MaxTargetWeight;
            _objBE.TargetVolume = _objSO.TargetVolume;
            _objBE.QCVolume = _objSO.QCVolume;
            _objBE.VolumeTestItem = _objSO.VolumeTestItem;
            _objBE.CatchWeight = _objSO.CatchWeight;
            _objBE.CatchWeightUnitID = _objSO.CatchWeightUnitID;
            _objBE.Value1 = _objSO.Value1;
            _objBE.Value2 = _objSO.Value2;
            _objBE.Value3 = _objSO.Value3;
        }
    }
}
