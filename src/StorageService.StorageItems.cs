/*
 * Offers create, read, update, delete and search operations for storage item templates and storage
 * items, and also copies a JobStorageRegimeSO onto its data-layer entity. Each public method
 * builds a fresh data controller for that one call and converts its input with a private Translate
 * method. It then makes a single controller call and converts any returned entities back into
 * service objects. The class keeps no fields, so calls share no state and can run in any order.
 * Every failure is logged through BVLogger and then rethrown with `throw;`, so callers still see
 * the original exception and stack trace.
 */
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using BraveNor.Utilities;
using System;
using DALBusinessLogic = BraveNor.LIMS.DAL.BusinessLogic;
using DALBusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class StorageService
    {
        #region JobStorageRegimeSO

        /// <summary>
        /// To translate JobStorageRegimeSO to JobStorageRegime
        /// </summary>
        private void TranslateJobStorageRegimeServiceObjectToBusinessEntity(JobStorageRegimeSO _objSO, ref DALBusinessEntities.JobStorageRegime _objBE)
        {
            // Copies each field one by one onto the caller's entity. The ref parameter is never
            // reassigned, so the caller keeps the same entity reference. A field added to both
            // types but not listed here keeps the entity's default value.
            _objBE.RCount = _objSO.RCount;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.JobStorageRegimeID = _objSO.JobStorageRegimeID;
            _objBE.JobID = _objSO.JobID;
            _objBE.ClientStorageConfigurationID = _objSO.ClientStorageConfigurationID;
            _objBE.SampleTypeID = _objSO.SampleTypeID;
            _objBE.Comments = _objSO.Comments;
            _objBE.FreeDays = _objSO.FreeDays;
            _objBE.HoldDays = _objSO.HoldDays;
            _objBE.StorageActionID = _objSO.StorageActionID;
            _objBE.StorageMaterialTypeID = _objSO.StorageMaterialTypeID;
            _objBE.IntoStoreBy = _objSO.IntoStoreBy;
            _objBE.IntoStoreOn = _objSO.IntoStoreOn;
            _objBE.OutOfStoreBy = _objSO.OutOfStoreBy;
            _objBE.OutOfStoreOn = _objSO.OutOfStoreOn;
            _objBE.SampleID = _objSO.SampleID;
            _objBE.StorageItemID = _objSO.StorageItemID;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.RecordID = _objSO.RecordID;
            _objBE.ActionRequired = _objSO.ActionRequired;
        }
        #endregion

        #region StorageItemTemplateSO

        /// <summary>
        /// Get One StorageItemTemplateSO
        /// </summary>
        public StorageItemTemplateSO GetStorageItemTemplateByID(int id)
        {
            // The result object is created before the try so it can be returned after it. If
            // GetOne returns null, the translation's first member read throws
            // NullReferenceException, which is logged and rethrown, so no half-filled object is
            // returned.
            StorageItemTemplateSO StorageItemTemplateSO = new StorageItemTemplateSO();
            try
            {
                // The entity is only read here. It is never handed back, so callers see only the
                // translated copy.
                DALBusinessEntities.StorageItemTemplate StorageItemTemplateBE;
                StorageItemTemplateBE = new DALBusinessLogic.StorageItemTemplateDataController().GetOne(id);
                TranslateStorageItemTemplateBusinessEntityToServiceObject(StorageItemTemplateBE, ref StorageItemTemplateSO);
            }
            catch (Exception ex)
            {
                // Logging comes before the rethrow so the failure is recorded even if a caller
                // later swallows the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare `throw;` keeps the original stack trace, unlike `throw ex;`.
                throw;
            }
            return StorageItemTemplateSO;
        }

        /// <summary>
        /// To Get Many StorageItemTemplateSO By IDs
        /// </summary>
        public List<StorageItemTemplateSO> GetManyStorageItemTemplate(List<int> id)
        {
            // The list exists before the controller call, so a result with no entities yields an
            // empty list rather than null.
            List<StorageItemTemplateSO> StorageItemTemplateSOs = new List<StorageItemTemplateSO>();
            try
            {
                List<DALBusinessEntities.StorageItemTemplate> StorageItemTemplateBEs;
                // The ID list goes to the controller unchanged. This method adds no placeholder
                // for an ID that yields no entity and removes no duplicates, so the output length
                // follows the controller's result, not the input count.
                StorageItemTemplateBEs = new DALBusinessLogic.StorageItemTemplateDataController().GetMany(id);
                // Each entity becomes a new service object, added in the order the controller
                // returned them. If the controller returned null, this foreach would throw
                // NullReferenceException, which is then logged and rethrown.
                foreach (DALBusinessEntities.StorageItemTemplate _obj in StorageItemTemplateBEs)
                {
                    StorageItemTemplateSO StorageItemTemplateSO = new StorageItemTemplateSO();
                    TranslateStorageItemTemplateBusinessEntityToServiceObject(_obj, ref StorageItemTemplateSO);
                    StorageItemTemplateSOs.Add(StorageItemTemplateSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return StorageItemTemplateSOs;
        }

        /// <summary>
        /// To Get All StorageItemTemplateSOs
        /// </summary>
        public List<StorageItemTemplateSO> GetAllStorageItemTemplate()
        {
            // Same shape as the by-IDs read, but with no filter. An empty store gives an empty
            // list.
            List<StorageItemTemplateSO> StorageItemTemplateSOs = new List<StorageItemTemplateSO>();
            try
            {
                List<DALBusinessEntities.StorageItemTemplate> StorageItemTemplateBEs;
                // The whole result is loaded before any translation, so memory use grows with the
                // number of stored templates.
                StorageItemTemplateBEs = new DALBusinessLogic.StorageItemTemplateDataController().GetAll();
                foreach (DALBusinessEntities.StorageItemTemplate _obj in StorageItemTemplateBEs)
                {
                    StorageItemTemplateSO StorageItemTemplateSO = new StorageItemTemplateSO();
                    TranslateStorageItemTemplateBusinessEntityToServiceObject(_obj, ref StorageItemTemplateSO);
                    StorageItemTemplateSOs.Add(StorageItemTemplateSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return StorageItemTemplateSOs;
        }

        /// <summary>
        /// To Insert StorageItemTemplateSO
        /// </summary>
        public StorageItemTemplateSO InsertStorageItemTemplate(StorageItemTemplateSO storageItemTemplate)
        {
            try
            {
                // A new entity is filled from the caller's object, so every field the caller set,
                // including RCount and Flags, goes to the controller as given.
                DALBusinessEntities.StorageItemTemplate storageItemTemplateEntity = new DALBusinessEntities.StorageItemTemplate();
                TranslateStorageItemTemplateServiceObjectToBusinessEntity(storageItemTemplate, ref storageItemTemplateEntity);
                // InsertOne returns an entity whose values are copied back below. The passed-in
                // entity is not read again.
                DALBusinessEntities.StorageItemTemplate result = new DALBusinessLogic.StorageItemTemplateDataController().InsertOne(storageItemTemplateEntity);
                // Only CreatedBy, CreatedOn and StorageTemplateID are copied back onto the
                // caller's own object. Fields such as LastUpdatedOn or RCount keep whatever the
                // caller supplied. For example, a template passed with StorageTemplateID 0 comes
                // back holding the ID from result.
                storageItemTemplate.CreatedBy = result.CreatedBy;
                storageItemTemplate.CreatedOn = result.CreatedOn;
                storageItemTemplate.StorageTemplateID = result.StorageTemplateID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibraryStorageItemTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the same instance the caller passed in, now changed, not a new object.
            return storageItemTemplate;
        }

        /// <summary>
        /// To Insert Many StorageItemTemplateSOs
        /// </summary>
        public List<StorageItemTemplateSO> InsertManyStorageItemTemplate(List<StorageItemTemplateSO> storageItemTemplate)
        {
            // Unlike the single insert, this returns brand-new service objects built from the
            // controller's result. The caller's input objects are left unchanged and do not
            // receive the new IDs.
            List<StorageItemTemplateSO> storageItemTemplates = new List<StorageItemTemplateSO>();
            try
            {
                List<DALBusinessEntities.StorageItemTemplate> StorageItemTemplateEntities = new List<DALBusinessEntities.StorageItemTemplate>();
                // Every item is translated before the controller is called. If translation fails
                // partway, for example on a null element, InsertMany is never reached.
                foreach (StorageItemTemplateSO _obj in storageItemTemplate)
                {
                    DALBusinessEntities.StorageItemTemplate _objBE = new DALBusinessEntities.StorageItemTemplate();
                    TranslateStorageItemTemplateServiceObjectToBusinessEntity(_obj, ref _objBE);
                    StorageItemTemplateEntities.Add(_objBE);
                }
                // The whole batch goes in one controller call. The returned list, not the input,
                // drives the output, so its count and order are whatever the controller returns.
                List<DALBusinessEntities.StorageItemTemplate> result = new DALBusinessLogic.StorageItemTemplateDataController().InsertMany(StorageItemTemplateEntities);
                foreach (DALBusinessEntities.StorageItemTemplate _obj in result)
                {
                    StorageItemTemplateSO StorageItemTemplateSO = new StorageItemTemplateSO();
                    TranslateStorageItemTemplateBusinessEntityToServiceObject(_obj, ref StorageItemTemplateSO);
                    storageItemTemplates.Add(StorageItemTemplateSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return storageItemTemplates;
        }

        /// <summary>
        /// To Update StorageItemTemplateSO
        /// </summary>
        public void UpdateStorageItemTemplate(StorageItemTemplateSO storageItemTemplate)
        {
            try
            {
                // The entity is built only from the caller's object, with no read of the stored
                // record. Every field, including CreatedBy and CreatedOn, is sent as the caller
                // holds it.
                DALBusinessEntities.StorageItemTemplate storageItemTemplateEntity = new DALBusinessEntities.StorageItemTemplate();
                TranslateStorageItemTemplateServiceObjectToBusinessEntity(storageItemTemplate, ref storageItemTemplateEntity);
                // Nothing is returned or copied back, so values the controller may set on update
                // are not seen by the caller.
                new DALBusinessLogic.StorageItemTemplateDataController().UpdateOne(storageItemTemplateEntity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Update Many StorageItemTemplateSOs
        /// </summary>
        public void UpdateManyStorageItemTemplate(List<StorageItemTemplateSO> storageItemTemplate)
        {
            try
            {
                // All service objects are translated first, then sent to UpdateMany as one batch.
                List<DALBusinessEntities.StorageItemTemplate> storageItemTemplateEntities = new List<DALBusinessEntities.StorageItemTemplate>();
                foreach (StorageItemTemplateSO _obj in storageItemTemplate)
                {
                    DALBusinessEntities.StorageItemTemplate StorageItemTemplateBE = new DALBusinessEntities.StorageItemTemplate();
                    TranslateStorageItemTemplateServiceObjectToBusinessEntity(_obj, ref StorageItemTemplateBE);
                    storageItemTemplateEntities.Add(StorageItemTemplateBE);
                }
                // A single controller call covers the whole list. How a partly failing batch is
                // handled is left to the controller; here any exception is only logged and
                // rethrown.
                new DALBusinessLogic.StorageItemTemplateDataController().UpdateMany(storageItemTemplateEntities);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Delete StorageItemTemplateSO
        /// </summary>
        public void DeleteStorageItemTemplate(StorageItemTemplateSO storageItemTemplate)
        {
            try
            {
                // The complete object is translated even for a delete. Which fields the controller
                // uses to find the record to remove is not decided here.
                DALBusinessEntities.StorageItemTemplate storageItemTemplateEntity = new DALBusinessEntities.StorageItemTemplate();
                TranslateStorageItemTemplateServiceObjectToBusinessEntity(storageItemTemplate, ref storageItemTemplateEntity);
                new DALBusinessLogic.StorageItemTemplateDataController().DeleteOne(storageItemTemplateEntity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Delete Many StorageItemTemplateSOs
        /// </summary>
        public void DeleteManyStorageItemTemplate(List<StorageItemTemplateSO> storageItemTemplate)
        {
            try
            {
                // An empty input list still reaches DeleteMany, as an empty entity list.
                List<DALBusinessEntities.StorageItemTemplate> storageItemTemplateEntities = new List<DALBusinessEntities.StorageItemTemplate>();
                foreach (StorageItemTemplateSO _obj in storageItemTemplate)
                {
                    DALBusinessEntities.StorageItemTemplate storageItemTemplateEntity = new DALBusinessEntities.StorageItemTemplate();
                    TranslateStorageItemTemplateServiceObjectToBusinessEntity(_obj, ref storageItemTemplateEntity);
                    storageItemTemplateEntities.Add(storageItemTemplateEntity);
                }
                new DALBusinessLogic.StorageItemTemplateDataController().DeleteMany(storageItemTemplateEntities);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Search StorageItemTemplateSOs
        /// </summary>
        public List<StorageItemTemplateSO> StorageItemTemplateSearch(WCFSearchParameter parameter)
        {
            // Here the result list is created and returned inside the try, unlike the read methods
            // above. Success and failure behave the same way.
            try
            {
                List<StorageItemTemplateSO> StorageItemTemplateSOs = new List<StorageItemTemplateSO>();
                List<DALBusinessEntities.StorageItemTemplate> StorageItemTemplateBEs;
                // The search parameter is passed to the controller unchanged. All filtering
                // happens there, and this method only translates what comes back.
                StorageItemTemplateBEs = new DALBusinessLogic.StorageItemTemplateDataController().Search(parameter);
                foreach (DALBusinessEntities.StorageItemTemplate _obj in StorageItemTemplateBEs)
                {
                    StorageItemTemplateSO StorageItemTemplateSO = new StorageItemTemplateSO();
                    TranslateStorageItemTemplateBusinessEntityToServiceObject(_obj, ref StorageItemTemplateSO);
                    StorageItemTemplateSOs.Add(StorageItemTemplateSO);
                }
                return StorageItemTemplateSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To translate StorageItemTemplate to StorageItemTemplateSO
        /// </summary>
        private void TranslateStorageItemTemplateBusinessEntityToServiceObject(DALBusinessEntities.StorageItemTemplate _objBE, ref StorageItemTemplateSO _objSO)
        {
            // Copies the entity's fields onto the caller's service object field by field. The
            // field set mirrors TranslateStorageItemTemplateServiceObjectToBusinessEntity, so a
            // field added to one direction also belongs in the other, or it will not survive a
            // round trip.
            _objSO.Active = _objBE.Active;
            _objSO.Capacity = _objBE.Capacity;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.Flags = _objBE.Flags;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.Movable = _objBE.Movable;
            _objSO.ParentStorageTemplateID = _objBE.ParentStorageTemplateID;
            _objSO.RCount = _objBE.RCount;
            _objSO.StorageTemplateDescription = _objBE.StorageTemplateDescription;
            _objSO.StorageTemplateID = _objBE.StorageTemplateID;
            _objSO.StorageTemplateName = _objBE.StorageTemplateName;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.StorageTemplateTypeID = _objBE.StorageTemplateTypeID;
        }

        /// <summary>
        /// To translate StorageItemTemplateSO to StorageItemTemplate
        /// </summary>
        private void TranslateStorageItemTemplateServiceObjectToBusinessEntity(StorageItemTemplateSO _objSO, ref DALBusinessEntities.StorageItemTemplate _objBE)
        {
            // Reverse of the copy above, used before every insert, update and delete. The ID and
            // the audit fields (CreatedBy, CreatedOn, LastUpdatedBy, LastUpdatedOn) are taken from
            // the caller as they are, so the service object decides what the controller receives.
            _objBE.Active = _objSO.Active;
            _objBE.Capacity = _objSO.Capacity;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.Flags = _objSO.Flags;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.Movable = _objSO.Movable;
            _objBE.ParentStorageTemplateID = _objSO.ParentStorageTemplateID;
            _objBE.RCount = _objSO.RCount;
            _objBE.StorageTemplateDescription = _objSO.StorageTemplateDescription;
            _objBE.StorageTemplateID = _objSO.StorageTemplateID;
            _objBE.StorageTemplateName = _objSO.StorageTemplateName;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.StorageTemplateTypeID = _objSO.StorageTemplateTypeID;
        }
        #endregion

        #region StorageItemSO

        /// <summary>
        /// Get One StorageItemSO
        /// </summary>
        public StorageItemSO GetStorageItemByID(int id)
        {
            // Same pattern as GetStorageItemTemplateByID, but using StorageItemDataController and
            // the StorageItem translation methods. A null entity from GetOne surfaces as a logged
            // and rethrown exception.
            StorageItemSO storageItemSO = new StorageItemSO();
            try
            {
                DALBusinessEntities.StorageItem storageItemBE;
                storageItemBE = new DALBusinessLogic.StorageItemDataController().GetOne(id);
                TranslateStorageItemBusinessEntityToServiceObject(storageItemBE, ref storageItemSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return storageItemSO;
        }

        /// <summary>
        /// To Get Many StorageItemSO By IDs
        /// </summary>
        public List<StorageItemSO> GetManyStorageItem(List<int> id)
        {
            List<StorageItemSO> storageItemSOs = new List<StorageItemSO>();
            try
            {
                List<DALBusinessEntities.StorageItem> storageItemBEs;
                // The IDs are forwarded unchanged. As with templates, the output count follows the
                // controller's result, not the number of IDs passed.
                storageItemBEs = new DALBusinessLogic.StorageItemDataController().GetMany(id);
                foreach (DALBusinessEntities.StorageItem _obj in storageItemBEs)
                {
                    StorageItemSO storageItemSO = new StorageItemSO();
                    TranslateStorageItemBusinessEntityToServiceObject(_obj, ref storageItemSO);
                    storageItemSOs.Add(storageItemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return storageItemSOs;
        }

        /// <summary>
        /// To Get All StorageItemSOs
        /// </summary>
        public List<StorageItemSO> GetAllStorageItem()
        {
            // The list is created before the try, so an empty store returns an empty list, not
            // null.
            List<StorageItemSO> storageItemSOs = new List<StorageItemSO>();
            try
            {
                List<DALBusinessEntities.StorageItem> storageItemBEs;
                // The whole result set is loaded before translation starts.
                storageItemBEs = new DALBusinessLogic.StorageItemDataController().GetAll();
                foreach (DALBusinessEntities.StorageItem _obj in storageItemBEs)
                {
                    StorageItemSO storageItemSO = new StorageItemSO();
                    TranslateStorageItemBusinessEntityToServiceObject(_obj, ref storageItemSO);
                    storageItemSOs.Add(storageItemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return storageItemSOs;
        }

        /// <summary>
        /// To Insert StorageItemSO
        /// </summary>
        public StorageItemSO InsertStorageItem(StorageItemSO StorageItem)
        {
            try
            {
                // Field values for the new row come entirely from the caller's object via
                // TranslateStorageItemServiceObjectToBusinessEntity.
                DALBusinessEntities.StorageItem storageItemEntity = new DALBusinessEntities.StorageItem();
                TranslateStorageItemServiceObjectToBusinessEntity(StorageItem, ref storageItemEntity);
                DALBusinessEntities.StorageItem result = new DALBusinessLogic.StorageItemDataController().InsertOne(storageItemEntity);
                // Only CreatedBy, CreatedOn and StorageItemID are written back onto the caller's
                // object, which is then returned. Other values the controller may have set on
                // result are dropped.
                StorageItem.CreatedBy = result.CreatedBy;
                StorageItem.CreatedOn = result.CreatedOn;
                StorageItem.StorageItemID = result.StorageItemID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return StorageItem;
        }

        /// <summary>
        /// To Insert Many StorageItemSOs
        /// </summary>
        public List<StorageItemSO> InsertManyStorageItem(List<StorageItemSO> StorageItem)
        {
            // Returns new objects built from the controller's result. The caller's list items keep
            // their old IDs.
            List<StorageItemSO> storageItems = new List<StorageItemSO>();
            try
            {
                List<DALBusinessEntities.StorageItem> storageItemEntities = new List<DALBusinessEntities.StorageItem>();
                // All items are translated before InsertMany, so a failure while translating means
                // nothing is sent to the controller.
                foreach (StorageItemSO _obj in StorageItem)
                {
                    DALBusinessEntities.StorageItem _objBE = new DALBusinessEntities.StorageItem();
                    TranslateStorageItemServiceObjectToBusinessEntity(_obj, ref _objBE);
                    storageItemEntities.Add(_objBE);
                }
                // One controller call inserts the whole batch, and its returned list defines the
                // output.
                List<DALBusinessEntities.StorageItem> result = new DALBusinessLogic.StorageItemDataController().InsertMany(storageItemEntities);
                foreach (DALBusinessEntities.StorageItem _obj in result)
                {
                    StorageItemSO storageItemSO = new StorageItemSO();
                    TranslateStorageItemBusinessEntityToServiceObject(_obj, ref storageItemSO);
                    storageItems.Add(storageItemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return storageItems;
        }

        /// <summary>
        /// To Update StorageItemSO
        /// </summary>
        public void UpdateStorageItem(StorageItemSO StorageItem)
        {
            try
            {
                // The update sends every field from the caller's object with no prior read, so a
                // stale object overwrites newer stored values with its own.
                DALBusinessEntities.StorageItem storageItemEntity = new DALBusinessEntities.StorageItem();
                TranslateStorageItemServiceObjectToBusinessEntity(StorageItem, ref storageItemEntity);
                new DALBusinessLogic.StorageItemDataController().UpdateOne(storageItemEntity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Update Many StorageItemSOs
        /// </summary>
        public void UpdateManyStorageItem(List<StorageItemSO> StorageItem)
        {
            try
            {
                // The batch is fully translated, then sent in one UpdateMany call.
                List<DALBusinessEntities.StorageItem> storageItemEntities = new List<DALBusinessEntities.StorageItem>();
                foreach (StorageItemSO _obj in StorageItem)
                {
                    DALBusinessEntities.StorageItem storageItemBE = new DALBusinessEntities.StorageItem();
                    TranslateStorageItemServiceObjectToBusinessEntity(_obj, ref storageItemBE);
                    storageItemEntities.Add(storageItemBE);
                }
                new DALBusinessLogic.StorageItemDataController().UpdateMany(storageItemEntities);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Delete StorageItemSO
        /// </summary>
        public void DeleteStorageItem(StorageItemSO StorageItem)
        {
            try
            {
                // The whole object is translated before deleting. Which fields identify the record
                // is up to the controller.
                DALBusinessEntities.StorageItem storageItemEntity = new DALBusinessEntities.StorageItem();
                TranslateStorageItemServiceObjectToBusinessEntity(StorageItem, ref storageItemEntity);
                new DALBusinessLogic.StorageItemDataController().DeleteOne(storageItemEntity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Delete Many StorageItemSOs
        /// </summary>
        public void DeleteManyStorageItem(List<StorageItemSO> StorageItem)
        {
            try
            {
                // Each item is translated into its own new entity. The resulting list is passed to
                // DeleteMany in one call, even when empty.
                List<DALBusinessEntities.StorageItem> storageItemEntities = new List<DALBusinessEntities.StorageItem>();
                foreach (StorageItemSO _obj in StorageItem)
                {
                    DALBusinessEntities.StorageItem storageItemEntity = new DALBusinessEntities.StorageItem();
                    TranslateStorageItemServiceObjectToBusinessEntity(_obj, ref storageItemEntity);
                    storageItemEntities.Add(storageItemEntity);
                }
                new DALBusinessLogic.StorageItemDataController().DeleteMany(storageItemEntities);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// To Delete Many StorageItems By StorageItems IDs
        /// </summary>
        public void DeleteManyStorageItemsByStorageItemIDs(List<int> storageItemIDs)
        {
            try
            {
                // Unlike DeleteManyStorageItem, this passes bare IDs with no translation. Callers
                // that hold only IDs therefore need not load or build service objects first.
                new DALBusinessLogic.StorageItemDataController().DeleteManyStorageItemsByStorageItemIDs(storageItemIDs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Search StorageItemSOs
        /// </summary>
        public List<StorageItemSO> StorageItemSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The search parameter goes to the controller as is, and each returned entity
                // becomes a new StorageItemSO in the controller's order.
                List<StorageItemSO> storageItemSOs = new List<StorageItemSO>();
                List<DALBusinessEntities.StorageItem> storageItemBEs;
                storageItemBEs = new DALBusinessLogic.StorageItemDataController().Search(parameter);
                foreach (DALBusinessEntities.StorageItem _obj in storageItemBEs)
                {
                    StorageItemSO storageItemSO = new StorageItemSO();
                    TranslateStorageItemBusinessEntityToServiceObject(_obj, ref storageItemSO);
                    storageItemSOs.Add(storageItemSO);
                }
                return storageItemSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion
    }
}
