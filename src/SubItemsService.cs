/*
 * Exposes create, read, update, delete, search and batch processing operations for sub-item
 * records by converting between the service-facing SubItemsSO and the data-layer SubItems entity.
 * Each public method creates a new SubItemsDataController, translates its inputs field by field
 * with the two private helpers, makes one controller call, and translates any returned entities
 * back. The class keeps no state between calls, so its methods can be called in any order. Every
 * method logs any exception through BVLogger and rethrows it with `throw;`, which keeps the
 * original stack trace for the caller.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.ServiceModel;


namespace BraveNor.LIMS.ServicesLibrary
{
    public class SubItemsService
    {
        /// <summary>
        /// Returns a new SubItemsSO filled from the entity with the given id. If GetOne returns
        /// null, the translate helper skips copying, so the caller gets an object holding default
        /// values rather than null.
        /// </summary>
        public SubItemsSO GetSubItemsBySubItemsID(int id)
        {
            SubItemsSO SubItemsSO = new SubItemsSO();
            try
            {
                SubItems SubItemsBE = new SubItemsDataController().GetOne(id);
                TranslateSubItemsBusinessEntityToServiceObject(SubItemsBE, ref SubItemsSO);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubItemsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SubItemsSO;
        }

        /// <summary>
        /// The results follow the order and count of the list that GetMany returns, not those of
        /// the id list. The id list goes straight to the controller without any checks.
        /// </summary>
        public List<SubItemsSO> GetManySubItems(List<int> id)
        {
            List<SubItemsSO> lstSubItemsSO = new List<SubItemsSO>();
            try
            {
                List<SubItems> lstSubItemsBE = new SubItemsDataController().GetMany(id);
                foreach (SubItems objLC in lstSubItemsBE)
                {
                    SubItemsSO SubItemsSO = new SubItemsSO();
                    TranslateSubItemsBusinessEntityToServiceObject(objLC, ref SubItemsSO);
                    lstSubItemsSO.Add(SubItemsSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubItemsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSubItemsSO;
        }
        /// <summary>
        /// Uses the same conversion loop as GetManySubItems, over every record that GetAll returns.
        /// If GetAll returns an empty list, the caller gets an empty list rather than null.
        /// </summary>
        public List<SubItemsSO> GetAllSubItems()
        {
            List<SubItemsSO> lstSubItemsSO = new List<SubItemsSO>();
            try
            {
                List<SubItems> lstSubItemsBE = new SubItemsDataController().GetAll();
                foreach (SubItems objLC in lstSubItemsBE)
                {
                    SubItemsSO SubItemsSO = new SubItemsSO();
                    TranslateSubItemsBusinessEntityToServiceObject(objLC, ref SubItemsSO);
                    lstSubItemsSO.Add(SubItemsSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubItemsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSubItemsSO;
        }

        /// <summary>
        /// Updates and returns the caller's own object rather than a copy. After the insert, only
        /// CreatedBy, CreatedOn and SubItemsID are copied from the stored entity, so any other
        /// field the data layer sets does not reach the caller.
        /// </summary>
        public SubItemsSO InsertSubItems(SubItemsSO SubItems)
        {
            try
            {
                SubItems SubItemsBE = new SubItems();
                TranslateSubItemsServiceObjectToBusinessEntity(SubItems, ref SubItemsBE);
                SubItems objSubItems = new SubItemsDataController().InsertOne(SubItemsBE);
                // If InsertOne returns null, reading its fields here throws a
                // NullReferenceException, which the catch logs and rethrows.
                SubItems.CreatedBy = objSubItems.CreatedBy;
                SubItems.CreatedOn = objSubItems.CreatedOn;
                SubItems.SubItemsID = objSubItems.SubItemsID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubItemsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SubItems;
        }
        /// <summary>
        /// Unlike InsertSubItems, this returns new objects built from the entities that InsertMany
        /// hands back. The caller's input objects are left unchanged, and the result carries every
        /// mapped field the controller returned.
        /// </summary>
        public List<SubItemsSO> InsertManySubItems(List<SubItemsSO> SubItems)
        {
            List<SubItemsSO> lstSubItemsSO = new List<SubItemsSO>();
            try
            {
                List<SubItems> lstSubItemsBE = new List<SubItems>();
                // A null input list throws at this loop and is logged and rethrown. A null element
                // is skipped by the translate helper, which leaves a default entity in the batch.
                foreach (SubItemsSO item in SubItems)
                {
                    SubItems SubItemsBE = new SubItems();
                    TranslateSubItemsServiceObjectToBusinessEntity(item, ref SubItemsBE);
                    lstSubItemsBE.Add(SubItemsBE);
                }
                // The whole batch goes to the controller in one call, after every item has been
                // translated.
                List<SubItems> lstSubItems = new SubItemsDataController().InsertMany(lstSubItemsBE);
                foreach (SubItems _itmLC in lstSubItems)
                {
                    SubItemsSO SubItemsSO = new SubItemsSO();
                    TranslateSubItemsBusinessEntityToServiceObject(_itmLC, ref SubItemsSO);
                    lstSubItemsSO.Add(SubItemsSO);
                }


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubItemsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSubItemsSO;
        }


        /// <summary>
        /// Every field of the object, including CreatedOn and CreatedBy, is sent to UpdateOne
        /// exactly as the caller supplied it. Nothing is returned, so any value the data layer
        /// changes is not reflected back.
        /// </summary>
        public void UpdateSubItems(SubItemsSO SubItems)
        {
            try
            {
                SubItems SubItemsBE = new SubItems();
                TranslateSubItemsServiceObjectToBusinessEntity(SubItems, ref SubItemsBE);
                new SubItemsDataController().UpdateOne(SubItemsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubItemsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the full entity list first and then makes a single UpdateMany call for the batch,
        /// rather than one call per item.
        /// </summary>
        public void UpdateManySubItems(List<SubItemsSO> SubItems)
        {
            try
            {
                List<SubItems> lstSubItemsBE = new List<SubItems>();
                foreach (SubItemsSO item in SubItems)
                {
                    SubItems SubItemsBE = new SubItems();
                    TranslateSubItemsServiceObjectToBusinessEntity(item, ref SubItemsBE);
                    lstSubItemsBE.Add(SubItemsBE);

                }
                new SubItemsDataController().UpdateMany(lstSubItemsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubItemsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole object is translated, not only its SubItemsID, so DeleteOne receives a
        /// complete entity.
        /// </summary>
        public void DeleteSubItems(SubItemsSO SubItems)
        {
            try
            {
                SubItems SubItemsBE = new SubItems();
                TranslateSubItemsServiceObjectToBusinessEntity(SubItems, ref SubItemsBE);
                new SubItemsDataController().DeleteOne(SubItemsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubItemsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Like the other batch methods, this translates every item and then makes one DeleteMany
        /// call for the whole list.
        /// </summary>
        public void DeleteManySubItems(List<SubItemsSO> SubItems)
        {
            try
            {
                List<SubItems> lstSubItemsBE = new List<SubItems>();
                foreach (SubItemsSO item in SubItems)
                {
                    SubItems SubItemsBE = new SubItems();
                    TranslateSubItemsServiceObjectToBusinessEntity(item, ref SubItemsBE);
                    lstSubItemsBE.Add(SubItemsBE);
                }
                new SubItemsDataController().DeleteMany(lstSubItemsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubItemsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The search parameter is passed to the controller unchanged. The result is returned from
        /// inside the try, so an exception during conversion never produces a partial list.
        /// </summary>
        public List<SubItemsSO> SubItemsSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SubItemsSO> result = new List<SubItemsSO>();
                List<SubItems> subItemsLst = new SubItemsDataController().Search(parameter);
                foreach (SubItems item in subItemsLst)
                {
                    SubItemsSO subitem = new SubItemsSO();
                    TranslateSubItemsBusinessEntityToServiceObject(item, ref subitem);
                    result.Add(subitem);
                }
                return result;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubItemsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Process many subitems using xml
        /// </summary>
        public List<SubItemsSO> ProcessManySubItemsXML(List<SubItemsSO> items)
        {
            // Follows the same round trip as InsertManySubItems. Inputs are translated to entities
            // and handed together to the controller's ProcessManySubItemsXML, and the entities
            // that come back are translated into new objects.
            List<SubItemsSO> rcsitmSOLst = new List<SubItemsSO>();
            try
            {
                List<SubItems> itemXMLLst = new List<SubItems>();
                foreach (SubItemsSO item in items)
                {
                    SubItems xmlItem = new SubItems();
                    TranslateSubItemsServiceObjectToBusinessEntity(item, ref xmlItem);
                    itemXMLLst.Add(xmlItem);
                }
                List<SubItems> list = new SubItemsDataController().ProcessManySubItemsXML(itemXMLLst);
                foreach (SubItems objRcs in list)
                {
                    SubItemsSO SubItemsSO = new SubItemsSO();
                    TranslateSubItemsBusinessEntityToServiceObject(objRcs, ref SubItemsSO);
                    rcsitmSOLst.Add(SubItemsSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return rcsitmSOLst;
        }

        #region PrivateMethods
        /// <summary>
        /// Translate Business Entity to Service Object
        /// </summary>
        private void TranslateSubItemsBusinessEntityToServiceObject(SubItems _objBE, ref SubItemsSO _objSO)
        {
            // Copies the same thirteen fields as the reverse helper. When either argument is null,
            // it does nothing and leaves the target at its current values. A field added to
            // SubItems or SubItemsSO must be added to both helpers, or it is silently dropped in
            // one direction.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SubItemsID = _objBE.SubItemsID;
                _objSO.InventoryID = _objBE.InventoryID;
                _objSO.ItemID = _objBE.ItemID;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.Quantity = _objBE.Quantity;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }


        /// <summary>
        /// Translate Service Object to Business Entity
        /// </summary>
        private void TranslateSubItemsServiceObjectToBusinessEntity(SubItemsSO _objSO, ref SubItems _objBE)
        {
            // Fills the target entity in place. Every write path in the class goes through this
            // helper, so audit fields such as CreatedOn and LastUpdatedBy reach the controller
            // exactly as the caller set them.
            if (_objBE != null && _objSO != null)
            {

                _objBE.RCount = _objSO.RCount;
                _objBE.SubItemsID = _objSO.SubItemsID;
                _objBE.InventoryID = _objSO.InventoryID;
                _objBE.ItemID = _objSO.ItemID;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.Quantity = _objSO.Quantity;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
