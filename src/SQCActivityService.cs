/*
 * Provides read, insert, update, delete, search and batch XML-processing calls for SQCActivity
 * records by converting between the SQCActivitySO objects that callers use and the SQCActivity
 * entities that SQCActivityDataController reads and writes. Inbound objects go through
 * TranslateSQCActivityServiceObjectToBusinessEntity before they reach the controller, and any
 * entities that come back go through TranslateSQCActivityBusinessEntityToServiceObject before they
 * are returned. Every public method builds its own controller and the class has no fields, so
 * calls need no set order and share nothing. Each public method logs any exception through
 * BVLogger.LogException and then rethrows it with its original stack trace, so the caller still
 * sees the failure.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
 	/// <summary>
 	/// The class has no fields, and each public call creates a fresh SQCActivityDataController, so
 	/// nothing carries over from one call to the next on the same instance.
 	/// </summary>
 	public class SQCActivityService
    {
        /// <summary>
        /// Looks up one activity by its SQCActivityID and copies its fields into a new
        /// SQCActivitySO. If GetOne yields null, the translate helper skips the copy, so a missing
        /// record comes back as an object with default field values rather than as null.
        /// </summary>
        public SQCActivitySO GetSQCActivityBySQCActivityID(long id)
        { 
            // This object is created before the try so that the return after the try always has an
            // instance to hand back, even when the translation copies nothing.
            SQCActivitySO result = new SQCActivitySO();

            try
            {
               SQCActivityDataController objC = new SQCActivityDataController();
               SQCActivity objBE = objC.GetOne(id);
               // The helper only sets properties on result and never reassigns it, so the same
               // instance created above is the one that is returned.
               TranslateSQCActivityBusinessEntityToServiceObject(objBE, ref result);
            }
            catch (Exception ex)
            {
                // The message does not name the failing method, so the stack trace of the logged
                // exception is what shows which operation failed; the bare throw below keeps that
                // trace intact for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }

            return result; 
        }

        /// <summary>
        /// Returns one translated object for each entity that GetMany hands back, in that same
        /// order and count. Nothing here checks that every requested ID was found or drops
        /// duplicate IDs before the lookup.
        /// </summary>
        public List<SQCActivitySO> GetManySQCActivity(List<long> id)
        {
            List<SQCActivitySO> results = new List<SQCActivitySO>();

            try
            {
                SQCActivityDataController objC = new SQCActivityDataController();
                List<SQCActivity> objBEs = objC.GetMany(id);               

                // Each entity gets its own new SQCActivitySO. Reusing a single instance would make
                // every list entry point at one object that holds only the last row's values.
                foreach (SQCActivity objBE in objBEs)
                {
                    SQCActivitySO result = new SQCActivitySO();
                    TranslateSQCActivityBusinessEntityToServiceObject(objBE, ref result);
                    results.Add(result);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }

            return results;
        }

        /// <summary>
        /// This works the same way as GetManySQCActivity but without a filter. An empty result set
        /// gives an empty list, not null. A null result set makes the foreach throw, and that
        /// exception is logged and rethrown.
        /// </summary>
        public List<SQCActivitySO> GetAllSQCActivity()
        {
            List<SQCActivitySO> results = new List<SQCActivitySO>();

            try
            {
                SQCActivityDataController objC = new SQCActivityDataController();
                List<SQCActivity> objBEs = objC.GetAll();               

                foreach (SQCActivity objBE in objBEs)
                {
                    SQCActivitySO result = new SQCActivitySO();
                    TranslateSQCActivityBusinessEntityToServiceObject(objBE, ref result);
                    results.Add(result);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }

            return results;
        }

        /// <summary>
        /// Translates the caller's object, inserts it, and then writes back only CreatedBy,
        /// CreatedOn and SQCActivityID from the inserted entity. The returned value is the caller's
        /// own instance, so the argument and the return value are one object. Any other field that
        /// the insert may have set is not reflected.
        /// </summary>
        public SQCActivitySO InsertSQCActivity(SQCActivitySO SQCActivity)
        {
            try
            {
                SQCActivity objBE = new SQCActivity();
                TranslateSQCActivityServiceObjectToBusinessEntity(SQCActivity, ref objBE);
                SQCActivityDataController ctrlr = new SQCActivityDataController();
                SQCActivity objBEResult = ctrlr.InsertOne(objBE);
                // These assignments change the argument itself, so a caller holding that reference
                // sees the new ID even if it ignores the return value. If InsertOne throws, none
                // of them run and the object keeps its original values.
                SQCActivity.CreatedBy = objBEResult.CreatedBy; 
                SQCActivity.CreatedOn = objBEResult.CreatedOn; 
                SQCActivity.SQCActivityID = objBEResult.SQCActivityID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }

            return SQCActivity;
        }

        /// <summary>
        /// Unlike InsertSQCActivity, this builds brand-new SQCActivitySO objects from the entities
        /// that InsertMany returns, so the input objects are left untouched and every mapped field
        /// in the result comes from the inserted entities.
        /// </summary>
        public List<SQCActivitySO> InsertManySQCActivity(List<SQCActivitySO> SQCActivity)
        {
            List<SQCActivitySO> result = new List<SQCActivitySO>();

            try
            {
                List<SQCActivity> objBEs = new List<SQCActivity>();
                foreach (SQCActivitySO SQCActivitySO in SQCActivity)
                {
                    SQCActivity objBE = new SQCActivity();
                    // A null item in the input list is not copied, so it becomes a default-valued
                    // SQCActivity in the batch rather than causing an error here.
                    TranslateSQCActivityServiceObjectToBusinessEntity(SQCActivitySO, ref objBE);
                    objBEs.Add(objBE);
                }       
                // The whole batch is translated before the controller is created, so InsertMany
                // receives all of the entities in a single call.
                SQCActivityDataController ctrlr = new SQCActivityDataController();
                List<SQCActivity> objBEResultSet = ctrlr.InsertMany(objBEs);

                foreach (SQCActivity objBEResult in objBEResultSet)
                {
                    SQCActivitySO resultSO = new SQCActivitySO();
                    TranslateSQCActivityBusinessEntityToServiceObject(objBEResult, ref resultSO);
                    result.Add(resultSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }

            return result;
        }

        /// <summary>
        /// Sends the fully translated entity to UpdateOne, including the CreatedOn and CreatedBy
        /// values the caller supplied. Nothing is copied back, so the caller's object is not
        /// refreshed after the update.
        /// </summary>
        public void UpdateSQCActivity(SQCActivitySO SQCActivity)
        {
            try
            {
                SQCActivity objBE = new SQCActivity();
                TranslateSQCActivityServiceObjectToBusinessEntity(SQCActivity, ref objBE);
                SQCActivityDataController ctrlr = new SQCActivityDataController();
                ctrlr.UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }
        }

        /// <summary>
        /// Translates every item first and then makes one UpdateMany call. Nothing is returned, and
        /// the caller's objects are not changed.
        /// </summary>
        public void UpdateManySQCActivity(List<SQCActivitySO> SQCActivity)
        {
            try
            {
                List<SQCActivity> objBEs = new List<SQCActivity>();
                foreach (SQCActivitySO SQCActivitySO in SQCActivity)
                {
                    SQCActivity objBE = new SQCActivity();
                    TranslateSQCActivityServiceObjectToBusinessEntity(SQCActivitySO, ref objBE);
                    objBEs.Add(objBE);
                }                
                SQCActivityDataController ctrlr = new SQCActivityDataController();
                ctrlr.UpdateMany(objBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }
        }

        /// <summary>
        /// Delete takes a whole SQCActivitySO rather than an ID, and every mapped field is
        /// translated before DeleteOne receives the entity.
        /// </summary>
        public void DeleteSQCActivity(SQCActivitySO SQCActivity)
        {
            try
            {
                SQCActivity objBE = new SQCActivity();
                TranslateSQCActivityServiceObjectToBusinessEntity(SQCActivity, ref objBE);
                SQCActivityDataController ctrlr = new SQCActivityDataController();
                ctrlr.DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }
        }

        /// <summary>
        /// This is the batch form of DeleteSQCActivity: all items are translated first and then
        /// passed to DeleteMany in one call.
        /// </summary>
        public void DeleteManySQCActivity(List<SQCActivitySO> SQCActivity)
        {
            try
            {
                List<SQCActivity> objBEs = new List<SQCActivity>();
                foreach (SQCActivitySO SQCActivitySO in SQCActivity)
                {
                    SQCActivity objBE = new SQCActivity();
                    TranslateSQCActivityServiceObjectToBusinessEntity(SQCActivitySO, ref objBE);
                    objBEs.Add(objBE);
                }                 
                SQCActivityDataController ctrlr = new SQCActivityDataController();
                ctrlr.DeleteMany(objBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }
        }

        /// <summary>
        /// The results list is declared inside the try and returned from within it. Because the
        /// catch always rethrows, the method either returns a list or throws; it has no other way
        /// out.
        /// </summary>
        public List<SQCActivitySO> SQCActivitySearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SQCActivitySO> results = new List<SQCActivitySO>();
                SQCActivityDataController objC = new SQCActivityDataController();
                // The search parameter is forwarded unchanged, so the controller's Search alone
                // decides the filtering and matching.
                List<SQCActivity> objBEs = objC.Search(parameter);


                foreach (SQCActivity objBE in objBEs)
                {
                    SQCActivitySO result = new SQCActivitySO();
                    TranslateSQCActivityBusinessEntityToServiceObject(objBE, ref result);
                    results.Add(result);
                }

                return results;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }
        }

        /// <summary>
        /// Makes the same round trip as InsertManySQCActivity, but through the controller's
        /// ProcessManySQCActivityXML: it translates every item, makes one controller call, and
        /// turns each returned entity into a new SQCActivitySO. The returned list follows the
        /// controller's result set, and this method does not check it against the input's size or
        /// order.
        /// </summary>
        public List<SQCActivitySO> ProcessManySQCActivityXML(List<SQCActivitySO> items)
        {
            List<SQCActivitySO> results = new List<SQCActivitySO>();

            try
            {
                List<SQCActivity> objBEs = new List<SQCActivity>();
                foreach (SQCActivitySO SQCActivitySO in items)
                {
                    SQCActivity objBE = new SQCActivity();
                    TranslateSQCActivityServiceObjectToBusinessEntity(SQCActivitySO, ref objBE);
                    objBEs.Add(objBE);
                }

                SQCActivityDataController ctrlr = new SQCActivityDataController();
                List<SQCActivity> objBEResultSet = ctrlr.ProcessManySQCActivityXML(objBEs);

                foreach (SQCActivity objBEResult in objBEResultSet)
                {
                    SQCActivitySO resultSO = new SQCActivitySO();
                    TranslateSQCActivityBusinessEntityToServiceObject(objBEResult, ref resultSO);
                    results.Add(resultSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }

            return results;
        }           
          		
        #region TranslateBusinessEntityObjectsToServiceObjects
        /// <summary>
        /// Copies each mapped field from the entity onto an existing SQCActivitySO in place. If
        /// either argument is null, nothing is copied and no exception is raised. This field list
        /// must stay in step with the reverse translator below; a field added to only one of them
        /// is lost on a round trip.
        /// </summary>
        private void TranslateSQCActivityBusinessEntityToServiceObject(SQCActivity _objBE, ref SQCActivitySO _objSO)
        {            
            if ((_objBE != null) && (_objSO != null))
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SQCActivityID = _objBE.SQCActivityID;
                _objSO.ChartSetID = _objBE.ChartSetID;
                _objSO.SampleID = _objBE.SampleID;
                _objSO.ActivityType = _objBE.ActivityType;
                _objSO.AlertAgent = _objBE.AlertAgent;
                _objSO.AlertAgentIDs = _objBE.AlertAgentIDs;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired; 
            }
        }
        #endregion

        #region TranslateServiceObjectsToBusinessEntityObjects
        /// <summary>
        /// Mirrors the method above in the other direction. CreatedOn and CreatedBy are copied from
        /// the caller as well, so whatever values the caller sets reach the controller on insert,
        /// update and delete.
        /// </summary>
        private void TranslateSQCActivityServiceObjectToBusinessEntity(SQCActivitySO _objSO, ref SQCActivity _objBE)
        {
            if ((_objBE != null) && (_objSO != null))
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SQCActivityID = _objSO.SQCActivityID;
                _objBE.ChartSetID = _objSO.ChartSetID;
                _objBE.SampleID = _objSO.SampleID;
                _objBE.ActivityType = _objSO.ActivityType;
                _objBE.AlertAgent = _objSO.AlertAgent;
                _objBE.AlertAgentIDs = _objSO.AlertAgentIDs;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired; 
            }
        }
        #endregion
	}
}
