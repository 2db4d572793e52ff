/*
 * Maps JobWorkflowNodeLabel business entities to and from JobWorkflowNodeLabelSO service objects,
 * with each operation wrapped around one JobWorkflowNodeLabelDataController call. Each public
 * method creates a fresh data controller, so the class keeps no state between calls. Inputs are
 * translated service-object-to-entity, the controller is called, and any returned entities are
 * translated back, one new service object per entity. Every public method logs a caught exception
 * through BVLogger and then rethrows it, so callers still see the failure. The two private
 * translators copy the same thirteen properties in opposite directions.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    using BraveNor.LIMS.ServiceObjects;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.BusinessLogic;
    using BraveNor.Utilities;
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Class JobWorkflowNodeLabelService.
    /// </summary>
    public class JobWorkflowNodeLabelService
    {
        #region methods

        /// <summary>
        /// Gets the job workFlow LabelID by job workflow node labelid.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <returns>JobWorkflowNodeLabelSO.</returns>
        public JobWorkflowNodeLabelSO GetJobWorkflowNodeLabelByJobWorkflowNodeLabelID(int id)
        {
            // The service object is created before the lookup so that, when GetOne yields null,
            // the translator skips copying and the caller gets a default-valued object instead of
            // null.
            JobWorkflowNodeLabelSO _objSO = new JobWorkflowNodeLabelSO();
            try
            {
                JobWorkflowNodeLabel _objBE = new JobWorkflowNodeLabelDataController().GetOne(id);
                // The translator fills the existing object in place and does nothing if either
                // argument is null.
                TranslateJobWorkflowNodeLabelBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // nothing is returned after the failure is logged.
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Gets the many job workFlow node label.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>List&lt;JobWorkflowNodeLabelSO&gt;.</returns>
        public List<JobWorkflowNodeLabelSO> GetManyJobWorkflowNodeLabel(List<int> id)
        {
            // An empty result list is returned as-is when the controller finds no matches, and the
            // order of the result follows the order of the controller's list.
            List<JobWorkflowNodeLabelSO> _objListSO = new List<JobWorkflowNodeLabelSO>();
            try
            {
                List<JobWorkflowNodeLabel> _objListBE = new JobWorkflowNodeLabelDataController().GetMany(id);
                // A null entry in the controller's list would still add a default-valued service
                // object, because the translator skips copying from a null entity.
                foreach (JobWorkflowNodeLabel _objBE in _objListBE)
                {
                    JobWorkflowNodeLabelSO _objSO = new JobWorkflowNodeLabelSO();
                    TranslateJobWorkflowNodeLabelBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objListSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objListSO;
        }

        /// <summary>
        /// Gets all job workFlow node label.
        /// </summary>
        /// <returns>List&lt;JobWorkflowNodeLabelSO&gt;.</returns>
        public List<JobWorkflowNodeLabelSO> GetAllJobWorkflowNodeLabel()
        {
            // The list is built the same way as in the ID-based overload, only with no filter
            // passed to the controller.
            List<JobWorkflowNodeLabelSO> _objListSO = new List<JobWorkflowNodeLabelSO>();
            try
            {
                List<JobWorkflowNodeLabel> _objListBE = new JobWorkflowNodeLabelDataController().GetAll();
                foreach (JobWorkflowNodeLabel _objBE in _objListBE)
                {
                    JobWorkflowNodeLabelSO _objSO = new JobWorkflowNodeLabelSO();
                    TranslateJobWorkflowNodeLabelBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objListSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objListSO;
        }

        /// <summary>
        /// Gets the many job workFlow node label by custom i ds.
        /// </summary>
        /// <param name="iDs">The i ds.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="locationID">The location ID.</param>
        /// <param name="flags">The flags (GetIncludesID) to know whether to return includeID(ex: with JobID) data .</param>
        /// <returns>List&lt;JobWorkflowNodeLabelSO&gt;.</returns>
        public List<JobWorkflowNodeLabelSO> GetManyJobWorkflowNodeLabelByCustomIDs(List<long> iDs, string fieldName, int? locationID = null, int? flags = null)
        {
            // An empty list is returned unchanged when fieldName matches none of the three
            // branches below, because the controller is then never called.
            List<JobWorkflowNodeLabelSO> _objListSO = new List<JobWorkflowNodeLabelSO>();
            try
            {
                JobWorkflowNodeLabelDataController _objLogicalLayer = new JobWorkflowNodeLabelDataController();
                List<JobWorkflowNodeLabel> _objListBE = new List<JobWorkflowNodeLabel>();

                // The field name is compared case-insensitively against the enum member's name, so
                // "jobworkflownodeid" selects this branch. A null fieldName throws here, and that
                // exception is logged and rethrown by the catch.
                if (fieldName.Equals(JobWorkflowNodeLabelGetMany.JobWorkflowNodeID.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    // The IDs are packed into one string by XMLStringBuilder, using
                    // "JobWorkflowNodeLabel" and the chosen column name. The matching enum value
                    // is passed alongside so the controller knows which column the IDs refer to.
                    // locationID and flags pass through unchanged, including when they are null.
                    _objListBE = _objLogicalLayer.GetManyJobWorkflowNodeLabelByCustomIDs(HelperMethods.XMLStringBuilder("JobWorkflowNodeLabel", "JobWorkflowNodeID", iDs), JobWorkflowNodeLabelGetMany.JobWorkflowNodeID, locationID, flags);
                }
                else if (fieldName.Equals(JobWorkflowNodeLabelGetMany.SampleID.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    // Same call as the JobWorkflowNodeID branch, but the IDs are labelled and
                    // treated as SampleID values.
                    _objListBE = _objLogicalLayer.GetManyJobWorkflowNodeLabelByCustomIDs(HelperMethods.XMLStringBuilder("JobWorkflowNodeLabel", "SampleID", iDs), JobWorkflowNodeLabelGetMany.SampleID, locationID, flags);
                }
                else if (fieldName.Equals(JobWorkflowNodeLabelGetMany.JobWorkflowNodeLabelID.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    // Same call again, with the IDs treated as the labels' own primary keys.
                    _objListBE = _objLogicalLayer.GetManyJobWorkflowNodeLabelByCustomIDs(HelperMethods.XMLStringBuilder("JobWorkflowNodeLabel", "JobWorkflowNodeLabelID", iDs), JobWorkflowNodeLabelGetMany.JobWorkflowNodeLabelID, locationID, flags);
                }

                // The entities returned by whichever branch ran are converted in order, one new
                // service object each.
                foreach (JobWorkflowNodeLabel _objBE in _objListBE)
                {
                    JobWorkflowNodeLabelSO _objSO = new JobWorkflowNodeLabelSO();
                    TranslateJobWorkflowNodeLabelBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objListSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objListSO;
        }

        /// <summary>
        /// Inserts the job workFlow node label.
        /// </summary>
        /// <param name="JobWorkflowNodeLabel">The job workFlow node label.</param>
        /// <returns>JobWorkflowNodeLabelSO.</returns>
        public JobWorkflowNodeLabelSO InsertJobWorkflowNodeLabel(JobWorkflowNodeLabelSO JobWorkflowNodeLabel)
        {
            try
            {
                // Every property of the caller's object, including its ID and audit fields, is
                // copied into a new entity before insertion.
                JobWorkflowNodeLabel _objBE = new JobWorkflowNodeLabel();
                TranslateJobWorkflowNodeLabelServiceObjectToBusinessEntity(JobWorkflowNodeLabel, ref _objBE);
                // InsertOne returns an entity, which replaces the local reference so the values it
                // set can be read back.
                _objBE = new JobWorkflowNodeLabelDataController().InsertOne(_objBE);
                // Only CreatedBy, CreatedOn and the new JobWorkflowNodeLabelID are copied back,
                // into the caller's own object. Any other value the insert might change stays as
                // the caller sent it.
                JobWorkflowNodeLabel.CreatedBy = _objBE.CreatedBy;
                JobWorkflowNodeLabel.CreatedOn = _objBE.CreatedOn;
                JobWorkflowNodeLabel.JobWorkflowNodeLabelID = _objBE.JobWorkflowNodeLabelID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The same instance that was passed in is returned, now carrying the inserted ID and
            // creation audit fields.
            return JobWorkflowNodeLabel;
        }

        /// <summary>
        /// Inserts the many job workFlow node label.
        /// </summary>
        /// <param name="JobWorkflowNodeLabel">The job workFlow node label.</param>
        /// <returns>List&lt;JobWorkflowNodeLabelSO&gt;.</returns>
        public List<JobWorkflowNodeLabelSO> InsertManyJobWorkflowNodeLabel(List<JobWorkflowNodeLabelSO> JobWorkflowNodeLabel)
        {
            // Unlike the single insert, the result here is a list of new service objects, and the
            // caller's input objects are left unmodified.
            List<JobWorkflowNodeLabelSO> returnValue = new List<JobWorkflowNodeLabelSO>();
            try
            {
                List<JobWorkflowNodeLabel> _objListBE = new List<JobWorkflowNodeLabel>();
                // Input order is kept when building the entity list. An empty input still reaches
                // InsertMany with an empty list.
                foreach (JobWorkflowNodeLabelSO _objSO in JobWorkflowNodeLabel)
                {
                    JobWorkflowNodeLabel _objBE = new JobWorkflowNodeLabel();
                    TranslateJobWorkflowNodeLabelServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objListBE.Add(_objBE);
                }
                // The local list is replaced by whatever InsertMany returns, so the output
                // reflects the controller's entities rather than the translated inputs.
                _objListBE = new JobWorkflowNodeLabelDataController().InsertMany(_objListBE);
                foreach (JobWorkflowNodeLabel _objBE in _objListBE)
                {
                    JobWorkflowNodeLabelSO _objSO = new JobWorkflowNodeLabelSO();
                    TranslateJobWorkflowNodeLabelBusinessEntityToServiceObject(_objBE, ref _objSO);
                    returnValue.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnValue;
        }

        /// <summary>
        /// Updates the job workFlow node label.
        /// </summary>
        /// <param name="JobWorkflowNodeLabel">The job workFlow node label.</param>
        public void UpdateJobWorkflowNodeLabel(JobWorkflowNodeLabelSO JobWorkflowNodeLabel)
        {
            try
            {
                // The whole service object is translated, so UpdateOne receives every field as the
                // caller holds it, including the creation audit fields.
                JobWorkflowNodeLabel _objBE = new JobWorkflowNodeLabel();
                TranslateJobWorkflowNodeLabelServiceObjectToBusinessEntity(JobWorkflowNodeLabel, ref _objBE);
                new JobWorkflowNodeLabelDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the many job workFlow node label.
        /// </summary>
        /// <param name="JobWorkflowNodeLabel">The job workFlow node label.</param>
        public void UpdateManyJobWorkflowNodeLabel(List<JobWorkflowNodeLabelSO> JobWorkflowNodeLabel)
        {
            try
            {
                // Each service object becomes its own entity, and all of them go to the controller
                // in a single UpdateMany call.
                List<JobWorkflowNodeLabel> _objListBE = new List<JobWorkflowNodeLabel>();
                foreach (JobWorkflowNodeLabelSO _objSO in JobWorkflowNodeLabel)
                {
                    JobWorkflowNodeLabel _objBE = new JobWorkflowNodeLabel();
                    TranslateJobWorkflowNodeLabelServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objListBE.Add(_objBE);
                }
                new JobWorkflowNodeLabelDataController().UpdateMany(_objListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the job workFlow node label.
        /// </summary>
        /// <param name="JobWorkflowNodeLabel">The job workFlow node label.</param>
        public void DeleteJobWorkflowNodeLabel(JobWorkflowNodeLabelSO JobWorkflowNodeLabel)
        {
            try
            {
                // The full object is translated even for a delete, so the controller gets the
                // complete entity rather than just its ID.
                JobWorkflowNodeLabel _objBE = new JobWorkflowNodeLabel();
                TranslateJobWorkflowNodeLabelServiceObjectToBusinessEntity(JobWorkflowNodeLabel, ref _objBE);
                new JobWorkflowNodeLabelDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the many job workFlow node label.
        /// </summary>
        /// <param name="JobWorkflowNodeLabel">The job workFlow node label.</param>
        public void DeleteManyJobWorkflowNodeLabel(List<JobWorkflowNodeLabelSO> JobWorkflowNodeLabel)
        {
            try
            {
                // Entities are collected in input order and handed to the controller in one
                // DeleteMany call. An empty input list still reaches the controller.
                List<JobWorkflowNodeLabel> _objListBE = new List<JobWorkflowNodeLabel>();
                foreach (JobWorkflowNodeLabelSO _objSO in JobWorkflowNodeLabel)
                {
                    JobWorkflowNodeLabel _objBE = new JobWorkflowNodeLabel();
                    TranslateJobWorkflowNodeLabelServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objListBE.Add(_objBE);
                }
                new JobWorkflowNodeLabelDataController().DeleteMany(_objListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Job workFlow node label search
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>List&lt;JobWorkflowNodeLabelSO&gt;.</returns>
        public List<JobWorkflowNodeLabelSO> JobWorkflowNodeLabelSearch(WCFSearchParameter parameter)
        {
            List<JobWorkflowNodeLabelSO> _objListSO = new List<JobWorkflowNodeLabelSO>();
            try
            {
                // The search parameter is forwarded untouched, so all filtering is decided by the
                // controller's Search method.
                List<JobWorkflowNodeLabel> _objListBE = new JobWorkflowNodeLabelDataController().Search(parameter);
                foreach (JobWorkflowNodeLabel _objBE in _objListBE)
                {
                    JobWorkflowNodeLabelSO _objSO = new JobWorkflowNodeLabelSO();
                    TranslateJobWorkflowNodeLabelBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objListSO.Add(_objSO);
                }

                // Returning inside the try gives the same result as returning after it; any
                // failure while building the list still goes through the logging catch.
                return _objListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the job workFlow node label business entity to service object.
        /// </summary>
        /// <param name="_objBE">The _obj be.</param>
        /// <param name="_objSO">The _obj so.</param>
        private void TranslateJobWorkflowNodeLabelBusinessEntityToServiceObject(JobWorkflowNodeLabel _objBE, ref JobWorkflowNodeLabelSO _objSO)
        {
            // A null on either side means nothing is copied and the target keeps whatever values
            // it already had. RCount is copied along with the stored fields.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.JobWorkflowNodeLabelID = _objBE.JobWorkflowNodeLabelID;
                _objSO.WorkflowNodeLabelID = _objBE.WorkflowNodeLabelID;
                _objSO.JobWorkflowNodeID = _objBE.JobWorkflowNodeID;
                _objSO.LabelTypeID = _objBE.LabelTypeID;
                _objSO.Line1Text = _objBE.Line1Text;
                _objSO.Line2Text = _objBE.Line2Text;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            }
        }

        /// <summary>
        /// Translates the job workFlow node label service object to business entity.
        /// </summary>
        /// <param name="_objSO">The _obj so.</param>
        /// <param name="_objBE">The _obj be.</param>
        private void TranslateJobWorkflowNodeLabelServiceObjectToBusinessEntity(JobWorkflowNodeLabelSO _objSO, ref JobWorkflowNodeLabel _objBE)
        {
            // This mirrors the entity-to-service-object translator property for property. A field
            // added to one translator and not the other would be lost on a round trip; for
            // example, an update would then write that field's default value back.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.JobWorkflowNodeLabelID = _objSO.JobWorkflowNodeLabelID;
                _objBE.WorkflowNodeLabelID = _objSO.WorkflowNodeLabelID;
                _objBE.JobWorkflowNodeID = _objSO.JobWorkflowNodeID;
                _objBE.LabelTypeID = _objSO.LabelTypeID;
                _objBE.Line1Text = _objSO.Line1Text;
                _objBE.Line2Text = _objSO.Line2Text;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            }
        }

        #endregion methods
    }
}
