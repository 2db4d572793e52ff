/*
 * Provides create, read, update, delete and search for item mapping records. It converts between
 * InventoryItemMappingSO service objects and InventoryItemMapping business entities and hands each
 * call to a new InventoryItemMappingDataController. Reads pass through the entity-to-object
 * translator and writes through its mirror; both copy the same ten fields, and JsonData is carried
 * as an opaque string. No method here runs extra procedures or lookups after the controller call.
 * Each public method logs a failure with a fixed message and rethrows it, and the class keeps no
 * state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System.Data.SqlClient;
using System.Data;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class InventoryItemMappingService
    {
        #region GetOne
        /// <summary>
        /// When GetOne yields null, the translator copies nothing, so the caller receives a new
        /// InventoryItemMappingSO with default field values instead of null.
        /// </summary>
        public InventoryItemMappingSO GetInventoryItemMappingByInventoryItemMappingID(Int32 id)
        {
            InventoryItemMappingSO objSO = new InventoryItemMappingSO();
            try
            {
                //Call the read method to retrieve values from DB
                //Translate from Business Entity to Service Object
                InventoryItemMapping objBE = new InventoryItemMappingDataController().GetOne(id);
                TranslateInventoryItemMappingBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryItemMappingService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                // throw; keeps the original exception and stack trace, so the logging is a side
                // step and callers see the same failure as without it.
                throw;
            }
            return objSO;
        }
        #endregion

        #region Get Many
        /// <summary>
        /// Converts each entity from GetMany in the order the controller returns them. Duplicates,
        /// unknown IDs and an empty ID list are left to the controller.
        /// </summary>
        public List<InventoryItemMappingSO> GetManyInventoryItemMapping(List<Int32> id)
        {
            List<InventoryItemMappingSO> InventoryItemMappingSOList = new List<InventoryItemMappingSO>();
            try
            {
                //Call the read method to retrieve values from DB
                List<InventoryItemMapping> InventoryItemMappingList = new InventoryItemMappingDataController().GetMany(id);
                foreach (InventoryItemMapping objBE in InventoryItemMappingList)
                {
                    InventoryItemMappingSO objSO = new InventoryItemMappingSO();
                    TranslateInventoryItemMappingBusinessEntityToServiceObject(objBE, ref objSO);
                    InventoryItemMappingSOList.Add(objSO);
                }
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryItemMappingService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
            return InventoryItemMappingSOList;
        }
        #endregion

        #region Get All
        /// <summary>
        /// Returns every stored mapping, converted one by one, with no filtering or paging applied
        /// at this level.
        /// </summary>
        public List<InventoryItemMappingSO> GetAllInventoryItemMapping()
        {
            List<InventoryItemMappingSO> InventoryItemMappingSOList = new List<InventoryItemMappingSO>();
            try
            {
                //Call the read method to retrieve values from DB
                List<InventoryItemMapping> InventoryItemMappingList = new InventoryItemMappingDataController().GetAll();
                foreach (InventoryItemMapping objBE in InventoryItemMappingList)
                {
                    InventoryItemMappingSO objSO = new InventoryItemMappingSO();
                    TranslateInventoryItemMappingBusinessEntityToServiceObject(objBE, ref objSO);
                    InventoryItemMappingSOList.Add(objSO);
                }
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryItemMappingService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
            return InventoryItemMappingSOList;
        }
        #endregion

        #region Insert
        /// <summary>
        /// After InsertOne, the generated InventoryItemMappingID plus CreatedBy and CreatedOn are
        /// written onto the caller's own object, which is then returned. Every other field,
        /// including JsonData and LastUpdatedOn, stays as the caller sent it.
        /// </summary>
        public InventoryItemMappingSO InsertInventoryItemMapping(InventoryItemMappingSO InventoryItemMapping)
        {
            try
            {
                //Translate from ServiceObject to BusinessEntity
                InventoryItemMapping objBE = new InventoryItemMapping();
                TranslateInventoryItemMappingServiceObjectToBusinessEntity(InventoryItemMapping, ref objBE);

                //Call the Insert method
                InventoryItemMapping result = new InventoryItemMappingDataController().InsertOne(objBE);

                //Fill back the ID of the inserted Record
                InventoryItemMapping.CreatedBy = result.CreatedBy;
                InventoryItemMapping.CreatedOn = result.CreatedOn;
                InventoryItemMapping.InventoryItemMappingID = result.InventoryItemMappingID;
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryItemMappingService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
            return InventoryItemMapping;
        }
        #endregion

        #region Insert Many
        /// <summary>
        /// Translates every input before a single InsertMany call, then builds the result from the
        /// entities the controller returns. Generated IDs therefore appear only in the returned
        /// list, and the caller's input objects are left unchanged.
        /// </summary>
        public List<InventoryItemMappingSO> InsertManyInventoryItemMapping(List<InventoryItemMappingSO> InventoryItemMapping)
        {
            List<InventoryItemMappingSO> InventoryItemMappingList = new List<InventoryItemMappingSO>();
            try
            {
                List<InventoryItemMapping> listInventoryItemMapping = new List<InventoryItemMapping>();
                foreach (InventoryItemMappingSO objSO in InventoryItemMapping)
                {
                    //Translate from ServiceObject to BusinessEntity
                    InventoryItemMapping objInventoryItemMapping = new InventoryItemMapping();
                    TranslateInventoryItemMappingServiceObjectToBusinessEntity(objSO, ref objInventoryItemMapping); 
                    listInventoryItemMapping.Add(objInventoryItemMapping);
                }
                //Call the InsertMany method
                List<InventoryItemMapping> objBEList = new InventoryItemMappingDataController().InsertMany(listInventoryItemMapping);
                foreach (InventoryItemMapping objBE in objBEList)
                {
                    InventoryItemMappingSO objInventoryItemMapping = new InventoryItemMappingSO();
                    TranslateInventoryItemMappingBusinessEntityToServiceObject(objBE, ref objInventoryItemMapping);
                    InventoryItemMappingList.Add(objInventoryItemMapping);
                }
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryItemMappingService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
            return InventoryItemMappingList;
        }
        #endregion

        #region Update
        /// <summary>
        /// Sends every translated field, including CreatedOn, CreatedBy and RCount, to UpdateOne;
        /// the controller decides which of them are written. Nothing is copied back, so the
        /// caller's LastUpdatedOn is not refreshed.
        /// </summary>
        public void UpdateInventoryItemMapping(InventoryItemMappingSO InventoryItemMapping)
        {
            try
            {
                //Translate from ServiceObject to BusinessEntity
                InventoryItemMapping objBE = new InventoryItemMapping();
                TranslateInventoryItemMappingServiceObjectToBusinessEntity(InventoryItemMapping, ref objBE);

                //Call the update method
                new InventoryItemMappingDataController().UpdateOne(objBE);
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryItemMappingService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
        }
        #endregion

        #region Update Many
        /// <summary>
        /// All items are translated first and sent in one UpdateMany call. A null element is not
        /// rejected here: the translator leaves a default entity, and that entity is still added to
        /// the list.
        /// </summary>
        public void UpdateManyInventoryItemMapping(List<InventoryItemMappingSO> InventoryItemMapping)
        {
            try
            {
                //List of BusinessEntity objects from service objects
                List<InventoryItemMapping> listInventoryItemMapping = new List<InventoryItemMapping>();
                foreach (InventoryItemMappingSO objSO in InventoryItemMapping)
                {
                    //Translate from ServiceObject to BusinessEntity
                    InventoryItemMapping objInventoryItemMapping = new InventoryItemMapping();
                    TranslateInventoryItemMappingServiceObjectToBusinessEntity(objSO, ref objInventoryItemMapping); 
                    listInventoryItemMapping.Add(objInventoryItemMapping);
                }
                //Call the UpdateMany method
                new InventoryItemMappingDataController().UpdateMany(listInventoryItemMapping);
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryItemMappingService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Passes a full entity to DeleteOne, so the caller's object must carry the fields the
        /// controller uses to identify the row.
        /// </summary>
        public void DeleteInventoryItemMapping(InventoryItemMappingSO InventoryItemMapping)
        {
            try
            {
                //Translate from ServiceObject to BusinessEntity
                InventoryItemMapping objBE = new InventoryItemMapping();
                TranslateInventoryItemMappingServiceObjectToBusinessEntity(InventoryItemMapping, ref objBE);

                //Call the delete method
                new InventoryItemMappingDataController().DeleteOne(objBE);
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryItemMappingService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
        }
        #endregion

        #region Delete Many
        /// <summary>
        /// Batched delete: one DeleteMany call after every item is translated. An empty input list
        /// still reaches the controller as an empty list.
        /// </summary>
        public void DeleteManyInventoryItemMapping(List<InventoryItemMappingSO> InventoryItemMapping)
        {
            try
            {
                //List of BusinessEntity objects from service objects
                List<InventoryItemMapping> listInventoryItemMapping = new List<InventoryItemMapping>();
                foreach (InventoryItemMappingSO objSO in InventoryItemMapping)
                {
                    //Translate from ServiceObject to BusinessEntity
                    InventoryItemMapping objInventoryItemMapping = new InventoryItemMapping();
                    TranslateInventoryItemMappingServiceObjectToBusinessEntity(objSO, ref objInventoryItemMapping);
                    listInventoryItemMapping.Add(objInventoryItemMapping);
                }
                //Call the DeleteMany method
                new InventoryItemMappingDataController().DeleteMany(listInventoryItemMapping);
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryItemMappingService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
        }
        #endregion
       
        /// <summary>
        /// Passes the search parameter straight to the controller and converts the results in
        /// order. No per-row lookup is made, so each result carries only the ten translated fields.
        /// </summary>
        public List<InventoryItemMappingSO> InventoryItemMappingSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<InventoryItemMappingSO> InventoryItemMappingSOList = new List<InventoryItemMappingSO>();
                List<InventoryItemMapping> InventoryItemMappingList = new InventoryItemMappingDataController().Search(parameter);

                foreach (InventoryItemMapping objBE in InventoryItemMappingList)
                {
                    InventoryItemMappingSO objSO = new InventoryItemMappingSO();
                    TranslateInventoryItemMappingBusinessEntityToServiceObject(objBE, ref objSO);
                    InventoryItemMappingSOList.Add(objSO);
                }
                return InventoryItemMappingSOList;
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryItemMappingService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
        }

        #region Translator
        /// <summary>
        /// Copies ten fields when both arguments are non-null. JsonData is moved as a string with
        /// no parsing or validation. If either argument is null, the target keeps its prior values.
        /// </summary>
        private void TranslateInventoryItemMappingBusinessEntityToServiceObject(InventoryItemMapping _objBE, ref InventoryItemMappingSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.InventoryItemMappingID = _objBE.InventoryItemMappingID;
                _objSO.ItemID = _objBE.ItemID;
                _objSO.MappingType = _objBE.MappingType;
                _objSO.JsonData = _objBE.JsonData;
                _objSO.Flags = _objBE.Flags;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
            }
        }
        /// <summary>
        /// Mirror of the translator above, over the same ten fields; a field added to only one
        /// direction would be dropped on reads or on writes. A null source leaves the new entity at
        /// its defaults, and the callers still pass that entity to the controller.
        /// </summary>
        private void TranslateInventoryItemMappingServiceObjectToBusinessEntity(InventoryItemMappingSO _objSO, ref InventoryItemMapping _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.InventoryItemMappingID = _objSO.InventoryItemMappingID;
                _objBE.ItemID = _objSO.ItemID;
                _objBE.MappingType = _objSO.MappingType;
                _objBE.JsonData = _objSO.JsonData;
                _objBE.Flags = _objSO.Flags;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
            }
        }
        #endregion
    }
}
