/*
 * Exposes inventory records as WCF service operations, and each operation maps onto one
 * InventoryDataController call. Incoming InventorySO objects are copied field by field into
 * Inventory entities by TranslateInventoryServiceObjectToBusinessEntity. Entities that come back
 * are copied into fresh InventorySO objects by the reverse translator, so the two translators must
 * list the same fields. Each operation creates its own controller and keeps no state between
 * calls. Any exception is logged through BVLogger and rethrown with a bare throw, which keeps the
 * original stack trace for the caller.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.ServiceModel;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Because the class itself carries ServiceContract, only its public OperationContract methods
    /// become service operations; the private translators are never exposed.
    /// </summary>
    [ServiceContract]
    public class InventoryService
    {
        [OperationContract]
        public InventorySO GetInventoryByInventoryID(int id)
        {
            // The result object exists before the lookup, so if GetOne returns null the translator
            // copies nothing and the caller gets an InventorySO holding only default values, not
            // null.
            InventorySO _objSO = new InventorySO();
            try
            {
                Inventory _objBE = new InventoryDataController().GetOne(id);
                TranslateInventoryBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // Rethrowing after logging means the half-built _objSO is never returned when the
                // lookup fails.
                throw;
            }
            return _objSO;
        }

        [OperationContract]
        public List<InventorySO> GetManyInventory(List<int> id)
        {
            List<InventorySO> _objSO = new List<InventorySO>();
            try
            {
                // The output mirrors the controller's list one to one and in the same order; this
                // method adds no placeholder for a requested id that GetMany did not return.
                List<Inventory> _objBE = new InventoryDataController().GetMany(id);
                foreach (Inventory _objItem in _objBE)
                {
                    // A new InventorySO is needed per entity because the translator fills the
                    // object it is given in place; reusing one instance would make every list
                    // entry the same object.
                    InventorySO _obj = new InventorySO();
                    TranslateInventoryBusinessEntityToServiceObject(_objItem, ref _obj);
                    _objSO.Add(_obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;

        }

        [OperationContract]
        public List<InventorySO> GetAllInventory()
        {
            List<InventorySO> _objSO = new List<InventorySO>();
            try
            {
                // No paging or filtering happens in this layer, so the response holds every entity
                // that GetAll yields.
                List<Inventory> _objBE = new InventoryDataController().GetAll();
                foreach (Inventory _objItem in _objBE)
                {
                    InventorySO _obj = new InventorySO();
                    TranslateInventoryBusinessEntityToServiceObject(_objItem, ref _obj);
                    _objSO.Add(_obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        [OperationContract]
        public InventorySO InsertInventory(InventorySO Inventory)
        {
            try
            {
                Inventory _objBE = new Inventory();
                TranslateInventoryServiceObjectToBusinessEntity(Inventory, ref _objBE);
                Inventory _obj = new InventoryDataController().InsertOne(_objBE);
                // Inventory here names the parameter, not the type: C# resolves the name to the
                // parameter in expression position and to the type after new or in a declaration.
                Inventory.CreatedBy = _obj.CreatedBy;
                Inventory.CreatedOn = _obj.CreatedOn;
                // Only CreatedBy, CreatedOn and InventoryID are copied back from the inserted
                // entity, so any other value the data layer set is not reflected in the returned
                // object.
                Inventory.InventoryID = _obj.InventoryID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The same instance the caller sent is returned, now carrying the InventoryID from
            // InsertOne's result, for example an object sent with id 0 comes back with the stored
            // id.
            return Inventory;
        }

        [OperationContract]
        public List<InventorySO> InsertManyInventory(List<InventorySO> Inventory)
        {
            List<InventorySO> _objSO = new List<InventorySO>();
            try
            {
                List<Inventory> _objBE = new List<Inventory>();

                // A null list makes this foreach throw, and that error is logged and rethrown like
                // any other; an empty list still reaches InsertMany with no items.
                foreach (InventorySO _obj in Inventory)
                {
                    Inventory _objInventory = new Inventory();
                    TranslateInventoryServiceObjectToBusinessEntity(_obj, ref _objInventory);
                    _objBE.Add(_objInventory);
                }
                // Unlike InsertInventory, the response is built from the entities InsertMany
                // returns, so every field comes from the data layer and the caller's objects are
                // left unchanged.
                List<Inventory> _ret = new InventoryDataController().InsertMany(_objBE);
                foreach (Inventory _objItem in _ret)
                {
                    InventorySO _obj = new InventorySO();
                    TranslateInventoryBusinessEntityToServiceObject(_objItem, ref _obj);
                    _objSO.Add(_obj);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;

        }

        [OperationContract]
        public void UpdateInventory(InventorySO Inventory)
        {
            try
            {
                Inventory _objBE = new Inventory();
                // The entity is rebuilt entirely from the caller's object, so UpdateOne receives
                // every mapped field as supplied, including CreatedOn and CreatedBy, and an
                // omitted field arrives as its default value.
                TranslateInventoryServiceObjectToBusinessEntity(Inventory, ref _objBE);
                new InventoryDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        [OperationContract]
        public void UpdateManyInventory(List<InventorySO> Inventory)
        {
            try
            {
                List<Inventory> _objBE = new List<Inventory>();

                foreach (InventorySO _obj in Inventory)
                {
                    Inventory _objInventory = new Inventory();
                    // A null entry in the list is not rejected: the translator skips it, and a
                    // default-valued Inventory is still added to the batch.
                    TranslateInventoryServiceObjectToBusinessEntity(_obj, ref _objInventory);
                    _objBE.Add(_objInventory);
                }
                // The whole list is translated before the single UpdateMany call, so the data
                // layer sees all items at once or none if translation throws.
                new InventoryDataController().UpdateMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        [OperationContract]
        public void DeleteInventory(InventorySO Inventory)
        {
            try
            {
                Inventory _objBE = new Inventory();
                TranslateInventoryServiceObjectToBusinessEntity(Inventory, ref _objBE);
                // A full entity built from the caller's object is passed rather than just an id;
                // which of its fields DeleteOne uses is up to the controller.
                new InventoryDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        [OperationContract]
        public void DeleteManyInventory(List<InventorySO> Inventory)
        {
            try
            {
                List<Inventory> _objBE = new List<Inventory>();

                foreach (InventorySO _obj in Inventory)
                {
                    Inventory _objInventory = new Inventory();
                    TranslateInventoryServiceObjectToBusinessEntity(_obj, ref _objInventory);
                    _objBE.Add(_objInventory);
                }                
                new InventoryDataController().DeleteMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        [OperationContract]
        public List<InventorySO> InventorySearch(WCFSearchParameter parameter)
        {
            try
            {
                List<InventorySO> _ret = new List<InventorySO>();
                // The search parameter is passed through untouched; the return sits inside try, so
                // a list is returned only when Search and every translation succeed.
                List<Inventory> _objBE = new InventoryDataController().Search(parameter);      
              
                foreach (Inventory _objItem in _objBE)
                {
                    InventorySO _obj = new InventorySO();
                    TranslateInventoryBusinessEntityToServiceObject(_objItem, ref _obj);
                    _ret.Add(_obj);
                }
                return _ret;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        [OperationContract]
        public List<InventorySO> ProcessManyInventoryXML(List<InventorySO> items)
        {
            List<InventorySO> _objSO = new List<InventorySO>();
            try
            {
                List<Inventory> _objBE = new List<Inventory>();
                foreach (InventorySO _obj in items)
                {
                    Inventory _objInventory = new Inventory();
                    TranslateInventoryServiceObjectToBusinessEntity(_obj, ref _objInventory);
                    _objBE.Add(_objInventory);
                }

                // One controller call handles the whole batch; the output has exactly as many
                // entries as the list the controller returns, in its order.
                List<Inventory> _ret = new InventoryDataController().ProcessManyInventoryXML(_objBE);
                foreach (Inventory _objItem in _ret)
                {
                    InventorySO _obj = new InventorySO();
                    TranslateInventoryBusinessEntityToServiceObject(_objItem, ref _obj);
                    _objSO.Add(_obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        #region Private Methods
        /// <summary>
        /// Translates Inventory Business Entity to Service Object
        /// </summary>
        private void TranslateInventoryBusinessEntityToServiceObject(Inventory _objBE, ref InventorySO _objSO)
        {
            // When either side is null nothing is copied and the target keeps its current values,
            // so a missing entity never raises an error here.
            if (_objBE != null && _objSO != null)
            {
                // Every property is assigned one to one with no conversion; a field added to the
                // entity or service object must also be added here and in the reverse translator,
                // or it drops out of round trips.
                _objSO.RCount = _objBE.RCount;
				_objSO.InventoryID = _objBE.InventoryID;
				_objSO.Description = _objBE.Description;
				_objSO.CreatedOn = _objBE.CreatedOn;
				_objSO.CreatedBy = _objBE.CreatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
				_objSO.LocationID = _objBE.LocationID;
				_objSO.DivisionID = _objBE.DivisionID;
				_objSO.ItemID = _objBE.ItemID;
				_objSO.StorageLocation = _objBE.StorageLocation;
				_objSO.StorageItemID = _objBE.StorageItemID;
				_objSO.UnitID = _objBE.UnitID;
				_objSO.Quantity = _objBE.Quantity;
				_objSO.Status = _objBE.Status;
				_objSO.AverageCost = _objBE.AverageCost;
				_objSO.PartNumber = _objBE.PartNumber;
				_objSO.LotNumber = _objBE.LotNumber;
				_objSO.SerialNumber = _objBE.SerialNumber;
				_objSO.ExpirationDate = _objBE.ExpirationDate;
				_objSO.Active = _objBE.Active;
				_objSO.Flags = _objBE.Flags;
				_objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Translates Inventory Service Object to Business Entity
        /// </summary>
        private void TranslateInventoryServiceObjectToBusinessEntity(InventorySO _objSO, ref Inventory _objBE)
        {
            // Only _objSO is read, so the caller's service object is never modified; _objBE is
            // filled in place and never reassigned, so the instance passed in is the one that gets
            // the values.
            if (_objBE != null && _objSO != null)
            {
                // RCount, CreatedOn and CreatedBy are copied too, so whatever the client sent for
                // them reaches the data layer unchanged.
                _objBE.RCount = _objSO.RCount;
				_objBE.InventoryID = _objSO.InventoryID;
				_objBE.Description = _objSO.Description;
				_objBE.CreatedOn = _objSO.CreatedOn;
				_objBE.CreatedBy = _objSO.CreatedBy;
				_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
				_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
				_objBE.LocationID = _objSO.LocationID;
				_objBE.DivisionID = _objSO.DivisionID;
				_objBE.ItemID = _objSO.ItemID;
				_objBE.StorageLocation = _objSO.StorageLocation;
				_objBE.StorageItemID = _objSO.StorageItemID;
				_objBE.UnitID = _objSO.UnitID;
				_objBE.Quantity = _objSO.Quantity;
				_objBE.Status = _objSO.Status;
				_objBE.AverageCost = _objSO.AverageCost;
				_objBE.PartNumber = _objSO.PartNumber;
				_objBE.LotNumber = _objSO.LotNumber;
				_objBE.SerialNumber = _objSO.SerialNumber;
				_objBE.ExpirationDate = _objSO.ExpirationDate;
				_objBE.Active = _objSO.Active;
				_objBE.Flags = _objSO.Flags;
				_objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
