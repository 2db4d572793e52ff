/*
 * Turns a job's samples into storage records: primary boxes, optional sample-preparation rows, and
 * one secondary item per sample linked to its box. LogSampleIntoStorage loads the job's samples
 * and tests and drops those with excluded flags or statuses. For each creation model it then
 * narrows the samples to that model's location and material, optionally deletes earlier records,
 * and works out how many boxes are needed. CreateStorageRecords then calls CreateStorageItem to
 * insert the boxes and stamp barcodes, and adds preparation rows for coarse material. Last it
 * calls CreateStorageSecondaryItem, which needs the box IDs assigned by that insert; both steps
 * walk the samples in chunks of samplesPerBox, so box i holds chunk i.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class StorageService
    {
        /// <summary>
        /// Here we have the method to create the secondary boxes, links the samples to the boxes
        /// and links the samples to the primary box to save into the database
        /// </summary>
        /// <param name="selectedJob"></param>
        /// <param name="creationModels"></param>
        /// <param name="sampleFlagsToExclude"></param>
        /// <param name="sampleStatusIDsToExclude"></param>
        /// <param name="testFlagsToExclude"></param>
        /// <param name="testStatusIDsToExclude"></param>
        /// <returns></returns>
        public Tuple<List<StorageItemSO>, List<StorageSecondaryItemSO>> LogSampleIntoStorage(JobSO selectedJob, List<StorageCreationModelSO> creationModels, List<long> sampleFlagsToExclude = null, List<int> sampleStatusIDsToExclude = null, List<int> testFlagsToExclude = null, List<int> testStatusIDsToExclude = null)
        {
            try
            {
                // Sample types whose Flags have bit 1 set are collected so that coarse-material
                // boxes can leave those sample types out further down.
                List<SampleTypeSO> allSampleTypes = new SampleTypeService()?.GetAllSampleType();
                List<SampleTypeSO> pulpSampleTypes = allSampleTypes?.Where(s => (s.Flags & 1) == 1)?.ToList();
                SampleTypeSO jobSampleType = null;
                // The job's own sample type is later passed to box naming. It is taken from the
                // loaded list when that list has entries, is otherwise fetched directly by ID, and
                // stays null when the job has no positive SampleTypeID.
                if (selectedJob.SampleTypeID.GetValueOrDefault(0) > 0)
                {
                    if (allSampleTypes == null || allSampleTypes.Count() == 0)
                    {
                        jobSampleType = new SampleTypeService().GetSampleTypeBySampleTypeID((int)selectedJob.SampleTypeID);
                    }
                    else
                    {
                        jobSampleType = allSampleTypes.Find(s => s.SampleTypeID == (int)selectedJob.SampleTypeID);
                    }
                }

                List<SampleSO> samples = null;
                // With no valid job ID, the name format stays empty and samples stays null, which
                // makes the method return null below.
                string boxNameFormat = string.Empty;
                if (selectedJob != null && selectedJob.JobID > 0)
                {
                    boxNameFormat = GetBoxNameFormat(selectedJob.LocationID, true);
                    samples = new SampleService().GetSamplesByJobID(selectedJob.JobID);
                }

                if (samples != null && samples.Count > 0)
                {
                    if (sampleFlagsToExclude != null && sampleFlagsToExclude.Count > 0)
                    {
                        foreach (long sampleFlag in sampleFlagsToExclude)
                        {
                            // A sample is dropped only when every bit of the flag is set in its
                            // Flags, with a missing value treated as 0. For example, with flag 6,
                            // a sample whose Flags is 4 stays (4 & 6 = 4) while one whose Flags is
                            // 7 is removed (7 & 6 = 6). Each flag in the list narrows the result
                            // further.
                            samples = samples?.Where(s => (s.Flags.GetValueOrDefault(0) & (long)sampleFlag) != (long)sampleFlag)?.ToList();
                        }
                    }

                    if (sampleStatusIDsToExclude != null && sampleStatusIDsToExclude.Count > 0)
                    {
                        foreach (long sampleStatusID in sampleStatusIDsToExclude)
                        {
                            // Samples whose StatusID equals any listed ID are removed, one pass
                            // per ID.
                            samples = samples?.Where(s => (long?)s.StatusID != (long)sampleStatusID)?.ToList();
                        }
                    }
                }

                // The job's workflows are read once here and used per creation model to decide
                // which samples belong at a location other than the job's own.
                List<JobTrackingWorkflowSO> currentCycles = new JobTrackingWorkflowService().GetJobTrackingWorkflowsByJobID(selectedJob.JobID);

                List<TestSO> tests = null;
                if (samples != null && samples.Count > 0)
                {
                    // Tests for all remaining samples are fetched in one call using a comma-joined
                    // ID list; for example, samples 101, 102 and 103 give "101,102,103".
                    tests = new TestService().GetManyTestBySampleIDs(string.Join(",", samples.Select(S => S.SampleID)), null);
                }

                if (tests != null && tests.Count > 0)
                {
                    if (testFlagsToExclude != null && testFlagsToExclude.Count > 0)
                    {
                        foreach (int testFlag in testFlagsToExclude)
                        {
                            // Same bitwise rule as for samples: a test is removed only when it
                            // carries all bits of the flag, with a missing Flag counted as 0.
                            tests = tests?.Where(s => (s.Flag.GetValueOrDefault(0) & testFlag) != testFlag)?.ToList();
                        }
                    }

                    if (testStatusIDsToExclude != null && testStatusIDsToExclude.Count > 0)
                    {
                        foreach (int testStatusID in testStatusIDsToExclude)
                        {
                            tests = tests?.Where(s => s.StatusID != testStatusID)?.ToList();
                        }
                    }
                }

                // Stays null unless there is a job, at least one sample left after filtering and
                // at least one creation model.
                Tuple<List<StorageItemSO>, List<StorageSecondaryItemSO>> returnItems = null;
                StorageSecondaryItemService storageSecondaryItemService = new StorageSecondaryItemService();
                if (selectedJob != null && samples != null && samples.Count > 0 && creationModels != null && creationModels.Count > 0)
                {
                    foreach (StorageCreationModelSO creationModel in creationModels)
                    {
                        int divisionID = (int)creationModel.DivisionID;
                        int locationID = creationModel.LocationID;
                        int samplesPerBox = creationModel.SamplesPerBox;
                        int storageItemTemplateID = creationModel.StorageItemTemplateID;
                        int parentStorageItemID = creationModel.ParentStorageItemID;
                        StorageMaterialTypeSO storageMaterialType = creationModel.StorageMaterialTypeSO;

                        LocationSO boxLocation = new LocationService().GetLocationByID(locationID);

                        // Starts as the full filtered sample list. Later steps assign new lists to
                        // boxedSamples rather than changing this one, so each creation model
                        // starts again from all samples.
                        List<SampleSO> boxedSamples = samples;
                        // For a location other than the job's own, only samples with a test in a
                        // suite that this location's workflows point to are boxed. If no workflow
                        // matches the location, or no suite ID can be read, every sample is kept.
                        if (locationID != selectedJob.LocationID)
                        {
                            IEnumerable<JobTrackingWorkflowSO> currentWorkflows = currentCycles?.Where(j => j.AnalysisLocationID == locationID);

                            if (currentWorkflows != null && currentWorkflows.Count() > 0)
                            {
                                List<int> suiteIDs = new List<int>();
                                foreach (JobTrackingWorkflowSO workFlow in currentWorkflows)
                                {
                                    if (!string.IsNullOrEmpty(workFlow.ConnectingString))
                                    {
                                        string[] targetSuiteAr = workFlow.ConnectingString.Split('/');

                                        // The suite ID is the second '/'-separated part of
                                        // ConnectingString, so "x/42" yields 42. Strings with
                                        // fewer parts or a non-numeric second part are skipped,
                                        // and a repeated ID is added only once.
                                        if (targetSuiteAr.Length >= 2 && int.TryParse(targetSuiteAr[1], out int sID) && !suiteIDs.Contains(sID))
                                        {
                                            suiteIDs.Add(sID);
                                        }
                                    }
                                }
                                if (suiteIDs.Count > 0)
                                {
                                    // Joining samples to tests and then tests to the suite IDs
                                    // yields a sample once for every matching test. A sample with
                                    // two tests in listed suites therefore appears twice until
                                    // Distinct collapses the repeats.
                                    var filteredSamples = samples?.Join(
                                            tests,
                                            s => s.SampleID,
                                            t => t.SampleID,
                                            (s, t) => new { s, t }
                                        ).Join(
                                            suiteIDs,
                                            a => a.t.SuiteID,
                                            sID => sID,
                                            (a, sID) => a.s
                                        );
                                    if (filteredSamples != null)
                                    {
                                        filteredSamples = filteredSamples.Distinct();
                                    }

                                    boxedSamples = filteredSamples?.ToList();
                                }
                            }
                        }

                        if (boxedSamples != null && boxedSamples.Count > 0)
                        {
                            // Coarse-material boxes leave out samples whose sample type is in the
                            // flagged set built at the top; a sample with no type is compared as
                            // type 0.
                            if (storageMaterialType.StorageMaterialTypeName.Equals("Coarse Material", StringComparison.OrdinalIgnoreCase) && pulpSampleTypes != null)
                            {
                                boxedSamples = boxedSamples.Where(s => !pulpSampleTypes.Select(p => p.SampleTypeID).ToList().Contains(s.SampleTypeID.GetValueOrDefault(0)))?.ToList();
                            }
                            // When regenerating, previous records named in the model are removed
                            // before new boxes are made. Preparation rows pointing at the old
                            // storage items are deleted first, then the storage items themselves,
                            // then the listed secondary items.
                            if (creationModel.ReGenerate)
                            {
                                JobSamplePreparationService jobSamplePreparationService = new JobSamplePreparationService();
                                if (creationModel.ExistingStorageItemIDs != null && creationModel.ExistingStorageItemIDs.Count > 0)
                                {
                                    List<JobSamplePreparationSO> existingJobSamplePrepList = jobSamplePreparationService.GetJobSamplePreparationByJobID(selectedJob.JobID);
                                    if (existingJobSamplePrepList != null && existingJobSamplePrepList.Count > 0)
                                    {
                                        List<JobSamplePreparationSO> filteredJobSamplePrepList = new List<JobSamplePreparationSO>();
                                        // Only preparation rows tied to one of the listed storage
                                        // item IDs are collected, at most one per ID, since Find
                                        // returns the first match.
                                        foreach (int storageItemID in creationModel.ExistingStorageItemIDs)
                                        {
                                            JobSamplePreparationSO existingJobSamplePrepItem = existingJobSamplePrepList.Find(s => s.StorageItemID == storageItemID);
                                            if (existingJobSamplePrepItem != null)
                                            {
                                                filteredJobSamplePrepList.Add(existingJobSamplePrepItem);
                                            }
                                        }
                                        if (filteredJobSamplePrepList.Count > 0)
                                        {
                                            jobSamplePreparationService.DeleteManyJobSamplePreparation(filteredJobSamplePrepList);
                                        }
                                    }
                                    DeleteManyStorageItemsByStorageItemIDs(creationModel.ExistingStorageItemIDs);
                                }
                                if (creationModel.ExistingStorageSecondaryItemIDs != null && creationModel.ExistingStorageSecondaryItemIDs.Count > 0)
                                {
                                    storageSecondaryItemService.DeleteManyStorageSecondaryItemsByStorageSecondaryItemIDs(creationModel.ExistingStorageSecondaryItemIDs);
                                }
                            }

                            // Ceiling division: 25 samples at 10 per box gives 25 / 10 = 2 with
                            // remainder 5, so 3 boxes; 20 samples give exactly 2.
                            int totalBoxes = boxedSamples.Count % samplesPerBox > 0 ? (boxedSamples.Count / samplesPerBox) + 1 : (boxedSamples.Count / samplesPerBox);

                            if (totalBoxes > 0)
                            {
                                // Box numbering starts after 0, so the first box is number 1. The
                                // returned records are not used here, because the result is reread
                                // from the database after all models are processed.
                                CreateStorageRecords(divisionID, locationID, selectedJob, boxedSamples, samplesPerBox, totalBoxes, 0, storageItemTemplateID, parentStorageItemID, storageMaterialType, jobSampleType, boxNameFormat, boxLocation);
                            }
                        }
                    }

                    // The result holds every storage item and secondary item stored for the job,
                    // including any that existed before this call and were not regenerated.
                    List<StorageItemSO> storageItems = GetStorageItemByJobID(selectedJob.JobID);
                    List<StorageSecondaryItemSO> storageSecondaryItems = storageSecondaryItemService.GetStorageSecondaryItemByJobID(selectedJob.JobID);
                    returnItems = Tuple.Create(storageItems, storageSecondaryItems);
                }

                return returnItems;
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with its original stack, so callers
                // still see the failure.
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Here we run thourgh the samples to create the primary boxes to save in the database
        /// </summary>
        /// <param name="divisionID"></param>
        /// <param name="locationID"></param>
        /// <param name="selectedJob"></param>
        /// <param name="samples"></param>
        /// <param name="samplesPerBox"></param>
        /// <param name="totalBoxes"></param>
        /// <param name="startBoxNumber"></param>
        /// <param name="storageItemTemplateID"></param>
        /// <param name="parentStorageItemID"></param>
        /// <param name="storageMaterialType"></param>
        /// <param name="jobSampleType"></param>
        /// <param name="boxNameFormat"></param>
        /// <param name="boxLocation"></param>
        /// <returns></returns>
        private Tuple<List<StorageItemSO>, List<StorageSecondaryItemSO>> CreateStorageRecords(int divisionID, int locationID, JobSO selectedJob, List<SampleSO> samples, int samplesPerBox, int totalBoxes, int startBoxNumber, int storageItemTemplateID, int parentStorageItemID, StorageMaterialTypeSO storageMaterialType, SampleTypeSO jobSampleType, string boxNameFormat, LocationSO boxLocation)
        {
            try
            {
                // Boxes are inserted first because both the preparation rows and the secondary
                // items need the database IDs that CreateStorageItem writes back onto each box.
                List<StorageItemSO> storageItems = CreateStorageItem(divisionID, locationID, selectedJob, samples, samplesPerBox, totalBoxes, startBoxNumber, storageItemTemplateID, parentStorageItemID, storageMaterialType, jobSampleType, boxNameFormat, boxLocation);

                // Only coarse material gets preparation rows, one for each new box.
                if (storageMaterialType.StorageMaterialTypeName.Equals("Coarse Material", StringComparison.OrdinalIgnoreCase))
                {
                    StatusService statusService = new StatusService();

                    // The pulverizer and drying statuses are the first with Flags equal to 1 in
                    // status types 4 and 5. When none is found, the fixed IDs 14 and 22 are used
                    // instead.
                    StatusSO pulverizerStatus = statusService.GetStatusByStatusTypeID(4)?.Find(s => s.Flags == (int)1);
                    StatusSO dryingStatus = statusService.GetStatusByStatusTypeID(5)?.Find(s => s.Flags == (int)1);

                    JobSamplePreparationService jobSamplePreparationService = new JobSamplePreparationService();

                    List<JobSamplePreparationSO> preparations = jobSamplePreparationService.GetJobSamplePreparationByJobID(selectedJob.JobID);

                    List<JobSamplePreparationSO> jobSamplePreparations = new List<JobSamplePreparationSO>();
                    List<JobSamplePreparationSO> jobSamplePreparationsToDelete = new List<JobSamplePreparationSO>();
                    foreach (StorageItemSO storageItem in storageItems)
                    {
                        // The first existing preparation row for the same storage item is queued
                        // for deletion, so it is replaced by the row built here.
                        JobSamplePreparationSO existingJSP = preparations.Find(s => s.StorageItemID == storageItem.StorageItemID);
                        if (existingJSP != null)
                        {
                            jobSamplePreparationsToDelete.Add(existingJSP);
                        }
                        // New rows start at block 1 with labels not yet printed, and take the
                        // box's location and ID.
                        JobSamplePreparationSO jobSamplePreparation = new JobSamplePreparationSO()
                        {
                            JobID = selectedJob.JobID,
                            DryingStatusID = dryingStatus == null ? 22 : dryingStatus.StatusID,
                            LabelPrintingDone = false,
                            PulverizerStatusID = pulverizerStatus == null ? 14 : pulverizerStatus.StatusID,
                            BlockNumber = (short)1,
                            LocationID = storageItem.LocationID,
                            StorageItemID = storageItem.StorageItemID
                        };
                        jobSamplePreparations.Add(jobSamplePreparation);
                    }

                    // Deletion runs before insertion, so replaced rows are gone before their
                    // replacements are written.
                    if (jobSamplePreparationsToDelete.Count > 0)
                    {
                        jobSamplePreparationService.DeleteManyJobSamplePreparation(jobSamplePreparationsToDelete);
                    }

                    if (jobSamplePreparations.Count > 0)
                    {
                        jobSamplePreparationService.InsertManyJobSamplePreparation(jobSamplePreparations);
                    }
                }

                // Secondary items are created against the same samples and box list, so each
                // sample links to the box whose chunk it falls in.
                List<StorageSecondaryItemSO> storageSecondaryItems = CreateStorageSecondaryItem(selectedJob, samples, storageItems, samplesPerBox, storageMaterialType);

                return Tuple.Create(storageItems, storageSecondaryItems);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Creates the name for the boxes, and inserts the boxes into the database
        /// </summary>
        /// <param name="divisionID"></param>
        /// <param name="locationID"></param>
        /// <param name="selectedJob"></param>
        /// <param name="samples"></param>
        /// <param name="samplesPerBox"></param>
        /// <param name="totalBoxes"></param>
        /// <param name="startBoxNumber"></param>
        /// <param name="storageItemTemplateID"></param>
        /// <param name="parentStorageItemID"></param>
        /// <param name="storageMaterialType"></param>
        /// <param name="jobSampleType"></param>
        /// <param name="boxNameFormat"></param>
        /// <param name="boxLocation"></param>
        /// <returns></returns>
        private List<StorageItemSO> CreateStorageItem(int divisionID, int locationID, JobSO selectedJob, List<SampleSO> samples, int samplesPerBox, int totalBoxes, int startBoxNumber, int storageItemTemplateID, int parentStorageItemID, StorageMaterialTypeSO storageMaterialType, SampleTypeSO jobSampleType, string boxNameFormat, LocationSO boxLocation)
        {
            List<StorageItemSO> storageItems = new List<StorageItemSO>();
            StorageItemSO storageItemBox = null;
            // boxNumber is incremented before each use, so boxes are numbered from startBoxNumber
            // + 1 onward.
            int boxNumber = startBoxNumber;
            // One box is built per chunk of samplesPerBox samples, which gives the same count as
            // the ceiling division in LogSampleIntoStorage.
            for (int boxCount = 0; boxCount < samples.Count; boxCount += samplesPerBox)
            {
                boxNumber++;
                storageItemBox = new StorageItemSO();
                storageItemBox.DivisionID = (short)divisionID;
                storageItemBox.LocationID = locationID;
                storageItemBox.ClientID = selectedJob.ClientID;
                storageItemBox.StorageItemName = GenerateBoxName(selectedJob, boxLocation, storageMaterialType, boxNumber, totalBoxes, jobSampleType, boxNameFormat);
                // The description is the box name followed by the material name in brackets, for
                // example "NAME [Coarse Material]".
                storageItemBox.StorageItemDescription = string.Format("{0} [{1}]", storageItemBox.StorageItemName, storageMaterialType.StorageMaterialTypeName);
                storageItemBox.Capacity = samplesPerBox;
                storageItemBox.StorageMaterialTypeID = storageMaterialType.StorageMaterialTypeID;
                storageItemBox.Movable = true;
                storageItemBox.Active = true;
                storageItemBox.Flags = 4;
                storageItemBox.StorageItemTemplateID = storageItemTemplateID;
                storageItemBox.ParentStorageItemID = parentStorageItemID;
                storageItemBox.StorageMaterialTypeDesc = storageMaterialType.StorageMaterialTypeName;
                // The first and last sample of each box are taken from the list in the order it
                // was passed in.
                storageItemBox.FirstSample = samples[boxCount].ClientSampleNo.ToString();
                // The last index is clamped to the end of the list. With 25 samples at 10 per box,
                // the third box starts at 20, and 20 + 10 - 1 = 29 is past the end, so sample
                // index 24 is used.
                storageItemBox.LastSample = samples[boxCount + samplesPerBox - 1 < samples.Count ? boxCount + samplesPerBox - 1 : samples.Count - 1].ClientSampleNo.ToString();
                storageItems.Add(storageItemBox);
            }

            List<StorageItemSO> returnItems = new List<StorageItemSO>();
            if (storageItems.Count > 0)
            {
                List<StorageItemSO> dbStorageItems = InsertManyStorageItem(storageItems);

                foreach (StorageItemSO storageItem in storageItems)
                {
                    // Inserted rows are matched back to the local boxes by StorageItemName, which
                    // relies on names being distinct within the batch; an unmatched box keeps its
                    // previous StorageItemID.
                    StorageItemSO dbStorageItem = dbStorageItems.Find(s => s.StorageItemName == storageItem.StorageItemName);

                    if (dbStorageItem != null)
                    {
                        storageItem.StorageItemID = dbStorageItem.StorageItemID;
                    }

                    // The barcode is "STG" plus the database ID, so ID 512 gives "STG512". It can
                    // only be set after the insert, and the update below saves it.
                    storageItem.Barcode = string.Format("STG{0}", storageItem.StorageItemID);

                    returnItems.Add(storageItem);
                }

                if (returnItems.Count > 0)
                {
                    UpdateManyStorageItem(returnItems);
                }
            }

            return returnItems;
        }

        /// <summary>
        /// Creates the secondary boxes, linking the samples to the secondary and primary boxes
        /// </summary>
        /// <param name="selectedJob"></param>
        /// <param name="sampleList"></param>
        /// <param name="storageItemList"></param>
        /// <param name="samplesPerBox"></param>
        /// <param name="storageMaterialType"></param>
        /// <returns></returns>
        private static List<StorageSecondaryItemSO> CreateStorageSecondaryItem(JobSO selectedJob, List<SampleSO> sampleList, List<StorageItemSO> storageItemList, int samplesPerBox, StorageMaterialTypeSO storageMaterialType)
        {
            // Samples are put in SampleSequence order before being split into chunks.
            List<SampleSO> samples = sampleList.OrderBy(s => s.SampleSequence)?.ToList();
            List<StorageSecondaryItemSO> storageSecondaryItemList = new List<StorageSecondaryItemSO>();
            StorageSecondaryItemSO storageSecondaryItem = null;

            // primaryBox indexes storageItemList and advances once per chunk, so the list needs at
            // least one box for each chunk of samplesPerBox samples, as CreateStorageItem
            // supplies.
            int primaryBox = 0;

            int subBoxCount = 0;
            for (int boxCount = 0; boxCount < sampleList.Count; boxCount += samplesPerBox)
            {
                // Example: 25 samples at 10 per box give chunks starting at 0, 10 and 20, the last
                // holding 5 samples.
                List<SampleSO> boxSamples = samples.Skip(boxCount).Take(samplesPerBox)?.ToList();

                // Sequence numbers restart at 1 in each box, so the five samples of that last
                // chunk get 1 to 5.
                subBoxCount = 1;
                foreach (SampleSO sample in boxSamples)
                {
                    storageSecondaryItem = new StorageSecondaryItemSO();
                    storageSecondaryItem.StorageSecondaryItemName = string.Format("{0}", sample.ClientSampleNo);
                    storageSecondaryItem.JobID = selectedJob.JobID;
                    storageSecondaryItem.SampleID = sample.SampleID;
                    // The original storage item is the new box, while the current one is that
                    // box's parent, or 0 when it has none.
                    storageSecondaryItem.OrginalStorageItemID = storageItemList[primaryBox].StorageItemID;
                    storageSecondaryItem.CurrentStorageItemID = storageItemList[primaryBox].ParentStorageItemID.GetValueOrDefault(0);
                    storageSecondaryItem.StorageItemSeqNo = subBoxCount;
                    storageSecondaryItem.MaterialTypeID = (int)storageMaterialType.StorageMaterialTypeID;
                    storageSecondaryItemList.Add(storageSecondaryItem);
                    subBoxCount++;
                }

                primaryBox++;
            }

            if (storageSecondaryItemList.Count > 0)
            {
                // The list returned by the insert replaces the local one, so the caller receives
                // the items as the service returns them after insertion.
                storageSecondaryItemList = new StorageSecondaryItemService().InsertManyStorageSecondaryItem(storageSecondaryItemList);
            }

            return storageSecondaryItemList;
        }
    }
}
