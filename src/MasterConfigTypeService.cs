/*
 * Moves MasterConfigType records between callers and the data layer: public methods accept or
 * return MasterConfigTypeSO service objects, while MasterConfigTypeDataController works with
 * MasterConfigType business entities. Each public method creates its own data controller and
 * copies inputs field by field into new entities with the private SO-to-BE translator. It then
 * makes one controller call and copies any returned entities into new service objects with the
 * BE-to-SO translator. The class has no fields, so calls share no state and need no particular
 * order. Every public method logs any exception through BVLogger and rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Because the class keeps no instance state, a single instance can serve any number of calls,
    /// and a fresh one behaves identically.
    /// </summary>
    public class MasterConfigTypeService
    {
        #region Public Methods

        /// <summary>
        /// This method will return a MasterConfigTypeSO object that is attached to the id passed
        /// </summary>
        /// <param name="id">integer property</param>
        /// <returns>MasterConfigTypeSO</returns>
        public MasterConfigTypeSO GetMasterConfigTypeByMasterConfigTypeID(int id)
        {
            // The result object is created before the lookup so that a null from GetOne still
            // yields an empty, default-valued MasterConfigTypeSO, because the translator skips
            // copying when the entity is null; callers therefore cannot test the return value for
            // null to detect a missing id.
            MasterConfigTypeSO objMasterConfigTypeSO = new MasterConfigTypeSO();
            try
            {
                MasterConfigTypeDataController objMasterConfigTypeDC = new MasterConfigTypeDataController();
                MasterConfigType objMasterConfigTypeBE = objMasterConfigTypeDC.GetOne(id);
                // The ref argument is only read and its fields written; the translator never
                // reassigns it, so objMasterConfigTypeSO still points at the object created above.
                TranslateMasterConfigTypeBusinessEntityToServiceObject(objMasterConfigTypeBE, ref objMasterConfigTypeSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the data-layer failure after it has been logged here; the return
                // below is reached only on success.
                throw;
            }
            return objMasterConfigTypeSO;
        }

        /// <summary>
        /// This method will return a List of MasterConfigTypeSO object that is attached to the id list passed
        /// </summary>
        /// <param name="id">List<integer> property</param>
        /// <returns>List<MasterConfigTypeSO></returns>
        public List<MasterConfigTypeSO> GetManyMasterConfigType(List<int> id)
        {
            List<MasterConfigTypeSO> liObjMasterConfigTypeSOs = new List<MasterConfigTypeSO>();
            try
            {
                MasterConfigTypeDataController objMasterConfigTypeDC = new MasterConfigTypeDataController();
                // Order and count of the results come entirely from GetMany; this method adds no
                // filtering, sorting or de-duplication of the id list.
                List<MasterConfigType> liObjMasterConfigTypeBEs = objMasterConfigTypeDC.GetMany(id);
                foreach (MasterConfigType objMasterConfigTypeBE in liObjMasterConfigTypeBEs)
                {
                    // A new service object is created per entity even when that entity is null, in
                    // which case an empty object is appended, so the output list always has
                    // exactly as many items as the controller returned.
                    MasterConfigTypeSO objMasterConfigTypeSO = new MasterConfigTypeSO();
                    TranslateMasterConfigTypeBusinessEntityToServiceObject(objMasterConfigTypeBE, ref objMasterConfigTypeSO);
                    liObjMasterConfigTypeSOs.Add(objMasterConfigTypeSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return liObjMasterConfigTypeSOs;
        }

        /// <summary>
        /// This method will return a List of all MasterConfigTypeSO objects
        /// </summary>
        /// <returns>List<MasterConfigTypeSO></returns>
        public List<MasterConfigTypeSO> GetAllMasterConfigType()
        {
            List<MasterConfigTypeSO> liObjMasterConfigTypeSOs = new List<MasterConfigTypeSO>();
            try
            {
                MasterConfigTypeDataController objMasterConfigTypeDC = new MasterConfigTypeDataController();
                // Whatever GetAll returns is translated in full; an empty list from the controller
                // gives an empty, non-null result.
                List<MasterConfigType> liObjMasterConfigTypeBEs = objMasterConfigTypeDC.GetAll();
                foreach (MasterConfigType objMasterConfigTypeBE in liObjMasterConfigTypeBEs)
                {
                    MasterConfigTypeSO objMasterConfigTypeSO = new MasterConfigTypeSO();
                    TranslateMasterConfigTypeBusinessEntityToServiceObject(objMasterConfigTypeBE, ref objMasterConfigTypeSO);
                    liObjMasterConfigTypeSOs.Add(objMasterConfigTypeSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return liObjMasterConfigTypeSOs;
        }

        /// <summary>
        /// This method is used to Insert new master config type in DB
        /// </summary>
        /// <param name="MasterConfigType">MasterConfigTypeSO object</param>
        /// <returns>MasterConfigTypeSO object</returns>
        public MasterConfigTypeSO InsertMasterConfigType(MasterConfigTypeSO MasterConfigType)
        {
            try
            {
                MasterConfigType objMasterConfigTypeBE = new MasterConfigType();
                // All eleven mapped fields are copied, including MasterConfigTypeID and the audit
                // fields, so whatever the caller left in them reaches InsertOne unchanged.
                TranslateMasterConfigTypeServiceObjectToBusinessEntity(MasterConfigType, ref objMasterConfigTypeBE);
                MasterConfigTypeDataController objMasterConfigTypeDC = new MasterConfigTypeDataController();
                MasterConfigType objMasterConfigType = objMasterConfigTypeDC.InsertOne(objMasterConfigTypeBE);
                // Only CreatedBy, CreatedOn and MasterConfigTypeID are copied back from the
                // inserted entity, and they are written onto the caller's own object, which is
                // also what gets returned; any other value the data layer sets on insert is not
                // reflected. If InsertOne returns null, this line throws a NullReferenceException,
                // which is logged and rethrown.
                MasterConfigType.CreatedBy = objMasterConfigType.CreatedBy;
                MasterConfigType.CreatedOn = objMasterConfigType.CreatedOn;
                MasterConfigType.MasterConfigTypeID = objMasterConfigType.MasterConfigTypeID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return MasterConfigType;
        }

        /// <summary>
        /// This method is used to Insert new master config types in DB
        /// </summary>
        /// <param name="MasterConfigType">List of MasterConfigTypeSO objects</param>
        /// <returns>List of MasterConfigTypeSO objects</returns>
        public List<MasterConfigTypeSO> InsertManyMasterConfigType(List<MasterConfigTypeSO> MasterConfigType)
        {
            // Unlike the single insert, the batch version leaves the caller's objects untouched
            // and returns newly built service objects translated from the entities InsertMany
            // hands back.
            List<MasterConfigTypeSO> outMasterConfigTypeSO = new List<MasterConfigTypeSO>();
            try
            {
                List<MasterConfigType> MasterConfigTypeBEList = new List<MasterConfigType>();
                // A null input list makes this foreach throw a NullReferenceException, which the
                // catch below logs and rethrows; a null element is added as an entity with default
                // values, because the translator skips copying when the source is null.
                foreach (MasterConfigTypeSO MasterConfigTypeSO in MasterConfigType)
                {
                    MasterConfigType objMasterConfigTypeBE = new MasterConfigType();
                    TranslateMasterConfigTypeServiceObjectToBusinessEntity(MasterConfigTypeSO, ref objMasterConfigTypeBE);
                    MasterConfigTypeBEList.Add(objMasterConfigTypeBE);
                }
                MasterConfigTypeDataController objMasterConfigTypeDC = new MasterConfigTypeDataController();
                // The whole batch goes to the controller in one call, so this method never sees a
                // partial result; either the returned list is translated or an exception
                // propagates.
                List<MasterConfigType> MasterConfigTypeList =  objMasterConfigTypeDC.InsertMany(MasterConfigTypeBEList);
                foreach (MasterConfigType objMasterConfigTypeBE in MasterConfigTypeList)
                {
                    MasterConfigTypeSO objMasterConfigTypeSO = new MasterConfigTypeSO();
                    TranslateMasterConfigTypeBusinessEntityToServiceObject(objMasterConfigTypeBE, ref objMasterConfigTypeSO);
                    outMasterConfigTypeSO.Add(objMasterConfigTypeSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return outMasterConfigTypeSO;
        }

        /// <summary>
        /// This method is used to Update master config type in DB
        /// </summary>
        /// <param name="MasterConfigType">MasterConfigTypeSO object</param>
        public void UpdateMasterConfigType(MasterConfigTypeSO MasterConfigType)
        {
            try
            {
                MasterConfigType objMasterConfigTypeBE = new MasterConfigType();
                TranslateMasterConfigTypeServiceObjectToBusinessEntity(MasterConfigType, ref objMasterConfigTypeBE);
                MasterConfigTypeDataController objMasterConfigTypeDC = new MasterConfigTypeDataController();
                // Nothing is read back after the update, so the caller's object is not changed to
                // reflect values such as LastUpdatedOn that the data layer may set.
                objMasterConfigTypeDC.UpdateOne(objMasterConfigTypeBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method is used to Update master config types in DB
        /// </summary>
        /// <param name="MasterConfigType">List of MasterConfigTypeSO objects</param>
        public void UpdateManyMasterConfigType(List<MasterConfigTypeSO> MasterConfigType)
        {
            try
            {
                List<MasterConfigType> MasterConfigTypeBEList = new List<MasterConfigType>();
                foreach (MasterConfigTypeSO MasterConfigTypeSO in MasterConfigType)
                {
                    MasterConfigType objMasterConfigTypeBE = new MasterConfigType();
                    TranslateMasterConfigTypeServiceObjectToBusinessEntity(MasterConfigTypeSO, ref objMasterConfigTypeBE);
                    MasterConfigTypeBEList.Add(objMasterConfigTypeBE);
                }
                MasterConfigTypeDataController objMasterConfigTypeDC = new MasterConfigTypeDataController();
                // The entities are translated first and then passed in a single UpdateMany call,
                // so a translation failure midway stops the method before any update is attempted.
                objMasterConfigTypeDC.UpdateMany(MasterConfigTypeBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method is used to Delete master config type from DB
        /// </summary>
        /// <param name="MasterConfigType">MasterConfigTypeSO object</param>
        public void DeleteMasterConfigType(MasterConfigTypeSO MasterConfigType)
        {
            try
            {
                MasterConfigType objMasterConfigTypeBE = new MasterConfigType();
                // The complete object is translated, not just its id, so every mapped field the
                // caller holds is what DeleteOne receives.
                TranslateMasterConfigTypeServiceObjectToBusinessEntity(MasterConfigType, ref objMasterConfigTypeBE);
                MasterConfigTypeDataController objMasterConfigTypeDC = new MasterConfigTypeDataController();
                objMasterConfigTypeDC.DeleteOne(objMasterConfigTypeBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method is used to Delete master config types from DB
        /// </summary>
        /// <param name="MasterConfigType">List of MasterConfigTypeSO objects</param>
        public void DeleteManyMasterConfigType(List<MasterConfigTypeSO> MasterConfigType)
        {
            try
            {
                List<MasterConfigType> MasterConfigTypeBEList = new List<MasterConfigType>();
                foreach (MasterConfigTypeSO MasterConfigTypeSO in MasterConfigType)
                {
                    MasterConfigType objMasterConfigTypeBE = new MasterConfigType();
                    TranslateMasterConfigTypeServiceObjectToBusinessEntity(MasterConfigTypeSO, ref objMasterConfigTypeBE);
                    MasterConfigTypeBEList.Add(objMasterConfigTypeBE);
                }
                MasterConfigTypeDataController objMasterConfigTypeDC = new MasterConfigTypeDataController();
                // As with the other batch methods, the list is handed over as one call and nothing
                // is returned to the caller.
                objMasterConfigTypeDC.DeleteMany(MasterConfigTypeBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter straight to the controller's Search and translates each
        /// matching entity; unlike the other readers, the return sits inside the try block, though
        /// the behaviour is the same.
        /// </summary>
        public List<MasterConfigTypeSO> MasterConfigTypeSearch(WCFSearchParameter parameter)
        {
            List<MasterConfigTypeSO> liObjMasterConfigTypeSOs = new List<MasterConfigTypeSO>();
            try
            {
                MasterConfigTypeDataController objMasterConfigTypeDC = new MasterConfigTypeDataController();
                List<MasterConfigType> liObjMasterConfigTypeBEs = objMasterConfigTypeDC.Search(parameter);
                foreach (MasterConfigType objMasterConfigTypeBE in liObjMasterConfigTypeBEs)
                {
                    MasterConfigTypeSO objMasterConfigTypeSO = new MasterConfigTypeSO();
                    TranslateMasterConfigTypeBusinessEntityToServiceObject(objMasterConfigTypeBE, ref objMasterConfigTypeSO);
                    liObjMasterConfigTypeSOs.Add(objMasterConfigTypeSO);
                }
                return liObjMasterConfigTypeSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method will return a List of MasterConfigTypeSO object that is attached to the items xml passed 
        /// </summary>
        /// <param name="items">List<MasterConfigTypeSO></param>
        /// <returns>List<MasterConfigTypeSO></returns>
        public List<MasterConfigTypeSO> ProcessManyMasterConfigTypeXML(List<MasterConfigTypeSO> items)
        {
            // The result list starts empty, so an empty input batch that the controller answers
            // with an empty list yields an empty, non-null list.
            List<MasterConfigTypeSO> objMasterConfigTypeSO = new List<MasterConfigTypeSO>();
            try
            {
                List<MasterConfigType> MasterConfigTypeBEList = new List<MasterConfigType>();
                foreach (MasterConfigTypeSO MasterConfigTypeSO in items)
                {
                    MasterConfigType MasterConfigTypeBE = new MasterConfigType();
                    TranslateMasterConfigTypeServiceObjectToBusinessEntity(MasterConfigTypeSO, ref MasterConfigTypeBE);
                    MasterConfigTypeBEList.Add(MasterConfigTypeBE);
                }
                MasterConfigTypeDataController dc = new MasterConfigTypeDataController();
                // The translated batch is handed to the controller's
                // ProcessManyMasterConfigTypeXML in one call; the list it returns, not the input,
                // decides what comes back, so its length may differ from the number of items sent.
                List<MasterConfigType> liMasterConfigTypeBE = dc.ProcessManyMasterConfigTypeXML(MasterConfigTypeBEList);
                foreach (MasterConfigType MasterConfigTypeBE in liMasterConfigTypeBE)
                {
                    MasterConfigTypeSO MasterConfigTypeSO = new MasterConfigTypeSO();
                    TranslateMasterConfigTypeBusinessEntityToServiceObject(MasterConfigTypeBE, ref MasterConfigTypeSO);
                    objMasterConfigTypeSO.Add(MasterConfigTypeSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objMasterConfigTypeSO;
        }
        #endregion

        # region Private Methods

        /// <summary>
        /// This method will translate MasterConfigTypeBusinessEntity to MasterConfigTypeSO
        /// </summary>
        /// <param name="_objBE">MasterConfigType _objBE</param>
        /// <param name="_objSO">ref MasterConfigTypeSO _objSO</param>
        private void TranslateMasterConfigTypeBusinessEntityToServiceObject(MasterConfigType _objBE, ref MasterConfigTypeSO _objSO)
        {
            // A null on either side makes the method return silently without copying anything,
            // which is why callers end up with default-valued objects rather than exceptions for
            // null entities.
            if (_objBE != null && _objSO != null)
            {
                // The two translators copy the same eleven fields in both directions; a property
                // added to either type must be mapped in both methods, or it will be dropped
                // silently on every round trip.
                _objSO.RCount = _objBE.RCount;
                _objSO.MasterConfigTypeID = _objBE.MasterConfigTypeID;
                _objSO.Name = _objBE.Name;
                _objSO.Description = _objBE.Description;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// This method will translate _objSO  to _objBE
        /// </summary>
        /// <param name="_objSO">MasterConfigTypeSO _objSO</param>
        /// <param name="_objBE">ref MasterConfigType _objBE</param>
        private void TranslateMasterConfigTypeServiceObjectToBusinessEntity(MasterConfigTypeSO _objSO, ref MasterConfigType _objBE)
        {
            // The null check means a null element in any incoming list yields an entity with
            // default values instead of an exception, and that entity is still passed on to the
            // data controller.
            if (_objBE != null && _objSO != null)
            {
                // Copying is a plain property assignment, so reference-typed values such as Name
                // and Description end up shared between the service object and the new entity
                // rather than duplicated.
                _objBE.RCount = _objSO.RCount;
                _objBE.MasterConfigTypeID = _objSO.MasterConfigTypeID;
                _objBE.Name = _objSO.Name;
                _objBE.Description = _objSO.Description;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
