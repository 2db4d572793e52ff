/*
 * Converts form-to-form-source-setting link records between the FormFormSourceSetting data entity
 * and FormFormSourceSettingSO, and offers single and batch get, insert, update, delete and search
 * calls over them. Each public call creates its own FormFormSourceSettingDataController and sends
 * it entities built by the service-object-to-entity translator, or turns its results into service
 * objects with the reverse translator. The class keeps no fields, so calls are independent and
 * need no set order. Every public method logs a failure through BVLogger under this class's name
 * and rethrows it unchanged.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class FormFormSourceSettingService
    {
        /// <summary>
        /// Gets FormFormSourceSetting by FormFormSourceSettingID
        /// </summary>
        /// <param name="id"></param>
        /// <returns>FormFormSourceSetting</returns>
        public FormFormSourceSettingSO GetFormFormSourceSettingByFormFormSourceSettingID(int id)
        {
            // Created before the try so a successful lookup can be returned afterwards. A null
            // entity from GetOne leaves this object at its defaults, because the translator copies
            // nothing when its source is null.
            var serviceObject = new FormFormSourceSettingSO();
            try
            {
                var FormFormSourceSettingBE = new FormFormSourceSettingDataController().GetOne(id);
                TranslateFormFormSourceSettingBusinessEntityToServiceObject(FormFormSourceSettingBE, ref serviceObject);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormFormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The bare throw keeps the original exception and stack trace, so callers get the
                // real error after it has been logged; the same pattern ends each method below.
                throw;
            }
            return serviceObject;
        }

        /// <summary>
        /// Gets desired FormFormSourceSetting
        /// </summary>
        /// <returns>List of FormFormSourceSetting</returns>
        public List<FormFormSourceSettingSO> GetManyFormFormSourceSetting(List<int> id)
        {
            var serviceObjectList = new List<FormFormSourceSettingSO>(); 

            try
            {
                // The id list is passed through untouched. The returned list is sized by what the
                // controller yields rather than by the number of ids, and keeps the controller's
                // order.
                var FormFormSourceSettingBEList = new FormFormSourceSettingDataController().GetMany(id);

                foreach (var FormFormSourceSettingBE in FormFormSourceSettingBEList)
                {
                    // A separate service object for each entity means no two list entries share an
                    // instance; a null entity still contributes a default-valued object.
                    var serviceObject = new FormFormSourceSettingSO();
                    TranslateFormFormSourceSettingBusinessEntityToServiceObject(FormFormSourceSettingBE, ref serviceObject);
                    serviceObjectList.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormFormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return serviceObjectList;
        }

        /// <summary>
        /// Gets All FormFormSourceSetting
        /// </summary>
        /// <returns>list of FormFormSourceSetting</returns>
        public List<FormFormSourceSettingSO> GetAllFormFormSourceSetting()
        {
            var serviceObjectList = new List<FormFormSourceSettingSO>();
            try
            {
                // No filtering happens here: every entity GetAll yields becomes one service object
                // in the result.
                var FormFormSourceSettingBEList = new FormFormSourceSettingDataController().GetAll();
                foreach (var FormFormSourceSettingBE in FormFormSourceSettingBEList)
                {
                    var serviceObject = new FormFormSourceSettingSO();
                    TranslateFormFormSourceSettingBusinessEntityToServiceObject(FormFormSourceSettingBE, ref serviceObject);
                    serviceObjectList.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormFormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return serviceObjectList;
        }

        /// <summary>
        /// Inserts desired entry
        /// </summary>
        /// <param name="FormFormSourceSetting"></param>
        /// <returns>Inserted entry</returns>
        public FormFormSourceSettingSO InsertFormFormSourceSetting(FormFormSourceSettingSO FormFormSourceSetting)
        {

            try
            {
                // Every property of the incoming object, including FormFormSourceSettingID and the
                // audit fields, is copied into this new entity before insertion.
                var objBE = new FormFormSourceSetting();

                TranslateFormFormSourceSettingServiceObjectToBusinessEntity(FormFormSourceSetting, ref objBE);
                var insertedObject = new FormFormSourceSettingDataController().InsertOne(objBE);

                // Three values come back from the inserted entity and overwrite the caller's
                // object, which is then returned as the result. For instance, if the stored entity
                // reports FormFormSourceSettingID 15, the argument now holds 15, while FormID,
                // FormSourceSettingID, Flags and the last-updated fields keep what the caller
                // sent.
                FormFormSourceSetting.CreatedBy = insertedObject.CreatedBy;
                FormFormSourceSetting.CreatedOn = insertedObject.CreatedOn;
                FormFormSourceSetting.FormFormSourceSettingID = insertedObject.FormFormSourceSettingID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormFormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return FormFormSourceSetting;
        }

        /// <summary>
        /// Inserts many FormFormSourceSettings
        /// </summary>
        /// <param name="FormFormSourceSetting"></param>
        /// <returns>Inserted entries</returns>
        public List<FormFormSourceSettingSO> InsertManyFormFormSourceSetting(List<FormFormSourceSettingSO> FormFormSourceSetting)
        {
            var serviceObjectList = new List<FormFormSourceSettingSO>();
            try
            {
                var objBEList = new List<FormFormSourceSetting>();

                // The whole input is translated first and then inserted in one InsertMany call. An
                // empty list sends an empty batch, and a null list throws at this foreach and is
                // logged and rethrown.
                foreach (var item in FormFormSourceSetting)
                {
                    var objBE = new FormFormSourceSetting();

                    TranslateFormFormSourceSettingServiceObjectToBusinessEntity(item, ref objBE);
                    objBEList.Add(objBE);
                }

                var FormFormSourceSettingList = new FormFormSourceSettingDataController().InsertMany(objBEList);

                // The returned objects are new instances built from the controller's entities, so
                // they carry the IDs and audit values set during insertion. The caller's input
                // objects are not modified by this method.
                foreach (var item in FormFormSourceSettingList)
                {
                    var serviceObj = new FormFormSourceSettingSO();
                    TranslateFormFormSourceSettingBusinessEntityToServiceObject(item, ref serviceObj);
                    serviceObjectList.Add(serviceObj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormFormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return serviceObjectList;
        }

        /// <summary>
        /// Updates desired entry
        /// </summary>
        /// <param name="FormFormSourceSetting"></param>
        public void UpdateFormFormSourceSetting(FormFormSourceSettingSO FormFormSourceSetting)
        {

            try
            {
                var objBE = new FormFormSourceSetting();
                // All nine properties are copied, so UpdateOne receives the caller's audit fields
                // together with the link IDs and Flags. The method returns nothing and writes
                // nothing back.
                TranslateFormFormSourceSettingServiceObjectToBusinessEntity(FormFormSourceSetting, ref objBE);
                new FormFormSourceSettingDataController().UpdateOne(objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormFormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates Many FormFormSourceSettings
        /// </summary>
        /// <param name="FormFormSourceSetting"></param>
        public void UpdateManyFormFormSourceSetting(List<FormFormSourceSettingSO> FormFormSourceSetting)
        {
            try
            {
                var objBEList = new List<FormFormSourceSetting>();

                // Items are translated in input order into one list, which then goes to UpdateMany
                // in a single call.
                foreach (var item in FormFormSourceSetting)
                {
                    var objBE = new FormFormSourceSetting();

                    TranslateFormFormSourceSettingServiceObjectToBusinessEntity(item, ref objBE);
                    objBEList.Add(objBE);
                }

                new FormFormSourceSettingDataController().UpdateMany(objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormFormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Deletes desired entry
        /// </summary>
        /// <param name="FormFormSourceSetting"></param>
        public void DeleteFormFormSourceSetting(FormFormSourceSettingSO FormFormSourceSetting)
        {
            try
            {
                var objBE = new FormFormSourceSetting();

                // Even for a delete, every property is translated, so DeleteOne gets the full
                // entity rather than only its ID.
                TranslateFormFormSourceSettingServiceObjectToBusinessEntity(FormFormSourceSetting, ref objBE);
                new FormFormSourceSettingDataController().DeleteOne(objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormFormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes desired entries
        /// </summary>
        /// <param name="FormFormSourceSetting"></param>
        public void DeleteManyFormFormSourceSetting(List<FormFormSourceSettingSO> FormFormSourceSetting)
        {
            try
            {
                var objBEList = new List<FormFormSourceSetting>();

                foreach (var item in FormFormSourceSetting)
                {
                    var objBE = new FormFormSourceSetting();

                    TranslateFormFormSourceSettingServiceObjectToBusinessEntity(item, ref objBE);
                    objBEList.Add(objBE);
                }

                // One DeleteMany call receives the full translated batch; an empty input list
                // yields an empty batch.
                new FormFormSourceSettingDataController().DeleteMany(objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormFormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Hands the search parameter straight to the controller and converts each matching entity.
        /// Returning from inside the try behaves the same as returning after it, because the catch
        /// never completes normally.
        /// </summary>
        public List<FormFormSourceSettingSO> FormFormSourceSettingSearch(WCFSearchParameter parameter)
        {
            try
            {
                var serviceObjectList = new List<FormFormSourceSettingSO>();
                var listObjBE = new FormFormSourceSettingDataController().Search(parameter);

                foreach (var FormFormSourceSettingBE in listObjBE)
                {
                    var serviceObject = new FormFormSourceSettingSO();
                    TranslateFormFormSourceSettingBusinessEntityToServiceObject(FormFormSourceSettingBE, ref serviceObject);
                    serviceObjectList.Add(serviceObject);
                }

                return serviceObjectList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormFormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translate Business Entity object to Service Object
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateFormFormSourceSettingBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.FormFormSourceSetting _objBE, ref BraveNor.LIMS.ServiceObjects.FormFormSourceSettingSO _objSO)
        {
            // Nothing is copied unless both objects exist, and a null on either side returns
            // quietly. Nine properties are mapped here and the same nine in the reverse method, so
            // a new property must be added to both methods to survive a round trip.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.FormFormSourceSettingID = _objBE.FormFormSourceSettingID;
                _objSO.FormSourceSettingID = _objBE.FormSourceSettingID;
                _objSO.FormID = _objBE.FormID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            }
        }

        /// <summary>
        /// Translate Service Object to Busines Entity object
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateFormFormSourceSettingServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.FormFormSourceSettingSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.FormFormSourceSetting _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                // The mapping runs in the opposite direction with the same nine properties.
                // CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are taken straight from
                // the service object, so the entity carries whatever audit values the caller
                // supplied.
                _objBE.RCount = _objSO.RCount;
                _objBE.FormFormSourceSettingID = _objSO.FormFormSourceSettingID;
                _objBE.FormSourceSettingID = _objSO.FormSourceSettingID;
                _objBE.FormID = _objSO.FormID;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            }
        }
    }
}
