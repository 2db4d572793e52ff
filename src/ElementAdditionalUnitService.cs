/*
 * Converts between ElementAdditionalUnitSO service objects and the data layer's
 * ElementAdditionalUnit business entities, and passes each read, insert, update, delete, search
 * and batch-processing request to an ElementAdditionalUnitDataController. Requests go out through
 * the service-to-entity translator and results come back through the entity-to-service translator,
 * which copy the same nineteen fields in opposite directions. Each public method creates its own
 * controller, so the class keeps no state between calls. Every public method logs any exception
 * through BVLogger and rethrows it, so callers still receive the original failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// ElementAdditionalUnitService retrieve the ElementAdditionalUnit ServiceObject
    /// </summary>
    public class ElementAdditionalUnitService
    {
        /// <summary>
        /// This method get the ElementAdditionalUnit ServiceObject
        /// </summary>
        /// <param name="id">Integer: ElementAdditionalUnit ElementAdditionalUnitID.</param>
        /// <returns>ElementAdditionalUnitSO Object</returns>
        public ElementAdditionalUnitSO GetElementAdditionalUnitByElementAdditionalUnitID(int id)
        {
            // Created before the try so a result always exists. If GetOne yields null, the
            // translator copies nothing, and the caller receives this freshly constructed object
            // rather than null.
            var returnObject = new ElementAdditionalUnitSO();

            try
            {
                // A new controller is built for every call, so no connection or cache is shared
                // between this and the other methods of the service.
                var businessEntityObject = new BraveNor.LIMS.DAL.BusinessLogic.ElementAdditionalUnitDataController().GetOne(id);

                // The translator fills the existing returnObject property by property; it never
                // replaces the instance.
                TranslateElementAdditionalUnitBusinessEntityToServiceObject(businessEntityObject, ref returnObject);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ElementAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace once it
                // has been logged; the same pattern closes every method below.
                throw;
            }

            return returnObject;
        }

        /// <summary>
        /// This method get many ElementAdditionalUnit ServiceObjects
        /// </summary>
        /// <param name="id">Integer List: ElementAdditionalUnit ElementAdditionalUnitID.</param>
        /// <returns>ElementAdditionalUnit Object</returns>
        public List<ElementAdditionalUnitSO> GetManyElementAdditionalUnit(List<int> id)
        {
            // The result list has one entry per entity the controller returns, in the controller's
            // order, not necessarily one per requested id.
            var returnObject = new List<ElementAdditionalUnitSO>();

            try
            {
                // The whole id list goes to the controller in a single call; requested ids that
                // match nothing simply produce no entry.
                var businessEntityObjectList = new BraveNor.LIMS.DAL.BusinessLogic.ElementAdditionalUnitDataController().GetMany(id);
                foreach (var item in businessEntityObjectList)
                {
                    var responseObject = new ElementAdditionalUnitSO();

                    // A null entry from the controller is not skipped. The translator's null guard
                    // leaves it as an uncopied, default SO, which is still added to the list.
                    TranslateElementAdditionalUnitBusinessEntityToServiceObject(item, ref responseObject);

                    returnObject.Add(responseObject);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ElementAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return returnObject;
        }

        /// <summary>
        /// This method get all the ElementAdditionalUnit ServiceObjects
        /// </summary>
        /// <returns>ElementAdditionalUnitSO List</returns>
        public List<ElementAdditionalUnitSO> GetAllElementAdditionalUnit()
        {
            // Same build-then-translate pattern as GetManyElementAdditionalUnit, but with no
            // filter: every entity GetAll returns becomes one service object.
            var returnObject = new List<ElementAdditionalUnitSO>();

            try
            {
                var businessEntityObjectList = new BraveNor.LIMS.DAL.BusinessLogic.ElementAdditionalUnitDataController().GetAll();
                foreach (var item in businessEntityObjectList)
                {
                    var responseObject = new ElementAdditionalUnitSO();

                    TranslateElementAdditionalUnitBusinessEntityToServiceObject(item, ref responseObject);

                    returnObject.Add(responseObject);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ElementAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return returnObject;
        }

        /// <summary>
        /// This method insert an ElementAdditionalUnit ServiceObject and return it back.
        /// </summary>
        /// <param name="ElementAdditionalUnit">ElementAdditionalUnitSO: ElementAdditionalUnit object that have to be inserted.</param>
        /// <returns>newly inserted ElementAdditionalUnit</returns>
        public ElementAdditionalUnitSO InsertElementAdditionalUnit(ElementAdditionalUnitSO ElementAdditionalUnit)
        {
            // No local result is created here. The caller's own object is filled in and returned,
            // so the argument must not be null: the write-back after the insert dereferences it.
            try
            {
                var elementAdditionalUnitBE = new BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit();

                // The whole SO is copied, including its ElementAdditionalUnitID, CreatedOn and
                // CreatedBy, before InsertOne sees it.
                TranslateElementAdditionalUnitServiceObjectToBusinessEntity(ElementAdditionalUnit, ref elementAdditionalUnitBE);

                var returnObjectBE = new BraveNor.LIMS.DAL.BusinessLogic.ElementAdditionalUnitDataController().InsertOne(elementAdditionalUnitBE);

                // Only the three fields the insert can assign are copied back onto the caller's
                // object. Every other field keeps the value the caller sent, even if InsertOne
                // changed it on the returned entity.
                ElementAdditionalUnit.CreatedBy = returnObjectBE.CreatedBy;
                ElementAdditionalUnit.CreatedOn = returnObjectBE.CreatedOn;
                ElementAdditionalUnit.ElementAdditionalUnitID = returnObjectBE.ElementAdditionalUnitID;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ElementAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // The returned reference is the same instance that was passed in, not a copy.
            return ElementAdditionalUnit;
        }

        /// <summary>
        /// This method insert many ElementAdditionalUnit ServiceObject and return it back.
        /// </summary>
        /// <param name="ElementAdditionalUnit">ElementAdditionalUnit List: ElementAdditionalUnit items that has to be inserted.</param>
        /// <returns>newly inserted ElementAdditionalUnit List</returns>
        public List<ElementAdditionalUnitSO> InsertManyElementAdditionalUnit(List<ElementAdditionalUnitSO> ElementAdditionalUnit)
        {
            // Unlike the single insert, this method returns new SO instances built from the
            // controller's results. The objects in the argument list are never updated with their
            // new ids.
            var returnedObject = new List<ElementAdditionalUnitSO>();

            try
            {
                var requestObjectListBE = new List<BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit>();

                // Every item is translated before any database call, so InsertMany receives the
                // complete batch in one call.
                foreach (var item in ElementAdditionalUnit)
                {
                    var elementAdditionalUnitBE = new BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit();

                    TranslateElementAdditionalUnitServiceObjectToBusinessEntity(item, ref elementAdditionalUnitBE);

                    requestObjectListBE.Add(elementAdditionalUnitBE);
                }

                var returnObjectListBE = new BraveNor.LIMS.DAL.BusinessLogic.ElementAdditionalUnitDataController().InsertMany(requestObjectListBE);

                // The output is built from whatever InsertMany returns. Its count and order follow
                // the controller, not the input list.
                foreach (var item in returnObjectListBE)
                {
                    var responseObject = new ElementAdditionalUnitSO();

                    TranslateElementAdditionalUnitBusinessEntityToServiceObject(item, ref responseObject);

                    returnedObject.Add(responseObject);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ElementAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return returnedObject;
        }

        /// <summary>
        /// This method update a ElementAdditionalUnit ServiceObject.
        /// </summary>
        /// <param name="ElementAdditionalUnit">ElementAdditionalUnitSO: ElementAdditionalUnit object that is to be updated.</param>
        public void UpdateElementAdditionalUnit(ElementAdditionalUnitSO ElementAdditionalUnit)
        {
            // Nothing is returned, so callers that need the stored values must read the record
            // again, for example with GetElementAdditionalUnitByElementAdditionalUnitID.
            try
            {
                var elementAdditionalUnitBE = new BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit();

                // All fields are sent, including CreatedOn and CreatedBy as the caller supplied
                // them. Whatever the controller does with them decides whether they are written.
                TranslateElementAdditionalUnitServiceObjectToBusinessEntity(ElementAdditionalUnit, ref elementAdditionalUnitBE);

                new BraveNor.LIMS.DAL.BusinessLogic.ElementAdditionalUnitDataController().UpdateOne(elementAdditionalUnitBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ElementAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method update many ElementAdditionalUnit ServiceObject.
        /// </summary>
        /// <param name="ElementAdditionalUnit">ElementAdditionalUnit List: ElementAdditionalUnit items that are to be updated.</param>
        public void UpdateManyElementAdditionalUnit(List<ElementAdditionalUnitSO> ElementAdditionalUnit)
        {
            // As with the single update, every item in the list is converted in full before the
            // controller is called.
            try
            {
                var requestObjectListBE = new List<BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit>();

                foreach (var item in ElementAdditionalUnit)
                {
                    var elementAdditionalUnitBE = new BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit();

                    TranslateElementAdditionalUnitServiceObjectToBusinessEntity(item, ref elementAdditionalUnitBE);

                    requestObjectListBE.Add(elementAdditionalUnitBE);
                }

                // The batch goes to UpdateMany in one call. An exception during translation above
                // therefore stops the method before any update is sent.
                new BraveNor.LIMS.DAL.BusinessLogic.ElementAdditionalUnitDataController().UpdateMany(requestObjectListBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ElementAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method delete a ElementAdditionalUnit ServiceObject.
        /// </summary>
        /// <param name="ElementAdditionalUnit">ElementAdditionalUnitSO: ElementAdditionalUnit object that is to be deleted.</param>
        public void DeleteElementAdditionalUnit(ElementAdditionalUnitSO ElementAdditionalUnit)
        {
            // The whole service object is translated, not just its id. UpdateOne and DeleteOne
            // receive the same kind of fully populated entity.
            try
            {
                var elementAdditionalUnitBE = new BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit();

                TranslateElementAdditionalUnitServiceObjectToBusinessEntity(ElementAdditionalUnit, ref elementAdditionalUnitBE);

                // A null argument is not rejected here: the translator leaves the entity at its
                // defaults, and that entity is what DeleteOne receives.
                new BraveNor.LIMS.DAL.BusinessLogic.ElementAdditionalUnitDataController().DeleteOne(elementAdditionalUnitBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ElementAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method delete a ElementAdditionalUnits ServiceObject.
        /// </summary>
        /// <param name="ElementAdditionalUnit">ElementAdditionalUnitSO List: ElementAdditionalUnit items that are to be deleted.</param>
        public void DeleteManyElementAdditionalUnit(List<ElementAdditionalUnitSO> ElementAdditionalUnit)
        {
            try
            {
                // This local holds the batch list, while elementAdditionalUnit inside the loop is
                // the single entity being filled.
                var elementAdditionalUnitBE = new List<BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit>();

                foreach (var item in ElementAdditionalUnit)
                {
                    var elementAdditionalUnit = new BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit();

                    TranslateElementAdditionalUnitServiceObjectToBusinessEntity(item, ref elementAdditionalUnit);

                    elementAdditionalUnitBE.Add(elementAdditionalUnit);
                }

                // One DeleteMany call carries the whole list once every item has been translated.
                new BraveNor.LIMS.DAL.BusinessLogic.ElementAdditionalUnitDataController().DeleteMany(elementAdditionalUnitBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ElementAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method returns the List of ElementAdditionalUnit ServiceObjects
        /// for the specified criteria in WCFSearchParameter
        /// </summary>
        /// <param name="parameter">WCFSearchParameter Object describing the search criteria  </param>
        /// <returns>ElementAdditionalUnitSO List</returns> 
        public List<ElementAdditionalUnitSO> ElementAdditionalUnitSearch(WCFSearchParameter parameter)
        {
            // The list is created outside the try so the loop can fill it, but it is returned from
            // inside the try once all items are translated.
            var returnObject = new List<ElementAdditionalUnitSO>();
            try
            {
                // The search criteria object is passed to the controller unchanged; this method
                // adds no filtering of its own.
                var boList = new BraveNor.LIMS.DAL.BusinessLogic.ElementAdditionalUnitDataController().Search(parameter);
                foreach (var item in boList)
                {
                    var itemNew = new ElementAdditionalUnitSO();
                    // RCount travels with each item, so a caller paging through results can read
                    // the total from any returned element.
                    TranslateElementAdditionalUnitBusinessEntityToServiceObject(item, ref itemNew);
                    returnObject.Add(itemNew);
                }
                return returnObject;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ElementAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every incoming item to an entity, hands the complete list to the controller's
        /// method of the same name in one call, then translates each entity it returns into a new
        /// SO. The input objects are not modified, and the output count follows the controller.
        /// </summary>
        public List<ElementAdditionalUnitSO> ProcessManyElementAdditionalUnitXML(List<ElementAdditionalUnitSO> items)
        {
            var returnObject = new List<ElementAdditionalUnitSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit> itemList = new List<BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit>();
                // A null items list makes the foreach throw; that exception is logged and rethrown
                // like any other.
                foreach (var item in items)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit itemOne = new BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit();
                    TranslateElementAdditionalUnitServiceObjectToBusinessEntity(item, ref itemOne);
                    itemList.Add(itemOne);
                }
                var boList = new BraveNor.LIMS.DAL.BusinessLogic.ElementAdditionalUnitDataController().ProcessManyElementAdditionalUnitXML(itemList);
                foreach (var item in boList)
                {
                    var itemNew = new ElementAdditionalUnitSO();
                    TranslateElementAdditionalUnitBusinessEntityToServiceObject(item, ref itemNew);
                    returnObject.Add(itemNew);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The list is returned after the try, so it is returned only when no exception
            // occurred, because any exception is rethrown first.
            return returnObject;
        }

        /// <summary>
        /// This method gets list of ElementAdditionalUnit service objects for given list of ElementAdditionalUnit codes
        /// </summary>
        /// <param name="searchValues">string List: ElementAdditionalUnit codes</param>
        /// <param name="searchField">string: Search Field Parameter</param>
        /// <returns>ElementAdditionalUnit object list</returns>
        public List<ElementAdditionalUnitSO> GetManyElementAdditionalUnitsByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            // Filled in the loop below and returned from inside the try, as in
            // ElementAdditionalUnitSearch.
            var returnObject = new List<ElementAdditionalUnitSO>();
            try
            {
                // The values are packed into one string by HelperMethods.XMLStringBuilder, using
                // the entity name and searchField. The controller receives both that string and
                // the raw searchField.
                var searchParameters = HelperMethods.XMLStringBuilder("ElementAdditionalUnit", searchField, searchValues);

                // extraParameter is passed through unchanged; this method does not read it.
                var items = new BraveNor.LIMS.DAL.BusinessLogic.ElementAdditionalUnitDataController().GetManyElementAdditionalUnitsByField(searchParameters, searchField, extraParameter);

                foreach (var item in items)
                {
                    var responseObject = new ElementAdditionalUnitSO();

                    TranslateElementAdditionalUnitBusinessEntityToServiceObject(item, ref responseObject);

                    returnObject.Add(responseObject);
                }

                return returnObject;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// TranslateElementAdditionalUnitBusinessEntityToServiceObject is used to translate ElementAdditionalUnit information from
        /// BusinessEntity object to ServiceObject
        /// </summary>
        /// <param name="_objBE">ElementAdditionalUnit BusinessEntity Object</param>
        /// <param name="_objSO">ElementAdditionalUnit ServiceObject</param>
        void TranslateElementAdditionalUnitBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit _objBE, ref ElementAdditionalUnitSO _objSO)
        {
            // When either argument is null the method copies nothing and throws nothing. The
            // target keeps whatever state it had, which is how a null entity from the controller
            // becomes a default service object.
            if (_objBE != null && _objSO != null)
            {
                // The copy is a plain field-by-field assignment with no conversion. Nullable
                // fields such as UnitID, MinDL, MaxDL and LastUpdatedOn carry null straight
                // across.
                _objSO.RCount = _objBE.RCount; // RowsCount field for paging and sorting
                _objSO.ElementAdditionalUnitID = _objBE.ElementAdditionalUnitID; // int
                _objSO.BelongsTo = _objBE.BelongsTo; // string
                // RecordID and BelongsTo are copied as opaque values; nothing in this class reads
                // or checks them.
                _objSO.RecordID = _objBE.RecordID; // long
                _objSO.UnitID = _objBE.UnitID; // long?
                _objSO.DisplayFormat = _objBE.DisplayFormat; // string
                // Each numeric limit travels beside its own display string. The two are copied
                // independently, so nothing here keeps MinDL and MinDLDisplay, or MaxDL and
                // MaxDLDisplay, consistent.
                _objSO.MinDL = _objBE.MinDL; // decimal?
                _objSO.MinDLDisplay = _objBE.MinDLDisplay; // string
                _objSO.MaxDL = _objBE.MaxDL; // decimal?
                _objSO.MaxDLDisplay = _objBE.MaxDLDisplay; // string
                _objSO.Flags = _objBE.Flags; // string
                _objSO.Active = _objBE.Active; // string
                // CreatedOn is a non-nullable DateTime, so an entity that never set it passes its
                // default value through rather than null.
                _objSO.CreatedOn = _objBE.CreatedOn; // DateTime
                _objSO.CreatedBy = _objBE.CreatedBy; // string
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn; // DateTime?
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy; // string
                _objSO.Name = _objBE.Name; // string
                _objSO.Apply = _objBE.Apply; // string
                _objSO.ActionRequired = _objBE.ActionRequired; // string

            }
        }

        /// <summary>
        /// TranslateElementAdditionalUnitServiceObjectToBusinessEntity is used to translate ElementAdditionalUnit information from
        /// ServiceObject to BusinessEntity object
        /// </summary>
        /// <param name="_objSO">ElementAdditionalUnit ServiceObject</param>
        /// <param name="_objBE">ElementAdditionalUnit BusinessEntity Object</param>
        void TranslateElementAdditionalUnitServiceObjectToBusinessEntity(ElementAdditionalUnitSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.ElementAdditionalUnit _objBE)
        {

            // Same null guard as the reverse translator. A null SO leaves the new entity at its
            // defaults, and the insert, update and delete callers still pass that entity on to the
            // controller.
            if (_objBE != null && _objSO != null)
            {
                // The field list and order match the other translator exactly. A field added to
                // one direction but not the other would be silently lost on a round trip.
                _objBE.RCount = _objSO.RCount; // RowsCount field for paging and sorting
                // The id is copied on every path, so on insert the controller receives whatever id
                // the caller set before it assigns its own.
                _objBE.ElementAdditionalUnitID = _objSO.ElementAdditionalUnitID; // int
                _objBE.BelongsTo = _objSO.BelongsTo; // string
                _objBE.RecordID = _objSO.RecordID; // long
                _objBE.UnitID = _objSO.UnitID; // long?
                _objBE.DisplayFormat = _objSO.DisplayFormat; // string
                _objBE.MinDL = _objSO.MinDL; // decimal?
                _objBE.MinDLDisplay = _objSO.MinDLDisplay; // string
                _objBE.MaxDL = _objSO.MaxDL; // decimal?
                _objBE.MaxDLDisplay = _objSO.MaxDLDisplay; // string
                _objBE.Flags = _objSO.Flags; // string
                _objBE.Active = _objSO.Active; // string
                // Audit fields are copied from the caller on insert, update and delete alike. On
                // insert, the values the controller returns for CreatedBy and CreatedOn then
                // overwrite the caller's copies.
                _objBE.CreatedOn = _objSO.CreatedOn; // DateTime
                _objBE.CreatedBy = _objSO.CreatedBy; // string
                // LastUpdatedOn and LastUpdatedBy are taken from the caller as given; this layer
                // does not stamp them.
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn; // DateTime?
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy; // string
                _objBE.Name = _objSO.Name; // string
                _objBE.Apply = _objSO.Apply; // string
                _objBE.ActionRequired = _objSO.ActionRequired; // string

            }
        }
    }
}
