/*
 * Provides read, insert, update, delete, search and bulk-process operations for material safety
 * data records. It does this by converting between the service-layer MaterialSafetyDataSO objects
 * and the data-layer MaterialSafetyData entities, then handing the entities to a
 * MaterialSafetyDataDataController. Each public method creates a new controller for its one call,
 * so the class keeps no state between calls and needs no set-up or call order. Reads turn each
 * returned entity into a new service object through the entity-to-service translator; writes first
 * turn each incoming service object into a new entity through the reverse translator. Any
 * exception is logged with a fixed message and rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace BraveNor.LIMS.ServicesLibrary
{
    // Inside the namespace, so that it is found before the global namespace BVUtilities (BVUtilities.Helpers).
    using BVUtilities = BraveNor.Utilities;

    /// <summary>
    /// Every public method follows one pattern: build the target objects, run the private
    /// translators around a single controller call, and log then rethrow on failure.
    /// </summary>
    public class MaterialSafetyDataService
    {
        //Material Safety Data Sheet            
        public ServiceObjects.MaterialSafetyDataSO GetMaterialSafetyDataByMaterialSafetyDataID(int id)
        {
            // Starts from an empty service object, so if the controller returns null the
            // translator copies nothing and the caller receives this empty object rather than
            // null.
            ServiceObjects.MaterialSafetyDataSO _objSO = new ServiceObjects.MaterialSafetyDataSO();
            try
            {
                DAL.BusinessEntities.MaterialSafetyData _objBE = new DAL.BusinessLogic.MaterialSafetyDataDataController().GetOne(id);

                TranslateMaterialSafetyDataBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // The log call runs before the bare throw, which rethrows the same exception with
                // its original stack trace, so callers see the data-layer error itself.
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary MaterialSafetyDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        public List<ServiceObjects.MaterialSafetyDataSO> GetManyMaterialSafetyData(List<int> id)
        {
            // The result holds one new service object per entity the controller returns, in the
            // order returned, not one per requested id.
            List<ServiceObjects.MaterialSafetyDataSO> lstSO = new List<ServiceObjects.MaterialSafetyDataSO>();
            try
            {
                List<DAL.BusinessEntities.MaterialSafetyData> lstBE = new DAL.BusinessLogic.MaterialSafetyDataDataController().GetMany(id);
                ServiceObjects.MaterialSafetyDataSO _objSO;
                foreach (DAL.BusinessEntities.MaterialSafetyData _objBE in lstBE)
                {
                    // A new service object is created on each pass so every list entry is a
                    // distinct instance; reusing one object would leave the list holding many
                    // references to the last record's values.
                    _objSO = new ServiceObjects.MaterialSafetyDataSO();
                    TranslateMaterialSafetyDataBusinessEntityToServiceObject(_objBE, ref _objSO);
                    lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary MaterialSafetyDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        public List<ServiceObjects.MaterialSafetyDataSO> GetAllMaterialSafetyData()
        {
            // If the controller returns an empty list, the loop does not run and an empty list is
            // returned.
            List<ServiceObjects.MaterialSafetyDataSO> lstSO = new List<ServiceObjects.MaterialSafetyDataSO>();
            try
            {
                List<DAL.BusinessEntities.MaterialSafetyData> lstBE = new DAL.BusinessLogic.MaterialSafetyDataDataController().GetAll();
                ServiceObjects.MaterialSafetyDataSO _objSO;
                foreach (DAL.BusinessEntities.MaterialSafetyData _objBE in lstBE)
                {
                    _objSO = new ServiceObjects.MaterialSafetyDataSO();
                    TranslateMaterialSafetyDataBusinessEntityToServiceObject(_objBE, ref _objSO);
                    lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary MaterialSafetyDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Returns the caller's own object, not a copy. After the insert, only its CreatedBy,
        /// CreatedOn and MaterialSafetyDataID are overwritten with the values on the entity the
        /// controller returns; every other field keeps what the caller sent.
        /// </summary>
        public ServiceObjects.MaterialSafetyDataSO InsertMaterialSafetyData(ServiceObjects.MaterialSafetyDataSO MaterialSafetyData)
        {
            try
            {
                DAL.BusinessEntities.MaterialSafetyData obj = new DAL.BusinessEntities.MaterialSafetyData();
                TranslateMaterialSafetyDataServiceObjectToBusinessEntity(MaterialSafetyData, ref obj);
                // obj is replaced by the controller's returned entity, and the three assignments
                // below read the generated id and creation audit values from that returned entity.
                obj = new DAL.BusinessLogic.MaterialSafetyDataDataController().InsertOne(obj);

                MaterialSafetyData.CreatedBy = obj.CreatedBy;
                MaterialSafetyData.CreatedOn = obj.CreatedOn;
                MaterialSafetyData.MaterialSafetyDataID = obj.MaterialSafetyDataID;
            }
            catch (Exception ex)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary MaterialSafetyDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return MaterialSafetyData;
        }

        /// <summary>
        /// Unlike the single insert, the caller's objects are left as they are; the returned list
        /// is built from the entities the controller hands back, so generated ids and audit values
        /// must be read from the result.
        /// </summary>
        public List<ServiceObjects.MaterialSafetyDataSO> InsertManyMaterialSafetyData(List<ServiceObjects.MaterialSafetyDataSO> MaterialSafetyData)
        {
            List<ServiceObjects.MaterialSafetyDataSO> lstSO = new List<ServiceObjects.MaterialSafetyDataSO>();
            try
            {
                // All entities are translated before the one InsertMany call, so an exception
                // during translation means nothing is sent to the controller.
                List<DAL.BusinessEntities.MaterialSafetyData> lstBE = new List<DAL.BusinessEntities.MaterialSafetyData>();
                foreach (ServiceObjects.MaterialSafetyDataSO _objSO in MaterialSafetyData)
                {
                    DAL.BusinessEntities.MaterialSafetyData _objBE = new DAL.BusinessEntities.MaterialSafetyData();
                    TranslateMaterialSafetyDataServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    lstBE.Add(_objBE);
                }

                List<DAL.BusinessEntities.MaterialSafetyData> ret = new DAL.BusinessLogic.MaterialSafetyDataDataController().InsertMany(lstBE);
                ServiceObjects.MaterialSafetyDataSO _objSO2;
                foreach (DAL.BusinessEntities.MaterialSafetyData _objBE2 in ret)
                {
                    _objSO2 = new ServiceObjects.MaterialSafetyDataSO();
                    TranslateMaterialSafetyDataBusinessEntityToServiceObject(_objBE2, ref _objSO2);
                    lstSO.Add(_objSO2);
                }
            }
            catch (Exception ex)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary MaterialSafetyDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Every field of the service object, including RCount and the created and last-updated
        /// audit fields, is copied into the entity given to UpdateOne. The method returns nothing,
        /// so the caller gets no refreshed values back.
        /// </summary>
        public void UpdateMaterialSafetyData(ServiceObjects.MaterialSafetyDataSO MaterialSafetyData)
        {
            try
            {
                DAL.BusinessEntities.MaterialSafetyData obj = new DAL.BusinessEntities.MaterialSafetyData();
                TranslateMaterialSafetyDataServiceObjectToBusinessEntity(MaterialSafetyData, ref obj);
                new DAL.BusinessLogic.MaterialSafetyDataDataController().UpdateOne(obj);
            }
            catch (Exception ex)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary MaterialSafetyDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void UpdateManyMaterialSafetyData(List<ServiceObjects.MaterialSafetyDataSO> MaterialSafetyData)
        {
            try
            {
                // The full entity list is built first and sent in a single UpdateMany call rather
                // than one call per record.
                List<DAL.BusinessEntities.MaterialSafetyData> lstBE = new List<DAL.BusinessEntities.MaterialSafetyData>();
                foreach (ServiceObjects.MaterialSafetyDataSO _objSO in MaterialSafetyData)
                {
                    DAL.BusinessEntities.MaterialSafetyData _objBE = new DAL.BusinessEntities.MaterialSafetyData();
                    TranslateMaterialSafetyDataServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    lstBE.Add(_objBE);
                }
                new DAL.BusinessLogic.MaterialSafetyDataDataController().UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary MaterialSafetyDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole service object is translated, not only its id, and the complete entity is
        /// handed to DeleteOne.
        /// </summary>
        public void DeleteMaterialSafetyData(ServiceObjects.MaterialSafetyDataSO MaterialSafetyData)
        {
            try
            {
                DAL.BusinessEntities.MaterialSafetyData obj = new DAL.BusinessEntities.MaterialSafetyData();
                TranslateMaterialSafetyDataServiceObjectToBusinessEntity(MaterialSafetyData, ref obj);
                new DAL.BusinessLogic.MaterialSafetyDataDataController().DeleteOne(obj);
            }
            catch (Exception ex)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary MaterialSafetyDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void DeleteManyMaterialSafetyData(List<ServiceObjects.MaterialSafetyDataSO> MaterialSafetyData)
        {
            try
            {
                // As with the bulk update, translation finishes for every item before the single
                // DeleteMany call is made.
                List<DAL.BusinessEntities.MaterialSafetyData> lstBE = new List<DAL.BusinessEntities.MaterialSafetyData>();
                foreach (ServiceObjects.MaterialSafetyDataSO _objSO in MaterialSafetyData)
                {
                    DAL.BusinessEntities.MaterialSafetyData _objBE = new DAL.BusinessEntities.MaterialSafetyData();
                    TranslateMaterialSafetyDataServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    lstBE.Add(_objBE);
                }
                new DAL.BusinessLogic.MaterialSafetyDataDataController().DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary MaterialSafetyDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed to the controller unchanged; this layer does no filtering
        /// of its own.
        /// </summary>
        public List<ServiceObjects.MaterialSafetyDataSO> MaterialSafetyDataSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<ServiceObjects.MaterialSafetyDataSO> objList = new List<ServiceObjects.MaterialSafetyDataSO>();

                List<DAL.BusinessEntities.MaterialSafetyData> lstBE = new DAL.BusinessLogic.MaterialSafetyDataDataController().Search(parameter);
                ServiceObjects.MaterialSafetyDataSO _objSO2;
                foreach (DAL.BusinessEntities.MaterialSafetyData _objBE in lstBE)
                {
                    _objSO2 = new ServiceObjects.MaterialSafetyDataSO();
                    TranslateMaterialSafetyDataBusinessEntityToServiceObject(_objBE, ref _objSO2);
                    objList.Add(_objSO2);
                }

                // The return sits inside the try, so the log-and-rethrow also covers failures in
                // the translation loop.
                return objList;
            }
            catch (Exception ex)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary MaterialSafetyDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Translates the incoming items into entities and passes them in one call to the
        /// controller's ProcessManyMaterialSafetyDataXML. It returns new service objects built from
        /// whatever entities that call returns; the input objects are not updated.
        /// </summary>
        public List<ServiceObjects.MaterialSafetyDataSO> ProcessManyMaterialSafetyDataXML(List<ServiceObjects.MaterialSafetyDataSO> items)
        {
            List<ServiceObjects.MaterialSafetyDataSO> lstSO = new List<ServiceObjects.MaterialSafetyDataSO>();
            try
            {
                List<DAL.BusinessEntities.MaterialSafetyData> lstBE = new List<DAL.BusinessEntities.MaterialSafetyData>();
                foreach (ServiceObjects.MaterialSafetyDataSO _objSO in items)
                {
                    DAL.BusinessEntities.MaterialSafetyData _objBE = new DAL.BusinessEntities.MaterialSafetyData();
                    TranslateMaterialSafetyDataServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    lstBE.Add(_objBE);
                }

                List<DAL.BusinessEntities.MaterialSafetyData> ret = new DAL.BusinessLogic.MaterialSafetyDataDataController().ProcessManyMaterialSafetyDataXML(lstBE);
                ServiceObjects.MaterialSafetyDataSO _objSO2;
                foreach (DAL.BusinessEntities.MaterialSafetyData _objBE2 in ret)
                {
                    _objSO2 = new ServiceObjects.MaterialSafetyDataSO();
                    TranslateMaterialSafetyDataBusinessEntityToServiceObject(_objBE2, ref _objSO2);
                    lstSO.Add(_objSO2);
                }
            }
            catch (Exception ex)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary MaterialSafetyDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Copies eighteen fields from entity to service object one to one, with no conversion or
        /// validation. If either argument is null the method does nothing and leaves the target as
        /// it was; for example, a null entity from GetOne leaves the freshly constructed service
        /// object with its default values.
        /// </summary>
        private void TranslateMaterialSafetyDataBusinessEntityToServiceObject(DAL.BusinessEntities.MaterialSafetyData _objBE, ref ServiceObjects.MaterialSafetyDataSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.MaterialSafetyDataID = _objBE.MaterialSafetyDataID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.Description = _objBE.Description;
                _objSO.UNNumber = _objBE.UNNumber;
                _objSO.ProductClass = _objBE.ProductClass;
                _objSO.PackingGroup = _objBE.PackingGroup;
                _objSO.PPE = _objBE.PPE;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.Active = _objBE.Active;
                _objSO.ActionRequired = _objBE.ActionRequired;                
            }
        }

        /// <summary>
        /// Reverse of the translator above: the same eighteen fields are copied from service object
        /// to entity, and nothing is copied when either side is null. A field added to both types
        /// has to be added to both translators, or it will be dropped in one direction.
        /// </summary>
        private void TranslateMaterialSafetyDataServiceObjectToBusinessEntity(ServiceObjects.MaterialSafetyDataSO _objSO, ref DAL.BusinessEntities.MaterialSafetyData _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.MaterialSafetyDataID = _objSO.MaterialSafetyDataID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.Description = _objSO.Description;
                _objBE.UNNumber = _objSO.UNNumber;
                _objBE.ProductClass = _objSO.ProductClass;
                _objBE.PackingGroup = _objSO.PackingGroup;
                _objBE.PPE = _objSO.PPE;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.Active = _objSO.Active;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
   }
}
