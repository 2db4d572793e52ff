/*
 * Gives service callers access to invoice header records, converting between the DAL's Invoice
 * entity and InvoiceSO. Single and batch read, insert, update, delete and search each create their
 * own InvoiceDataController and map through the two private translators at the end, and both
 * translators skip all work when either argument is null. Two lookups go further. One takes a list
 * of invoice IDs and drops null entries. The other searches by any field through an XML value list
 * and can attach each invoice's lines, loaded in one extra InvoiceDetailDataController call and
 * matched in memory. Every public method logs any exception through BVLogger and rethrows it.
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
        /// Because the invoice translator does nothing when the entity is null, a null from GetOne
        /// yields a new, unfilled InvoiceSO here rather than null or an exception.
        /// </summary>
        public _limsSO.InvoiceSO GetInvoiceByID(int id)
        {
            _limsSO.InvoiceSO objSO = new _limsSO.InvoiceSO();
            try
            {
                // Get from database
                _limsBE.Invoice objBE = new _limsBLL.InvoiceDataController().GetOne(id);

                // Convert the DAL object to Service object
                TranslateInvoiceBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// Sends the whole ID list in one GetMany call and maps each entity in the order returned;
        /// the result follows the controller's list, not the id list.
        /// </summary>
        public List<_limsSO.InvoiceSO> GetManyInvoice(List<int> id)
        {
            List<_limsSO.InvoiceSO> objListSO = new List<_limsSO.InvoiceSO>();
            try
            {
                // Get Many from database
                List<_limsBE.Invoice> objListBE = new _limsBLL.InvoiceDataController().GetMany(id);

                // Loop through the objListBE object and move to objListSO
                foreach (_limsBE.Invoice item in objListBE)
                {
                    // A new SO for each entity keeps the list slots independent, since the
                    // translator fills whatever instance it receives.
                    _limsSO.InvoiceSO objSO = new _limsSO.InvoiceSO();
                    TranslateInvoiceBusinessEntityToServiceObject(item, ref objSO);
                    objListSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // return the list
            return objListSO;
        }

        /// <summary>
        /// Same mapping as GetManyInvoice over everything GetAll returns; an empty list gives an
        /// empty result.
        /// </summary>
        public List<_limsSO.InvoiceSO> GetAllInvoice()
        {
            List<_limsSO.InvoiceSO> objListSO = new List<_limsSO.InvoiceSO>();
            try
            {
                // Get all from database
                List<_limsBE.Invoice> objListBE = new _limsBLL.InvoiceDataController().GetAll();

                // Loop through the objListBE object and move to objListSO
                foreach (_limsBE.Invoice item in objListBE)
                {
                    _limsSO.InvoiceSO objSO = new _limsSO.InvoiceSO();
                    TranslateInvoiceBusinessEntityToServiceObject(item, ref objSO);
                    objListSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // return the list
            return objListSO;
        }

        /// <summary>
        /// Returns the caller's own SO after copying back only CreatedBy, CreatedOn and InvoiceID
        /// from the saved entity. The SO-to-entity translator sets no line list, so any
        /// InvoiceDetailSOs on the invoice are not passed to InsertOne; lines are saved through the
        /// InvoiceDetail methods.
        /// </summary>
        public _limsSO.InvoiceSO InsertInvoice(_limsSO.InvoiceSO invoice)
        {
            try
            {
                // Translate Service object to BE object
                _limsBE.Invoice objBE = new _limsBE.Invoice();
                TranslateInvoiceServiceObjectToBusinessEntity(invoice, ref objBE);

                // Save the BE object
                objBE = new _limsBLL.InvoiceDataController().InsertOne(objBE);

                // Populate the return SO object
                invoice.CreatedBy = objBE.CreatedBy;
                invoice.CreatedOn = objBE.CreatedOn;
                invoice.InvoiceID = objBE.InvoiceID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Return the object
            return invoice;
        }

        /// <summary>
        /// Returns new SO objects built from the entities InsertMany hands back, so every
        /// translated header field of the saved invoices is visible in the result and the caller's
        /// items are unchanged.
        /// </summary>
        public List<_limsSO.InvoiceSO> InsertManyInvoice(List<_limsSO.InvoiceSO> invoice)
        {
            List<_limsSO.InvoiceSO> returnValue = new List<_limsSO.InvoiceSO>();
            try
            {
                // All items are translated before the one InsertMany call, so an exception raised
                // during translation stops the method before the controller is reached.
                List<_limsBE.Invoice> objListBE = new List<_limsBE.Invoice>();

                // Translate Service object to BE object
                foreach (_limsSO.InvoiceSO item in invoice)
                {
                    _limsBE.Invoice objBE = new _limsBE.Invoice();
                    TranslateInvoiceServiceObjectToBusinessEntity(item, ref objBE);
                    objListBE.Add(objBE);
                }

                // Save the List
                objListBE = new _limsBLL.InvoiceDataController().InsertMany(objListBE);

                // Transalte BE to SO object
                foreach (_limsBE.Invoice item in objListBE)
                {
                    _limsSO.InvoiceSO objSO = new _limsSO.InvoiceSO();
                    TranslateInvoiceBusinessEntityToServiceObject(item, ref objSO);
                    returnValue.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Return the object
            return returnValue;
        }

        /// <summary>
        /// Sends a full header entity built from the SO, including InvoiceID and the audit fields,
        /// to UpdateOne. Nothing is copied back, and the SO's line list is not part of the entity.
        /// </summary>
        public void UpdateInvoice(_limsSO.InvoiceSO invoice)
        {
            try
            {
                // Translate Service object to BE object
                _limsBE.Invoice objBE = new _limsBE.Invoice();
                TranslateInvoiceServiceObjectToBusinessEntity(invoice, ref objBE);

                // Save the BE object
                new _limsBLL.InvoiceDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch form of UpdateInvoice: items are translated in input order and sent in one
        /// UpdateMany call.
        /// </summary>
        public void UpdateManyInvoice(List<_limsSO.InvoiceSO> invoice)
        {
            try
            {
                List<_limsBE.Invoice> objListBE = new List<_limsBE.Invoice>();
                // Translate Service object to BE object
                foreach (_limsSO.InvoiceSO item in invoice)
                {
                    _limsBE.Invoice objBE = new _limsBE.Invoice();
                    TranslateInvoiceServiceObjectToBusinessEntity(item, ref objBE);
                    objListBE.Add(objBE);
                }

                // Save the BE object
                new _limsBLL.InvoiceDataController().UpdateMany(objListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole SO is translated and handed to DeleteOne, not just its InvoiceID.
        /// </summary>
        public void DeleteInvoice(_limsSO.InvoiceSO invoice)
        {
            try
            {
                // Translate Service object to BE object
                _limsBE.Invoice objBE = new _limsBE.Invoice();
                TranslateInvoiceServiceObjectToBusinessEntity(invoice, ref objBE);

                // Save the BE object
                new _limsBLL.InvoiceDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first, then sends all the entities in one DeleteMany call.
        /// </summary>
        public void DeleteManyInvoice(List<_limsSO.InvoiceSO> invoice)
        {
            try
            {
                List<_limsBE.Invoice> objListBE = new List<_limsBE.Invoice>();
                // Translate Service object to BE object
                foreach (_limsSO.InvoiceSO item in invoice)
                {
                    _limsBE.Invoice objBE = new _limsBE.Invoice();
                    TranslateInvoiceServiceObjectToBusinessEntity(item, ref objBE);
                    objListBE.Add(objBE);
                }

                // Save the BE object
                new _limsBLL.InvoiceDataController().DeleteMany(objListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller unchanged, and this layer only maps the
        /// matches. Mapping happens inside the try, so its errors are logged and rethrown too.
        /// </summary>
        public List<_limsSO.InvoiceSO> InvoiceSearch(_limsSO.WCFSearchParameter parameter)
        {
            try
            {
                List<_limsSO.InvoiceSO> returnValue = new List<_limsSO.InvoiceSO>();
                // Perform Search
                List<_limsBE.Invoice> objListBE = new _limsBLL.InvoiceDataController().Search(parameter);

                // Translate BE to SO object
                foreach (_limsBE.Invoice item in objListBE)
                {
                    _limsSO.InvoiceSO objSO = new _limsSO.InvoiceSO();
                    TranslateInvoiceBusinessEntityToServiceObject(item, ref objSO);
                    returnValue.Add(objSO);
                }

                // Return the object
                return returnValue;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Get Invoices by invoice ID List.
        /// </summary>
        /// <param name="invoiceIDs"> List of invoice IDs</param>
        /// <returns></returns>
        public List<_limsSO.InvoiceSO> GetManyInvoicesByInvoiceIDs(List<int> invoiceIDs)
        {
            // Sends the ID list to the controller's GetManyInvoicesByInvoiceIDs and keeps only
            // non-null entities, so the result can be shorter than the list returned. Example:
            // entities [A, null, B] give two SOs, for A and B in that order.
            List<_limsSO.InvoiceSO> lstSO = new List<_limsSO.InvoiceSO>();
            try
            {
                List<_limsBE.Invoice> lstBE = new _limsBLL.InvoiceDataController().GetManyInvoicesByInvoiceIDs(invoiceIDs);
                foreach (_limsBE.Invoice item in lstBE)
                {
                    if (item != null)
                    {
                        _limsSO.InvoiceSO objSO = new _limsSO.InvoiceSO();
                        TranslateInvoiceBusinessEntityToServiceObject(item, ref objSO);
                        lstSO.Add(objSO);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSO;
        }
		
		/// <summary>
        /// Generic, optimized call for Invoice retrieval based on XML. If you need to improve this, create new methods only if signature/return changes. 
        /// Otherwise, change the stored procedure or do optimizations in the DAL/DataMapper/ResultSetMapper
        /// </summary>
        /// <param name="searchValues"></param>
        /// <param name="searchField"></param>
        /// <returns>List of Svc Objects</returns>
        public List<_limsSO.InvoiceSO> GetManyInvoicesByField(List<string> searchValues, string searchField, bool includeDetails)
        {
            // Runs at most two queries, however many invoices match: one for the invoice headers
            // and, if includeDetails is set, one for the lines of every matched invoice. The lines
            // are then shared out to their invoices in memory before translation, so each returned
            // SO carries its own InvoiceDetailSOs.
            try
            {
                List<_limsSO.InvoiceSO> listOfInvoicesSOs = new List<_limsSO.InvoiceSO>();
                // XMLStringBuilder is given the entity name "Invoice"; searchField goes both into
                // the XML and, as a separate argument, to the controller.
                List<_limsBE.Invoice> listOfInvoicesBEs = new _limsBLL.InvoiceDataController().GetManyInvoicesByField(HelperMethods.XMLStringBuilder("Invoice", searchField, searchValues), searchField);

                List<_limsBE.InvoiceDetail> listOfInvoiceDetailsBEs = null;
                // The line query runs only when includeDetails is set and at least one invoice
                // came back; otherwise listOfInvoiceDetailsBEs stays null and no invoice's
                // InvoiceDetails is touched. A null invoice list skips this block, and the foreach
                // below then throws, which is logged and rethrown.
                if (includeDetails && listOfInvoicesBEs != null && listOfInvoicesBEs.Count() > 0)
                {
                    // create search XML based on InvoiceIDs and call getManyDetailsByField DAL method to get details for each invoice...
                    IEnumerable<string> invoiceIDs = listOfInvoicesBEs.Select(i => i.InvoiceID.ToString());

                    if (invoiceIDs != null && invoiceIDs.Count() > 0)
                    {
                        listOfInvoiceDetailsBEs = new _limsBLL.InvoiceDetailDataController().GetManyInvoiceDetailsByField(HelperMethods.XMLStringBuilder("InvoiceDetail", "InvoiceID", invoiceIDs.ToList()), "InvoiceID");
                    }
                }
                
                foreach (_limsBE.Invoice item in listOfInvoicesBEs)
                {
                    if (includeDetails && listOfInvoiceDetailsBEs != null)
                        item.InvoiceDetails = listOfInvoiceDetailsBEs.Where(i => i.InvoiceID == item.InvoiceID).ToList();

                    _limsSO.InvoiceSO invoiceSO = new _limsSO.InvoiceSO();
                    TranslateInvoiceBusinessEntityToServiceObject(item, ref invoiceSO);
                    listOfInvoicesSOs.Add(invoiceSO);
                }

                return listOfInvoicesSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies the header fields one to one and, when the entity carries lines, converts them
        /// with the invoice-detail translator into a new InvoiceDetailSOs list. If either argument
        /// is null the method returns without touching anything, which is why GetInvoiceByID
        /// returns an empty SO instead of throwing.
        /// </summary>
        private void TranslateInvoiceBusinessEntityToServiceObject(_limsBE.Invoice _objBE, ref _limsSO.InvoiceSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.Active = _objBE.Active;
                _objSO.ClientID = _objBE.ClientID;
                _objSO.CurrencyType = _objBE.CurrencyType;
                _objSO.InvoiceConfigID = _objBE.InvoiceConfigID;
                _objSO.InvoiceDate = _objBE.InvoiceDate;
                _objSO.InvoiceFileName = _objBE.InvoiceFileName;
                _objSO.InvoiceFilePath = _objBE.InvoiceFilePath;
                _objSO.InvoiceID = _objBE.InvoiceID;
                _objSO.InvoiceNumber = _objBE.InvoiceNumber;
                _objSO.InvoiceStatus = _objBE.InvoiceStatus;
                _objSO.InvoiceType = _objBE.InvoiceType;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.MergeDate = _objBE.MergeDate;
                _objSO.MergeInvoiceFileName = _objBE.MergeInvoiceFileName;
                _objSO.MergeInvoiceFilePath = _objBE.MergeInvoiceFilePath;
                _objSO.MergeInvoiceNumber = _objBE.MergeInvoiceNumber;
                _objSO.MergeStatus = _objBE.MergeStatus;
                _objSO.StorageCutOffDate = _objBE.StorageCutOffDate;
                _objSO.TotalAmount = _objBE.TotalAmount;
                _objSO.ParentJobID = _objBE.ParentJobID;
                _objSO.Flags = _objBE.Flags;
                _objSO.Address = _objBE.Address;
                _objSO.ShipAddress = _objBE.ShipAddress;
                _objSO.SiteName = _objBE.SiteName;
                _objSO.InvoiceHeader = _objBE.InvoiceHeader;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.GrossAmount = _objBE.GrossAmount;
                _objSO.GSTAmount = _objBE.GSTAmount;
                _objSO.ExportedToZIGG = _objBE.ExportedToZIGG;
                _objSO.ExportedToZIGGOn = _objBE.ExportedToZIGGOn;
                _objSO.InvoiceGroupID = _objBE.InvoiceGroupID;
                _objSO.CurrencyID = _objBE.CurrencyID;
                _objSO.TargetCurrencyID = _objBE.TargetCurrencyID;
                _objSO.TargetCurrencyRate = _objBE.TargetCurrencyRate;
                _objSO.TargetRateValue = _objBE.TargetRateValue;
                _objSO.GlobalCurrencyRate = _objBE.GlobalCurrencyRate;
                _objSO.GlobalRateValue = _objBE.GlobalRateValue;
                _objSO.Discount = _objBE.Discount;
                _objSO.DiscountType = _objBE.DiscountType;
                _objSO.DiscountValue = _objBE.DiscountValue;
                _objSO.GST = _objBE.GST;
                _objSO.InvoiceDueDate = _objBE.InvoiceDueDate;

                // Lines are converted only when the entity holds at least one. Otherwise
                // InvoiceDetailSOs is never assigned and keeps what the SO already had, which for
                // a freshly created SO is its initial value.
                if (_objBE.InvoiceDetails != null && _objBE.InvoiceDetails.Count() > 0)
                {
                    _objSO.InvoiceDetailSOs = new List<_limsSO.InvoiceDetailSO>();
                    foreach (_limsBE.InvoiceDetail be in _objBE.InvoiceDetails)
                    {
                        _limsSO.InvoiceDetailSO so = new _limsSO.InvoiceDetailSO();
                        TranslateInvoiceDetailBusinessEntityToServiceObject(be, ref so);
                        _objSO.InvoiceDetailSOs.Add(so);
                    }
                }
                _objSO.TaxRateCode = _objBE.TaxRateCode; //BI - Linkage
                _objSO.PaymentTerms = _objBE.PaymentTerms;  //BI/GT - Analytics : Snowflake Invoices
                _objSO.PaymentTerms = _objBE.PaymentTerms; //BI - Bill_to_other
                _objSO.ApprovedBy = _objBE.ApprovedBy;
                _objSO.ApprovedOn = _objBE.ApprovedOn;
                _objSO.FinalisedBy = _objBE.FinalisedBy;
                _objSO.FinalisedOn = _objBE.FinalisedOn;
                _objSO.PaymentStatus = _objBE.PaymentStatus;
                _objSO.LastProcessedOn = _objBE.LastProcessedOn;
                _objSO.LastFetchedOn = _objBE.LastFetchedOn;
                _objSO.FlexInvoiceNumber = _objBE.FlexInvoiceNumber;
                _objSO.ShipClientID = _objBE.ShipClientID;
            }
        }

        /// <summary>
        /// Reverse of the method above, with the same null guard. It copies header fields only and
        /// sets no line list on the entity, so InvoiceDetailSOs on the SO never reach the
        /// controller by this path.
        /// </summary>
        private void TranslateInvoiceServiceObjectToBusinessEntity(_limsSO.InvoiceSO _objSO, ref _limsBE.Invoice _objBE)
        {
            if (_objSO != null && _objBE != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.Active = _objSO.Active;
                _objBE.ClientID = _objSO.ClientID;
                _objBE.CurrencyType = _objSO.CurrencyType;
                _objBE.InvoiceConfigID = _objSO.InvoiceConfigID;
                _objBE.InvoiceDate = _objSO.InvoiceDate;
                _objBE.InvoiceFileName = _objSO.InvoiceFileName;
                _objBE.InvoiceFilePath = _objSO.InvoiceFilePath;
                _objBE.InvoiceID = _objSO.InvoiceID;
                _objBE.InvoiceNumber = _objSO.InvoiceNumber;
                _objBE.InvoiceStatus = _objSO.InvoiceStatus;
                _objBE.InvoiceType = _objSO.InvoiceType;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.MergeDate = _objSO.MergeDate;
                _objBE.MergeInvoiceFileName = _objSO.MergeInvoiceFileName;
                _objBE.MergeInvoiceFilePath = _objSO.MergeInvoiceFilePath;
                _objBE.MergeInvoiceNumber = _objSO.MergeInvoiceNumber;
                _objBE.MergeStatus = _objSO.MergeStatus;
                _objBE.StorageCutOffDate = _objSO.StorageCutOffDate;
                _objBE.TotalAmount = _objSO.TotalAmount;
                _objBE.ParentJobID = _objSO.ParentJobID;
                _objBE.Flags = _objSO.Flags;
                _objBE.Address = _objSO.Address;
                _objBE.ShipAddress = _objSO.ShipAddress;
                _objBE.SiteName = _objSO.SiteName;
                _objBE.InvoiceHeader = _objSO.InvoiceHeader;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.GrossAmount = _objSO.GrossAmount;
                _objBE.GSTAmount = _objSO.GSTAmount;
                _objBE.ExportedToZIGG = _objSO.ExportedToZIGG;
                _objBE.ExportedToZIGGOn = _objSO.ExportedToZIGGOn;
                _objBE.InvoiceGroupID = _objSO.InvoiceGroupID;
                _objBE.CurrencyID = _objSO.CurrencyID;
                _objBE.TargetCurrencyID = _objSO.TargetCurrencyID;
                _objBE.TargetCurrencyRate = _objSO.TargetCurrencyRate;
                _objBE.TargetRateValue = _objSO.TargetRateValue;
                _objBE.GlobalCurrencyRate = _objSO.GlobalCurrencyRate;
                _objBE.GlobalRateValue = _objSO.GlobalRateValue;
                _objBE.Discount = _objSO.Discount;
                _objBE.DiscountType = _objSO.DiscountType;
                _objBE.DiscountValue = _objSO.DiscountValue;
                _objBE.GST = _objSO.GST;
                _objBE.InvoiceDueDate = _objSO.InvoiceDueDate;
                _objBE.TaxRateCode = _objSO.TaxRateCode;
                _objBE.PaymentTerms = _objSO.PaymentTerms;
                _objBE.ApprovedBy = _objSO.ApprovedBy;
                _objBE.ApprovedOn = _objSO.ApprovedOn;
                _objBE.FinalisedBy = _objSO.FinalisedBy;
                _objBE.FinalisedOn = _objSO.FinalisedOn;
                _objBE.PaymentStatus = _objSO.PaymentStatus;
                _objBE.LastProcessedOn = _objSO.LastProcessedOn;
                _objBE.LastFetchedOn = _objSO.LastFetchedOn;
                _objBE.FlexInvoiceNumber = _objSO.FlexInvoiceNumber;
                _objBE.ShipClientID = _objSO.ShipClientID;
            }
        }
    }
}
