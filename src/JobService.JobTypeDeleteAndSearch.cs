/*
 * Turns lists of JobTypeSO service objects into JobType business entities and passes them to a
 * fresh JobTypeDataController for bulk update, single delete or bulk delete. Search runs the other
 * way: controller results are translated back into new JobTypeSO objects. Each public method wraps
 * its work in a try block that logs any exception through BVLogger and rethrows it. No state is
 * shared between calls.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class JobService
    {
        /// <summary>
        /// Builds a new JobType for each input, copying every field except RCount, then sends the
        /// whole list in one UpdateMany call. An empty list reaches the controller empty, while a
        /// null list throws inside the try, so it is logged and rethrown.
        /// </summary>
        public void UpdateManyJobType(List<JobTypeSO> jobTypes)
        {
            try
            {
                List<JobType> jobTypeBEList = new List<JobType>();
                foreach (JobTypeSO jobType in jobTypes)
                {
                    JobType jobTypeBE = new JobType();
                    jobTypeBE.CreatedBy = jobType.CreatedBy;
                    jobTypeBE.CreatedOn = jobType.CreatedOn;
                    jobTypeBE.LastUpdatedBy = jobType.LastUpdatedBy;
                    jobTypeBE.LastUpdatedOn = jobType.LastUpdatedOn;
                    jobTypeBE.JobTypeID = jobType.JobTypeID;
                    jobTypeBE.Flags = jobType.Flags;
                    jobTypeBE.JobTypeName = jobType.JobTypeName;
                    jobTypeBE.LocationID = jobType.LocationID;
                    jobTypeBE.Prefix = jobType.Prefix;
                    jobTypeBE.Suffix = jobType.Suffix;

                    jobTypeBEList.Add(jobTypeBE);
                }
                // The controller is created only after every entity has been built, so an
                // exception while mapping means nothing is sent for update.
                JobTypeDataController controller = new JobTypeDataController();
                controller.UpdateMany(jobTypeBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace, so callers see the same exception
                // after it has been logged.
                throw;
            }
        }

        /// <summary>
        /// Uses the same field mapping as UpdateManyJobType, then calls DeleteOne. A null jobType
        /// fails on the first property read and goes through the same log-and-rethrow path.
        /// </summary>
        public void DeleteJobType(JobTypeSO jobType)
        {
            try
            {
                JobType jobTypeBE = new JobType();
                jobTypeBE.CreatedBy = jobType.CreatedBy;
                jobTypeBE.CreatedOn = jobType.CreatedOn;
                jobTypeBE.LastUpdatedBy = jobType.LastUpdatedBy;
                jobTypeBE.LastUpdatedOn = jobType.LastUpdatedOn;
                jobTypeBE.JobTypeID = jobType.JobTypeID;
                jobTypeBE.Flags = jobType.Flags;
                jobTypeBE.JobTypeName = jobType.JobTypeName;
                jobTypeBE.LocationID = jobType.LocationID;
                jobTypeBE.Prefix = jobType.Prefix;
                jobTypeBE.Suffix = jobType.Suffix;

                JobTypeDataController controller = new JobTypeDataController();
                controller.DeleteOne(jobTypeBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows UpdateManyJobType step for step, but ends with DeleteMany, so all entities are
        /// built before any delete request is made.
        /// </summary>
        public void DeleteManyJobType(List<JobTypeSO> jobTypes)
        {
            try
            {
                List<JobType> jobTypeBEList = new List<JobType>();
                foreach (JobTypeSO jobType in jobTypes)
                {
                    JobType jobTypeBE = new JobType();
                    jobTypeBE.CreatedBy = jobType.CreatedBy;
                    jobTypeBE.CreatedOn = jobType.CreatedOn;
                    jobTypeBE.LastUpdatedBy = jobType.LastUpdatedBy;
                    jobTypeBE.LastUpdatedOn = jobType.LastUpdatedOn;
                    jobTypeBE.JobTypeID = jobType.JobTypeID;
                    jobTypeBE.Flags = jobType.Flags;
                    jobTypeBE.JobTypeName = jobType.JobTypeName;
                    jobTypeBE.LocationID = jobType.LocationID;
                    jobTypeBE.Prefix = jobType.Prefix;
                    jobTypeBE.Suffix = jobType.Suffix;

                    jobTypeBEList.Add(jobTypeBE);
                }
                JobTypeDataController controller = new JobTypeDataController();
                controller.DeleteMany(jobTypeBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies the entity's values into the caller's JobTypeSO, including RCount, which the
        /// SO-to-entity mappings above leave unset. Neither argument is reassigned, so the ref
        /// modifiers do not change which objects the caller holds.
        /// </summary>
        private static void TranslateJobTypeBEToSO(ref JobType jobTypeBE, ref JobTypeSO jobType)
        {
            jobType.RCount = jobTypeBE.RCount;
            jobType.CreatedBy = jobTypeBE.CreatedBy;
            jobType.CreatedOn = jobTypeBE.CreatedOn;
            jobType.LastUpdatedBy = jobTypeBE.LastUpdatedBy;
            jobType.LastUpdatedOn = jobTypeBE.LastUpdatedOn;
            jobType.JobTypeID = jobTypeBE.JobTypeID;
            jobType.Flags = jobTypeBE.Flags;
            jobType.JobTypeName = jobTypeBE.JobTypeName;
            jobType.LocationID = jobTypeBE.LocationID;
            jobType.Prefix = jobTypeBE.Prefix;
            jobType.Suffix = jobTypeBE.Suffix;
        }

        public List<JobTypeSO> JobTypeSearch(WCFSearchParameter domainObject)
        {
            try
            {
                List<JobTypeSO> jobTypeSOList = new List<JobTypeSO>();
                // Results keep the controller's order, and an empty result gives an empty list
                // rather than null.
                List<JobType> jobTypeBEList = new JobTypeDataController().Search(domainObject);
                foreach (JobType foundJobType in jobTypeBEList)
                {
                    // A foreach iteration variable is read-only and cannot be passed by ref, so it
                    // is copied into a local first.
                    JobType jobTypeBE = foundJobType;
                    JobTypeSO jobType = new JobTypeSO();
                    TranslateJobTypeBEToSO(ref jobTypeBE, ref jobType);
                    jobTypeSOList.Add(jobType);
                }
                return jobTypeSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
}
