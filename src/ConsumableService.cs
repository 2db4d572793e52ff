/*
 * Serves consumables to callers by converting between ConsumableSO and the data-layer Consumable
 * entity, and handing storage and batch processing to ConsumableDataController. Each public method
 * creates its own controller and maps inputs with
 * TranslateConsumableServiceObjectToBusinessEntity. It makes one controller call and maps any
 * returned entities back with TranslateConsumableBusinessEntityToServiceObject. Both mappers also
 * convert the nested item through the static ItemService translators, building a fresh item object
 * for each consumable. No fields are kept, so calls share no state. Each method logs a caught
 * exception through BVLogger and rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class ConsumableService
    {
        /// <summary>
        /// If GetOne returns null, the mapper's null check skips every assignment, and an empty
        /// ConsumableSO is returned instead of null.
        /// </summary>
        public ConsumableSO GetConsumableByConsumableID(Int32 id)
        {

            ConsumableSO _objBESO = new ConsumableSO();
            try
            {
                Consumable _objBE = new ConsumableDataController().GetOne(id);
                TranslateConsumableBusinessEntityToServiceObject(_objBE, ref _objBESO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ConsumableService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objBESO;
        }

        /// <summary>
        /// Fetches all requested ids in one GetMany call and returns one ConsumableSO per entity,
        /// in the order the controller returns them.
        /// </summary>
        public List<ConsumableSO> GetManyConsumable(List<Int32> id)
        {
            List<ConsumableSO> colItems = new List<ConsumableSO>();
            try
            {
                List<Consumable> obj = new ConsumableDataController().GetMany(id);
                foreach (Consumable _objBE in obj)
                {
                    ConsumableSO _objBESO = new ConsumableSO();
                    TranslateConsumableBusinessEntityToServiceObject(_objBE, ref _objBESO);
                    colItems.Add(_objBESO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ConsumableService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return colItems;
        }

        /// <summary>
        /// Either returns a list or throws, so an empty store gives an empty list, never null.
        /// </summary>
        public List<ConsumableSO> GetAllConsumable()
        {
            List<ConsumableSO> colItems = new List<ConsumableSO>();

            try
            {

                List<Consumable> objList = new ConsumableDataController().GetAll();
                foreach (Consumable _objBE in objList)
                {
                    ConsumableSO _objBESO = new ConsumableSO();
                    TranslateConsumableBusinessEntityToServiceObject(_objBE, ref _objBESO);
                    colItems.Add(_objBESO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ConsumableService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return colItems;
        }

        /// <summary>
        /// Inserts one consumable and returns the caller's own ConsumableSO, updated only with the
        /// ConsumableID of the stored entity. The nested item and all other fields are not read
        /// back.
        /// </summary>
        public ConsumableSO InsertConsumable(ConsumableSO Consumable)
        {

            try
            {
                // The full name makes clear that this is the entity type, because the parameter in
                // this method is also named Consumable.
                BraveNor.LIMS.DAL.BusinessEntities.Consumable obj = new BraveNor.LIMS.DAL.BusinessEntities.Consumable();
                // A null ConsumableSO does not throw here, unlike the calibration mapper. The null
                // check leaves obj at its defaults, and that empty entity is what is passed to
                // InsertOne.
                TranslateConsumableServiceObjectToBusinessEntity(Consumable, ref obj);
                BraveNor.LIMS.DAL.BusinessEntities.Consumable o = new ConsumableDataController().InsertOne(obj);
                Consumable.ConsumableID = o.ConsumableID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ConsumableService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Consumable;
        }
        /// <summary>
        /// Batch insert: all inputs are mapped, stored with one InsertMany call, and then new SOs
        /// are built from the returned entities. The objects in the input list are not updated, so
        /// callers must use the returned list to see what InsertMany produced.
        /// </summary>
        public List<ConsumableSO> InsertManyConsumable(List<ConsumableSO> Consumable)
        {
            List<ConsumableSO> colItems = new List<ConsumableSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Consumable> objList = new List<BraveNor.LIMS.DAL.BusinessEntities.Consumable>();
                foreach (ConsumableSO _objSO in Consumable)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Consumable _objBE = new BraveNor.LIMS.DAL.BusinessEntities.Consumable();
                    TranslateConsumableServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    objList.Add(_objBE);
                }
                // The result list follows what InsertMany returns, so its length and order come
                // from the controller, not from the input list.
                List<BraveNor.LIMS.DAL.BusinessEntities.Consumable> listProducts = new ConsumableDataController().InsertMany(objList);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.Consumable _objBE in listProducts)
                {
                    ConsumableSO _objBESO = new ConsumableSO();
                    TranslateConsumableBusinessEntityToServiceObject(_objBE, ref _objBESO);
                    colItems.Add(_objBESO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ConsumableService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return colItems;

        }

        /// <summary>
        /// Full-record update: every mapped field, including the nested item, is sent to UpdateOne.
        /// </summary>
        public void UpdateConsumable(ConsumableSO Consumable)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Consumable obj = new BraveNor.LIMS.DAL.BusinessEntities.Consumable();
                TranslateConsumableServiceObjectToBusinessEntity(Consumable, ref obj);
                new ConsumableDataController().UpdateOne(obj);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ConsumableService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Null entries are not rejected. Each one becomes a default entity in the batch sent to
        /// UpdateMany, because the mapper skips a null SO without throwing.
        /// </summary>
        public void UpdateManyConsumable(List<ConsumableSO> Consumable)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Consumable> objList = new List<BraveNor.LIMS.DAL.BusinessEntities.Consumable>();
                foreach (ConsumableSO _objSO in Consumable)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Consumable _objBE = new BraveNor.LIMS.DAL.BusinessEntities.Consumable();
                    TranslateConsumableServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    objList.Add(_objBE);
                }
                new ConsumableDataController().UpdateMany(objList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ConsumableService Class -> " +
                   "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// The whole mapped entity, nested item included, goes to DeleteOne, not only the
        /// ConsumableID.
        /// </summary>
        public void DeleteConsumable(ConsumableSO Consumable)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Consumable obj = new BraveNor.LIMS.DAL.BusinessEntities.Consumable();
                TranslateConsumableServiceObjectToBusinessEntity(Consumable, ref obj);
                new ConsumableDataController().DeleteOne(obj);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ConsumableService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// As with the update batch, a null entry becomes a default entity in the DeleteMany batch
        /// rather than an error.
        /// </summary>
        public void DeleteManyConsumable(List<ConsumableSO> Consumable)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Consumable> objList = new List<BraveNor.LIMS.DAL.BusinessEntities.Consumable>();
                foreach (ConsumableSO _objSO in Consumable)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Consumable _objBE = new BraveNor.LIMS.DAL.BusinessEntities.Consumable();
                    TranslateConsumableServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    objList.Add(_objBE);
                }
                new ConsumableDataController().DeleteMany(objList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ConsumableService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller unchanged, and each match is mapped to a new
        /// ConsumableSO.
        /// </summary>
        public List<ConsumableSO> ConsumableSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ConsumableSO> _returnObjects = new List<ConsumableSO>();
                ConsumableDataController _input = new ConsumableDataController();
                List<Consumable> _objList = _input.Search(parameter);
                foreach (Consumable obj in _objList)
                {
                    ConsumableSO _objSO = new ConsumableSO();
                    TranslateConsumableBusinessEntityToServiceObject(obj, ref _objSO);
                    _returnObjects.Add(_objSO);
                }
                return _returnObjects;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ConsumableService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Sends a batch of consumables to the controller's ProcessManyConsumableXML in one call
        /// and returns the mapped results. The output is built from the processed list the
        /// controller returns, so its length and order follow that list, not the input items.
        /// </summary>
        public List<ConsumableSO> ProcessManyConsumableXML(List<ConsumableSO> items)
        {
            List<ConsumableSO> colResults = new List<ConsumableSO>();
            try
            {
                List<Consumable> tobeProcessed = new List<Consumable>();
                foreach (ConsumableSO item in items)
                {
                    Consumable consumableBE = new Consumable();
                    TranslateConsumableServiceObjectToBusinessEntity(item, ref consumableBE);
                    tobeProcessed.Add(consumableBE);
                }
                // Every input is mapped before this single call, so the controller sees the whole
                // batch at once; a failure here means no results are returned to the caller.
                List<Consumable> processed = new ConsumableDataController().ProcessManyConsumableXML(tobeProcessed);
                foreach (Consumable item in processed)
                {
                    ConsumableSO consumableSO = new ConsumableSO();
                    TranslateConsumableBusinessEntityToServiceObject(item, ref consumableSO);
                    colResults.Add(consumableSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary AssetClientContactToReportService " +
                    "Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return colResults;
        }

        /// <summary>
        /// Copies entity values onto an existing ConsumableSO only when both objects are non-null;
        /// otherwise nothing is assigned. The nested Item is mapped into a new ItemSO through the
        /// static ItemService translator, and that ItemSO replaces whatever ItemSO the target
        /// already held.
        /// </summary>
        private void TranslateConsumableBusinessEntityToServiceObject(Consumable _objBE, ref ConsumableSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ConsumableID = _objBE.ConsumableID;
                _objSO.IsPurchased = _objBE.IsPurchased;
                _objSO.UNNumber = _objBE.UNNumber;
                _objSO.Type = _objBE.Type;
                _objSO.Concentration = _objBE.Concentration;
                _objSO.ConcentrationUnitID = _objBE.ConcentrationUnitID;
                // A new ItemSO is created even when the entity's Item is null; the result then
                // depends on how ItemService handles a null source.
                ItemSO _objItem = new ItemSO();
                ItemService.TranslateItemBusinessEntityToServiceObject(_objBE.Item, ref _objItem);
                _objSO.ItemSO = _objItem;
                _objSO.ActionRequired = _objBE.ActionRequired;

            }
        }

        /// <summary>
        /// Reverse mapping with the same null guard, so a null input leaves the entity at its
        /// defaults instead of throwing. RCount is copied in both directions here, unlike the
        /// calibration mappers. The nested ItemSO is mapped into a new Item through ItemService,
        /// which is then assigned to the entity.
        /// </summary>
        private void TranslateConsumableServiceObjectToBusinessEntity(ConsumableSO _objSO, ref Consumable _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ConsumableID = _objSO.ConsumableID;
                _objBE.IsPurchased = _objSO.IsPurchased;
                _objBE.UNNumber = _objSO.UNNumber;
                _objBE.Type = _objSO.Type;
                _objBE.Concentration = _objSO.Concentration;
                _objBE.ConcentrationUnitID = _objSO.ConcentrationUnitID;
                Item _objItem = new Item();
                ItemService.TranslateItemServiceObjectToBusinessEntity(_objSO.ItemSO, ref _objItem);
                _objBE.Item = _objItem;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
