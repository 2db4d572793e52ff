/*
 * Maps vendor item records between the service-layer VendorItemSO type and the VendorItem business
 * entity. Each read, insert, update, delete, search and batch XML request goes to a
 * VendorItemDataController created inside that call. Writes first translate the incoming service
 * objects into new entities and pass them to the controller. Then they either copy selected values
 * back or translate the controller's result into new service objects. The class has no fields, so
 * calls share no state and need no order, and every public method logs any exception through
 * BVLogger and rethrows it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Data.Sql;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class VendorItemService
    {
        #region singluar

        /// <summary>
        /// Returns a VendorItemSO filled from the entity fetched by id. If GetOne returns null, the
        /// translator's null check skips every copy, so the caller gets a default-constructed
        /// VendorItemSO rather than null and must spot absence from its field values.
        /// </summary>
        public VendorItemSO GetVendorItemByVendorItemID(int id )
        {
            // Declared before the try so it can be returned after it; the translator fills this
            // same object in place.
            VendorItemSO VendorItemSO = new VendorItemSO();
            try
            {
                // Translate Data Entity to Service Entity
                VendorItem BusinessEntitiesVendorItem = new VendorItemDataController().GetOne(id);
                TranslateVendorItemBusinessEntityToServiceObject(BusinessEntitiesVendorItem, ref VendorItemSO);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace after logging, whereas throw ex
                // would reset it to this line.
                throw;
            }

            return VendorItemSO;
        }


        #endregion

        #region list
        /// <summary>
        /// Passes the id list straight to the controller with no deduplication here, unlike
        /// GetManyVendor, which joins distinct ids into a string. One service object is produced
        /// per returned entity, in the controller's order.
        /// </summary>
        public List<VendorItemSO> GetManyVendorItem(List<int> id )
        {
            List<VendorItemSO> lstVendorItemSO = new List<VendorItemSO>();
            try
            {
                // Translate Data Entity to Service Entity
                var lst = new VendorItemDataController().GetMany(id);
                foreach ( var BusinessEntitiesVendorItem in lst)
                {
                    // A new service object per entity is needed; reusing one instance would make
                    // every list entry the same object holding the last row's values.
                    VendorItemSO VendorItemSO = new VendorItemSO();
                    TranslateVendorItemBusinessEntityToServiceObject(BusinessEntitiesVendorItem, ref VendorItemSO);
                    lstVendorItemSO.Add(VendorItemSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstVendorItemSO;
        }
        #endregion

        #region list
        /// <summary>
        /// Translates every entity GetAll returns; this method applies no filter or limit of its
        /// own.
        /// </summary>
        public List<VendorItemSO> GetAllVendorItem()
        {
            List<VendorItemSO> lstVendorItemSO = new List<VendorItemSO>();
            try
            {
                // Translate Data Entity to Service Entity
                var lst = new VendorItemDataController().GetAll();
                foreach (var BusinessEntitiesVendorItem in lst)
                {
                    VendorItemSO VendorItemSO = new VendorItemSO();
                    TranslateVendorItemBusinessEntityToServiceObject(BusinessEntitiesVendorItem, ref VendorItemSO);
                    lstVendorItemSO.Add(VendorItemSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstVendorItemSO;
        }
        #endregion

        #region Insert

        /// <summary>
        /// Translates the caller's object and inserts it. Only VendorItemID is then copied back
        /// from the returned entity onto the same object passed in, which is also the return value.
        /// Any other values the controller sets on its entity are not carried back.
        /// </summary>
        public VendorItemSO InsertVendorItem(VendorItemSO VendorItem)
        {

            try
            {
                VendorItem BusinessEntitiesVendorItem = new VendorItem();
                TranslateVendorItemServiceObjectToBusinessEntity(VendorItem, ref BusinessEntitiesVendorItem);
                // The controller's return value replaces the local entity, so the ID read on the
                // next line comes from the returned entity.
                BusinessEntitiesVendorItem = new VendorItemDataController().InsertOne(BusinessEntitiesVendorItem);
                VendorItem.VendorItemID = BusinessEntitiesVendorItem.VendorItemID;
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


            return VendorItem;
        }
        #endregion

        #region InsertMany

        /// <summary>
        /// All inputs are translated first and then inserted in one controller call. The returned
        /// list is built from the controller's result rather than from the inputs, so the caller's
        /// VendorItemSO instances keep their original VendorItemID values.
        /// </summary>
        public List<VendorItemSO> InsertManyVendorItem(List<VendorItemSO> VendorItem)
        {
            List<VendorItemSO> lstVendorItemSO = new List<VendorItemSO>();
            try
            {
                List<VendorItem> lstBE = new List<VendorItem>();
                foreach (var item in VendorItem)
                {
                    VendorItem BusinessEntitiesVendorItem = new VendorItem();
                    TranslateVendorItemServiceObjectToBusinessEntity(item, ref BusinessEntitiesVendorItem);
                    lstBE.Add(BusinessEntitiesVendorItem);
                }
                // The entities sent here are new objects, so anything the controller sets on them
                // reaches the caller only through objBE.
                var objBE = new VendorItemDataController().InsertMany(lstBE);
                foreach (var item in objBE)
                {
                    VendorItemSO VendorItemSO = new VendorItemSO();
                    TranslateVendorItemBusinessEntityToServiceObject(item, ref VendorItemSO);
                    lstVendorItemSO.Add(VendorItemSO);
                }

            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


            return lstVendorItemSO;
        }
        #endregion

        #region Update

        /// <summary>
        /// Every mapped field, VendorItemID and RCount included, is sent to UpdateOne; fields the
        /// caller left unset are sent as their defaults.
        /// </summary>
        public void UpdateVendorItem(VendorItemSO VendorItem)
        {

            try
            {
                VendorItem BusinessEntitiesVendorItem = new VendorItem();
                TranslateVendorItemServiceObjectToBusinessEntity(VendorItem, ref BusinessEntitiesVendorItem);
                new VendorItemDataController().UpdateOne(BusinessEntitiesVendorItem);

            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }



        }
        #endregion

        #region UpdateMany

        /// <summary>
        /// Builds the whole entity list before a single UpdateMany call. A null item is not
        /// rejected: the translator skips it and a default entity is still added to the batch.
        /// </summary>
        public void UpdateManyVendorItem(List<VendorItemSO> VendorItem)
        {

            try
            {
                List<VendorItem> lstBE = new List<VendorItem>();
                foreach (var item in VendorItem)
                {
                    VendorItem BusinessEntitiesVendorItem = new VendorItem();
                    TranslateVendorItemServiceObjectToBusinessEntity(item, ref BusinessEntitiesVendorItem);
                    lstBE.Add(BusinessEntitiesVendorItem);
                }
                new VendorItemDataController().UpdateMany(lstBE);

            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }



        }
        #endregion

        #region Delete

        /// <summary>
        /// DeleteOne receives the full translated entity, not only its VendorItemID.
        /// </summary>
        public void DeleteVendorItem(VendorItemSO VendorItem)
        {

            try
            {
                VendorItem BusinessEntitiesVendorItem = new VendorItem();
                TranslateVendorItemServiceObjectToBusinessEntity(VendorItem, ref BusinessEntitiesVendorItem);
                new VendorItemDataController().DeleteOne(BusinessEntitiesVendorItem);

            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }



        }
        #endregion

        #region DeleteMany

        /// <summary>
        /// Same batching as UpdateManyVendorItem: translate every item, then one DeleteMany call;
        /// an empty list still reaches the controller.
        /// </summary>
        public void DeleteManyVendorItem(List<VendorItemSO> VendorItem)
        {

            try
            {
                List<VendorItem> lstBE = new List<VendorItem>();
                foreach (var item in VendorItem)
                {
                    VendorItem BusinessEntitiesVendorItem = new VendorItem();
                    TranslateVendorItemServiceObjectToBusinessEntity(item, ref BusinessEntitiesVendorItem);
                    lstBE.Add(BusinessEntitiesVendorItem);
                }
                new VendorItemDataController().DeleteMany(lstBE);

            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }



        }
        #endregion

        #region Search

        /// <summary>
        /// The parameter goes to the controller untouched, so any filtering or paging happens
        /// there. The result list is created and returned inside the try, so a failed search
        /// returns nothing and only rethrows.
        /// </summary>
        public List<VendorItemSO> VendorItemSearch(WCFSearchParameter parameter)
        {

            try
            {
                List<VendorItemSO> lstVendorItemSO = new List<VendorItemSO>();

                var lst = new VendorItemDataController().Search(parameter);
                foreach (var BusinessEntitiesVendorItem in lst)
                {
                    VendorItemSO VendorItemSO = new VendorItemSO();
                    TranslateVendorItemBusinessEntityToServiceObject(BusinessEntitiesVendorItem, ref VendorItemSO);
                    lstVendorItemSO.Add(VendorItemSO);
                }


                return lstVendorItemSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Same translate, send and translate-back round trip as InsertManyVendorItem, but the
        /// batch goes to the controller's ProcessManyVendorItemXML. The result holds new service
        /// objects built from the controller's return, in its order.
        /// </summary>
        public List<VendorItemSO> ProcessManyVendorItemXML(List<VendorItemSO> items)
        {
            List<VendorItemSO> lstVendorItemSO = new List<VendorItemSO>();
            try
            {
                List<VendorItem> lstBE = new List<VendorItem>();
                foreach (var item in items)
                {
                    VendorItem BusinessEntitiesVendorItem = new VendorItem();
                    TranslateVendorItemServiceObjectToBusinessEntity(item, ref BusinessEntitiesVendorItem);
                    lstBE.Add(BusinessEntitiesVendorItem);
                }
                var objBE = new VendorItemDataController().ProcessManyVendorItemXML(lstBE);
                foreach (var item in objBE)
                {
                    VendorItemSO VendorItemSO = new VendorItemSO();
                    TranslateVendorItemBusinessEntityToServiceObject(item, ref VendorItemSO);
                    lstVendorItemSO.Add(VendorItemSO);
                }

            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


            return lstVendorItemSO;
        }
        #region private methods


        /// <summary>
        /// Copies the six mapped fields from entity to service object and does nothing when either
        /// side is null, which is why a missing entity yields an untouched default object. The ref
        /// argument is never reassigned, so the caller's object is filled in place.
        /// </summary>
        private void TranslateVendorItemBusinessEntityToServiceObject(VendorItem _objBE, ref VendorItemSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.VendorItemID = _objBE.VendorItemID;
                _objSO.ItemID = _objBE.ItemID;
                _objSO.VendorID = _objBE.VendorID;
                _objSO.VendorPartNumber = _objBE.VendorPartNumber;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }



        /// <summary>
        /// Mirror of the translator above, with the same null check and the same six fields. A
        /// field added to either type must be added to both, or it is lost on a round trip.
        /// </summary>
        private void TranslateVendorItemServiceObjectToBusinessEntity(VendorItemSO _objSO, ref VendorItem _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.VendorItemID = _objSO.VendorItemID;
                _objBE.ItemID = _objSO.ItemID;
                _objBE.VendorID = _objSO.VendorID;
                _objBE.VendorPartNumber = _objSO.VendorPartNumber;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion
    }
}
