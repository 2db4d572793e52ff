/*
 * Exposes create, read, update, delete and search operations for unit type records by converting
 * between the service-layer UnitTypeSO and the data-layer UnitType entity around calls to
 * UnitTypeDataController. Each public method creates its own controller, so no state is shared
 * between calls or between instances of the class. Data flows one way on reads (entity to service
 * object) and the other way on writes (service object to entity), always through the two private
 * translators at the end. Every method logs any exception through BVLogger and then rethrows it,
 * so callers still see the failure.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class UnitTypeService
    {

        #region GET
        /// <summary>
        /// The service object is created before the lookup, so if GetOne yields null the
        /// translator's null guard skips copying and the caller receives an empty UnitTypeSO with
        /// default field values rather than null.
        /// </summary>
        public UnitTypeSO GetUnitTypeByUnitTypeID(int id)
        {
            UnitTypeSO objSO = new UnitTypeSO();
            try
            {
                UnitTypeDataController objController = new UnitTypeDataController();
                UnitType obj = objController.GetOne(id);
                TranslateUnitTypeBusinessEntityToServiceObject(obj, ref objSO);
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the same exception with its original stack trace after
                // logging; the method never swallows an error.
                BVLogger.LogException("Error in OblavanServiceLibrary UnitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;


        }

        #endregion


        #region GETMANY
        /// <summary>
        /// The returned list has one UnitTypeSO per entity the controller returns, in the
        /// controller's order; the requested ids are passed through unchanged and the result is not
        /// matched against them here.
        /// </summary>
        public List<UnitTypeSO> GetManyUnitType(List<int> id)
        {

            List<UnitTypeSO> lstUnitTypeSO = new List<UnitTypeSO>();
            try
            {
                UnitTypeDataController objController = new UnitTypeDataController();
                List<UnitType> lstUnitType = objController.GetMany(id);
                foreach (UnitType UnitTypeBE in lstUnitType)
                {
                    UnitTypeSO UnitTypeSO = new UnitTypeSO();
                    TranslateUnitTypeBusinessEntityToServiceObject(UnitTypeBE, ref UnitTypeSO);
                    lstUnitTypeSO.Add(UnitTypeSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UnitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstUnitTypeSO;

        }
        #endregion


        #region GETALL
        /// <summary>
        /// Unfiltered read: every entity from GetAll is translated, so an empty store yields an
        /// empty list rather than null.
        /// </summary>
        public List<UnitTypeSO> GetAllUnitType()
        {
            List<UnitTypeSO> lstUnitTypeSO = new List<UnitTypeSO>();
            try
            {
                UnitTypeDataController objController = new UnitTypeDataController();
                List<UnitType> lstUnitType = objController.GetAll();
                foreach (UnitType UnitTypeBE in lstUnitType)
                {
                    UnitTypeSO UnitTypeSO = new UnitTypeSO();
                    TranslateUnitTypeBusinessEntityToServiceObject(UnitTypeBE, ref UnitTypeSO);
                    lstUnitTypeSO.Add(UnitTypeSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UnitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstUnitTypeSO;

        }
        #endregion


        #region INSERT
        /// <summary>
        /// The caller's object is both input and output: after the insert it is updated in place
        /// and the same instance is returned.
        /// </summary>
        public UnitTypeSO InsertUnitType(UnitTypeSO UnitType)
        {
            try
            {
                UnitTypeDataController objController = new UnitTypeDataController();
                UnitType objUnitType = new UnitType();
                TranslateUnitTypeServiceObjectToBusinessEntity(UnitType, ref objUnitType);
                UnitType UnitTypeBE = objController.InsertOne(objUnitType);
                // Only CreatedBy, CreatedOn and UnitTypeID are copied back from the inserted
                // entity; any other value the data layer may have set is not reflected in the
                // returned object.
                UnitType.CreatedBy = UnitTypeBE.CreatedBy;
                UnitType.CreatedOn = UnitTypeBE.CreatedOn;
                UnitType.UnitTypeID = UnitTypeBE.UnitTypeID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UnitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return UnitType;
        }

        #endregion

        #region INSERTMANY
        /// <summary>
        /// Unlike InsertUnitType, the input objects are not updated; the result is a new list built
        /// from what InsertMany returns. A null element in the input is skipped by the translator's
        /// guard, so a blank entity is still added to the batch in its place.
        /// </summary>
        public List<UnitTypeSO> InsertManyUnitType(List<UnitTypeSO> UnitType)
        {

            List<UnitTypeSO> lstUnitTypeSO = new List<UnitTypeSO>();
            try
            {
                List<UnitType> objListUnitType = new List<UnitType>();
                foreach (UnitTypeSO UnitTypeSO in UnitType)
                {
                    UnitType UnitTypeBE = new UnitType();
                    TranslateUnitTypeServiceObjectToBusinessEntity(UnitTypeSO, ref UnitTypeBE);
                    objListUnitType.Add(UnitTypeBE);
                }
                // The controller is created only after every item is translated, so nothing
                // reaches the data layer if translation of the list fails, for example when the
                // list itself is null.
                UnitTypeDataController objController = new UnitTypeDataController();
                List<UnitType> lstUnitType = objController.InsertMany(objListUnitType);
                foreach (UnitType UnitTypeBE in lstUnitType)
                {
                    UnitTypeSO UnitTypeSO = new UnitTypeSO();
                    TranslateUnitTypeBusinessEntityToServiceObject(UnitTypeBE, ref UnitTypeSO);
                    lstUnitTypeSO.Add(UnitTypeSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UnitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstUnitTypeSO;

        }
        #endregion


        #region UPDATE
        /// <summary>
        /// All nine fields, including the creation stamps, are copied from the caller's object into
        /// the entity, so the caller must supply a fully populated object; nothing is returned or
        /// refreshed afterwards.
        /// </summary>
        public void UpdateUnitType(UnitTypeSO UnitType)
        {
            try
            {
                UnitTypeDataController objController = new UnitTypeDataController();
                UnitType objUnitType = new UnitType();
                TranslateUnitTypeServiceObjectToBusinessEntity(UnitType, ref objUnitType);
                objController.UpdateOne(objUnitType);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UnitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion


        #region UPDATEMANY
        /// <summary>
        /// Builds the whole entity batch first and hands it to UpdateMany in one call, preserving
        /// the input order.
        /// </summary>
        public void UpdateManyUnitType(List<UnitTypeSO> UnitType)
        {
            try
            {
                List<UnitType> objListUnitType = new List<UnitType>();
                foreach (UnitTypeSO UnitTypeSO in UnitType)
                {
                    UnitType UnitTypeBE = new UnitType();
                    TranslateUnitTypeServiceObjectToBusinessEntity(UnitTypeSO, ref UnitTypeBE);
                    objListUnitType.Add(UnitTypeBE);
                }
                UnitTypeDataController objController = new UnitTypeDataController();
                objController.UpdateMany(objListUnitType);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UnitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion


        #region DELETE
        /// <summary>
        /// The full object is translated even for a delete, so the entity passed to DeleteOne
        /// carries every field the caller set.
        /// </summary>
        public void DeleteUnitType(UnitTypeSO UnitType)
        {

            try
            {
                UnitTypeDataController objController = new UnitTypeDataController();
                UnitType objUnitType = new UnitType();
                TranslateUnitTypeServiceObjectToBusinessEntity(UnitType, ref objUnitType);
                objController.DeleteOne(objUnitType);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UnitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion


        #region DELETEMANY
        /// <summary>
        /// Same batching as UpdateManyUnitType: all items are translated before DeleteMany receives
        /// the list.
        /// </summary>
        public void DeleteManyUnitType(List<UnitTypeSO> UnitType)
        {
            try
            {
                List<UnitType> objListUnitType = new List<UnitType>();
                foreach (UnitTypeSO UnitTypeSO in UnitType)
                {
                    UnitType UnitTypeBE = new UnitType();
                    TranslateUnitTypeServiceObjectToBusinessEntity(UnitTypeSO, ref UnitTypeBE);
                    objListUnitType.Add(UnitTypeBE);
                }
                UnitTypeDataController objController = new UnitTypeDataController();
                objController.DeleteMany(objListUnitType);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UnitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region SEARCH
        /// <summary>
        /// The search parameter is passed to the controller untouched; the list is returned from
        /// inside the try, so any failure in translation is logged and rethrown like the others.
        /// </summary>
        public List<UnitTypeSO> UnitTypeSearch(WCFSearchParameter parameter)
        {
            try
            {

                List<UnitTypeSO> lstUnitTypeSO = new List<UnitTypeSO>();
                UnitTypeDataController objController = new UnitTypeDataController();
                List<UnitType> lstUnitType = objController.Search(parameter);
                foreach (UnitType UnitTypeBE in lstUnitType)
                {
                    UnitTypeSO UnitTypeSO = new UnitTypeSO();
                    TranslateUnitTypeBusinessEntityToServiceObject(UnitTypeBE, ref UnitTypeSO);
                    lstUnitTypeSO.Add(UnitTypeSO);
                }
                return lstUnitTypeSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UnitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }
        #endregion


        /// <summary>
        /// Copies each field from entity to service object. If either argument is null the method
        /// does nothing, which is why a null entity produces a default object in the callers. The
        /// ref modifier is never used to reassign the target, so callers' variables keep pointing
        /// at the objects they created.
        /// </summary>
        private void TranslateUnitTypeBusinessEntityToServiceObject(UnitType _objBE, ref UnitTypeSO _objSO)
        {

            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.UnitTypeID = _objBE.UnitTypeID;
                _objSO.UnitTypeName = _objBE.UnitTypeName;
                _objSO.UnitTypeDescription = _objBE.UnitTypeDescription;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.Flags = _objBE.Flags;
          
            }
        }

        /// <summary>
        /// Mirror of the entity translator in the opposite direction, with the same null guard that
        /// leaves the target untouched when either side is null.
        /// </summary>
        private void TranslateUnitTypeServiceObjectToBusinessEntity(UnitTypeSO _objSO, ref UnitType _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.UnitTypeID = _objSO.UnitTypeID;
                _objBE.UnitTypeName = _objSO.UnitTypeName;
                _objBE.UnitTypeDescription = _objSO.UnitTypeDescription;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.Flags = _objSO.Flags;
            
            }
        }
    }

}
