/*
 * Moves job storage and job storage regime records between service callers and the data layer,
 * converting service objects to business entities and back. Each public method creates its own
 * JobStorageDataController or JobStorageRegimeDataController for that one call, so no state is
 * shared and calls can come in any order. Incoming service objects are copied field by field into
 * fresh entities, the controller does the work, and any returned entities are copied into new
 * service objects. Exceptions inside each method are logged through BVLogger and rethrown with
 * their original stack trace.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Class StorageService.
    /// </summary>
    public partial class StorageService
    {
        #region JobStorageService
        /// <summary>
        /// Gets the many job storage.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>List&lt;JobStorageSO&gt;.</returns>
        public List<ServiceObjects.JobStorageSO> GetManyJobStorage(List<int> id)
        {
            // The result list is created before the try block, so a successful call with no
            // matching rows returns an empty list rather than null.
            List<ServiceObjects.JobStorageSO> boList = new List<ServiceObjects.JobStorageSO>();
            try
            {
                // The id list goes to the data controller unchanged, so duplicates or an empty
                // list are handled there. Results come back in the order the controller yields
                // them. For example, ids [5, 9] give at most two service objects in that order.
                foreach (DAL.BusinessEntities.JobStorage _objBE in new DAL.BusinessLogic.JobStorageDataController().GetMany(id))
                {
                    BraveNor.LIMS.ServiceObjects.JobStorageSO _objSO = new ServiceObjects.JobStorageSO();
                    // Each entity gets its own freshly constructed service object, so no returned
                    // item shares an instance with another.
                    TranslateJobStorageBusinessEntityToServiceObject(_objBE, ref _objSO);
                    boList.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                // The bare throw keeps the original stack trace for the caller. The log call only
                // records the failure and does not change what is thrown.
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return boList;
        }

        /// <summary>
        /// Gets all job storage.
        /// </summary>
        /// <returns>List&lt;JobStorageSO&gt;.</returns>
        public List<ServiceObjects.JobStorageSO> GetAllJobStorage()
        {
            // Same pattern as GetManyJobStorage, but with no filter: every entity the controller's
            // GetAll yields becomes one service object.
            List<ServiceObjects.JobStorageSO> boList = new List<ServiceObjects.JobStorageSO>();
            try
            {
                foreach (DAL.BusinessEntities.JobStorage _objBE in new DAL.BusinessLogic.JobStorageDataController().GetAll())
                {
                    ServiceObjects.JobStorageSO _objSO = new ServiceObjects.JobStorageSO();
                    TranslateJobStorageBusinessEntityToServiceObject(_objBE, ref _objSO);
                    boList.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return boList;
        }

        /// <summary>
        /// Inserts the job storage.
        /// </summary>
        /// <param name="jobStorage">The job storage.</param>
        /// <returns>JobStorageSO.</returns>
        public ServiceObjects.JobStorageSO InsertJobStorage(ServiceObjects.JobStorageSO jobStorage)
        {
            try
            {
                // A new entity is built for the insert, so the data layer never works on the
                // caller's service object directly.
                DAL.BusinessEntities.JobStorage _objBE = new DAL.BusinessEntities.JobStorage();
                TranslateJobStorageServiceObjectToBusinessEntity(jobStorage, ref _objBE);

                // Only three values from the inserted entity are copied back below: the creator,
                // the creation time and the generated JobStorageID. Any other value the data layer
                // sets on the row is not reflected in the returned object.
                var res = new DAL.BusinessLogic.JobStorageDataController().InsertOne(_objBE);

                jobStorage.CreatedBy = res.CreatedBy;
                jobStorage.CreatedOn = res.CreatedOn;
                jobStorage.JobStorageID = res.JobStorageID;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            // Returns the same instance the caller passed in, now carrying the new ID and creation
            // audit values. It is not a new copy.
            return jobStorage;
        }

        /// <summary>
        /// Inserts the many job storage.
        /// </summary>
        /// <param name="jobStorage">The job storage.</param>
        /// <returns>List&lt;JobStorageSO&gt;.</returns>
        public List<ServiceObjects.JobStorageSO> InsertManyJobStorage(List<ServiceObjects.JobStorageSO> jobStorage)
        {
            List<ServiceObjects.JobStorageSO> soList = new List<ServiceObjects.JobStorageSO>();
            try
            {
                // All entities are built before the controller is called, so one InsertMany call
                // receives the whole batch. A null input list throws in this loop before any data
                // access, and the error is logged and rethrown.
                List<DAL.BusinessEntities.JobStorage> boList = new List<DAL.BusinessEntities.JobStorage>();
                foreach (ServiceObjects.JobStorageSO _objSO in jobStorage)
                {
                    DAL.BusinessEntities.JobStorage _objBE = new DAL.BusinessEntities.JobStorage();
                    TranslateJobStorageServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    boList.Add(_objBE);
                }
                // Unlike the single insert, the output is built from what the controller returns,
                // as new service objects. If three items go in, the result has as many items as
                // InsertMany yields, and the caller's originals are left untouched.
                foreach (DAL.BusinessEntities.JobStorage _objBE in new DAL.BusinessLogic.JobStorageDataController().InsertMany(boList))
                {
                    ServiceObjects.JobStorageSO _objSO = new ServiceObjects.JobStorageSO();
                    TranslateJobStorageBusinessEntityToServiceObject(_objBE, ref _objSO);
                    soList.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return soList;
        }

        /// <summary>
        /// Updates the job storage.
        /// </summary>
        /// <param name="jobStorage">The job storage.</param>
        public void UpdateJobStorage(ServiceObjects.JobStorageSO jobStorage)
        {
            try
            {
                // The entity carries every mapped field of the service object, including the audit
                // and ID fields, so whatever the caller sends is what the update receives.
                DAL.BusinessEntities.JobStorage _objBE = new DAL.BusinessEntities.JobStorage();
                TranslateJobStorageServiceObjectToBusinessEntity(jobStorage, ref _objBE);

                // Nothing is returned, so any values the data layer changes during the update are
                // not visible to the caller.
                new DAL.BusinessLogic.JobStorageDataController().UpdateOne(_objBE);


            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }

        /// <summary>
        /// Updates the many job storage.
        /// </summary>
        /// <param name="jobStorage">The job storage.</param>
        public void UpdateManyJobStorage(List<ServiceObjects.JobStorageSO> jobStorage)
        {
            try
            {
                // Builds the full batch first and then makes a single UpdateMany call. An empty
                // list still reaches the controller as an empty batch.
                List<DAL.BusinessEntities.JobStorage> boList = new List<DAL.BusinessEntities.JobStorage>();
                foreach (ServiceObjects.JobStorageSO _objSO in jobStorage)
                {
                    DAL.BusinessEntities.JobStorage _objBE = new DAL.BusinessEntities.JobStorage();
                    TranslateJobStorageServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    boList.Add(_objBE);
                }
                new DAL.BusinessLogic.JobStorageDataController().UpdateMany(boList);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }

        /// <summary>
        /// Deletes the job storage.
        /// </summary>
        /// <param name="jobStorage">The job storage.</param>
        public void DeleteJobStorage(ServiceObjects.JobStorageSO jobStorage)
        {
            try
            {
                // The whole record is translated for a delete, not just its ID, so the controller
                // receives every field the caller supplied.
                DAL.BusinessEntities.JobStorage _objBE = new DAL.BusinessEntities.JobStorage();
                TranslateJobStorageServiceObjectToBusinessEntity(jobStorage, ref _objBE);

                new DAL.BusinessLogic.JobStorageDataController().DeleteOne(_objBE);


            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }

        /// <summary>
        /// Deletes the many job storage.
        /// </summary>
        /// <param name="jobStorage">The job storage.</param>
        public void DeleteManyJobStorage(List<ServiceObjects.JobStorageSO> jobStorage)
        {
            try
            {
                // Same batching as the update: translate every item, then make one DeleteMany call
                // with the complete list.
                List<DAL.BusinessEntities.JobStorage> boList = new List<DAL.BusinessEntities.JobStorage>();
                foreach (ServiceObjects.JobStorageSO _objSO in jobStorage)
                {
                    DAL.BusinessEntities.JobStorage _objBE = new DAL.BusinessEntities.JobStorage();
                    TranslateJobStorageServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    boList.Add(_objBE);
                }
                new DAL.BusinessLogic.JobStorageDataController().DeleteMany(boList);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }


        /// <summary>
        /// Job storage search all
        /// </summary>
        /// <param name="parameter">WCF Search Parameter</param>
        /// <returns>List of Job Storage</returns>
        public List<ServiceObjects.JobStorageSO> JobStorageSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                // Here the list is created and returned inside the try block, so a failure never
                // hands back a partial list.
                List<ServiceObjects.JobStorageSO> soList = new List<ServiceObjects.JobStorageSO>();

                // The search parameter is passed through untouched. All filtering is up to the
                // data controller's Search.
                foreach (DAL.BusinessEntities.JobStorage _objBE in new DAL.BusinessLogic.JobStorageDataController().Search(parameter))
                {
                    ServiceObjects.JobStorageSO _objSO = new ServiceObjects.JobStorageSO();
                    TranslateJobStorageBusinessEntityToServiceObject(_objBE, ref _objSO);
                    soList.Add(_objSO);
                }
                return soList;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }

        /// <summary>
        /// Translates the job storage business entity to service object.
        /// </summary>
        /// <param name="_objBE">The object be.</param>
        /// <param name="_objSO">The object so.</param>
        private void TranslateJobStorageBusinessEntityToServiceObject(DAL.BusinessEntities.JobStorage _objBE, ref ServiceObjects.JobStorageSO _objSO)
        {
            // Copies the 21 JobStorage properties one by one. The same 21 appear in the reverse
            // translator, so an entity sent out and read back keeps every mapped value. A property
            // added to either type must be added to both translators, or it is silently lost in
            // one direction.
            _objSO.RCount = _objBE.RCount;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.JobStorageID = _objBE.JobStorageID;
            _objSO.JobID = _objBE.JobID;
            _objSO.SampleID = _objBE.SampleID;
            _objSO.ClientStorageConfigurationID = _objBE.ClientStorageConfigurationID;
            _objSO.SampleTypeID = _objBE.SampleTypeID;
            _objSO.Comments = _objBE.Comments;
            // Free days, hold days and storage action ID come in three parallel sets, prefixed
            // Residue, Pulp and Coarse. Each set is copied separately.
            _objSO.ResidueFreeDays = _objBE.ResidueFreeDays;
            _objSO.ResidueHoldDays = _objBE.ResidueHoldDays;
            _objSO.ResidueStorageActionID = _objBE.ResidueStorageActionID;
            _objSO.PulpFreeDays = _objBE.PulpFreeDays;
            _objSO.PulpHoldDays = _objBE.PulpHoldDays;
            _objSO.PulpStorageActionID = _objBE.PulpStorageActionID;
            _objSO.CoarseFreeDays = _objBE.CoarseFreeDays;
            _objSO.CoarseHoldDays = _objBE.CoarseHoldDays;
            _objSO.CoarseStorageActionID = _objBE.CoarseStorageActionID;
        }
        /// <summary>
        /// Translates the job storage service object to business entity.
        /// </summary>
        /// <param name="_objSO">The object so.</param>
        /// <param name="_objBE">The object be.</param>
        private void TranslateJobStorageServiceObjectToBusinessEntity(ServiceObjects.JobStorageSO _objSO, ref DAL.BusinessEntities.JobStorage _objBE)
        {
            // Mirror of the entity-to-service translation: the same fields in the same grouping.
            // It fills the entity the caller has just constructed, and every call site passes a
            // new entity.
            _objBE.RCount = _objSO.RCount;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.JobStorageID = _objSO.JobStorageID;
            _objBE.JobID = _objSO.JobID;
            _objBE.SampleID = _objSO.SampleID;

            _objBE.ClientStorageConfigurationID = _objSO.ClientStorageConfigurationID;
            _objBE.SampleTypeID = _objSO.SampleTypeID;
            _objBE.Comments = _objSO.Comments;
            _objBE.ResidueFreeDays = _objSO.ResidueFreeDays;
            _objBE.ResidueHoldDays = _objSO.ResidueHoldDays;
            _objBE.ResidueStorageActionID = _objSO.ResidueStorageActionID;
            _objBE.PulpFreeDays = _objSO.PulpFreeDays;
            _objBE.PulpHoldDays = _objSO.PulpHoldDays;
            _objBE.PulpStorageActionID = _objSO.PulpStorageActionID;
            _objBE.CoarseFreeDays = _objSO.CoarseFreeDays;
            _objBE.CoarseHoldDays = _objSO.CoarseHoldDays;
            _objBE.CoarseStorageActionID = _objSO.CoarseStorageActionID;
        }
        #endregion
        #region JobStorageRegimeService
        /// <summary>
        /// Gets the job storage regime by identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>JobStorageRegimeSO.</returns>
        public ServiceObjects.JobStorageRegimeSO GetJobStorageRegimeByID(int id)
        {
            // The service object is created up front and then filled from the single entity that
            // GetOne returns for the id.
            ServiceObjects.JobStorageRegimeSO _objSO = new ServiceObjects.JobStorageRegimeSO();
            try
            {
                DAL.BusinessEntities.JobStorageRegime _objBE = new DAL.BusinessLogic.JobStorageRegimeDataController().GetOne(id);
                
                // Regime entities use their own translator, which maps a different field set from
                // JobStorage.
                TranslateJobStorageRegimeBusinessEntityToServiceObject(_objBE, ref _objSO);

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return _objSO;
        }




        /// <summary>
        /// Gets the many job storage regimes.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>List&lt;JobStorageRegimeSO&gt;.</returns>
        public List<ServiceObjects.JobStorageRegimeSO> GetManyJobRegimeStorage(List<int> id)
        {
            // Regime counterpart of GetManyJobStorage: the ids go straight to the regime
            // controller and each returned entity becomes a new service object.
            List<ServiceObjects.JobStorageRegimeSO> boList = new List<ServiceObjects.JobStorageRegimeSO>();
            try
            {

                foreach (DAL.BusinessEntities.JobStorageRegime _objBE in new DAL.BusinessLogic.JobStorageRegimeDataController().GetMany(id))
                {
                    BraveNor.LIMS.ServiceObjects.JobStorageRegimeSO _objSO = new ServiceObjects.JobStorageRegimeSO();
                    TranslateJobStorageRegimeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    boList.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return boList;
        }


        /// <summary>
        /// Gets all job storage regimes.
        /// </summary>
        /// <returns>List&lt;JobStorageRegimeSO&gt;.</returns>
        public List<ServiceObjects.JobStorageRegimeSO> GetAllJobRegimeStorage()
        {
            // Returns every regime the controller's GetAll yields, one new service object per
            // entity, in the controller's order.
            List<ServiceObjects.JobStorageRegimeSO> boList = new List<ServiceObjects.JobStorageRegimeSO>();
            try
            {
                foreach (DAL.BusinessEntities.JobStorageRegime _objBE in new DAL.BusinessLogic.JobStorageRegimeDataController().GetAll())
                {
                    ServiceObjects.JobStorageRegimeSO _objSO = new ServiceObjects.JobStorageRegimeSO();
                    TranslateJobStorageRegimeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    boList.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return boList;
        }

        /// <summary>
        /// Inserts the job storage regime.
        /// </summary>
        /// <param name="jobStorage">The job storage regime.</param>
        /// <returns>JobStorageRegimeSO.</returns>
        public ServiceObjects.JobStorageRegimeSO InsertJobStorageRegime(ServiceObjects.JobStorageRegimeSO jobStorage)
        {
            try
            {
                // The incoming regime is translated into a new entity before the insert.
                DAL.BusinessEntities.JobStorageRegime _objBE = new DAL.BusinessEntities.JobStorageRegime();
                TranslateJobStorageRegimeServiceObjectToBusinessEntity(jobStorage, ref _objBE);

                var res = new DAL.BusinessLogic.JobStorageRegimeDataController().InsertOne(_objBE);

                // As with the JobStorage insert, only CreatedBy, CreatedOn and the generated
                // JobStorageRegimeID are written back onto the caller's object, which is then
                // returned as the same instance.
                jobStorage.CreatedBy = res.CreatedBy;
                jobStorage.CreatedOn = res.CreatedOn;
                jobStorage.JobStorageRegimeID = res.JobStorageRegimeID;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return jobStorage;
        }

        /// <summary>
        /// Inserts the many job storage regimes.
        /// </summary>
        /// <param name="jobStorage">The job storage regimes.</param>
        /// <returns>List&lt;JobStorageRegimeSO&gt;.</returns>
        public List<ServiceObjects.JobStorageRegimeSO> InsertManyJobStorageRegime(List<ServiceObjects.JobStorageRegimeSO> jobStorage)
        {
            List<ServiceObjects.JobStorageRegimeSO> soList = new List<ServiceObjects.JobStorageRegimeSO>();
            try
            {
                // Translates the whole batch first so the regime controller gets one InsertMany
                // call.
                List<DAL.BusinessEntities.JobStorageRegime> boList = new List<DAL.BusinessEntities.JobStorageRegime>();
                foreach (ServiceObjects.JobStorageRegimeSO _objSO in jobStorage)
                {
                    DAL.BusinessEntities.JobStorageRegime _objBE = new DAL.BusinessEntities.JobStorageRegime();
                    TranslateJobStorageRegimeServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    boList.Add(_objBE);
                }
                DAL.BusinessLogic.JobStorageRegimeDataController c = new DAL.BusinessLogic.JobStorageRegimeDataController();
                // The result is built only from the entities InsertMany returns, as new service
                // objects, so its count and order follow the controller and not the input list.
                foreach (DAL.BusinessEntities.JobStorageRegime _objBE in c.InsertMany(boList))
                {
                    ServiceObjects.JobStorageRegimeSO _objSO = new ServiceObjects.JobStorageRegimeSO();
                    TranslateJobStorageRegimeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    soList.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return soList;
        }

        /// <summary>
        /// Updates the job storage regime.
        /// </summary>
        /// <param name="jobStorage">The job storage regime.</param>
        public void UpdateJobStorageRegime(ServiceObjects.JobStorageRegimeSO jobStorage)
        {
            try
            {
                // Regime update with the full translated entity. Nothing is returned to the
                // caller.
                DAL.BusinessEntities.JobStorageRegime _objBE = new DAL.BusinessEntities.JobStorageRegime();
                TranslateJobStorageRegimeServiceObjectToBusinessEntity(jobStorage, ref _objBE);

                new DAL.BusinessLogic.JobStorageRegimeDataController().UpdateOne(_objBE);


            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }

        /// <summary>
        /// Updates the many job storage regimes.
        /// </summary>
        /// <param name="jobStorage">The job storage regimes.</param>
        public void UpdateManyJobStorage(List<ServiceObjects.JobStorageRegimeSO> jobStorage)
        {
            // This overload shares its name with the JobStorage batch update. The compiler picks
            // between them by the element type of the list, so passing a list of regime objects
            // lands here.
            try
            {
                List<DAL.BusinessEntities.JobStorageRegime> boList = new List<DAL.BusinessEntities.JobStorageRegime>();
                foreach (ServiceObjects.JobStorageRegimeSO _objSO in jobStorage)
                {
                    DAL.BusinessEntities.JobStorageRegime _objBE = new DAL.BusinessEntities.JobStorageRegime();
                    TranslateJobStorageRegimeServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    boList.Add(_objBE);
                }
                new DAL.BusinessLogic.JobStorageRegimeDataController().UpdateMany(boList);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }

        /// <summary>
        /// Process many Storage Regime xml.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="dbTransaction">The database transaction.</param>
        /// <returns>List&lt;JobStorageRegimeSO&gt;.</returns>
        public List<ServiceObjects.JobStorageRegimeSO> ProcessManyJobStorageRegimeXML(List<ServiceObjects.JobStorageRegimeSO> items, System.Data.Common.DbTransaction dbTransaction = null)
        {
            // When dbTransaction is given it is passed on to the controller, so the work can join
            // a transaction the caller already holds. When omitted it defaults to null.
            List<ServiceObjects.JobStorageRegimeSO> soList = new List<ServiceObjects.JobStorageRegimeSO>();
            try
            {
                List<DAL.BusinessEntities.JobStorageRegime> boList = new List<DAL.BusinessEntities.JobStorageRegime>();
                foreach (ServiceObjects.JobStorageRegimeSO _objSO in items)
                {
                    DAL.BusinessEntities.JobStorageRegime _objBE = new DAL.BusinessEntities.JobStorageRegime();
                    TranslateJobStorageRegimeServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    boList.Add(_objBE);
                }
                DAL.BusinessLogic.JobStorageRegimeDataController c = new DAL.BusinessLogic.JobStorageRegimeDataController();
                // Unlike the insert and update methods, this goes through the controller's
                // ProcessManyJobStorageRegimeXML, and the entities it returns become new service
                // objects in the output list.
                foreach (DAL.BusinessEntities.JobStorageRegime _objBE in c.ProcessManyJobStorageRegimeXML(boList, dbTransaction))
                {
                    ServiceObjects.JobStorageRegimeSO _objSO = new ServiceObjects.JobStorageRegimeSO();
                    TranslateJobStorageRegimeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    soList.Add(_objSO);
                }


            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return soList;

        }

        /// <summary>
        /// Deletes the job storage regime.
        /// </summary>
        /// <param name="jobStorage">The job storage regime.</param>
        public void DeleteJobStorage(ServiceObjects.JobStorageRegimeSO jobStorage)
        {
            // Overload of DeleteJobStorage chosen when the argument is a regime service object. It
            // deletes through the regime controller.
            try
            {
                DAL.BusinessEntities.JobStorageRegime _objBE = new DAL.BusinessEntities.JobStorageRegime();
                TranslateJobStorageRegimeServiceObjectToBusinessEntity(jobStorage, ref _objBE);

                new DAL.BusinessLogic.JobStorageRegimeDataController().DeleteOne(_objBE);


            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }

        /// <summary>
        /// Deletes the many job storage regimes.
        /// </summary>
        /// <param name="jobStorage">The job storage regimes.</param>
        public void DeleteManyJobStorage(List<ServiceObjects.JobStorageRegimeSO> jobStorage)
        {
            try
            {
                // Regime batch delete. It shares its name with the JobStorage batch delete and is
                // chosen by the list's element type.
                List<DAL.BusinessEntities.JobStorageRegime> boList = new List<DAL.BusinessEntities.JobStorageRegime>();
                foreach (ServiceObjects.JobStorageRegimeSO _objSO in jobStorage)
                {
                    DAL.BusinessEntities.JobStorageRegime _objBE = new DAL.BusinessEntities.JobStorageRegime();
                    TranslateJobStorageRegimeServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    boList.Add(_objBE);
                }
                new DAL.BusinessLogic.JobStorageRegimeDataController().DeleteMany(boList);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }

        /// <summary>
        /// Job storage regime search all
        /// </summary>
        /// <param name="parameter">WCF Search Parameter</param>
        /// <returns>List of Job Storage Regimes</returns>
        public List<ServiceObjects.JobStorageRegimeSO> JobStorageRegimeSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                // Regime search works like JobStorageSearch: the parameter passes through, and
                // results are translated one by one inside the try block.
                List<ServiceObjects.JobStorageRegimeSO> soList = new List<ServiceObjects.JobStorageRegimeSO>();

                foreach (DAL.BusinessEntities.JobStorageRegime _objBE in new DAL.BusinessLogic.JobStorageRegimeDataController().Search(parameter))
                {
                    ServiceObjects.JobStorageRegimeSO _objSO = new ServiceObjects.JobStorageRegimeSO();
                    TranslateJobStorageRegimeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    soList.Add(_objSO);
                }
                return soList;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }




        /// <summary>
        /// Process many Storage Regime xml.
        /// </summary>
        /// <param name="itemSOs">Storage Regime SO list</param>
        /// <returns>List&lt;JobStorageRegimeSO&gt;.</returns>
        public List<ServiceObjects.JobStorageRegimeSO> ProcessManyJobStorageRegimeXML(List<ServiceObjects.JobStorageRegimeSO> itemSOs)
        {
            // A one-argument call binds to this overload rather than the one with the optional
            // transaction, because C# prefers the candidate that needs no default values filled
            // in. Both paths end up giving the controller a null transaction.
            List<ServiceObjects.JobStorageRegimeSO> soList = new List<ServiceObjects.JobStorageRegimeSO>();
            try
            {
                List<DAL.BusinessEntities.JobStorageRegime> boList = new List<DAL.BusinessEntities.JobStorageRegime>();
                foreach (ServiceObjects.JobStorageRegimeSO _objSO in itemSOs)
                {
                    DAL.BusinessEntities.JobStorageRegime _objBE = new DAL.BusinessEntities.JobStorageRegime();
                    TranslateJobStorageRegimeServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    boList.Add(_objBE);
                }
                DAL.BusinessLogic.JobStorageRegimeDataController c = new DAL.BusinessLogic.JobStorageRegimeDataController();
                // Passes null explicitly, so this path never joins a caller's transaction.
                foreach (DAL.BusinessEntities.JobStorageRegime _objBE in c.ProcessManyJobStorageRegimeXML(boList, null))
                {
                    ServiceObjects.JobStorageRegimeSO _objSO = new ServiceObjects.JobStorageRegimeSO();
                    TranslateJobStorageRegimeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    soList.Add(_objSO);
                }


            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return soList;

        }

        /// <summary>
        /// Translates the job storage regime business entity to service object.
        /// </summary>
        /// <param name="_objBE">The object be.</param>
        /// <param name="_objSO">The object so.</param>
        private void TranslateJobStorageRegimeBusinessEntityToServiceObject(DAL.BusinessEntities.JobStorageRegime _objBE, ref ServiceObjects.JobStorageRegimeSO _objSO)
        {
            // Copies regime entity fields into the service object in groups: audit and ID fields,
            // job and configuration links, and then regime-specific data.
            _objSO.RCount = _objBE.RCount;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.JobStorageRegimeID = _objBE.JobStorageRegimeID;
            _objSO.JobID = _objBE.JobID;

            _objSO.ClientStorageConfigurationID = _objBE.ClientStorageConfigurationID;
            _objSO.SampleTypeID = _objBE.SampleTypeID;
            _objSO.Comments = _objBE.Comments;
            // Unlike JobStorage, a regime has a single FreeDays, HoldDays and StorageActionID set
            // rather than three prefixed ones.
            _objSO.FreeDays = _objBE.FreeDays;
            _objSO.HoldDays = _objBE.HoldDays;
            _objSO.StorageActionID = _objBE.StorageActionID;


            // StorageMaterialTypeID and the who-and-when pairs for going into and out of the store
            // have no counterpart in JobStorage, so they are only copied here.
            _objSO.StorageMaterialTypeID = _objBE.StorageMaterialTypeID;
            _objSO.IntoStoreBy = _objBE.IntoStoreBy;
            _objSO.IntoStoreOn = _objBE.IntoStoreOn;
            _objSO.OutOfStoreBy = _objBE.OutOfStoreBy;
            _objSO.OutOfStoreOn = _objBE.OutOfStoreOn;

            // Sample, item and record links, plus BelongsTo and ActionRequired, are copied as they
            // are. Like every field above, a property added to the regime types needs matching
            // lines in both regime translators.
            _objSO.SampleID = _objBE.SampleID;
            _objSO.StorageItemID = _objBE.StorageItemID;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.RecordID = _objBE.RecordID;
            _objSO.ActionRequired = _objBE.ActionRequired;
        }
        #endregion
    }

}
