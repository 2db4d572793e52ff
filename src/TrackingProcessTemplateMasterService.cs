/*
 * Exposes create, read, update, delete, search and a batch processing call for tracking process
 * template records as service objects, converting to and from the business entities the data
 * controller uses. Every public method builds its own data controller, translates input with the
 * service-to-entity helper, makes a single controller call and maps results back with the
 * entity-to-service helper. Both helpers skip the copy when either object is null, so null
 * entities or items become default-valued objects instead of failures. The class holds no state,
 * and each method logs failures under one fixed message before rethrowing the original exception.
 */
using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;

using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class TrackingProcessTemplateMasterService
    {
        /// <summary>
        /// Reads one template by key into a new service object. Because the translation helper does
        /// nothing when the entity is null, a lookup that yields null returns a service object with
        /// default values instead of throwing. A caller therefore cannot detect a missing record by
        /// testing the result for null.
        /// </summary>
        public TrackingProcessTemplateMasterSO GetTrackingProcessTemplateMasterByTrackingProcessTemplateID(int id)
        {
            TrackingProcessTemplateMasterSO TrackingProcessTemplateMasterSO = new TrackingProcessTemplateMasterSO();
            try
            {
                TrackingProcessTemplateMaster TrackingProcessTemplateMasterBE = new TrackingProcessTemplateMasterDataController().GetOne(id);
                TranslateTrackingProcessTemplateMasterBusinessEntityToServiceObject(TrackingProcessTemplateMasterBE, ref TrackingProcessTemplateMasterSO);
            }
            catch (Exception ex)
            {
                // The message is shared by every method here, so the stack trace of the logged
                // exception tells which call failed; the bare throw passes that exception on
                // unchanged.
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateMasterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return TrackingProcessTemplateMasterSO;
        }

        /// <summary>
        /// Fetches the templates for a list of keys with one GetMany call and converts each
        /// returned entity in the controller's order. A null entry in that list still adds a
        /// default service object rather than failing.
        /// </summary>
        public List<TrackingProcessTemplateMasterSO> GetManyTrackingProcessTemplateMaster(List<int> id)
        {
            List<TrackingProcessTemplateMasterSO> TrackingProcessTemplateMasterSOList = new List<TrackingProcessTemplateMasterSO>();
            try
            {
                List<TrackingProcessTemplateMaster> TrackingProcessTemplateMasterBEList = new TrackingProcessTemplateMasterDataController().GetMany(id);
                foreach (TrackingProcessTemplateMaster TrackingProcessTemplateMasterBE in TrackingProcessTemplateMasterBEList)
                {
                    TrackingProcessTemplateMasterSO TrackingProcessTemplateMasterSO = new TrackingProcessTemplateMasterSO();
                    TranslateTrackingProcessTemplateMasterBusinessEntityToServiceObject(TrackingProcessTemplateMasterBE, ref TrackingProcessTemplateMasterSO);
                    TrackingProcessTemplateMasterSOList.Add(TrackingProcessTemplateMasterSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateMasterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return TrackingProcessTemplateMasterSOList;
        }

        /// <summary>
        /// Converts every template the controller returns; an empty list from GetAll gives an empty
        /// result list.
        /// </summary>
        public List<TrackingProcessTemplateMasterSO> GetAllTrackingProcessTemplateMaster()
        {
            List<TrackingProcessTemplateMasterSO> TrackingProcessTemplateMasterSOList = new List<TrackingProcessTemplateMasterSO>();
            try
            {
                List<TrackingProcessTemplateMaster> TrackingProcessTemplateMasterBEList = new TrackingProcessTemplateMasterDataController().GetAll();
                foreach (TrackingProcessTemplateMaster TrackingProcessTemplateMasterBE in TrackingProcessTemplateMasterBEList)
                {
                    TrackingProcessTemplateMasterSO TrackingProcessTemplateMasterSO = new TrackingProcessTemplateMasterSO();
                    TranslateTrackingProcessTemplateMasterBusinessEntityToServiceObject(TrackingProcessTemplateMasterBE, ref TrackingProcessTemplateMasterSO);
                    TrackingProcessTemplateMasterSOList.Add(TrackingProcessTemplateMasterSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateMasterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return TrackingProcessTemplateMasterSOList;
        }

        /// <summary>
        /// Inserts one template and copies the creator, creation time and new template key from the
        /// stored entity onto the caller's own object, which is then returned. Every other field,
        /// such as the last-updated values, keeps whatever the caller sent.
        /// </summary>
        public TrackingProcessTemplateMasterSO InsertTrackingProcessTemplateMaster(TrackingProcessTemplateMasterSO TrackingProcessTemplateMaster)
        {
            try
            {
                TrackingProcessTemplateMaster TrackingProcessTemplateMasterBE = new TrackingProcessTemplateMaster();
                TranslateTrackingProcessTemplateMasterServiceObjectToBusinessEntity(TrackingProcessTemplateMaster, ref TrackingProcessTemplateMasterBE);
                TrackingProcessTemplateMaster TrackingProcessTemplateMasterReturnBE = new TrackingProcessTemplateMasterDataController().InsertOne(TrackingProcessTemplateMasterBE);
                // These three assignments are the only values taken back from the stored entity.
                // Any other field the store sets would need its own line here to reach the caller.
                TrackingProcessTemplateMaster.CreatedBy = TrackingProcessTemplateMasterReturnBE.CreatedBy;
                TrackingProcessTemplateMaster.CreatedOn = TrackingProcessTemplateMasterReturnBE.CreatedOn;
                TrackingProcessTemplateMaster.TrackingProcessTemplateID = TrackingProcessTemplateMasterReturnBE.TrackingProcessTemplateID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateMasterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return TrackingProcessTemplateMaster;
        }

        /// <summary>
        /// Returns fresh service objects built from the controller's result list, carrying every
        /// mapped field. The single insert, by contrast, patches only three fields onto its input.
        /// </summary>
        public List<TrackingProcessTemplateMasterSO> InsertManyTrackingProcessTemplateMaster(List<TrackingProcessTemplateMasterSO> TrackingProcessTemplateMaster)
        {
            List<TrackingProcessTemplateMasterSO> TrackingProcessTemplateMasterSOList = new List<TrackingProcessTemplateMasterSO>();
            try
            {
                List<TrackingProcessTemplateMaster> TrackingProcessTemplateMasterBEList = new List<TrackingProcessTemplateMaster>();
                // Every item is translated before the single InsertMany call. A null item does not
                // throw here; it yields a default entity that is still sent for insert.
                foreach (TrackingProcessTemplateMasterSO item in TrackingProcessTemplateMaster)
                {
                    TrackingProcessTemplateMaster TrackingProcessTemplateMasterBE = new TrackingProcessTemplateMaster();
                    TranslateTrackingProcessTemplateMasterServiceObjectToBusinessEntity(item, ref TrackingProcessTemplateMasterBE);
                    TrackingProcessTemplateMasterBEList.Add(TrackingProcessTemplateMasterBE);
                }
                List<TrackingProcessTemplateMaster> TrackingProcessTemplateMasterBEListNew = new TrackingProcessTemplateMasterDataController().InsertMany(TrackingProcessTemplateMasterBEList);
                // The output length and order follow the list the controller returns, not the
                // input list.
                foreach (TrackingProcessTemplateMaster TrackingProcessTemplateMasterBE in TrackingProcessTemplateMasterBEListNew)
                {
                    TrackingProcessTemplateMasterSO TrackingProcessTemplateMasterSO = new TrackingProcessTemplateMasterSO();
                    TranslateTrackingProcessTemplateMasterBusinessEntityToServiceObject(TrackingProcessTemplateMasterBE, ref TrackingProcessTemplateMasterSO);
                    TrackingProcessTemplateMasterSOList.Add(TrackingProcessTemplateMasterSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateMasterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return TrackingProcessTemplateMasterSOList;
        }

        /// <summary>
        /// Sends a fresh entity filled with all mapped fields, including the creation and
        /// last-update values exactly as the caller supplied them.
        /// </summary>
        public void UpdateTrackingProcessTemplateMaster(TrackingProcessTemplateMasterSO TrackingProcessTemplateMaster)
        {
            try
            {
                TrackingProcessTemplateMaster TrackingProcessTemplateMasterBE = new TrackingProcessTemplateMaster();
                TranslateTrackingProcessTemplateMasterServiceObjectToBusinessEntity(TrackingProcessTemplateMaster, ref TrackingProcessTemplateMasterBE);
                new TrackingProcessTemplateMasterDataController().UpdateOne(TrackingProcessTemplateMasterBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateMasterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts the whole list and then issues one UpdateMany call; null items go through as
        /// default entities rather than stopping the batch.
        /// </summary>
        public void UpdateManyTrackingProcessTemplateMaster(List<TrackingProcessTemplateMasterSO> TrackingProcessTemplateMaster)
        {
            try
            {
                List<TrackingProcessTemplateMaster> TrackingProcessTemplateMasterBEList = new List<TrackingProcessTemplateMaster>();
                foreach (TrackingProcessTemplateMasterSO item in TrackingProcessTemplateMaster)
                {
                    TrackingProcessTemplateMaster TrackingProcessTemplateMasterBE = new TrackingProcessTemplateMaster();
                    TranslateTrackingProcessTemplateMasterServiceObjectToBusinessEntity(item, ref TrackingProcessTemplateMasterBE);
                    TrackingProcessTemplateMasterBEList.Add(TrackingProcessTemplateMasterBE);
                }
                new TrackingProcessTemplateMasterDataController().UpdateMany(TrackingProcessTemplateMasterBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateMasterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletion uses the same full translation as update, so the controller receives every
        /// mapped field, not just the key.
        /// </summary>
        public void DeleteTrackingProcessTemplateMaster(TrackingProcessTemplateMasterSO TrackingProcessTemplateMaster)
        {
            try
            {
                TrackingProcessTemplateMaster TrackingProcessTemplateMasterBE = new TrackingProcessTemplateMaster();
                TranslateTrackingProcessTemplateMasterServiceObjectToBusinessEntity(TrackingProcessTemplateMaster, ref TrackingProcessTemplateMasterBE);
                new TrackingProcessTemplateMasterDataController().DeleteOne(TrackingProcessTemplateMasterBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateMasterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same two steps as UpdateManyTrackingProcessTemplateMaster and ends in one
        /// DeleteMany call.
        /// </summary>
        public void DeleteManyTrackingProcessTemplateMaster(List<TrackingProcessTemplateMasterSO> TrackingProcessTemplateMaster)
        {
            try
            {
                List<TrackingProcessTemplateMaster> TrackingProcessTemplateMasterBEList = new List<TrackingProcessTemplateMaster>();
                foreach (TrackingProcessTemplateMasterSO item in TrackingProcessTemplateMaster)
                {
                    TrackingProcessTemplateMaster TrackingProcessTemplateMasterBE = new TrackingProcessTemplateMaster();
                    TranslateTrackingProcessTemplateMasterServiceObjectToBusinessEntity(item, ref TrackingProcessTemplateMasterBE);
                    TrackingProcessTemplateMasterBEList.Add(TrackingProcessTemplateMasterBE);
                }
                new TrackingProcessTemplateMasterDataController().DeleteMany(TrackingProcessTemplateMasterBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateMasterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter unchanged to the controller and converts each match. The
        /// return sits inside the try, so each path either returns the list or logs and rethrows.
        /// </summary>
        public List<TrackingProcessTemplateMasterSO> TrackingProcessTemplateMasterSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<TrackingProcessTemplateMasterSO> TrackingProcessTemplateMasterSOList = new List<TrackingProcessTemplateMasterSO>();
                List<TrackingProcessTemplateMaster> TrackingProcessTemplateMasterBEList = new TrackingProcessTemplateMasterDataController().Search(parameter);
                foreach (TrackingProcessTemplateMaster TrackingProcessTemplateMasterBE in TrackingProcessTemplateMasterBEList)
                {
                    TrackingProcessTemplateMasterSO TrackingProcessTemplateMasterSO = new TrackingProcessTemplateMasterSO();
                    TranslateTrackingProcessTemplateMasterBusinessEntityToServiceObject(TrackingProcessTemplateMasterBE, ref TrackingProcessTemplateMasterSO);
                    TrackingProcessTemplateMasterSOList.Add(TrackingProcessTemplateMasterSO);
                }
                return TrackingProcessTemplateMasterSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateMasterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Hands the whole batch to the controller's ProcessManyTrackingProcessTemplateMasterXML in
        /// one call. It follows the same translate-in, call, translate-out steps as
        /// InsertManyTrackingProcessTemplateMaster, so RCount and ActionRequired travel with each
        /// item in both directions.
        /// </summary>
        public List<TrackingProcessTemplateMasterSO> ProcessManyTrackingProcessTemplateMasterXML(List<TrackingProcessTemplateMasterSO> items)
        {
            List<TrackingProcessTemplateMasterSO> itemsSOList = new List<TrackingProcessTemplateMasterSO>();
            try
            {
                List<TrackingProcessTemplateMaster> itemsBEList = new List<TrackingProcessTemplateMaster>();
                foreach (TrackingProcessTemplateMasterSO item in items)
                {

                    TrackingProcessTemplateMaster itemBE = new TrackingProcessTemplateMaster();
                    TranslateTrackingProcessTemplateMasterServiceObjectToBusinessEntity(item, ref itemBE);
                    itemsBEList.Add(itemBE);

                }
                // The returned list, not the input, decides the result. Input items are never
                // modified, so callers must read the values the controller produced from the
                // returned objects.
                List<TrackingProcessTemplateMaster> itemsBEListNew = new TrackingProcessTemplateMasterDataController().ProcessManyTrackingProcessTemplateMasterXML(itemsBEList);
                foreach (TrackingProcessTemplateMaster itemBE in itemsBEListNew)
                {
                    TrackingProcessTemplateMasterSO itemSO = new TrackingProcessTemplateMasterSO();
                    TranslateTrackingProcessTemplateMasterBusinessEntityToServiceObject(itemBE, ref itemSO);
                    itemsSOList.Add(itemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateMasterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return itemsSOList;
        }

        /// <summary>
        /// Translate Business Entity To Service Object
        /// </summary>
        /// <param name="_objBE">Business Entity Object</param>
        /// <param name="_objSO">Service Entity Object - ref parameter</param>
        private void TranslateTrackingProcessTemplateMasterBusinessEntityToServiceObject(TrackingProcessTemplateMaster _objBE, ref TrackingProcessTemplateMasterSO _objSO)
        {
            // The guard means a null entity leaves the target at its defaults, and a null target
            // is skipped, rather than either case throwing. When both are present, every mapped
            // field, including RCount, the audit fields and ActionRequired, is copied across
            // unchanged.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.TrackingProcessTemplateID = _objBE.TrackingProcessTemplateID;
                _objSO.TrackingProcessTemplateName = _objBE.TrackingProcessTemplateName;
                _objSO.Description = _objBE.Description;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Flags = _objBE.Flags;
                _objSO.Active = _objBE.Active;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Translate Service Object To Business Entity 
        /// </summary>
        /// <param name="_objSO">Service Entity Object</param>
        /// <param name="_objBE">Business Entity Object - ref parameter</param>
        private void TranslateTrackingProcessTemplateMasterServiceObjectToBusinessEntity(TrackingProcessTemplateMasterSO _objSO, ref TrackingProcessTemplateMaster _objBE)
        {
            // Mirror of the entity-to-service helper with the same null guard. Because the ref
            // target is never reassigned, a null entity stays null here. Fields must be kept in
            // step in both helpers, or a value will be dropped in one direction.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.TrackingProcessTemplateID = _objSO.TrackingProcessTemplateID;
                _objBE.TrackingProcessTemplateName = _objSO.TrackingProcessTemplateName;
                _objBE.Description = _objSO.Description;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
