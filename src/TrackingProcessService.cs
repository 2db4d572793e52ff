/*
 * Exposes create, read, update, delete and search operations for tracking process records as
 * service objects, converting between that shape and the business entities the data controller
 * works with. Each public method creates its own data controller, translates any input with the
 * service-to-entity helper, makes one controller call, and maps results back with the
 * entity-to-service helper. The class has no fields, so calls share no state and may come in any
 * order. Every method logs a failure under one fixed message and rethrows it, so the caller still
 * receives the original exception.
 */
using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;

using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class TrackingProcessService
    {
        /// <summary>
        /// Looks up one record by key and copies its identifier, name and process type into a new
        /// service object. If GetOne yields null, reading its fields in the translation throws, and
        /// the catch logs and rethrows, so no half-filled object is returned.
        /// </summary>
        public TrackingProcessSO GetTrackingProcessByID(int id)
        {
            TrackingProcessSO TrackingProcessSO = new TrackingProcessSO();
            try
            {
                TrackingProcess TrackingProcessBE = new TrackingProcessDataController().GetOne(id);
                TranslateTrackingProcessBusinessEntityToServiceObject(TrackingProcessBE, ref TrackingProcessSO);
            }
            catch (Exception ex)
            {
                // The message is the same in every method of this class, so the logged exception's
                // stack trace is what shows which operation failed; the bare throw keeps that
                // trace intact for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return TrackingProcessSO;
        }

        /// <summary>
        /// Fetches the records for a list of keys in one controller call and converts each in the
        /// order the controller returns them. The result has one service object per returned
        /// entity, whatever the number of keys asked for.
        /// </summary>
        public List<TrackingProcessSO> GetManyTrackingProcess(List<int> id)
        {
            List<TrackingProcessSO> TrackingProcessSOList = new List<TrackingProcessSO>();
            try
            {
                List<TrackingProcess> TrackingProcessBEList = new TrackingProcessDataController().GetMany(id);
                foreach (TrackingProcess TrackingProcessBE in TrackingProcessBEList)
                {
                    TrackingProcessSO TrackingProcessSO = new TrackingProcessSO();
                    TranslateTrackingProcessBusinessEntityToServiceObject(TrackingProcessBE, ref TrackingProcessSO);
                    TrackingProcessSOList.Add(TrackingProcessSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return TrackingProcessSOList;
        }

        /// <summary>
        /// Same conversion loop as GetManyTrackingProcess but over every record; an empty list from
        /// GetAll gives an empty result list rather than null.
        /// </summary>
        public List<TrackingProcessSO> GetAllTrackingProcess()
        {
            List<TrackingProcessSO> TrackingProcessSOList = new List<TrackingProcessSO>();
            try
            {
                List<TrackingProcess> TrackingProcessBEList = new TrackingProcessDataController().GetAll();
                foreach (TrackingProcess TrackingProcessBE in TrackingProcessBEList)
                {
                    TrackingProcessSO TrackingProcessSO = new TrackingProcessSO();
                    TranslateTrackingProcessBusinessEntityToServiceObject(TrackingProcessBE, ref TrackingProcessSO);
                    TrackingProcessSOList.Add(TrackingProcessSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return TrackingProcessSOList;
        }

        /// <summary>
        /// Inserts one record and returns the caller's own object, not a new one. The name and
        /// process type it carries are the caller's values, not values read back from the stored
        /// entity.
        /// </summary>
        public TrackingProcessSO InsertTrackingProcess(TrackingProcessSO TrackingProcess)
        {
            try
            {
                TrackingProcess TrackingProcessBE = new TrackingProcess();
                TranslateTrackingProcessServiceObjectToBusinessEntity(TrackingProcess, ref TrackingProcessBE);
                TrackingProcess TrackingProcessReturnBE = new TrackingProcessDataController().InsertOne(TrackingProcessBE);
                // Only the identifier is copied back. For example, an input whose
                // TrackingProcessID is 0 comes back holding whatever ID the entity returned by
                // InsertOne carries.
                TrackingProcess.TrackingProcessID = TrackingProcessReturnBE.TrackingProcessID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return TrackingProcess;
        }

        /// <summary>
        /// Unlike InsertTrackingProcess, this returns new service objects built from the entities
        /// the controller hands back, so callers should read the returned list rather than expect
        /// their input objects to change.
        /// </summary>
        public List<TrackingProcessSO> InsertManyTrackingProcess(List<TrackingProcessSO> TrackingProcess)
        {
            List<TrackingProcessSO> TrackingProcessSOList = new List<TrackingProcessSO>();
            try
            {
                List<TrackingProcess> TrackingProcessBEList = new List<TrackingProcess>();
                // All items are translated before the single InsertMany call. A null item throws
                // here, so one bad element stops the batch before anything reaches the data
                // controller.
                foreach (TrackingProcessSO item in TrackingProcess)
                {
                    TrackingProcess TrackingProcessBE = new TrackingProcess();
                    TranslateTrackingProcessServiceObjectToBusinessEntity(item, ref TrackingProcessBE);
                    TrackingProcessBEList.Add(TrackingProcessBE);
                }
                List<TrackingProcess> TrackingProcessBEListNew = new TrackingProcessDataController().InsertMany(TrackingProcessBEList);
                // The output follows the controller's returned list, whose length and order decide
                // the result.
                foreach (TrackingProcess TrackingProcessBE in TrackingProcessBEListNew)
                {
                    TrackingProcessSO TrackingProcessSO = new TrackingProcessSO();
                    TranslateTrackingProcessBusinessEntityToServiceObject(TrackingProcessBE, ref TrackingProcessSO);
                    TrackingProcessSOList.Add(TrackingProcessSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return TrackingProcessSOList;
        }

        /// <summary>
        /// Builds a fresh entity holding only the three mapped fields and passes it to UpdateOne;
        /// any entity member the translation does not set keeps its default value.
        /// </summary>
        public void UpdateTrackingProcess(TrackingProcessSO TrackingProcess)
        {
            try
            {
                TrackingProcess TrackingProcessBE = new TrackingProcess();
                TranslateTrackingProcessServiceObjectToBusinessEntity(TrackingProcess, ref TrackingProcessBE);
                new TrackingProcessDataController().UpdateOne(TrackingProcessBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translation of every item finishes before the one UpdateMany call, so a null item fails
        /// the whole batch before any update is sent.
        /// </summary>
        public void UpdateManyTrackingProcess(List<TrackingProcessSO> TrackingProcess)
        {
            try
            {
                List<TrackingProcess> TrackingProcessBEList = new List<TrackingProcess>();
                foreach (TrackingProcessSO item in TrackingProcess)
                {
                    TrackingProcess TrackingProcessBE = new TrackingProcess();
                    TranslateTrackingProcessServiceObjectToBusinessEntity(item, ref TrackingProcessBE);
                    TrackingProcessBEList.Add(TrackingProcessBE);
                }
                new TrackingProcessDataController().UpdateMany(TrackingProcessBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletion goes through the same full translation as an update, so the controller receives
        /// the identifier, name and process type of the object to delete.
        /// </summary>
        public void DeleteTrackingProcess(TrackingProcessSO TrackingProcess)
        {
            try
            {
                TrackingProcess TrackingProcessBE = new TrackingProcess();
                TranslateTrackingProcessServiceObjectToBusinessEntity(TrackingProcess, ref TrackingProcessBE);
                new TrackingProcessDataController().DeleteOne(TrackingProcessBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Like UpdateManyTrackingProcess, this converts the whole list first and then issues one
        /// DeleteMany call.
        /// </summary>
        public void DeleteManyTrackingProcess(List<TrackingProcessSO> TrackingProcess)
        {
            try
            {
                List<TrackingProcess> TrackingProcessBEList = new List<TrackingProcess>();
                foreach (TrackingProcessSO item in TrackingProcess)
                {
                    TrackingProcess TrackingProcessBE = new TrackingProcess();
                    TranslateTrackingProcessServiceObjectToBusinessEntity(item, ref TrackingProcessBE);
                    TrackingProcessBEList.Add(TrackingProcessBE);
                }
                new TrackingProcessDataController().DeleteMany(TrackingProcessBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter unchanged to the data controller and converts each matching
        /// entity. The return sits inside the try, so each path either returns the list or logs and
        /// rethrows.
        /// </summary>
        public List<TrackingProcessSO> TrackingProcessSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<TrackingProcessSO> TrackingProcessSOList = new List<TrackingProcessSO>();
                List<TrackingProcess> TrackingProcessBEList = new TrackingProcessDataController().Search(parameter);
                foreach (TrackingProcess TrackingProcessBE in TrackingProcessBEList)
                {
                    TrackingProcessSO TrackingProcessSO = new TrackingProcessSO();
                    TranslateTrackingProcessBusinessEntityToServiceObject(TrackingProcessBE, ref TrackingProcessSO);
                    TrackingProcessSOList.Add(TrackingProcessSO);
                }
                return TrackingProcessSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translate Business Entity To Service Object
        /// </summary>
        /// <param name="_objBE">Business Entity Object</param>
        /// <param name="_objSO">Service Entity Object - ref parameter</param>
        private void TranslateTrackingProcessBusinessEntityToServiceObject(TrackingProcess _objBE, ref TrackingProcessSO _objSO)
        {
            // Copies the three mapped fields with no null check, so a null entity or target raises
            // an exception that the calling method's catch logs and rethrows. The ref parameter
            // only has its members set and is never reassigned.
            _objSO.TrackingProcessID = _objBE.TrackingProcessID;
            _objSO.TrackingProcessName = _objBE.TrackingProcessName;
            _objSO.ProcessTypeID = _objBE.ProcessTypeID;
        }

        /// <summary>
        /// Translate Service Object To Business Entity 
        /// </summary>
        /// <param name="_objSO">Service Entity Object</param>
        /// <param name="_objBE">Business Entity Object - ref parameter</param>
        private void TranslateTrackingProcessServiceObjectToBusinessEntity(TrackingProcessSO _objSO, ref TrackingProcess _objBE)
        {
            // Mirror of the entity-to-service copy. A field added to either class must be added to
            // both helpers, or it will be dropped on the way in or on the way out.
            _objBE.TrackingProcessID = _objSO.TrackingProcessID;
            _objBE.TrackingProcessName = _objSO.TrackingProcessName;
            _objBE.ProcessTypeID = _objSO.ProcessTypeID;
        }
    }
}
