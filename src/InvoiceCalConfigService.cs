/*
 * Serves the stored invoice calculation configuration records to callers as service objects, and
 * converts between the service-object shape and the data-layer entity in both directions. Each
 * public method creates a new data controller for its one call, so the class has no fields, calls
 * share no state, and they can run in any order. Reads call the controller and then translate each
 * entity into a service object. Writes translate service objects into entities and then call the
 * controller. Every public method catches any exception, logs it with a fixed message and rethrows
 * it, so callers still receive the original exception.
 */
#region - NameSpaces -

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

#endregion - NameSpaces -

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// This class contains functions to 
    /// Get, Insert, Update and Delete
    /// the data from Invoice Cal Column database table
    /// </summary>
    public class InvoiceCalConfigService
    {
        #region - Get DataFunctions -

        /// <summary>
        /// This Gets Invoice Cal Column data from Invoice Cal Column database table by ID
        /// </summary>
        public InvoiceCalConfigSO GetInvoiceCalConfigByInvoiceCalConfigID(int id)
        {
            // The result is created before the lookup so the translator can fill it in place. It
            // is returned only when both the lookup and the translation succeed, because any
            // failure leaves through the rethrow below.
            InvoiceCalConfigSO _objSO = new InvoiceCalConfigSO();
            try
            {
                // If the controller hands back null for an id, the translator's first field read
                // on it throws. That exception is logged and rethrown, so the caller never
                // receives an empty object.
                InvoiceCalConfig _objBE = new InvoiceCalConfigDataController().GetOne(id);
                TranslateInvoiceCalConfigBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace, so logging here adds a record
                // without hiding where the failure began.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// This Gets Invoice Cal Column data from Invoice Cal Column database table by list of ID
        /// </summary>
        public List<InvoiceCalConfigSO> GetManyInvoiceCalConfig(List<int> id)
        {
            List<InvoiceCalConfigSO> _objSOList = new List<InvoiceCalConfigSO>();
            try
            {
                // The id list is passed to the controller unchanged. Duplicate ids and ids with no
                // row are left to the controller, and this method returns one service object for
                // each entity the controller returns.
                List<InvoiceCalConfig> _objBEList = new InvoiceCalConfigDataController().GetMany(id);
                // Each entity gets its own new service object, in the controller's order. When the
                // controller returns no rows, the result is an empty list.
                foreach (InvoiceCalConfig _objBE in _objBEList)
                {
                    InvoiceCalConfigSO _objSO = new InvoiceCalConfigSO();
                    TranslateInvoiceCalConfigBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// This Gets all Invoice Cal Column data from Invoice Cal Column database table
        /// </summary>
        public List<InvoiceCalConfigSO> GetAllInvoiceCalConfig()
        {
            List<InvoiceCalConfigSO> _objSOList = new List<InvoiceCalConfigSO>();
            try
            {
                // Same conversion as the list lookup above, applied to every row the controller
                // returns, with no filtering here.
                List<InvoiceCalConfig> _objBEList = new InvoiceCalConfigDataController().GetAll();
                foreach (InvoiceCalConfig _objBE in _objBEList)
                {
                    InvoiceCalConfigSO _objSO = new InvoiceCalConfigSO();
                    TranslateInvoiceCalConfigBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        #endregion - Get DataFunctions -

        #region - Insert DataFunctions -

        /// <summary>
        /// This Inserts Invoice Cal Column data to Invoice Cal Column database table
        /// </summary>
        public InvoiceCalConfigSO InsertInvoiceCalConfig(InvoiceCalConfigSO InvoiceCalConfig)
        {
            try
            {
                InvoiceCalConfig _objBE = new InvoiceCalConfig();
                // Every mapped field is copied into the new entity before the insert, including
                // any id the caller has already set.
                TranslateInvoiceCalConfigServiceObjectToBusinessEntity(InvoiceCalConfig, ref _objBE);
                // Insert the data
                InvoiceCalConfig _objInsertedBE = new InvoiceCalConfigDataController().InsertOne(_objBE);
                // Only the creator, the creation time and the new id are copied back onto the
                // caller's object. Other fields keep the values the caller sent. For example, an
                // object sent with id 0 comes back as the same instance, now holding the id of the
                // inserted entity.
                InvoiceCalConfig.CreatedBy = _objInsertedBE.CreatedBy;
                InvoiceCalConfig.CreatedOn = _objInsertedBE.CreatedOn;
                InvoiceCalConfig.InvoiceCalConfigID = _objInsertedBE.InvoiceCalConfigID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the same instance that was passed in, so the caller's reference and the
            // return value show the same changes.
            return InvoiceCalConfig;
        }

        /// <summary>
        /// This Inserts list of Invoice Cal Column data to Invoice Cal Column database table
        /// </summary>
        public List<InvoiceCalConfigSO> InsertManyInvoiceCalConfig(List<InvoiceCalConfigSO> InvoiceCalConfig)
        {
            // Unlike the single insert, this method leaves the input objects unchanged. The result
            // holds new service objects built entirely from the entities the controller reports as
            // inserted.
            List<InvoiceCalConfigSO> _objInsertedSOList = new List<InvoiceCalConfigSO>();
            try
            {
                // Convert to BE
                List<InvoiceCalConfig> _objBEList = new List<InvoiceCalConfig>();
                // A null list or a null element throws here or inside the translator, before
                // anything reaches the controller. In that case nothing is handed over for
                // insertion.
                foreach (InvoiceCalConfigSO _objSO in InvoiceCalConfig)
                {
                    InvoiceCalConfig _objBE = new InvoiceCalConfig();
                    TranslateInvoiceCalConfigServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                // Insert the data
                List<InvoiceCalConfig> _objInsertedBEList = new InvoiceCalConfigDataController().InsertMany(_objBEList);
                // The result follows the controller's returned list, so its count and order are
                // whatever the controller reports, not the input's.
                foreach (InvoiceCalConfig _objInsertedBE in _objInsertedBEList)
                {
                    InvoiceCalConfigSO _objInsertedSO = new InvoiceCalConfigSO();
                    TranslateInvoiceCalConfigBusinessEntityToServiceObject(_objInsertedBE, ref _objInsertedSO);
                    _objInsertedSOList.Add(_objInsertedSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objInsertedSOList;
        }

        #endregion - Insert DataFunctions -

        #region - Update DataFunctions -

        /// <summary>
        /// This Updates Invoice Cal Column data to Invoice Cal Column database table
        /// </summary>
        public void UpdateInvoiceCalConfig(InvoiceCalConfigSO InvoiceCalConfig)
        {
            try
            {
                InvoiceCalConfig _objBE = new InvoiceCalConfig();
                // The whole object is translated, id included. Fields the caller left at their
                // defaults are sent to the controller as those defaults.
                TranslateInvoiceCalConfigServiceObjectToBusinessEntity(InvoiceCalConfig, ref _objBE);
                // Nothing is returned, so the caller never sees any change the controller makes to
                // the entity.
                new InvoiceCalConfigDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This Updates list Invoice Cal Column data to Invoice Cal Column database table
        /// </summary>
        public void UpdateManyInvoiceCalConfig(List<InvoiceCalConfigSO> InvoiceCalConfig)
        {
            try
            {
                // Convert to BE
                List<InvoiceCalConfig> _objBEList = new List<InvoiceCalConfig>();
                // All objects are translated before the single controller call, so a null element
                // stops the batch before any update is sent.
                foreach (InvoiceCalConfigSO _objSO in InvoiceCalConfig)
                {
                    InvoiceCalConfig _objBE = new InvoiceCalConfig();
                    TranslateInvoiceCalConfigServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                // The whole batch goes to the controller in one call, and any exception from that
                // call is logged and rethrown below.
                new InvoiceCalConfigDataController().UpdateMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion - Update DataFunctions -

        #region - Delete DataFunctions -

        /// <summary>
        /// This Deletes Invoice Cal Column data to Invoice Cal Column database table
        /// </summary>
        public void DeleteInvoiceCalConfig(InvoiceCalConfigSO InvoiceCalConfig)
        {
            try
            {
                InvoiceCalConfig _objBE = new InvoiceCalConfig();
                // The delete also translates the whole object, not just its id, so the entity
                // handed on carries every mapped field.
                TranslateInvoiceCalConfigServiceObjectToBusinessEntity(InvoiceCalConfig, ref _objBE);
                new InvoiceCalConfigDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This Deletes list Invoice Cal Column data to Invoice Cal Column database table
        /// </summary>
        public void DeleteManyInvoiceCalConfig(List<InvoiceCalConfigSO> InvoiceCalConfig)
        {
            try
            {
                // Convert to BE
                List<InvoiceCalConfig> _objBEList = new List<InvoiceCalConfig>();
                // As with the batch update, every object is converted before the one controller
                // call, so a bad element stops the whole batch early.
                foreach (InvoiceCalConfigSO _objSO in InvoiceCalConfig)
                {
                    InvoiceCalConfig _objBE = new InvoiceCalConfig();
                    TranslateInvoiceCalConfigServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                new InvoiceCalConfigDataController().DeleteMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion - Delete DataFunctions -

        #region - Search Data -

        /// <summary>
        /// This Gets Invoice Cal Column data from Invoice Cal Column database table using search
        /// </summary>
        public List<InvoiceCalConfigSO> InvoiceCalConfigSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is built and returned inside the try, so the catch runs only on failure
                // and never returns a partial list.
                List<InvoiceCalConfigSO> _objSOList = new List<InvoiceCalConfigSO>();
                // The search parameter goes to the controller unchanged, so any filtering happens
                // there, not here.
                List<InvoiceCalConfig> _objBEList = new InvoiceCalConfigDataController().Search(parameter);
                foreach (InvoiceCalConfig _objBE in _objBEList)
                {
                    InvoiceCalConfigSO _objSO = new InvoiceCalConfigSO();
                    TranslateInvoiceCalConfigBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
                return (_objSOList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion - Search Data -

        #region - Privates -

        /// <summary>
        /// This translates the Invoice Cal Column BE to SO
        /// </summary>
        void TranslateInvoiceCalConfigBusinessEntityToServiceObject(InvoiceCalConfig _objBE, ref InvoiceCalConfigSO _objSO)
        {
            // Copies the seven mapped fields one by one onto a service object the caller has
            // already created. A field missing from this method or from its reverse is silently
            // dropped in that direction, so a new field must be added to both.
            _objSO.RCount = _objBE.RCount;
            _objSO.InvoiceCalConfigID = _objBE.InvoiceCalConfigID;
            _objSO.CostItemCategoryID = _objBE.CostItemCategoryID;
            _objSO.WorkTypeID = _objBE.WorkTypeID;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE. CreatedOn;
        }

        /// <summary>
        /// This translates the Invoice Cal Column SO to BE
        /// </summary>
        void TranslateInvoiceCalConfigServiceObjectToBusinessEntity(InvoiceCalConfigSO _objSO, ref InvoiceCalConfig _objBE)
        {
            // Mirrors the mapping above field for field, including the count and creation fields.
            // Entities sent for update or delete therefore carry whatever creation values the
            // caller holds.
            _objBE.RCount = _objSO.RCount;
            _objBE.InvoiceCalConfigID = _objSO.InvoiceCalConfigID;
            _objBE.CostItemCategoryID = _objSO.CostItemCategoryID;
            _objBE.WorkTypeID = _objSO.WorkTypeID;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
        }

        #endregion - Privates -
    }
}
