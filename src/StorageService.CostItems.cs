/*
 * Provides data operations for three kinds of record: cost items, cost item categories and cost
 * item units. Every public method follows one path. Incoming service objects are copied field by
 * field into data-layer entities through private translate helpers. They are then handed to a data
 * controller created for that call alone. For reads and batch inserts, the entities that come back
 * are copied into new service objects. Any exception is logged with a message fixed per record
 * kind and rethrown unchanged, and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class StorageService
    {
        /// <summary>
        /// Inserts one cost item and returns the same instance the caller passed in, not a new
        /// object. Only CreatedBy, CreatedOn and CostItemID are copied back from the stored entity.
        /// Any other value the data layer sets on insert stays as the caller supplied it.
        /// </summary>
        public CostItemSO InsertCostItem(CostItemSO costItem)
        {
            try
            {
                CostItem objBE = new CostItem();
                TranslateCostItemServiceObjectToBusinessEntity(costItem, ref  objBE);
                // objBE is replaced by the entity InsertOne returns, so the three generated values
                // read below come from that returned entity and not from the one built above.
                objBE = new CostItemDataController().InsertOne(objBE);
                costItem.CreatedBy = objBE.CreatedBy;
                costItem.CreatedOn = objBE.CreatedOn;
                costItem.CostItemID = objBE.CostItemID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the data-layer error after it has been logged.
                throw;
            }

            return costItem;
        }
        /// <summary>
        /// Unlike the single insert, the caller's objects are not updated here. The result is a
        /// fresh list built from whatever InsertMany returns, so every mapped field reflects the
        /// stored entities. A null list throws at the first foreach and is logged and rethrown.
        /// </summary>
        public List<CostItemSO> InsertManyCostItem(List<CostItemSO> costItem)
        {
            List<CostItemSO> costItemSO =
                new List<CostItemSO>();
            try
            {
                List<CostItem> costItemBE =
                    new List<CostItem>();

                // All items are translated before any insert is sent. A null element fails here,
                // inside the translate helper, and then nothing has been inserted.
                foreach (CostItemSO objSO in costItem)
                {
                    CostItem objBE = new CostItem();
                    TranslateCostItemServiceObjectToBusinessEntity(objSO, ref  objBE);
                    costItemBE.Add(objBE);
                }

                // The returned list has one service object per entity yielded by InsertMany, in
                // that order. Its length therefore follows the controller's result, not the input
                // count.
                foreach (CostItem objBE in new CostItemDataController().InsertMany(costItemBE))
                {
                    CostItemSO objSO = new CostItemSO();
                    TranslateCostItemBusinessEntityToServiceObject(objBE, ref objSO);
                    costItemSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return costItemSO;
        }
        /// <summary>
        /// Every mapped field is sent, including CreatedBy and CreatedOn. Any field the caller left
        /// at its default is passed to UpdateOne as that default.
        /// </summary>
        public void UpdateCostItem(CostItemSO costItem)
        {
            try
            {
                CostItem objBE = new CostItem();
                TranslateCostItemServiceObjectToBusinessEntity(costItem, ref  objBE);
                new CostItemDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds the full entity list first and then makes a single UpdateMany call. An exception
        /// during translation stops the method before any update reaches the controller.
        /// </summary>
        public void UpdateManyCostItem(List<CostItemSO> costItem)
        {
            try
            {
                List<CostItem> costItemBE =
                    new List<CostItem>();

                foreach (CostItemSO objSO in costItem)
                {
                    CostItem objBE = new CostItem();
                    TranslateCostItemServiceObjectToBusinessEntity(objSO, ref  objBE);
                    costItemBE.Add(objBE);
                }

                // Nothing is returned, so any values the data layer changes during the update are
                // not seen by the caller.
                new CostItemDataController().UpdateMany(costItemBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The complete object is translated and passed to DeleteOne, not just its ID.
        /// </summary>
        public void DeleteCostItem(CostItemSO costItem)
        {
            try
            {
                CostItem objBE = new CostItem();
                TranslateCostItemServiceObjectToBusinessEntity(costItem, ref  objBE);
                new CostItemDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Mirrors UpdateManyCostItem: translate everything, then make one DeleteMany call with the
        /// whole list.
        /// </summary>
        public void DeleteManyCostItem(List<CostItemSO> costItem)
        {
            try
            {
                List<CostItem> costItemBE =
                    new List<CostItem>();

                foreach (CostItemSO objSO in costItem)
                {
                    CostItem objBE = new CostItem();
                    TranslateCostItemServiceObjectToBusinessEntity(objSO, ref  objBE);
                    costItemBE.Add(objBE);
                }

                new CostItemDataController().DeleteMany(costItemBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The search parameter goes to the controller untouched. This method only converts each
        /// matching entity into a service object, and an empty match set gives an empty list.
        /// </summary>
        public List<CostItemSO> CostItemSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<CostItemSO> costItemSO =
                    new List<CostItemSO>();

                foreach (CostItem objBE in new CostItemDataController().Search(parameter))
                {
                    CostItemSO objSO = new CostItemSO();
                    TranslateCostItemBusinessEntityToServiceObject(objBE, ref objSO);
                    costItemSO.Add(objSO);
                }
                // The return sits inside the try, so a failure while enumerating the search result
                // or translating an entity is still logged before it is rethrown.
                return costItemSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Copies all 21 mapped cost item fields, including RCount and the audit fields, from
        /// entity to service object. A property added to both types needs a line here and one in
        /// the reverse method below. Otherwise its value is dropped in that direction without any
        /// error.
        /// </summary>
        private void TranslateCostItemBusinessEntityToServiceObject(CostItem _objBE, ref CostItemSO _objSO)
        {

                    // Each assignment copies the value as it stands, with no null checks or
                    // conversions, so a null entity throws on this first line.
                    _objSO.RCount  =     _objBE.RCount;
                    _objSO.CostItemID  =     _objBE.CostItemID;
                    _objSO.LocationID  =     _objBE.LocationID;
                    _objSO.CostItemCategoryID  =     _objBE.CostItemCategoryID;
                    _objSO.CostItemUnitID  =     _objBE.CostItemUnitID;
                    _objSO.CostCode  =     _objBE.CostCode;
                    _objSO.CostDesc  =     _objBE.CostDesc;
                    _objSO.CostAmount  =     _objBE.CostAmount;
                    _objSO.ObjectVal  =     _objBE.ObjectVal;
                    _objSO.ObjectType  =     _objBE.ObjectType;
                    _objSO.ObjectKey  =     _objBE.ObjectKey;
                    _objSO.Active  =     _objBE.Active;
                    _objSO.CreatedBy  =     _objBE.CreatedBy;
                    _objSO.CreatedOn  =     _objBE.CreatedOn;
                    _objSO.LastUpdatedBy  =     _objBE.LastUpdatedBy;
                    _objSO.LastUpdatedOn  =     _objBE.LastUpdatedOn;
                    _objSO.Flags  =     _objBE.Flags;
                    _objSO.FlexItemNo = _objBE.FlexItemNo;
                    _objSO.AdditionalDesc = _objBE.AdditionalDesc;
                    _objSO.QuoteDesc = _objBE.QuoteDesc;
                    _objSO.QuoteAdditionalDesc = _objBE.QuoteAdditionalDesc;

        }
        /// <summary>
        /// Exact reverse of the method above, field for field. Every write path in this file
        /// depends on it, so the two lists must stay in step.
        /// </summary>
        private void TranslateCostItemServiceObjectToBusinessEntity(CostItemSO _objSO, ref CostItem _objBE)
        {

                    _objBE.RCount  =     _objSO.RCount;
                    _objBE.CostItemID  =     _objSO.CostItemID;
                    _objBE.LocationID  =     _objSO.LocationID;
                    _objBE.CostItemCategoryID  =     _objSO.CostItemCategoryID;
                    _objBE.CostItemUnitID  =     _objSO.CostItemUnitID;
                    _objBE.CostCode  =     _objSO.CostCode;
                    _objBE.CostDesc  =     _objSO.CostDesc;
                    _objBE.CostAmount  =     _objSO.CostAmount;
                    _objBE.ObjectVal  =     _objSO.ObjectVal;
                    _objBE.ObjectType  =     _objSO.ObjectType;
                    _objBE.ObjectKey  =     _objSO.ObjectKey;
                    _objBE.Active  =     _objSO.Active;
                    _objBE.CreatedBy  =     _objSO.CreatedBy;
                    _objBE.CreatedOn  =     _objSO.CreatedOn;
                    _objBE.LastUpdatedBy  =     _objSO.LastUpdatedBy;
                    _objBE.LastUpdatedOn  =     _objSO.LastUpdatedOn;
                    _objBE.Flags  =     _objSO.Flags;
                    _objBE.FlexItemNo = _objSO.FlexItemNo;
                    _objBE.AdditionalDesc = _objSO.AdditionalDesc;
                    _objBE.QuoteDesc = _objSO.QuoteDesc;
                    _objBE.QuoteAdditionalDesc = _objSO.QuoteAdditionalDesc;

        }

        /// <summary>
        /// The result object is created before the try. When GetOne succeeds, its fields are
        /// overwritten by the translation.
        /// </summary>
        public CostItemCategorySO GetCostItemCategoryByID(int id)
        {
			CostItemCategorySO CostItemCategorySO = new CostItemCategorySO();
            try
            {
               // If GetOne yields null for an unknown id, the translate call below throws
               // NullReferenceException on its first field. That exception is logged and rethrown
               // rather than an empty object being returned.
               CostItemCategory objBE = new CostItemCategoryDataController().GetOne(id);
                TranslateCostItemCategoryBusinessEntityToServiceObject(objBE, ref CostItemCategorySO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return CostItemCategorySO;
        }
        /// <summary>
        /// The id list is passed to GetMany as given. The output holds one service object per
        /// entity returned, so ids with no match simply produce no entry.
        /// </summary>
        public List<CostItemCategorySO> GetManyCostItemCategory(List<int> id)
        {
            List<CostItemCategorySO> CostItemCategorySO = new List<CostItemCategorySO>();
            try
            {
                foreach (CostItemCategory objBE in new CostItemCategoryDataController().GetMany(id))
                {
                    CostItemCategorySO objSO = new CostItemCategorySO();
                    TranslateCostItemCategoryBusinessEntityToServiceObject(objBE, ref objSO);
                    CostItemCategorySO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return CostItemCategorySO;
        }
        /// <summary>
        /// Loads every category through GetAll and converts each one. An empty store yields an
        /// empty list, not null.
        /// </summary>
        public List<CostItemCategorySO> GetAllCostItemCategory()
        {
            List<CostItemCategorySO> CostItemCategorySO =
                new List<CostItemCategorySO>();
            try
            {
                foreach (CostItemCategory objBE in new CostItemCategoryDataController().GetAll())
                {
                    CostItemCategorySO objSO = new CostItemCategorySO();
                    TranslateCostItemCategoryBusinessEntityToServiceObject(objBE, ref objSO);
                    CostItemCategorySO.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return CostItemCategorySO;
        }
        /// <summary>
        /// Same pattern as InsertCostItem. The caller's object is updated with only CreatedBy,
        /// CreatedOn and the generated CostItemCategoryID from the entity InsertOne returns, and
        /// that same object is returned.
        /// </summary>
        public CostItemCategorySO InsertCostItemCategory(CostItemCategorySO CostItemCategory)
        {
            try
            {
                CostItemCategory objBE = new CostItemCategory();
                TranslateCostItemCategoryServiceObjectToBusinessEntity(CostItemCategory, ref  objBE);
                objBE = new CostItemCategoryDataController().InsertOne(objBE);
                CostItemCategory.CreatedBy = objBE.CreatedBy;
                CostItemCategory.CreatedOn = objBE.CreatedOn;
                CostItemCategory.CostItemCategoryID = objBE.CostItemCategoryID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return CostItemCategory;
        }
        /// <summary>
        /// Returns new service objects built from InsertMany's result. The input objects are left
        /// without their generated IDs.
        /// </summary>
        public List<CostItemCategorySO> InsertManyCostItemCategory(List<CostItemCategorySO> CostItemCategory)
        {
            List<CostItemCategorySO> CostItemCategorySO =
                new List<CostItemCategorySO>();
            try
            {
                List<CostItemCategory> CostItemCategoryBE =
                    new List<CostItemCategory>();

                // Translation of every item finishes before the single InsertMany call, so a null
                // element aborts the batch before anything is sent.
                foreach (CostItemCategorySO objSO in CostItemCategory)
                {
                    CostItemCategory objBE = new CostItemCategory();
                    TranslateCostItemCategoryServiceObjectToBusinessEntity(objSO, ref  objBE);
                    CostItemCategoryBE.Add(objBE);
                }

                foreach (CostItemCategory objBE in new CostItemCategoryDataController().InsertMany(CostItemCategoryBE))
                {
                    CostItemCategorySO objSO = new CostItemCategorySO();
                    TranslateCostItemCategoryBusinessEntityToServiceObject(objBE, ref objSO);
                    CostItemCategorySO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return CostItemCategorySO;
        }
        /// <summary>
        /// Sends all ten mapped category fields to UpdateOne, audit fields included, exactly as the
        /// caller supplied them.
        /// </summary>
        public void UpdateCostItemCategory(CostItemCategorySO CostItemCategory)
        {
            try
            {
                CostItemCategory objBE = new CostItemCategory();
                TranslateCostItemCategoryServiceObjectToBusinessEntity(CostItemCategory, ref  objBE);
                new CostItemCategoryDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds the whole entity list, then makes one UpdateMany call. Nothing is returned to
        /// reflect the stored result.
        /// </summary>
        public void UpdateManyCostItemCategory(List<CostItemCategorySO> CostItemCategory)
        {
            try
            {
                List<CostItemCategory> CostItemCategoryBE =
                    new List<CostItemCategory>();

                foreach (CostItemCategorySO objSO in CostItemCategory)
                {
                    CostItemCategory objBE = new CostItemCategory();
                    TranslateCostItemCategoryServiceObjectToBusinessEntity(objSO, ref  objBE);
                    CostItemCategoryBE.Add(objBE);
                }

                new CostItemCategoryDataController().UpdateMany(CostItemCategoryBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Passes the fully translated category to DeleteOne rather than only its ID.
        /// </summary>
        public void DeleteCostItemCategory(CostItemCategorySO CostItemCategory)
        {
            try
            {
                CostItemCategory objBE = new CostItemCategory();
                TranslateCostItemCategoryServiceObjectToBusinessEntity(CostItemCategory, ref  objBE);
                new CostItemCategoryDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates each category, then sends the full list in one DeleteMany call.
        /// </summary>
        public void DeleteManyCostItemCategory(List<CostItemCategorySO> CostItemCategory)
        {
            try
            {
                List<CostItemCategory> CostItemCategoryBE =
                    new List<CostItemCategory>();

                foreach (CostItemCategorySO objSO in CostItemCategory)
                {
                    CostItemCategory objBE = new CostItemCategory();
                    TranslateCostItemCategoryServiceObjectToBusinessEntity(objSO, ref  objBE);
                    CostItemCategoryBE.Add(objBE);
                }

                new CostItemCategoryDataController().DeleteMany(CostItemCategoryBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Forwards the parameter unchanged and converts each matching category. The return inside
        /// the try keeps enumeration and translation errors within the logging catch.
        /// </summary>
        public List<CostItemCategorySO> CostItemCategorySearch(WCFSearchParameter parameter)
        {
            try
            {
                List<CostItemCategorySO> CostItemCategorySO =
                    new List<CostItemCategorySO>();

                foreach (CostItemCategory objBE in new CostItemCategoryDataController().Search(parameter))
                {
                    CostItemCategorySO objSO = new CostItemCategorySO();
                    TranslateCostItemCategoryBusinessEntityToServiceObject(objBE, ref objSO);
                    CostItemCategorySO.Add(objSO);
                }
                return CostItemCategorySO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies the ten category fields one to one. The list must match the reverse method below,
        /// or a field will be lost on reads or on writes.
        /// </summary>
        private void TranslateCostItemCategoryBusinessEntityToServiceObject(CostItemCategory _objBE, ref CostItemCategorySO _objSO)
        {

            _objSO.RCount = _objBE.RCount;
            _objSO.Active = _objBE.Active;
            _objSO.CostItemCategoryCode = _objBE.CostItemCategoryCode;
            _objSO.CostItemCategoryDesc = _objBE.CostItemCategoryDesc;
            _objSO.CostItemCategoryID = _objBE.CostItemCategoryID;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;

        }

        /// <summary>
        /// Reverse of the category read mapping. It is used by every category insert, update and
        /// delete in this file.
        /// </summary>
        private void TranslateCostItemCategoryServiceObjectToBusinessEntity(CostItemCategorySO _objSO, ref CostItemCategory _objBE)
        {

            _objBE.RCount = _objSO.RCount;
            _objBE.Active = _objSO.Active;
            _objBE.CostItemCategoryCode = _objSO.CostItemCategoryCode;
            _objBE.CostItemCategoryDesc = _objSO.CostItemCategoryDesc;
            _objBE.CostItemCategoryID = _objSO.CostItemCategoryID;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;

        }



        /// <summary>
        /// The result is built before the try and filled from GetOne. A null entity makes the
        /// translation throw, and that exception is logged and rethrown.
        /// </summary>
        public CostItemUnitSO GetCostItemUnitByID(int id)
        {
			CostItemUnitSO CostItemUnitSO = new CostItemUnitSO();
            try
            {
               CostItemUnit objBE = new CostItemUnitDataController().GetOne(id);
                TranslateCostItemUnitBusinessEntityToServiceObject(objBE, ref CostItemUnitSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return CostItemUnitSO;
        }
        /// <summary>
        /// One service object per unit that GetMany returns. Ids with no match produce no entry,
        /// and their order follows the controller's result.
        /// </summary>
        public List<CostItemUnitSO> GetManyCostItemUnit(List<int> id)
        {
            List<CostItemUnitSO> CostItemUnitSO = new List<CostItemUnitSO>();
            try
            {
                foreach (CostItemUnit objBE in new CostItemUnitDataController().GetMany(id))
                {
                    CostItemUnitSO objSO = new CostItemUnitSO();
                    TranslateCostItemUnitBusinessEntityToServiceObject(objBE, ref objSO);
                    CostItemUnitSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return CostItemUnitSO;
        }
        /// <summary>
        /// Returns every unit from GetAll converted to service objects, or an empty list when there
        /// are none.
        /// </summary>
        public List<CostItemUnitSO> GetAllCostItemUnit()
        {
            List<CostItemUnitSO> CostItemUnitSO =
                new List<CostItemUnitSO>();
            try
            {
                foreach (CostItemUnit objBE in new CostItemUnitDataController().GetAll())
                {
                    CostItemUnitSO objSO = new CostItemUnitSO();
                    TranslateCostItemUnitBusinessEntityToServiceObject(objBE, ref objSO);
                    CostItemUnitSO.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return CostItemUnitSO;
        }
        /// <summary>
        /// Updates the caller's object with only CreatedBy, CreatedOn and the generated
        /// CostItemUnitID, then returns that same instance.
        /// </summary>
        public CostItemUnitSO InsertCostItemUnit(CostItemUnitSO CostItemUnit)
        {
            try
            {
                CostItemUnit objBE = new CostItemUnit();
                TranslateCostItemUnitServiceObjectToBusinessEntity(CostItemUnit, ref  objBE);
                // The returned entity replaces objBE, so the three values copied below are the
                // ones the data layer produced.
                objBE = new CostItemUnitDataController().InsertOne(objBE);
                CostItemUnit.CreatedBy = objBE.CreatedBy;
                CostItemUnit.CreatedOn = objBE.CreatedOn;
                CostItemUnit.CostItemUnitID = objBE.CostItemUnitID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return CostItemUnit;
        }
        /// <summary>
        /// Builds a fresh result list from InsertMany's output. The caller's input objects are not
        /// given their new IDs.
        /// </summary>
        public List<CostItemUnitSO> InsertManyCostItemUnit(List<CostItemUnitSO> CostItemUnit)
        {
            List<CostItemUnitSO> CostItemUnitSO =
                new List<CostItemUnitSO>();
            try
            {
                List<CostItemUnit> CostItemUnitBE =
                    new List<CostItemUnit>();

                foreach (CostItemUnitSO objSO in CostItemUnit)
                {
                    CostItemUnit objBE = new CostItemUnit();
                    TranslateCostItemUnitServiceObjectToBusinessEntity(objSO, ref  objBE);
                    CostItemUnitBE.Add(objBE);
                }

                foreach (CostItemUnit objBE in new CostItemUnitDataController().InsertMany(CostItemUnitBE))
                {
                    CostItemUnitSO objSO = new CostItemUnitSO();
                    TranslateCostItemUnitBusinessEntityToServiceObject(objBE, ref objSO);
                    CostItemUnitSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return CostItemUnitSO;
        }
        /// <summary>
        /// Every mapped unit field is sent to UpdateOne as supplied, including audit values the
        /// caller may have left at defaults.
        /// </summary>
        public void UpdateCostItemUnit(CostItemUnitSO CostItemUnit)
        {
            try
            {
                CostItemUnit objBE = new CostItemUnit();
                TranslateCostItemUnitServiceObjectToBusinessEntity(CostItemUnit, ref  objBE);
                new CostItemUnitDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates the whole list before one UpdateMany call. A failure on any element means no
        /// update is sent for any of them.
        /// </summary>
        public void UpdateManyCostItemUnit(List<CostItemUnitSO> CostItemUnit)
        {
            try
            {
                List<CostItemUnit> CostItemUnitBE =
                    new List<CostItemUnit>();

                foreach (CostItemUnitSO objSO in CostItemUnit)
                {
                    CostItemUnit objBE = new CostItemUnit();
                    TranslateCostItemUnitServiceObjectToBusinessEntity(objSO, ref  objBE);
                    CostItemUnitBE.Add(objBE);
                }

                new CostItemUnitDataController().UpdateMany(CostItemUnitBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
}
