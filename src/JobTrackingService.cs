/*
 * Serves ProcessTypes records, though the class is named JobTrackingService. It uses the same
 * pattern as the JobToOven service: map service objects to ProcessTypes entities, call a fresh
 * ProcessTypesDataController, and map any returned entities back. Each method builds its own
 * controller, so the class holds no state. The two translators copy four fields, RCount, Flag,
 * ProcessTypeId and ProcessTypeName, and dereference both arguments directly, so neither may be
 * null. Exceptions are logged and rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using BusinessEntity = BraveNor.LIMS.DAL.BusinessEntities;
using ServiceObject = BraveNor.LIMS.ServiceObjects;
using Utilities = BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    // Inside the namespace, so that it is found before the namespace BraveNor.LIMS.BusinessLogic.
    using BusinessLogic = BraveNor.LIMS.DAL.BusinessLogic;

    /// <summary>
    /// Holds no fields; every method is independent, and instances can be created freely or reused.
    /// </summary>
    public class JobTrackingService
    {
        /// <summary>
        /// GetProcessTypesByID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ServiceObject.ProcessTypesSO GetProcessTypesByID(int id)
        {
            // retval is filled in place by the translator. If GetOne gives null, the translator's
            // direct field access throws NullReferenceException, which the catch below logs and
            // rethrows.
            var retval = new ServiceObject.ProcessTypesSO(); 
            
            try
            {

                var _objCtrl = new BusinessLogic.ProcessTypesDataController();

                var _objBE = _objCtrl.GetOne(id);

                TranslateProcessTypesBusinessEntityToServiceObject(_objBE, ref retval);
   
                
            }

            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProcessTypesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace, and the return below is skipped.
                throw;
            }

            return retval;
        }

        /// <summary>
        /// GetManyProcessTypes
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<ServiceObject.ProcessTypesSO> GetManyProcessTypes(List<int> id)
        {
            // One ProcessTypesSO per entity GetMany yields, in that order. The size of the id list
            // does not decide the result's length.
            var retval = new List<ServiceObject.ProcessTypesSO>();
            
            try
            {
                var _objCtrl = new BusinessLogic.ProcessTypesDataController();

                var listBE = _objCtrl.GetMany(id);

                foreach (BusinessEntity.ProcessTypes be in listBE)
                {
                    // Each entity gets its own new object, so the list entries never share
                    // references.
                    ServiceObject.ProcessTypesSO so = new ServiceObject.ProcessTypesSO();

                    TranslateProcessTypesBusinessEntityToServiceObject(be, ref so);
                    retval.Add(so);
                }
                
            }

            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProcessTypesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return retval;
        }






        #region Standard CRUD

        /// <summary>
        /// GetAll
        /// </summary>
        /// <returns></returns>
        public List<ServiceObject.ProcessTypesSO> GetAllProcessTypes()
        {
            // The same mapping loop as GetManyProcessTypes over every record. An empty table gives
            // an empty list.
            var retval = new List<ServiceObject.ProcessTypesSO>();

            try
            {
                var _objCtrl = new BusinessLogic.ProcessTypesDataController();

                var listBE = _objCtrl.GetAll();

                foreach (BusinessEntity.ProcessTypes be in listBE)
                {
                    ServiceObject.ProcessTypesSO so = new ServiceObject.ProcessTypesSO();

                    TranslateProcessTypesBusinessEntityToServiceObject(be, ref so);
                    retval.Add(so);
                }

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProcessTypesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return retval;
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="ProcessTypes"></param>
        /// <returns></returns>
        public ServiceObject.ProcessTypesSO InsertProcessTypes(ServiceObject.ProcessTypesSO ProcessTypes)
        {
            // The controller's returned entity is mapped back, so any generated ProcessTypeId is
            // copied into the returned object, like InsertJobToOven.
            var retval = new ServiceObject.ProcessTypesSO();

            try
            {
                var _objCtrl = new BusinessLogic.ProcessTypesDataController();
                // The entity starts blank and takes all four fields from the argument, including
                // whatever ProcessTypeId it holds.
                var _objBE = new BusinessEntity.ProcessTypes();
                //mapping
                TranslateProcessTypesServiceObjectToBusinessEntity(ProcessTypes, ref _objBE);
                // insert
                var insertedEntity = _objCtrl.InsertOne(_objBE);

                // Unlike InsertJobToOven, the caller's ProcessTypes argument is left untouched;
                // only the new retval carries the stored values. A null insertedEntity throws here
                // and is logged.
                TranslateProcessTypesBusinessEntityToServiceObject(insertedEntity, ref retval);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProcessTypesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // The returned object is built from the controller's entity, so its ProcessTypeId is
            // the value stored by the data layer.
            return retval;
        }

        /// <summary>
        /// Insert Many
        /// </summary>
        /// <param name="ProcessTypes"></param>
        /// <returns></returns>
        public List<ServiceObject.ProcessTypesSO> InsertManyProcessTypes(List<ServiceObject.ProcessTypesSO> ProcessTypes)
        {
            var retval = new List<ServiceObject.ProcessTypesSO>();

            try               
            {
                var _objCtrl = new BusinessLogic.ProcessTypesDataController();

                // Entities are added in input order; an empty input passes an empty list to
                // InsertMany.
                List<BusinessEntity.ProcessTypes> listBE = new List<BusinessEntity.ProcessTypes>();

                // mapping TO BE

                foreach (var item in ProcessTypes)
                {
                    BusinessEntity.ProcessTypes entity = new BusinessEntity.ProcessTypes();

                    //mapping
                    TranslateProcessTypesServiceObjectToBusinessEntity(item, ref entity);
                    listBE.Add(entity);
                }

                // The returned list is built from the controller's entities, so any values set by
                // the data layer do show up here, as in the single insert.
                var insertedEntities = _objCtrl.InsertMany(listBE);

                foreach (BusinessEntity.ProcessTypes insertedItem in insertedEntities)
                {
                    // Each returned entity becomes its own new object, so the output never aliases
                    // the caller's items.
                    ServiceObject.ProcessTypesSO so = new ServiceObject.ProcessTypesSO();

                    TranslateProcessTypesBusinessEntityToServiceObject(insertedItem, ref so);
                    retval.Add(so);
                }

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProcessTypesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return retval;
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="ProcessTypes"></param>
        public void UpdateProcessTypes(ServiceObject.ProcessTypesSO ProcessTypes)
        {
            try
            {
                var _objCtrl = new BusinessLogic.ProcessTypesDataController();

                // The entity is built wholly from the caller's object, so all four fields,
                // defaults included, are passed to UpdateOne.
                var _objBE = new BusinessEntity.ProcessTypes();

                //mapping
                TranslateProcessTypesServiceObjectToBusinessEntity(ProcessTypes, ref _objBE);

                //update
                _objCtrl.UpdateOne(_objBE);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProcessTypesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update Many
        /// </summary>
        /// <param name="ProcessTypes"></param>
        public void UpdateManyProcessTypes(List<ServiceObject.ProcessTypesSO> ProcessTypes)
        {
            try
            {

                var _objCtrl = new BusinessLogic.ProcessTypesDataController();

                // One entity per input item, in input order; nothing is returned to the caller.
                List<BusinessEntity.ProcessTypes> listBE = new List<BusinessEntity.ProcessTypes>();

                foreach (var item in ProcessTypes)
                {
                    BusinessEntity.ProcessTypes entity = new BusinessEntity.ProcessTypes();

                    //mapping
                    TranslateProcessTypesServiceObjectToBusinessEntity(item, ref entity);
                    listBE.Add(entity);
                }

                _objCtrl.UpdateMany(listBE);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProcessTypesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="ProcessTypes"></param>
        public void DeleteProcessTypes(ServiceObject.ProcessTypesSO ProcessTypes)
        {
            try
            {
                var _objCtrl = new BusinessLogic.ProcessTypesDataController();

                // The whole object is mapped, not only ProcessTypeId, before DeleteOne is called.
                var _objBE = new BusinessEntity.ProcessTypes();

                //mapping
                TranslateProcessTypesServiceObjectToBusinessEntity(ProcessTypes, ref _objBE);

                //delete
                _objCtrl.DeleteOne(_objBE);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProcessTypesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete Many
        /// </summary>
        /// <param name="ProcessTypes"></param>
        public void DeleteManyProcessTypes(List<ServiceObject.ProcessTypesSO> ProcessTypes)
        {
            try
            {
                var _objCtrl = new BusinessLogic.ProcessTypesDataController();

                // Built the same way as the batch update list. A null input list throws at the
                // foreach and is logged and rethrown.
                List<BusinessEntity.ProcessTypes> listBE = new List<BusinessEntity.ProcessTypes>();

                foreach (var item in ProcessTypes)
                {
                    BusinessEntity.ProcessTypes entity = new BusinessEntity.ProcessTypes();

                    //mapping
                    TranslateProcessTypesServiceObjectToBusinessEntity(item, ref entity);
                    listBE.Add(entity);
                }

                _objCtrl.DeleteMany(listBE);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProcessTypesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Translate Functions

        /// <summary>
        /// Copies all four fields onto the existing target. There is no null check, so a null
        /// entity or target raises NullReferenceException, and the calling method's catch logs and
        /// rethrows it.
        /// </summary>
        private void TranslateProcessTypesBusinessEntityToServiceObject(BusinessEntity.ProcessTypes _objBE, ref ServiceObject.ProcessTypesSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.Flag = _objBE.Flag;
            _objSO.ProcessTypeId = _objBE.ProcessTypeId;
            _objSO.ProcessTypeName = _objBE.ProcessTypeName;
        }

        /// <summary>
        /// The exact reverse of the method above. Keep the two in step so that mapping SO to BE and
        /// back preserves every field.
        /// </summary>
        private void TranslateProcessTypesServiceObjectToBusinessEntity(ServiceObject.ProcessTypesSO _objSO, ref BusinessEntity.ProcessTypes _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.Flag = _objSO.Flag;
            _objBE.ProcessTypeId = _objSO.ProcessTypeId;
            _objBE.ProcessTypeName = _objSO.ProcessTypeName;
        }
        #endregion
    }
}
