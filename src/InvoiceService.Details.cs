/*
 * Gives service callers access to invoice line records, converting between the DAL's InvoiceDetail
 * entity and InvoiceDetailSO. Besides single and batch read, insert, update, delete and search, it
 * offers a lookup by any field through an XML value list, a grouped read for one invoice and a
 * batch XML processing call. Each public method creates its own InvoiceDetailDataController. Every
 * conversion goes through the two private translators at the end, which InvoiceDetailGeneration
 * and the invoice translator also use for their lines. Public methods log any exception through
 * BVLogger and rethrow it.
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
        /// Returns a new InvoiceDetailSO filled from the entity GetOne returns for id. The line
        /// translator has no null check, so a null from GetOne becomes a NullReferenceException
        /// that is logged and rethrown, not an empty object.
        /// </summary>
        public _limsSO.InvoiceDetailSO GetInvoiceDetailByID(int id)
        {
            _limsSO.InvoiceDetailSO objSO = new _limsSO.InvoiceDetailSO();
            try
            {
                // Get from database
                _limsBE.InvoiceDetail objBE = new _limsBLL.InvoiceDetailDataController().GetOne(id);

                // Convert the DAL object to Service object
                TranslateInvoiceDetailBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// Sends the whole ID list in one GetMany call and maps the entities in the order they come
        /// back; the result follows the controller's list, not the id list.
        /// </summary>
        public List<_limsSO.InvoiceDetailSO> GetManyInvoiceDetail(List<int> id)
        {
            List<_limsSO.InvoiceDetailSO> objListSO = new List<_limsSO.InvoiceDetailSO>();
            try
            {
                // Get Many from database
                List<_limsBE.InvoiceDetail> objListBE = new _limsBLL.InvoiceDetailDataController().GetMany(id);

                // Loop through the objListBE object and move to objListSO
                foreach (_limsBE.InvoiceDetail item in objListBE)
                {
                    // A new SO per entity is required, because the translator fills the instance
                    // it is given and a shared one would make every slot the same object.
                    _limsSO.InvoiceDetailSO objSO = new _limsSO.InvoiceDetailSO();
                    TranslateInvoiceDetailBusinessEntityToServiceObject(item, ref objSO);
                    objListSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // return the list
            return objListSO;
        }

        /// <summary>
        /// Same mapping as GetManyInvoiceDetail over everything GetAll returns; an empty list gives
        /// an empty result.
        /// </summary>
        public List<_limsSO.InvoiceDetailSO> GetAllInvoiceDetail()
        {
            List<_limsSO.InvoiceDetailSO> objListSO = new List<_limsSO.InvoiceDetailSO>();
            try
            {
                // Get all from database
                List<_limsBE.InvoiceDetail> objListBE = new _limsBLL.InvoiceDetailDataController().GetAll();

                // Loop through the objListBE object and move to objListSO
                foreach (_limsBE.InvoiceDetail item in objListBE)
                {
                    _limsSO.InvoiceDetailSO objSO = new _limsSO.InvoiceDetailSO();
                    TranslateInvoiceDetailBusinessEntityToServiceObject(item, ref objSO);
                    objListSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // return the list
            return objListSO;
        }

        /// <summary>
        /// Generic, optimized call for InvoiceDetail retrieval based on XML. If you need to improve this, create new methods only if signature/return changes. 
        /// Otherwise, change the stored procedure or do optimizations in the DAL/DataMapper/ResultSetMapper
        /// </summary>
        /// <param name="searchValues"></param>
        /// <param name="searchField"></param>
        /// <returns>List of Svc Objects</returns>
        public List<_limsSO.InvoiceDetailSO> GetManyInvoiceDetailsByField(List<string> searchValues, string searchField)
        {
            // The value list and field name go to HelperMethods.XMLStringBuilder with the entity
            // name "InvoiceDetail". The resulting string is sent, with searchField passed again,
            // to the controller in one call covering all values. GetManyInvoicesByField uses the
            // same controller call with field "InvoiceID" to load the lines of many invoices at
            // once.
            try
            {
                List<_limsSO.InvoiceDetailSO> listOfInvoiceDetailsSOs = new List<_limsSO.InvoiceDetailSO>();
                
                _limsBLL.InvoiceDetailDataController invoiceDetaiLDataController = new _limsBLL.InvoiceDetailDataController();
                List<_limsBE.InvoiceDetail> listOfInvoicesBEs = invoiceDetaiLDataController.GetManyInvoiceDetailsByField(HelperMethods.XMLStringBuilder("InvoiceDetail", searchField, searchValues), searchField);

                foreach (_limsBE.InvoiceDetail item in listOfInvoicesBEs)
                {
                    _limsSO.InvoiceDetailSO invoiceDetailSO = new _limsSO.InvoiceDetailSO();
                    TranslateInvoiceDetailBusinessEntityToServiceObject(item, ref invoiceDetailSO);
                    listOfInvoiceDetailsSOs.Add(invoiceDetailSO);
                }

                // The list is built and returned inside the try, so a mapping error is logged and
                // rethrown like a controller error.
                return listOfInvoiceDetailsSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Inserts one line and returns the caller's own SO. Only CreatedBy, CreatedOn and
        /// InvoiceDetailID are copied back from the saved entity, so other values the insert sets,
        /// such as LineNumber, are not visible here unless the record is read again.
        /// </summary>
        public _limsSO.InvoiceDetailSO InsertInvoiceDetail(_limsSO.InvoiceDetailSO invoiceDetail)
        {
            try
            {
                // Translate Service object to BE object
                _limsBE.InvoiceDetail objBE = new _limsBE.InvoiceDetail();
                TranslateInvoiceDetailServiceObjectToBusinessEntity(invoiceDetail, ref objBE);

                // Save the BE object
                objBE = new _limsBLL.InvoiceDetailDataController().InsertOne(objBE);

                // Populate the return SO object
                invoiceDetail.CreatedBy = objBE.CreatedBy;
                invoiceDetail.CreatedOn = objBE.CreatedOn;
                invoiceDetail.InvoiceDetailID = objBE.InvoiceDetailID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Return the object
            return invoiceDetail;
        }

        /// <summary>
        /// Returns new SO objects built from the entity list InsertMany hands back, so every
        /// translated field of the saved lines shows in the result and the caller's items are left
        /// unchanged.
        /// </summary>
        public List<_limsSO.InvoiceDetailSO> InsertManyInvoiceDetail(List<_limsSO.InvoiceDetailSO> invoiceDetail)
        {
            List<_limsSO.InvoiceDetailSO> returnValue = new List<_limsSO.InvoiceDetailSO>();
            try
            {
                // All items are translated before the one InsertMany call, so a failure on any
                // item stops the method before the controller is reached.
                List<_limsBE.InvoiceDetail> objListBE = new List<_limsBE.InvoiceDetail>();

                // Translate Service object to BE object
                foreach (_limsSO.InvoiceDetailSO item in invoiceDetail)
                {
                    _limsBE.InvoiceDetail objBE = new _limsBE.InvoiceDetail();
                    TranslateInvoiceDetailServiceObjectToBusinessEntity(item, ref objBE);
                    objListBE.Add(objBE);
                }

                // Save the List
                objListBE = new _limsBLL.InvoiceDetailDataController().InsertMany(objListBE);

                // Transalte BE to SO object
                foreach (_limsBE.InvoiceDetail item in objListBE)
                {
                    _limsSO.InvoiceDetailSO objSO = new _limsSO.InvoiceDetailSO();
                    TranslateInvoiceDetailBusinessEntityToServiceObject(item, ref objSO);
                    returnValue.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Return the object
            return returnValue;
        }

        /// <summary>
        /// Builds a full entity from all 43 translated fields of the SO, including InvoiceDetailID
        /// and the audit fields, and passes it to UpdateOne; nothing comes back and the caller's SO
        /// is not changed.
        /// </summary>
        public void UpdateInvoiceDetail(_limsSO.InvoiceDetailSO invoiceDetail)
        {
            try
            {
                // Translate Service object to BE object
                _limsBE.InvoiceDetail objBE = new _limsBE.InvoiceDetail();
                TranslateInvoiceDetailServiceObjectToBusinessEntity(invoiceDetail, ref objBE);

                // Save the BE object
                new _limsBLL.InvoiceDetailDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch form of UpdateInvoiceDetail: items are translated in input order and sent in one
        /// UpdateMany call.
        /// </summary>
        public void UpdateManyInvoiceDetail(List<_limsSO.InvoiceDetailSO> invoiceDetail)
        {
            try
            {
                List<_limsBE.InvoiceDetail> objListBE = new List<_limsBE.InvoiceDetail>();
                // Translate Service object to BE object
                foreach (_limsSO.InvoiceDetailSO item in invoiceDetail)
                {
                    _limsBE.InvoiceDetail objBE = new _limsBE.InvoiceDetail();
                    TranslateInvoiceDetailServiceObjectToBusinessEntity(item, ref objBE);
                    objListBE.Add(objBE);
                }

                // Save the BE object
                new _limsBLL.InvoiceDetailDataController().UpdateMany(objListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole SO is translated and handed to DeleteOne, not just its InvoiceDetailID.
        /// </summary>
        public void DeleteInvoiceDetail(_limsSO.InvoiceDetailSO invoiceDetail)
        {
            try
            {
                // Translate Service object to BE object
                _limsBE.InvoiceDetail objBE = new _limsBE.InvoiceDetail();
                TranslateInvoiceDetailServiceObjectToBusinessEntity(invoiceDetail, ref objBE);

                // Save the BE object
                new _limsBLL.InvoiceDetailDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first, then sends all the entities in one DeleteMany call.
        /// </summary>
        public void DeleteManyInvoiceDetail(List<_limsSO.InvoiceDetailSO> invoiceDetail)
        {
            try
            {
                List<_limsBE.InvoiceDetail> objListBE = new List<_limsBE.InvoiceDetail>();
                // Translate Service object to BE object
                foreach (_limsSO.InvoiceDetailSO item in invoiceDetail)
                {
                    _limsBE.InvoiceDetail objBE = new _limsBE.InvoiceDetail();
                    TranslateInvoiceDetailServiceObjectToBusinessEntity(item, ref objBE);
                    objListBE.Add(objBE);
                }

                // Save the BE object
                new _limsBLL.InvoiceDetailDataController().DeleteMany(objListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller unchanged; this layer only converts the
        /// matching entities, and mapping errors are logged and rethrown along with controller
        /// errors.
        /// </summary>
        public List<_limsSO.InvoiceDetailSO> InvoiceDetailSearch(_limsSO.WCFSearchParameter parameter)
        {
            try
            {
                List<_limsSO.InvoiceDetailSO> returnValue = new List<_limsSO.InvoiceDetailSO>();
                // Perform Search
                List<_limsBE.InvoiceDetail> objListBE = new _limsBLL.InvoiceDetailDataController().Search(parameter);

                // Translate BE to SO object
                foreach (_limsBE.InvoiceDetail item in objListBE)
                {
                    _limsSO.InvoiceDetailSO objSO = new _limsSO.InvoiceDetailSO();
                    TranslateInvoiceDetailBusinessEntityToServiceObject(item, ref objSO);
                    returnValue.Add(objSO);
                }

                // Return the object
                return returnValue;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Passes invoiceId and isActive straight to the controller's GetGroupedInvoicesByInvoiceId
        /// and maps each entity it returns; any grouping happens in that call, and this method only
        /// converts. On failure the exception is rethrown, so no partial list is returned.
        /// </summary>
        public List<_limsSO.InvoiceDetailSO> GetGroupedInvoicesByInvoiceID(int invoiceId, bool isActive)
        {
            List<_limsSO.InvoiceDetailSO> lstSO = new List<_limsSO.InvoiceDetailSO>();
            try
            {
                List<_limsBE.InvoiceDetail> lstBE = new _limsBLL.InvoiceDetailDataController().GetGroupedInvoicesByInvoiceId(invoiceId, isActive);
                foreach (_limsBE.InvoiceDetail item in lstBE)
                {
                    _limsSO.InvoiceDetailSO objSO = new _limsSO.InvoiceDetailSO();
                    TranslateInvoiceDetailBusinessEntityToServiceObject(item, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSO;
        }

        /// <summary>
        /// Processes many invoice detail XML.
        /// </summary>
        /// <param name="items">The invoice details.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        public List<_limsSO.InvoiceDetailSO> ProcessManyInvoiceDetailXML(List<_limsSO.InvoiceDetailSO> items)
        {
            // Translates every SO into an entity and sends the whole list in one
            // ProcessManyInvoiceDetailXML controller call. It then maps the entities that call
            // returns into new SO objects, so the result follows what the controller returns, not
            // the input list, and the caller's items stay untouched.
            List<_limsSO.InvoiceDetailSO> returnValue = new List<_limsSO.InvoiceDetailSO>();
            try
            {
                // Convert to BEs
                List<_limsBE.InvoiceDetail> objListBE = new List<_limsBE.InvoiceDetail>();
                foreach (_limsSO.InvoiceDetailSO item in items)
                {
                    _limsBE.InvoiceDetail objBE = new _limsBE.InvoiceDetail();
                    TranslateInvoiceDetailServiceObjectToBusinessEntity(item, ref objBE);
                    objListBE.Add(objBE);
                }
                objListBE = new _limsBLL.InvoiceDetailDataController().ProcessManyInvoiceDetailXML(objListBE);

                // Transalte BE to SO object
                foreach (_limsBE.InvoiceDetail item in objListBE)
                {
                    _limsSO.InvoiceDetailSO objSO = new _limsSO.InvoiceDetailSO();
                    TranslateInvoiceDetailBusinessEntityToServiceObject(item, ref objSO);
                    returnValue.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return returnValue;
        }

        /// <summary>
        /// Copies 43 fields one to one into the SO passed in, with no null check on either
        /// argument, so a null entity or SO throws NullReferenceException. The same method converts
        /// lines for the calls here, for InvoiceDetailGeneration and for the nested lines in
        /// TranslateInvoiceBusinessEntityToServiceObject, so a field added here reaches all three.
        /// </summary>
        private void TranslateInvoiceDetailBusinessEntityToServiceObject(_limsBE.InvoiceDetail _objBE, ref _limsSO.InvoiceDetailSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.Active = _objBE.Active;
            _objSO.ContractDetailID = _objBE.ContractDetailID;
            _objSO.CostAmount = _objBE.CostAmount;
            _objSO.CostCode = _objBE.CostCode;
            _objSO.CostDesc = _objBE.CostDesc;
            _objSO.CostItemUnitID = _objBE.CostItemUnitID;
            _objSO.InvoiceDetailID = _objBE.InvoiceDetailID;
            _objSO.InvoiceID = _objBE.InvoiceID;
            _objSO.JobID = _objBE.JobID;
            _objSO.SubTotal = _objBE.SubTotal;
            _objSO.UnitNum = _objBE.UnitNum;
            _objSO.GST = _objBE.GST;
            _objSO.StorageMaterialTypeID = _objBE.StorageMaterialTypeID;
            _objSO.StorageActionID = _objBE.StorageActionID;
            _objSO.StorageDaysBillable = _objBE.StorageDaysBillable;
            _objSO.StorageDaysHeld = _objBE.StorageDaysHeld;
            _objSO.StorageSampleCount = _objBE.StorageSampleCount;
            _objSO.StorageFlag = _objBE.StorageFlag;
            _objSO.JobStorageRegimeID = _objBE.JobStorageRegimeID;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.NoOfUnits = _objBE.NoOfUnits;
            _objSO.ExtraData = _objBE.ExtraData;
            _objSO.Discount = _objBE.Discount;
            _objSO.DiscountType = _objBE.DiscountType;
            _objSO.DiscountValue = _objBE.DiscountValue;
            _objSO.BusinessUnitName = _objBE.BusinessUnitName;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.RecordID = _objBE.RecordID;
            _objSO.ClientSampleNo = _objBE.ClientSampleNo;
            _objSO.ActionRequired = _objBE.ActionRequired;
            _objSO.TaxRateCode = _objBE.TaxRateCode; // BI - Linkage
            _objSO.FlexItemNumber = _objBE.FlexItemNumber;
            _objSO.Flags = _objBE.Flags;
            _objSO.LineNumber = _objBE.LineNumber;
            _objSO.PercentComplete = _objBE.PercentComplete;
            _objSO.IntegratedOn = _objBE.IntegratedOn;
            _objSO.IntegratedBy = _objBE.IntegratedBy;
            _objSO.TranslatedDesc = _objBE.TranslatedDesc;
            _objSO.LanguageID = _objBE.LanguageID;
        }

        /// <summary>
        /// Reverse of the method above, over the same 43 fields. The two must stay in step, or a
        /// field would be lost when a line is read, edited and written back through
        /// UpdateInvoiceDetail.
        /// </summary>
        private void TranslateInvoiceDetailServiceObjectToBusinessEntity(_limsSO.InvoiceDetailSO _objSO, ref _limsBE.InvoiceDetail _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.Active = _objSO.Active;
            _objBE.ContractDetailID = _objSO.ContractDetailID;
            _objBE.CostAmount = _objSO.CostAmount;
            _objBE.CostCode = _objSO.CostCode;
            _objBE.CostDesc = _objSO.CostDesc;
            _objBE.CostItemUnitID = _objSO.CostItemUnitID;
            _objBE.InvoiceDetailID = _objSO.InvoiceDetailID;
            _objBE.InvoiceID = _objSO.InvoiceID;
            _objBE.JobID = _objSO.JobID;
            _objBE.SubTotal = _objSO.SubTotal;
            _objBE.UnitNum = _objSO.UnitNum;
            _objBE.GST = _objSO.GST;
            _objBE.StorageMaterialTypeID = _objSO.StorageMaterialTypeID;
            _objBE.StorageActionID = _objSO.StorageActionID;
            _objBE.StorageDaysBillable = _objSO.StorageDaysBillable;
            _objBE.StorageDaysHeld = _objSO.StorageDaysHeld;
            _objBE.StorageSampleCount = _objSO.StorageSampleCount;
            _objBE.StorageFlag = _objSO.StorageFlag;
            _objBE.JobStorageRegimeID = _objSO.JobStorageRegimeID;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.NoOfUnits = _objSO.NoOfUnits;
            _objBE.ExtraData = _objSO.ExtraData;
            _objBE.Discount = _objSO.Discount;
            _objBE.DiscountType = _objSO.DiscountType;
            _objBE.DiscountValue = _objSO.DiscountValue;
            _objBE.BusinessUnitName = _objSO.BusinessUnitName;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.RecordID = _objSO.RecordID;
            _objBE.ClientSampleNo = _objSO.ClientSampleNo;
            _objBE.ActionRequired = _objSO.ActionRequired;
            _objBE.TaxRateCode = _objSO.TaxRateCode; // BI - Linkage
            _objBE.FlexItemNumber = _objSO.FlexItemNumber;
            _objBE.Flags = _objSO.Flags;
            _objBE.LineNumber = _objSO.LineNumber;
            _objBE.PercentComplete = _objSO.PercentComplete;
            _objBE.IntegratedOn = _objSO.IntegratedOn;
            _objBE.IntegratedBy = _objSO.IntegratedBy;
            _objBE.TranslatedDesc = _objSO.TranslatedDesc;
            _objBE.LanguageID = _objSO.LanguageID;
        }
    }
}
