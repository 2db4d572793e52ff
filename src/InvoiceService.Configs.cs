/*
 * Gives service callers read, write and search access to invoice configuration records, converting
 * between the DAL's InvoiceConfig entity and InvoiceConfigSO. Each public method creates its own
 * InvoiceConfigDataController, so no state is shared between calls. Reads take entities from the
 * controller and map each one into a new service object with the entity-to-SO translator at the
 * end. Writes first build a new entity from the incoming service object with the reverse
 * translator. Every public method logs any exception through BVLogger under a fixed label and
 * rethrows it, so callers still receive the original error.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.Utilities;
using _lims = BraveNor.LIMS.DAL;
using _limsBLL = BraveNor.LIMS.DAL.BusinessLogic;
using _limsBE = BraveNor.LIMS.DAL.BusinessEntities;
using _limsSO = BraveNor.LIMS.ServiceObjects;

#endregion

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class InvoiceService
    {
        /// <summary>
        /// Returns a new InvoiceConfigSO filled from the entity GetOne returns for id. The
        /// translator reads the entity's fields without a null check, so a null from GetOne ends in
        /// a NullReferenceException that is logged and rethrown, not in an empty object.
        /// </summary>
        public _limsSO.InvoiceConfigSO GetInvoiceConfigByID(int id)
        {
            _limsSO.InvoiceConfigSO objSO = new _limsSO.InvoiceConfigSO();
            try
            {
                // Get from database
                _limsBE.InvoiceConfig objBE = new _limsBLL.InvoiceConfigDataController().GetOne(id);

                // Convert the DAL object to Service object
                TranslateInvoiceConfigBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceConfigService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original exception and its stack trace after logging;
                // every public method in this class ends its catch the same way.
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// Hands the whole ID list to the controller in one GetMany call and maps the entities in
        /// the order they come back, so the size and order of the result follow the controller's
        /// list rather than the id list.
        /// </summary>
        public List<_limsSO.InvoiceConfigSO> GetManyInvoiceConfig(List<int> id)
        {
            List<_limsSO.InvoiceConfigSO> objListSO = new List<_limsSO.InvoiceConfigSO>();
            try
            {
                // Get Many from database
                List<_limsBE.InvoiceConfig> objListBE = new _limsBLL.InvoiceConfigDataController().GetMany(id);

                // Loop through the objListBE object and move to objListSO
                foreach (_limsBE.InvoiceConfig item in objListBE)
                {
                    // A fresh SO is needed for each entity: the translator writes into the
                    // instance it is given, so reusing one object would leave every list slot
                    // pointing at the same object holding the last-mapped values.
                    _limsSO.InvoiceConfigSO objSO = new _limsSO.InvoiceConfigSO();
                    TranslateInvoiceConfigBusinessEntityToServiceObject(item, ref objSO);
                    objListSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceConfigService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // return the list
            return objListSO;
        }

        /// <summary>
        /// Same mapping as GetManyInvoiceConfig, over everything the controller's GetAll returns;
        /// an empty list from it gives an empty result.
        /// </summary>
        public List<_limsSO.InvoiceConfigSO> GetAllInvoiceConfig()
        {
            List<_limsSO.InvoiceConfigSO> objListSO = new List<_limsSO.InvoiceConfigSO>();
            try
            {
                // Get all from database
                List<_limsBE.InvoiceConfig> objListBE = new _limsBLL.InvoiceConfigDataController().GetAll();

                // Loop through the objListBE object and move to objListSO
                foreach (_limsBE.InvoiceConfig item in objListBE)
                {
                    _limsSO.InvoiceConfigSO objSO = new _limsSO.InvoiceConfigSO();
                    TranslateInvoiceConfigBusinessEntityToServiceObject(item, ref objSO);
                    objListSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceConfigService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // return the list
            return objListSO;
        }

        /// <summary>
        /// Inserts one configuration and returns the caller's own SO instance, not a new one. Only
        /// CreatedBy, CreatedOn and InvoiceConfigID are copied back from the saved entity, and any
        /// other value the insert leaves on the entity is not reflected. Read the record again with
        /// GetInvoiceConfigByID if the full stored state is needed.
        /// </summary>
        public _limsSO.InvoiceConfigSO InsertInvoiceConfig(_limsSO.InvoiceConfigSO invoiceConfig)
        {
            try
            {
                // Translate Service object to BE object
                _limsBE.InvoiceConfig objBE = new _limsBE.InvoiceConfig();
                TranslateInvoiceConfigServiceObjectToBusinessEntity(invoiceConfig, ref objBE);

                // Save the BE object
                objBE = new _limsBLL.InvoiceConfigDataController().InsertOne(objBE);

                // Populate the return SO object
                invoiceConfig.CreatedBy = objBE.CreatedBy;
                invoiceConfig.CreatedOn = objBE.CreatedOn;
                invoiceConfig.InvoiceConfigID = objBE.InvoiceConfigID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceConfigService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Return the object
            return invoiceConfig;
        }

        /// <summary>
        /// Unlike InsertInvoiceConfig, returns new SO objects built from the entity list that
        /// InsertMany hands back, so the caller's items stay unchanged and every translated field
        /// of the saved entities shows in the result.
        /// </summary>
        public List<_limsSO.InvoiceConfigSO> InsertManyInvoiceConfig(List<_limsSO.InvoiceConfigSO> invoiceConfig)
        {
            List<_limsSO.InvoiceConfigSO> returnValue = new List<_limsSO.InvoiceConfigSO>();
            try
            {
                // Every item is translated before the single InsertMany call, so an error while
                // translating any item stops the method before anything is sent to the controller.
                List<_limsBE.InvoiceConfig> objListBE = new List<_limsBE.InvoiceConfig>();

                // Translate Service object to BE object
                foreach (_limsSO.InvoiceConfigSO item in invoiceConfig)
                {
                    _limsBE.InvoiceConfig objBE = new _limsBE.InvoiceConfig();
                    TranslateInvoiceConfigServiceObjectToBusinessEntity(item, ref objBE);
                    objListBE.Add(objBE);
                }

                // Save the List
                objListBE = new _limsBLL.InvoiceConfigDataController().InsertMany(objListBE);

                // Transalte BE to SO object
                foreach (_limsBE.InvoiceConfig item in objListBE)
                {
                    _limsSO.InvoiceConfigSO objSO = new _limsSO.InvoiceConfigSO();
                    TranslateInvoiceConfigBusinessEntityToServiceObject(item, ref objSO);
                    returnValue.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceConfigService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Return the object
            return returnValue;
        }

        /// <summary>
        /// Builds a full entity from every translated field of the SO, including InvoiceConfigID
        /// and the audit fields, and passes it to UpdateOne. Nothing is copied back, so the
        /// caller's SO is unchanged.
        /// </summary>
        public void UpdateInvoiceConfig(_limsSO.InvoiceConfigSO invoiceConfig)
        {
            try
            {
                // Translate Service object to BE object
                _limsBE.InvoiceConfig objBE = new _limsBE.InvoiceConfig();
                TranslateInvoiceConfigServiceObjectToBusinessEntity(invoiceConfig, ref objBE);

                // Save the BE object
                new _limsBLL.InvoiceConfigDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceConfigService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch form of UpdateInvoiceConfig: items are translated in input order and sent in one
        /// UpdateMany call, and an empty list still reaches the controller.
        /// </summary>
        public void UpdateManyInvoiceConfig(List<_limsSO.InvoiceConfigSO> invoiceConfig)
        {
            try
            {
                List<_limsBE.InvoiceConfig> objListBE = new List<_limsBE.InvoiceConfig>();
                // Translate Service object to BE object
                foreach (_limsSO.InvoiceConfigSO item in invoiceConfig)
                {
                    _limsBE.InvoiceConfig objBE = new _limsBE.InvoiceConfig();
                    TranslateInvoiceConfigServiceObjectToBusinessEntity(item, ref objBE);
                    objListBE.Add(objBE);
                }

                // Save the BE object
                new _limsBLL.InvoiceConfigDataController().UpdateMany(objListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceConfigService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole SO is translated and handed to DeleteOne, not just its ID, so the entity the
        /// controller receives carries every translated field.
        /// </summary>
        public void DeleteInvoiceConfig(_limsSO.InvoiceConfigSO invoiceConfig)
        {
            try
            {
                // Translate Service object to BE object
                _limsBE.InvoiceConfig objBE = new _limsBE.InvoiceConfig();
                TranslateInvoiceConfigServiceObjectToBusinessEntity(invoiceConfig, ref objBE);

                // Save the BE object
                new _limsBLL.InvoiceConfigDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceConfigService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch delete: every item is translated first, then one DeleteMany call receives the full
        /// entities.
        /// </summary>
        public void DeleteManyInvoiceConfig(List<_limsSO.InvoiceConfigSO> invoiceConfig)
        {
            try
            {
                List<_limsBE.InvoiceConfig> objListBE = new List<_limsBE.InvoiceConfig>();
                // Translate Service object to BE object
                foreach (_limsSO.InvoiceConfigSO item in invoiceConfig)
                {
                    _limsBE.InvoiceConfig objBE = new _limsBE.InvoiceConfig();
                    TranslateInvoiceConfigServiceObjectToBusinessEntity(item, ref objBE);
                    objListBE.Add(objBE);
                }

                // Save the BE object
                new _limsBLL.InvoiceConfigDataController().DeleteMany(objListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceConfigService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller unchanged, and this layer only maps the
        /// matching entities. The return sits inside the try, so an error during mapping is logged
        /// and rethrown in the same way as a controller error.
        /// </summary>
        public List<_limsSO.InvoiceConfigSO> InvoiceConfigSearch(_limsSO.WCFSearchParameter parameter)
        {
            try
            {
                List<_limsSO.InvoiceConfigSO> returnValue = new List<_limsSO.InvoiceConfigSO>();
                // Perform Search
                List<_limsBE.InvoiceConfig> objListBE = new _limsBLL.InvoiceConfigDataController().Search(parameter);

                // Translate BE to SO object
                foreach (_limsBE.InvoiceConfig item in objListBE)
                {
                    _limsSO.InvoiceConfigSO objSO = new _limsSO.InvoiceConfigSO();
                    TranslateInvoiceConfigBusinessEntityToServiceObject(item, ref objSO);
                    returnValue.Add(objSO);
                }
                
                // Return the object
                return returnValue;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceConfigService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies seventeen fields one to one into the SO passed in. The two translators list the
        /// same fields, which keeps a record intact across a read, an edit and an update; a field
        /// added to only one side would be dropped on that round trip.
        /// </summary>
        private void TranslateInvoiceConfigBusinessEntityToServiceObject(_limsBE.InvoiceConfig _objBE, ref _limsSO.InvoiceConfigSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.AccountNum = _objBE.AccountNum;
            _objSO.BankName = _objBE.BankName;
            _objSO.BSBNum = _objBE.BSBNum;
            _objSO.EFTPaymentTo = _objBE.EFTPaymentTo;
            _objSO.Email_Add = _objBE.Email_Add;
            _objSO.EndDate = _objBE.EndDate;
            _objSO.FaxNumber = _objBE.FaxNumber;
            _objSO.InvoiceConfigID = _objBE.InvoiceConfigID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.PhoneNumber = _objBE.PhoneNumber;
            _objSO.StartDate = _objBE.StartDate;
            _objSO.StorageDaysAllowance = _objBE.StorageDaysAllowance;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }

        /// <summary>
        /// Reverse of the method above. RCount and the audit fields CreatedBy, CreatedOn,
        /// LastUpdatedBy and LastUpdatedOn are also copied from the SO, so whatever the caller
        /// holds there reaches the controller.
        /// </summary>
        private void TranslateInvoiceConfigServiceObjectToBusinessEntity(_limsSO.InvoiceConfigSO _objSO, ref _limsBE.InvoiceConfig _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.AccountNum = _objSO.AccountNum;
            _objBE.BankName = _objSO.BankName;
            _objBE.BSBNum = _objSO.BSBNum;
            _objBE.EFTPaymentTo = _objSO.EFTPaymentTo;
            _objBE.Email_Add = _objSO.Email_Add;
            _objBE.EndDate = _objSO.EndDate;
            _objBE.FaxNumber = _objSO.FaxNumber;
            _objBE.InvoiceConfigID = _objSO.InvoiceConfigID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.PhoneNumber = _objSO.PhoneNumber;
            _objBE.StartDate = _objSO.StartDate;
            _objBE.StorageDaysAllowance = _objSO.StorageDaysAllowance;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        }
    }
}
