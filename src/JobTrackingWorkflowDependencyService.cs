/*
 * Converts job tracking workflow dependency records between the service-object form
 * (JobTrackingWorkflowDependencySO) and the business-entity form (JobTrackingWorkflowDependency),
 * and passes them to JobTrackingWorkflowDependencyDataController for insert, read, search, update,
 * delete and XML batch processing. Writing methods translate each service object into a new
 * entity, then call the controller. Reading methods translate each entity the controller returns
 * into a new service object. Every call creates its own controller, and the class has no fields,
 * so calls share no state. Most methods log failures through BVLogger and rethrow the same
 * exception, so callers still see the original error.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless and holds no fields, so one instance can be used for any sequence of calls without
    /// setup.
    /// </summary>
    public class JobTrackingWorkflowDependencyService
    {

        /// <summary>
        /// Returns the same instance that was passed in, not a new one. After the insert, only the
        /// creator, the creation time and the new ID are written back onto it. Every other property
        /// keeps the caller's own value, even if the controller's copy differs.
        /// </summary>
        public JobTrackingWorkflowDependencySO InsertJobTrackingWorkflowDependency(JobTrackingWorkflowDependencySO JobTrackingWorkflowDependency)
        {
            try
            {
                JobTrackingWorkflowDependency objJobTrackingWorkflowDependencyBE = new JobTrackingWorkflowDependency();
                TranslateJobTrackingWorkflowDependencyServiceObjectToBusinessEntity(JobTrackingWorkflowDependency, ref objJobTrackingWorkflowDependencyBE);
                objJobTrackingWorkflowDependencyBE = new JobTrackingWorkflowDependencyDataController().InsertOne(objJobTrackingWorkflowDependencyBE);
                // These three assignments are the only link back from the stored entity. Any other
                // value the controller fills in on insert is not visible to the caller.
                JobTrackingWorkflowDependency.CreatedBy = objJobTrackingWorkflowDependencyBE.CreatedBy;
                JobTrackingWorkflowDependency.CreatedOn = objJobTrackingWorkflowDependencyBE.CreatedOn;
                JobTrackingWorkflowDependency.JobTrackingWorkflowDependencyID = objJobTrackingWorkflowDependencyBE.JobTrackingWorkflowDependencyID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDependencyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return JobTrackingWorkflowDependency;
        }
        /// <summary>
        /// Unlike the single insert, this returns new service objects built from the list the
        /// controller returns, and leaves the input objects untouched. The count and order of the
        /// result follow the controller's list, not the input. A null input list makes the foreach
        /// throw a NullReferenceException, which is logged and rethrown.
        /// </summary>
        public List<JobTrackingWorkflowDependencySO> InsertManyJobTrackingWorkflowDependency(List<JobTrackingWorkflowDependencySO> JobTrackingWorkflowDependency)
        {
            List<JobTrackingWorkflowDependencySO> toReturn = new List<JobTrackingWorkflowDependencySO>();
            try
            {
                List<JobTrackingWorkflowDependency> objJobTrackingWorkflowDependencyBE = new List<JobTrackingWorkflowDependency>();
                // Every item is translated before the single InsertMany call, so the controller
                // receives the whole batch at once. A null element is not skipped: the translator
                // ignores it and a default-valued entity is added in its place.
                foreach (JobTrackingWorkflowDependencySO _bObj in JobTrackingWorkflowDependency)
                {
                    JobTrackingWorkflowDependency _bE = new JobTrackingWorkflowDependency();
                    TranslateJobTrackingWorkflowDependencyServiceObjectToBusinessEntity(_bObj, ref _bE);
                    objJobTrackingWorkflowDependencyBE.Add(_bE);
                }
                objJobTrackingWorkflowDependencyBE = new JobTrackingWorkflowDependencyDataController().InsertMany(objJobTrackingWorkflowDependencyBE);
                foreach (JobTrackingWorkflowDependency _bE in objJobTrackingWorkflowDependencyBE)
                {
                    JobTrackingWorkflowDependencySO _bObj = new JobTrackingWorkflowDependencySO();
                    TranslateJobTrackingWorkflowDependencyBusinessEntityToServiceObject(_bE, ref _bObj);
                    toReturn.Add(_bObj);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDependencyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return toReturn;
        }

        /// <summary>
        /// The result starts as a new service object and is only filled if GetOne returns an
        /// entity. If GetOne returns null, the translator's null check skips the copy and the
        /// caller gets a default-valued object rather than null. For example, an ID of 999 that
        /// matches nothing gives an object whose JobTrackingWorkflowDependencyID is the type's
        /// default.
        /// </summary>
        public JobTrackingWorkflowDependencySO GetJobTrackingWorkflowDependencyByJobTrackingWorkflowDependencyID(long id)
        {
            JobTrackingWorkflowDependencySO obj = new JobTrackingWorkflowDependencySO();
            try
            {
                JobTrackingWorkflowDependency objBE = new JobTrackingWorkflowDependencyDataController().GetOne(id);
                TranslateJobTrackingWorkflowDependencyBusinessEntityToServiceObject(objBE, ref obj);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDependencyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return obj;
        }
        /// <summary>
        /// Returns one service object per entity in the controller's result, in that order. IDs
        /// that the controller does not return are simply absent, and no placeholder is added for
        /// them.
        /// </summary>
        public List<JobTrackingWorkflowDependencySO> GetManyJobTrackingWorkflowDependency(List<long> id)
        {
            List<JobTrackingWorkflowDependencySO> toReturn = new List<JobTrackingWorkflowDependencySO>();
            try
            {
                List<JobTrackingWorkflowDependency> objJobTrackingWorkflowDependencyBE = objJobTrackingWorkflowDependencyBE = new JobTrackingWorkflowDependencyDataController().GetMany(id);
                foreach (JobTrackingWorkflowDependency _bE in objJobTrackingWorkflowDependencyBE)
                {
                    JobTrackingWorkflowDependencySO _bObj = new JobTrackingWorkflowDependencySO();
                    TranslateJobTrackingWorkflowDependencyBusinessEntityToServiceObject(_bE, ref _bObj);
                    toReturn.Add(_bObj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDependencyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return toReturn;
        }
        /// <summary>
        /// Loads every record through the controller's GetAll and converts each one. The result
        /// size therefore grows with the whole table.
        /// </summary>
        public List<JobTrackingWorkflowDependencySO> GetAllJobTrackingWorkflowDependency()
        {
            List<JobTrackingWorkflowDependencySO> toReturn = new List<JobTrackingWorkflowDependencySO>();
            try
            {
                List<JobTrackingWorkflowDependency> objJobTrackingWorkflowDependencyBE = new JobTrackingWorkflowDependencyDataController().GetAll();
                foreach (JobTrackingWorkflowDependency _bE in objJobTrackingWorkflowDependencyBE)
                {
                    JobTrackingWorkflowDependencySO _bObj = new JobTrackingWorkflowDependencySO();
                    TranslateJobTrackingWorkflowDependencyBusinessEntityToServiceObject(_bE, ref _bObj);
                    toReturn.Add(_bObj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDependencyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return toReturn;
        }

        /// <summary>
        /// The list is built and returned inside the try block. The catch always rethrows, so there
        /// is no return path after it. The meaning of each slot in the search parameter is decided
        /// by the controller's Search, not here.
        /// </summary>
        public List<JobTrackingWorkflowDependencySO> JobTrackingWorkflowDependencySearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobTrackingWorkflowDependencySO> toReturn = new List<JobTrackingWorkflowDependencySO>();
                List<JobTrackingWorkflowDependency> objJobTrackingWorkflowDependencyBE = new JobTrackingWorkflowDependencyDataController().Search(parameter);
                foreach (JobTrackingWorkflowDependency _bE in objJobTrackingWorkflowDependencyBE)
                {
                    JobTrackingWorkflowDependencySO _bObj = new JobTrackingWorkflowDependencySO();
                    TranslateJobTrackingWorkflowDependencyBusinessEntityToServiceObject(_bE, ref _bObj);
                    toReturn.Add(_bObj);
                }
                return toReturn;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDependencyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a WCFSearchParameter with fixed-length arrays. Only the first two string slots
        /// are set, and every other slot stays null. For example, ("Job", "42") gives SearchStrings
        /// = ["Job", "42", null, null] and all int and long slots null. There is no try/catch here
        /// because JobTrackingWorkflowDependencySearch already logs and rethrows.
        /// </summary>
        public List<JobTrackingWorkflowDependencySO> GetJobTrackingWorkflowDependencySOsByBelongsToAndRecordID(string belongsTo, string recordID)
        {
            WCFSearchParameter param = new WCFSearchParameter();
            param.SearchInts = new int?[6];
            param.SearchBigInts = new long?[2];
            param.SearchStrings = new string[4];
            param.SearchStrings[0] = belongsTo;
            param.SearchStrings[1] = recordID;

            return JobTrackingWorkflowDependencySearch(param);

        }
        /// <summary>
        /// The search values are packed into one XML string by HelperMethods.XMLStringBuilder,
        /// keyed by the entity name and searchField. That string, the field name and extraParameter
        /// (empty by default) are then passed to the controller.
        /// </summary>
        public List<JobTrackingWorkflowDependencySO> GetManyJobTrackingWorkflowDependenciesByField(List<String> searchValues, String searchField, String extraParameter = "")
        {
            try
            {

                List<JobTrackingWorkflowDependencySO> toReturn = new List<JobTrackingWorkflowDependencySO>();
                List<JobTrackingWorkflowDependency> objJobTrackingWorkflowDependencyBE =
                    new JobTrackingWorkflowDependencyDataController().GetManyJobTrackingWorkflowDependenciesByField(HelperMethods.XMLStringBuilder("JobTrackingWorkflowDependency", searchField, searchValues), searchField, extraParameter);
                foreach (JobTrackingWorkflowDependency _bE in objJobTrackingWorkflowDependencyBE)
                {
                    JobTrackingWorkflowDependencySO _bObj = new JobTrackingWorkflowDependencySO();
                    TranslateJobTrackingWorkflowDependencyBusinessEntityToServiceObject(_bE, ref _bObj);
                    toReturn.Add(_bObj);
                }
                return toReturn;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a fresh entity from every translated field, including RCount, CreatedBy and
        /// CreatedOn. These values go to UpdateOne exactly as the caller supplied them. Nothing is
        /// returned, and the caller's object is not refreshed.
        /// </summary>
        public void UpdateJobTrackingWorkflowDependency(JobTrackingWorkflowDependencySO JobTrackingWorkflowDependency)
        {
            try
            {
                JobTrackingWorkflowDependency objJobTrackingWorkflowDependencyBE = new JobTrackingWorkflowDependency();
                TranslateJobTrackingWorkflowDependencyServiceObjectToBusinessEntity(JobTrackingWorkflowDependency, ref objJobTrackingWorkflowDependencyBE);
                new JobTrackingWorkflowDependencyDataController().UpdateOne(objJobTrackingWorkflowDependencyBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDependencyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }
        /// <summary>
        /// All items are translated before the single UpdateMany call, so a translation step cannot
        /// leave part of the batch sent. As in the other batch methods, a null element becomes a
        /// default-valued entity rather than being dropped.
        /// </summary>
        public void UpdateManyJobTrackingWorkflowDependency(List<JobTrackingWorkflowDependencySO> JobTrackingWorkflowDependency)
        {
            try
            {
                List<JobTrackingWorkflowDependency> objJobTrackingWorkflowDependencyBE = new List<JobTrackingWorkflowDependency>();
                foreach (JobTrackingWorkflowDependencySO _bObj in JobTrackingWorkflowDependency)
                {
                    JobTrackingWorkflowDependency _bE = new JobTrackingWorkflowDependency();
                    TranslateJobTrackingWorkflowDependencyServiceObjectToBusinessEntity(_bObj, ref _bE);
                    objJobTrackingWorkflowDependencyBE.Add(_bE);
                }
                new JobTrackingWorkflowDependencyDataController().UpdateMany(objJobTrackingWorkflowDependencyBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDependencyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Hands the whole translated entity to DeleteOne, not only its ID. How the record is
        /// matched is therefore up to the controller.
        /// </summary>
        public void DeleteJobTrackingWorkflowDependency(JobTrackingWorkflowDependencySO JobTrackingWorkflowDependency)
        {
            try
            {
                JobTrackingWorkflowDependency objJobTrackingWorkflowDependencyBE = new JobTrackingWorkflowDependency();
                TranslateJobTrackingWorkflowDependencyServiceObjectToBusinessEntity(JobTrackingWorkflowDependency, ref objJobTrackingWorkflowDependencyBE);
                new JobTrackingWorkflowDependencyDataController().DeleteOne(objJobTrackingWorkflowDependencyBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDependencyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }
        /// <summary>
        /// Collects every translated entity first and then makes one DeleteMany call. An empty list
        /// still reaches the controller as an empty batch.
        /// </summary>
        public void DeleteManyJobTrackingWorkflowDependency(List<JobTrackingWorkflowDependencySO> JobTrackingWorkflowDependency)
        {
            try
            {
                List<JobTrackingWorkflowDependency> objJobTrackingWorkflowDependencyBE = new List<JobTrackingWorkflowDependency>();
                foreach (JobTrackingWorkflowDependencySO _bObj in JobTrackingWorkflowDependency)
                {
                    JobTrackingWorkflowDependency _bE = new JobTrackingWorkflowDependency();
                    TranslateJobTrackingWorkflowDependencyServiceObjectToBusinessEntity(_bObj, ref _bE);
                    objJobTrackingWorkflowDependencyBE.Add(_bE);
                }
                new JobTrackingWorkflowDependencyDataController().DeleteMany(objJobTrackingWorkflowDependencyBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDependencyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Copies ten properties one-to-one from entity to service object. If either side is null
        /// it does nothing, leaving the target as it was. Callers rely on this to turn a missing
        /// entity into a default object. A property added to both types must be added here and in
        /// the reverse translator, or it is silently dropped in that direction.
        /// </summary>
        private void TranslateJobTrackingWorkflowDependencyBusinessEntityToServiceObject(JobTrackingWorkflowDependency _objBE, ref JobTrackingWorkflowDependencySO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.JobTrackingWorkflowDependencyID = _objBE.JobTrackingWorkflowDependencyID;
                _objSO.JobTrackingWorkflowID = _objBE.JobTrackingWorkflowID;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.Description = _objBE.Description;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the entity-to-object copy, with the same ten properties and the same null
        /// check. A null service object leaves the freshly created entity at its defaults, and the
        /// insert, update and delete paths still send that entity on.
        /// </summary>
        private void TranslateJobTrackingWorkflowDependencyServiceObjectToBusinessEntity(JobTrackingWorkflowDependencySO _objSO, ref JobTrackingWorkflowDependency _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.JobTrackingWorkflowDependencyID = _objSO.JobTrackingWorkflowDependencyID;
                _objBE.JobTrackingWorkflowID = _objSO.JobTrackingWorkflowID;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.Description = _objSO.Description;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        /// <summary>
        /// Follows the same pattern as the other batch methods: translate every item, make one
        /// controller call, then convert each returned entity into a new service object. The input
        /// items are not changed. The result reflects only what the controller's XML processing
        /// returns.
        /// </summary>
        public List<JobTrackingWorkflowDependencySO> ProcessManyJobTrackingWorkflowDependencyXML(List<JobTrackingWorkflowDependencySO> items)
        {
            List<JobTrackingWorkflowDependencySO> toReturn = new List<JobTrackingWorkflowDependencySO>();
            try
            {
                List<JobTrackingWorkflowDependency> objJobTrackingWorkflowDependencyBE = new List<JobTrackingWorkflowDependency>();

                foreach (JobTrackingWorkflowDependencySO _bO in items)
                {
                    JobTrackingWorkflowDependency _bE = new JobTrackingWorkflowDependency();
                    TranslateJobTrackingWorkflowDependencyServiceObjectToBusinessEntity(_bO, ref _bE);
                    objJobTrackingWorkflowDependencyBE.Add(_bE);
                }

                // The local list is replaced by the controller's returned list. Only the entities
                // the controller returns reach the caller, and entities it drops or adds change
                // the result count.
                objJobTrackingWorkflowDependencyBE = new JobTrackingWorkflowDependencyDataController().ProcessManyJobTrackingWorkflowDependencyXML(objJobTrackingWorkflowDependencyBE);

                foreach (JobTrackingWorkflowDependency _bE in objJobTrackingWorkflowDependencyBE)
                {
                    JobTrackingWorkflowDependencySO _bObj = new JobTrackingWorkflowDependencySO();
                    TranslateJobTrackingWorkflowDependencyBusinessEntityToServiceObject(_bE, ref _bObj);
                    toReturn.Add(_bObj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return toReturn;
        }
    }
}
