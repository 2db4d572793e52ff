/*
 * Converts fleet records between the data-layer Fleet entity and the FleetSO service object, so
 * service callers only ever handle FleetSO. Each public method creates its own FleetDataController
 * and sends it entities built by TranslateFleetServiceObjectToBusinessEntity, or turns what it
 * returns into FleetSO objects through TranslateFleetBusinessEntityToServiceObject. The class has
 * no fields, so calls share no state and can come in any order. Each public method logs any
 * exception through BVLogger and then rethrows it, so callers still see the failure.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class FleetService
    {
        /// <summary>
        /// Gets Fleet by FleetID
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Fleet</returns>
        public FleetSO GetFleetByFleetID(int id)
        {
            // The object is created before the try so it can be returned after it. If GetOne
            // returns null, the translate helper's null guard copies nothing, and the caller gets
            // a FleetSO with default values rather than null.
            var serviceObject = new FleetSO();
            try
            {
                var FleetBE = new FleetDataController().GetOne(id);
                TranslateFleetBusinessEntityToServiceObject(FleetBE, ref serviceObject);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FleetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace after
                // logging, so nothing is swallowed; every method below ends the same way.
                throw;
            }
            return serviceObject;
        }

        /// <summary>
        /// Gets desired Fleet
        /// </summary>
        /// <returns>List of Fleet</returns>
        public List<FleetSO> GetManyFleet(List<int> id)
        {
            var serviceObjectList = new List<FleetSO>();

            try
            {
                // The id list goes to the controller unchanged. The result holds one FleetSO for
                // each entity the controller returns, in its order, so its length comes from the
                // controller and not from the number of ids.
                var FleetBEList = new FleetDataController().GetMany(id);

                foreach (var FleetBE in FleetBEList)
                {
                    // A fresh FleetSO for each entity keeps the list entries independent. A null
                    // entity still adds a default FleetSO, because the translate helper skips null
                    // input.
                    var serviceObject = new FleetSO();
                    TranslateFleetBusinessEntityToServiceObject(FleetBE, ref serviceObject);
                    serviceObjectList.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FleetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return serviceObjectList;
        }

        /// <summary>
        /// Gets All Fleet
        /// </summary>
        /// <returns>list of Fleet</returns>
        public List<FleetSO> GetAllFleet()
        {
            var serviceObjectList = new List<FleetSO>();
            try
            {
                // Every returned entity is converted with no filtering or paging here, so the list
                // size equals the number of entities GetAll yields.
                var FleetBEList = new FleetDataController().GetAll();
                foreach (var FleetBE in FleetBEList)
                {
                    var serviceObject = new FleetSO();
                    TranslateFleetBusinessEntityToServiceObject(FleetBE, ref serviceObject);
                    serviceObjectList.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FleetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return serviceObjectList;
        }

        /// <summary>
        /// Inserts desired entry
        /// </summary>
        /// <param name="Fleet"></param>
        /// <returns>Inserted entry</returns>
        public FleetSO InsertFleet(FleetSO Fleet)
        {

            try
            {
                // The whole service object, including FleetID and the audit fields, is copied into
                // a new entity before the insert.
                var objBE = new Fleet();

                TranslateFleetServiceObjectToBusinessEntity(Fleet, ref objBE);
                var insertedObject = new FleetDataController().InsertOne(objBE);

                // Only CreatedBy, CreatedOn and FleetID are copied back onto the caller's own
                // object, which is then returned. For example, if the inserted entity carries
                // FleetID 42, the argument now shows 42, while LastUpdatedOn and the other fields
                // keep the values the caller sent.
                Fleet.CreatedBy = insertedObject.CreatedBy;
                Fleet.CreatedOn = insertedObject.CreatedOn;
                Fleet.FleetID = insertedObject.FleetID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FleetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Fleet;
        }

        /// <summary>
        /// Inserts many Fleets
        /// </summary>
        /// <param name="Fleet"></param>
        /// <returns>Inserted entries</returns>
        public List<FleetSO> InsertManyFleet(List<FleetSO> Fleet)
        {
            var serviceObjectList = new List<FleetSO>();
            try
            {
                var objBEList = new List<Fleet>();

                // All items are translated before the single InsertMany call, so the controller
                // receives the whole batch at once. An empty list sends an empty batch, and a null
                // list throws at this loop and is logged and rethrown.
                foreach (var item in Fleet)
                {
                    var objBE = new Fleet();

                    TranslateFleetServiceObjectToBusinessEntity(item, ref objBE);
                    objBEList.Add(objBE);
                }

                var fleetList = new FleetDataController().InsertMany(objBEList);

                // The result is built from the controller's returned entities, not from the
                // inputs. Callers therefore get new FleetSO instances carrying the IDs and audit
                // values the controller set, and the input objects are left as they were.
                foreach (var item in fleetList)
                {
                    var serviceObj = new FleetSO();
                    TranslateFleetBusinessEntityToServiceObject(item, ref serviceObj);
                    serviceObjectList.Add(serviceObj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FleetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return serviceObjectList;
        }

        /// <summary>
        /// Updates desired entry
        /// </summary>
        /// <param name="Fleet"></param>
        public void UpdateFleet(FleetSO Fleet)
        {

            try
            {
                var objBE = new Fleet();
                // Every field is copied, so the entity given to UpdateOne carries the caller's
                // audit values as well as the data fields. Nothing is copied back to the caller.
                TranslateFleetServiceObjectToBusinessEntity(Fleet, ref objBE);
                new FleetDataController().UpdateOne(objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FleetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates Many Fleets
        /// </summary>
        /// <param name="Fleet"></param>
        public void UpdateManyFleet(List<FleetSO> Fleet)
        {
            try
            {
                var objBEList = new List<Fleet>();

                foreach (var item in Fleet)
                {
                    var objBE = new Fleet();

                    TranslateFleetServiceObjectToBusinessEntity(item, ref objBE);
                    objBEList.Add(objBE);
                }

                // The batch keeps the input order and goes over in one UpdateMany call, made only
                // after every item has been translated.
                new FleetDataController().UpdateMany(objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FleetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Deletes desired entry
        /// </summary>
        /// <param name="Fleet"></param>
        public void DeleteFleet(FleetSO Fleet)
        {
            try
            {
                var objBE = new Fleet();

                // The full object is translated even for a delete, so DeleteOne receives every
                // field the caller set, not just FleetID.
                TranslateFleetServiceObjectToBusinessEntity(Fleet, ref objBE);
                new FleetDataController().DeleteOne(objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FleetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes desired entries
        /// </summary>
        /// <param name="Fleet"></param>
        public void DeleteManyFleet(List<FleetSO> Fleet)
        {
            try
            {
                var objBEList = new List<Fleet>();

                foreach (var item in Fleet)
                {
                    var objBE = new Fleet();

                    TranslateFleetServiceObjectToBusinessEntity(item, ref objBE);
                    objBEList.Add(objBE);
                }

                new FleetDataController().DeleteMany(objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FleetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter to the controller untouched and converts each match. The
        /// list is created and returned inside the try, which gives the same result as the other
        /// methods because the catch always rethrows.
        /// </summary>
        public List<FleetSO> FleetSearch(WCFSearchParameter parameter)
        {
            try
            {
                var serviceObjectList = new List<FleetSO>();
                var listObjBE = new FleetDataController().Search(parameter);

                foreach (var FleetBE in listObjBE)
                {
                    var serviceObject = new FleetSO();
                    TranslateFleetBusinessEntityToServiceObject(FleetBE, ref serviceObject);
                    serviceObjectList.Add(serviceObject);
                }

                return serviceObjectList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FleetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        public List<FleetSO> GetManyFleet(List<string> searchValues, string searchField)
        {
            try
            {
                var serviceObjectList = new List<FleetSO>();
                // XMLStringBuilder packs the search values into one string under the name Fleet
                // and the given field. The field name is also passed to the controller separately,
                // alongside that string.
                var stdBEList = new FleetDataController().GetManyFleet(HelperMethods.XMLStringBuilder("Fleet", searchField, searchValues), searchField);
                foreach (var stdBE in stdBEList)
                {
                    var serviceObject = new FleetSO();
                    TranslateFleetBusinessEntityToServiceObject(stdBE, ref serviceObject);
                    serviceObjectList.Add(serviceObject);
                }
                return serviceObjectList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Translate Business Entity object to Service Object
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateFleetBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.Fleet _objBE, ref BraveNor.LIMS.ServiceObjects.FleetSO _objSO)
        {
            // Both objects must be non-null; if either is null, the method returns without copying
            // or throwing. Fourteen properties are copied one by one, the same list as in the
            // reverse method, so a property added to both types must be added to both methods or
            // one direction will drop it.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.FleetID = _objBE.FleetID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.FleetName = _objBE.FleetName;
                _objSO.FleetDescription = _objBE.FleetDescription;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.InvoicingClientID = _objBE.InvoicingClientID;
                _objSO.StatusName = _objBE.StatusName;
                _objSO.ClientName = _objBE.ClientName;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            }
        }

        /// <summary>
        /// Translate Service Object to Busines Entity object
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateFleetServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.FleetSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.Fleet _objBE)
        {
            // The same fourteen properties flow the other way. Audit fields such as CreatedOn are
            // copied as the caller supplied them, so the entity used for insert, update or delete
            // holds exactly what the service object held.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.FleetID = _objSO.FleetID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.FleetName = _objSO.FleetName;
                _objBE.FleetDescription = _objSO.FleetDescription;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.InvoicingClientID = _objSO.InvoicingClientID;
                _objBE.StatusName = _objSO.StatusName;
                _objBE.ClientName = _objSO.ClientName;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            }
        }
    }
}
