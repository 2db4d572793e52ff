/*
 * Maps vendor records between VendorSO and the Vendor business entity and passes each get, list,
 * insert, update, delete and search call to a VendorDataController created inside that call. Reads
 * translate each returned entity into a new VendorSO, while writes first translate the caller's
 * objects into new entities. A single insert copies the creation audit fields and VendorID back
 * onto the caller's object, but a batch insert returns new objects built from the controller's
 * result. There are no fields, and every public method logs failures through BVLogger and rethrows
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Data.Sql;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class VendorService
    {
        #region singluar

        /// <summary>
        /// If GetOne returns null, the translator copies nothing, so a default VendorSO is returned
        /// instead of null.
        /// </summary>
        public VendorSO GetVendorByVendorID(int id )
        {
            VendorSO VendorSO = new VendorSO();
            try
            {
                // Translate Data Entity to Service Entity
                Vendor BusinessEntitiesVendor = new VendorDataController().GetOne(id);
                TranslateVendorBusinessEntityToServiceObject(BusinessEntitiesVendor, ref VendorSO);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return VendorSO;
        }


        #endregion

        #region list
        /// <summary>
        /// Ids are deduplicated and joined into one comma-separated string before reaching the
        /// controller. For example, [7, 3, 7] becomes "7,3", since Distinct keeps first-seen order.
        /// A null list makes Distinct throw ArgumentNullException, which is logged and rethrown.
        /// </summary>
        public List<VendorSO> GetManyVendor(List<int> id )
        {
            List<VendorSO> lstVendorSO = new List<VendorSO>();
            try
            {
                // Translate Data Entity to Service Entity

                string item = String.Join(",", id.Distinct());

                // This GetMany takes the joined string rather than the list itself.
                var lst = new VendorDataController().GetMany(item);

                foreach ( var BusinessEntitiesVendor in lst)
                {
                    // A fresh VendorSO per row keeps the list entries independent of each other.
                    VendorSO VendorSO = new VendorSO();
                    TranslateVendorBusinessEntityToServiceObject(BusinessEntitiesVendor, ref VendorSO);
                    lstVendorSO.Add(VendorSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstVendorSO;
        }
        #endregion

        #region list
        /// <summary>
        /// Returns one VendorSO per entity from GetAll, with no filtering in this layer.
        /// </summary>
        public List<VendorSO> GetAllVendor()
        {
            List<VendorSO> lstVendorSO = new List<VendorSO>();
            try
            {
                // Translate Data Entity to Service Entity
                var lst = new VendorDataController().GetAll();
                foreach (var BusinessEntitiesVendor in lst)
                {
                    VendorSO VendorSO = new VendorSO();
                    TranslateVendorBusinessEntityToServiceObject(BusinessEntitiesVendor, ref VendorSO);
                    lstVendorSO.Add(VendorSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstVendorSO;
        }
        #endregion

        #region Insert

        /// <summary>
        /// After the insert, CreatedBy, CreatedOn and VendorID are copied from the returned entity
        /// onto the caller's object, which is also the return value. Other values on the returned
        /// entity, such as LastUpdatedOn, are not carried back.
        /// </summary>
        public VendorSO InsertVendor(VendorSO Vendor)
        {

            try
            {
                Vendor BusinessEntitiesVendor = new Vendor();
                TranslateVendorServiceObjectToBusinessEntity(Vendor, ref BusinessEntitiesVendor);
                // The local is replaced by the controller's return value, so the next three reads
                // use that entity and not the one just built.
                BusinessEntitiesVendor = new VendorDataController().InsertOne(BusinessEntitiesVendor);
                Vendor.CreatedBy = BusinessEntitiesVendor.CreatedBy;
                Vendor.CreatedOn = BusinessEntitiesVendor.CreatedOn;
                Vendor.VendorID = BusinessEntitiesVendor.VendorID;
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


            return Vendor;
        }
        #endregion

        #region InsertMany

        /// <summary>
        /// Inputs are translated into new entities and sent in one InsertMany call. The result is a
        /// new list translated from the controller's return, so the caller's VendorSO objects do
        /// not receive the new IDs or audit values.
        /// </summary>
        public List<VendorSO> InsertManyVendor(List<VendorSO> Vendor)
        {
            List<VendorSO> lstVendorSO = new List<VendorSO>();
            try
            {
                List<Vendor> lstBE = new List<Vendor>();
                foreach (var item in Vendor)
                {
                    Vendor BusinessEntitiesVendor = new Vendor();
                    TranslateVendorServiceObjectToBusinessEntity(item, ref BusinessEntitiesVendor);
                    lstBE.Add(BusinessEntitiesVendor);
                }
                var objBE = new VendorDataController().InsertMany(lstBE);
                foreach (var item in objBE)
                {
                    VendorSO VendorSO = new VendorSO();
                    TranslateVendorBusinessEntityToServiceObject(item, ref VendorSO);
                    lstVendorSO.Add(VendorSO);
                }

            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


            return lstVendorSO;
        }
        #endregion

        #region Update

        /// <summary>
        /// All eighteen mapped fields, the audit columns included, are sent to UpdateOne exactly as
        /// the caller set them; this layer fills none of them.
        /// </summary>
        public void UpdateVendor(VendorSO Vendor)
        {

            try
            {
                Vendor BusinessEntitiesVendor = new Vendor();
                TranslateVendorServiceObjectToBusinessEntity(Vendor, ref BusinessEntitiesVendor);
                new VendorDataController().UpdateOne(BusinessEntitiesVendor);

            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }



        }
        #endregion

        #region UpdateMany

        /// <summary>
        /// Translates every item before the single UpdateMany call. A null item is not rejected:
        /// the translator skips it and a default Vendor entity is still added to the batch.
        /// </summary>
        public void UpdateManyVendor(List<VendorSO> Vendor)
        {

            try
            {
                List<Vendor> lstBE = new List<Vendor>();
                foreach (var item in Vendor)
                {
                    Vendor BusinessEntitiesVendor = new Vendor();
                    TranslateVendorServiceObjectToBusinessEntity(item, ref BusinessEntitiesVendor);
                    lstBE.Add(BusinessEntitiesVendor);
                }
                new VendorDataController().UpdateMany(lstBE);

            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }



        }
        #endregion

        #region Delete

        /// <summary>
        /// DeleteOne receives the fully translated entity rather than only VendorID.
        /// </summary>
        public void DeleteVendor(VendorSO Vendor)
        {

            try
            {
                Vendor BusinessEntitiesVendor = new Vendor();
                TranslateVendorServiceObjectToBusinessEntity(Vendor, ref BusinessEntitiesVendor);
                new VendorDataController().DeleteOne(BusinessEntitiesVendor);

            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }



        }
        #endregion

        #region DeleteMany

        /// <summary>
        /// One DeleteMany call covers the whole list, and an empty list still reaches the
        /// controller.
        /// </summary>
        public void DeleteManyVendor(List<VendorSO> Vendor)
        {

            try
            {
                List<Vendor> lstBE = new List<Vendor>();
                foreach (var item in Vendor)
                {
                    Vendor BusinessEntitiesVendor = new Vendor();
                    TranslateVendorServiceObjectToBusinessEntity(item, ref BusinessEntitiesVendor);
                    lstBE.Add(BusinessEntitiesVendor);
                }
                new VendorDataController().DeleteMany(lstBE);

            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }



        }
        #endregion

        #region Search

        /// <summary>
        /// Passes the search parameter through untouched and translates each match. The list lives
        /// inside the try, so a failing search returns nothing and only rethrows.
        /// </summary>
        public List<VendorSO> VendorSearch(WCFSearchParameter parameter)
        {

            try
            {
                List<VendorSO> lstVendorSO = new List<VendorSO>();

                var lst = new VendorDataController().Search(parameter);
                foreach (var BusinessEntitiesVendor in lst)
                {
                    VendorSO VendorSO = new VendorSO();
                    TranslateVendorBusinessEntityToServiceObject(BusinessEntitiesVendor, ref VendorSO);
                    lstVendorSO.Add(VendorSO);
                }


                return lstVendorSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary VendorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        #region private methods


        /// <summary>
        /// Copies all eighteen fields when both arguments are non-null and does nothing otherwise.
        /// The ref argument is never reassigned, so the object the caller passed is the one that
        /// gets filled.
        /// </summary>
        private void TranslateVendorBusinessEntityToServiceObject(Vendor _objBE, ref VendorSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.VendorID = _objBE.VendorID;
                _objSO.VendorName = _objBE.VendorName;
                _objSO.VendorDescription = _objBE.VendorDescription;
                _objSO.Active = _objBE.Active;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.AccountID = _objBE.AccountID;
                _objSO.AccountNum = _objBE.AccountNum;
                _objSO.PoRequired = _objBE.PoRequired;
                _objSO.LimitAmount = _objBE.LimitAmount;
                _objSO.LimitType = _objBE.LimitType;
                _objSO.LimitCurrency = _objBE.LimitCurrency;
                _objSO.Website = _objBE.Website;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            }
        }



        /// <summary>
        /// Reverse of the translator above, with the same field list and null check. A field added
        /// to VendorSO or Vendor must be added to both translators so its value survives a round
        /// trip.
        /// </summary>
        private void TranslateVendorServiceObjectToBusinessEntity(VendorSO _objSO, ref Vendor _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.VendorID = _objSO.VendorID;
                _objBE.VendorName = _objSO.VendorName;
                _objBE.VendorDescription = _objSO.VendorDescription;
                _objBE.Active = _objSO.Active;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.AccountID = _objSO.AccountID;
                _objBE.AccountNum = _objSO.AccountNum;
                _objBE.PoRequired = _objSO.PoRequired;
                _objBE.LimitAmount = _objSO.LimitAmount;
                _objBE.LimitType = _objSO.LimitType;
                _objBE.LimitCurrency = _objSO.LimitCurrency;
                _objBE.Website = _objSO.Website;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            }
        }

        #endregion
    }
}
