/*
 * Exposes create, read, update, delete and search operations for sample template configuration
 * display records. It converts between the service-facing SampleTemplateConfigurationDisplaySO
 * objects and the DBEntity records handled by SampleTemplateConfigurationDisplayDataController.
 * Reads go to the controller first and then through the entity-to-service translator. Writes go
 * the other way: each incoming service object is translated into a fresh entity before the
 * controller call. The class holds no fields and every public method creates its own controller,
 * so calls share no state and need no particular order. Every public method logs a failure through
 * BVLogger and rethrows it.
 */
#region NameSpaces

using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessLogic;
using DBEntity = BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;
using Newtonsoft.Json;
using System.ServiceModel;
#endregion

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless facade over the data controller: each method wraps a single controller call with
    /// translation on one or both sides, and the same log-and-rethrow catch block.
    /// </summary>
    public class SampleTemplateConfigurationDisplayService
    {
        //Select
        public ServiceObjects.SampleTemplateConfigurationDisplaySO GetSampleTemplateConfigurationDisplayBySampleTemplateConfigurationDisplayID(long id)
        {
            // Created before the lookup so the method never returns null: if GetOne yields null,
            // the translator skips all copying and the caller receives a default-valued object,
            // not an error.
            ServiceObjects.SampleTemplateConfigurationDisplaySO _objSO = new ServiceObjects.SampleTemplateConfigurationDisplaySO();
            try
            {
                // A new controller is built per call, so nothing carries over between requests
                // made through this service.
                DBEntity.SampleTemplateConfigurationDisplay _objBE = new DAL.BusinessLogic.SampleTemplateConfigurationDisplayDataController().GetOne(id);
                // The ref is not reassigned inside the translator; it fills the already allocated
                // _objSO in place.
                TranslateSampleTemplateConfigurationDisplayBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception exc)
            {
                // The same message text is logged by every method in the class, so only the
                // exception itself tells which operation failed.
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationDisplayService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the controller's failure rather than a new one.
                throw;
            }
            return _objSO;
        }
        //SelectMany (Array)
        public List<ServiceObjects.SampleTemplateConfigurationDisplaySO> GetManySampleTemplateConfigurationDisplay(List<long> id)
        {
            // The result list starts empty, so if the controller returns no rows the caller gets
            // an empty list rather than null.
            List<ServiceObjects.SampleTemplateConfigurationDisplaySO> _objSOList = new List<ServiceObjects.SampleTemplateConfigurationDisplaySO>();
            try
            {
                // All requested ids go to the controller in one call; which ids come back, and in
                // what order, is decided there, and this loop keeps that order.
                List<DBEntity.SampleTemplateConfigurationDisplay> _objBEList = new DAL.BusinessLogic.SampleTemplateConfigurationDisplayDataController().GetMany(id);
                foreach (DBEntity.SampleTemplateConfigurationDisplay _objBE in _objBEList)
                {
                    // A fresh service object per row is required, because the translator appends
                    // child symbols to an existing list and a reused object would collect rows
                    // from earlier entities.
                    ServiceObjects.SampleTemplateConfigurationDisplaySO _objSO = new ServiceObjects.SampleTemplateConfigurationDisplaySO();
                    TranslateSampleTemplateConfigurationDisplayBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationDisplayService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
            return _objSOList;
        }

        //SelectAll
        public List<ServiceObjects.SampleTemplateConfigurationDisplaySO> GetAllSampleTemplateConfigurationDisplay()
        {
            // Same pattern as GetMany but without a filter, so the size of the result is whatever
            // the controller's GetAll returns.
            List<ServiceObjects.SampleTemplateConfigurationDisplaySO> _objSOList = new List<ServiceObjects.SampleTemplateConfigurationDisplaySO>();
            try
            {
                // The entities are translated one at a time below; a failure on any row aborts the
                // whole call and no partial list is returned.
                List<DBEntity.SampleTemplateConfigurationDisplay> _objBEList = new DAL.BusinessLogic.SampleTemplateConfigurationDisplayDataController().GetAll();
                foreach (DBEntity.SampleTemplateConfigurationDisplay _objBE in _objBEList)
                {
                    ServiceObjects.SampleTemplateConfigurationDisplaySO _objSO = new ServiceObjects.SampleTemplateConfigurationDisplaySO();
                    TranslateSampleTemplateConfigurationDisplayBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationDisplayService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
            return _objSOList;
        }

        //Insert
        public ServiceObjects.SampleTemplateConfigurationDisplaySO InsertSampleTemplateConfigurationDisplay(ServiceObjects.SampleTemplateConfigurationDisplaySO SampleTemplateConfigurationDisplay)
        {
            try
            {
                DBEntity.SampleTemplateConfigurationDisplay _objBE = new DBEntity.SampleTemplateConfigurationDisplay();
                // The entity starts empty, so every field the controller sees, including the ID
                // and audit fields, comes from the caller's object.
                TranslateSampleTemplateConfigurationDisplayServiceObjectToBusinessEntity(SampleTemplateConfigurationDisplay, ref _objBE);
                // The controller returns the stored entity, which is the source for the values
                // assigned by the database side.
                DBEntity.SampleTemplateConfigurationDisplay _InsertedBEObj = new DAL.BusinessLogic.SampleTemplateConfigurationDisplayDataController().InsertOne(_objBE);
                // Only CreatedBy, CreatedOn and the generated ID are copied back; any other value
                // the insert may have changed is not reflected on the returned object.
                SampleTemplateConfigurationDisplay.CreatedBy = _InsertedBEObj.CreatedBy;
                SampleTemplateConfigurationDisplay.CreatedOn = _InsertedBEObj.CreatedOn;
                SampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayID = _InsertedBEObj.SampleTemplateConfigurationDisplayID;
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationDisplayService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
            // The caller's own instance is returned, updated in place, so a caller holding a
            // reference to its argument sees the new ID without using the return value.
            return SampleTemplateConfigurationDisplay;
        }
        //InsertMany
        public List<ServiceObjects.SampleTemplateConfigurationDisplaySO> InsertManySampleTemplateConfigurationDisplay(List<ServiceObjects.SampleTemplateConfigurationDisplaySO> SampleTemplateConfigurationDisplay)
        {
            // Unlike the single insert, this list is filled with new objects, so the caller's
            // input objects are left without the generated IDs.
            List<ServiceObjects.SampleTemplateConfigurationDisplaySO> _objSO = new List<ServiceObjects.SampleTemplateConfigurationDisplaySO>();
            try
            {
                DBEntity.SampleTemplateConfigurationDisplay _objBE;
                List<DBEntity.SampleTemplateConfigurationDisplay> _objBEList = new List<DBEntity.SampleTemplateConfigurationDisplay>();
                // A null input list makes this foreach throw NullReferenceException, which is then
                // logged and rethrown like any other failure.
                foreach (ServiceObjects.SampleTemplateConfigurationDisplaySO _objSOin in SampleTemplateConfigurationDisplay)
                {
                    _objBE = new DBEntity.SampleTemplateConfigurationDisplay();
                    TranslateSampleTemplateConfigurationDisplayServiceObjectToBusinessEntity(_objSOin, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                // The whole batch goes to the controller in one call, and its returned list
                // replaces the local one, so the output reflects what the controller stored.
                _objBEList = new DAL.BusinessLogic.SampleTemplateConfigurationDisplayDataController().InsertMany(_objBEList);
                // Each returned entity is fully translated, including its element symbol rows, so
                // the result carries every field the controller filled in.
                foreach (DBEntity.SampleTemplateConfigurationDisplay _objin_BE in _objBEList)
                {
                    ServiceObjects.SampleTemplateConfigurationDisplaySO _objin_SO = new ServiceObjects.SampleTemplateConfigurationDisplaySO();
                    TranslateSampleTemplateConfigurationDisplayBusinessEntityToServiceObject(_objin_BE, ref _objin_SO);
                    _objSO.Add(_objin_SO);
                }
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationDisplayService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
            return _objSO;
        }

        //Update
        public void UpdateSampleTemplateConfigurationDisplay(ServiceObjects.SampleTemplateConfigurationDisplaySO SampleTemplateConfigurationDisplay)
        {
            try
            {
                DBEntity.SampleTemplateConfigurationDisplay _objBE = new DBEntity.SampleTemplateConfigurationDisplay();
                // The entire service object is copied, so fields the caller left at their defaults
                // are passed to UpdateOne as those defaults.
                TranslateSampleTemplateConfigurationDisplayServiceObjectToBusinessEntity(SampleTemplateConfigurationDisplay, ref _objBE);
                // Nothing is returned or copied back; any values the update produces stay inside
                // the data layer.
                new DAL.BusinessLogic.SampleTemplateConfigurationDisplayDataController().UpdateOne(_objBE);
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationDisplayService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }
        //UpdateMany
        public void UpdateManySampleTemplateConfigurationDisplay(List<ServiceObjects.SampleTemplateConfigurationDisplaySO> SampleTemplateConfigurationDisplay)
        {
            try
            {
                DBEntity.SampleTemplateConfigurationDisplay _objBE;
                List<DBEntity.SampleTemplateConfigurationDisplay> _objBEList = new List<DBEntity.SampleTemplateConfigurationDisplay>();
                // Every item is translated before any database call, so an exception while
                // building the list stops the batch before UpdateMany runs.
                foreach (ServiceObjects.SampleTemplateConfigurationDisplaySO _objSO in SampleTemplateConfigurationDisplay)
                {
                    _objBE = new DBEntity.SampleTemplateConfigurationDisplay();
                    TranslateSampleTemplateConfigurationDisplayServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                // The whole list is handed over in a single call; how partial failures are handled
                // is up to the controller.
                new DAL.BusinessLogic.SampleTemplateConfigurationDisplayDataController().UpdateMany(_objBEList);
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationDisplayService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        //Delete
        public void DeleteSampleTemplateConfigurationDisplay(ServiceObjects.SampleTemplateConfigurationDisplaySO SampleTemplateConfigurationDisplay)
        {
            try
            {
                DBEntity.SampleTemplateConfigurationDisplay _objBE = new DBEntity.SampleTemplateConfigurationDisplay();
                // The full record is translated, not just the ID, so the entity passed to
                // DeleteOne has the same shape as in an update.
                TranslateSampleTemplateConfigurationDisplayServiceObjectToBusinessEntity(SampleTemplateConfigurationDisplay, ref _objBE);
                // As with update, no result is passed back to the caller; success is signalled
                // only by the absence of an exception.
                new DAL.BusinessLogic.SampleTemplateConfigurationDisplayDataController().DeleteOne(_objBE);
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationDisplayService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        //DeleteMany
        public void DeleteManySampleTemplateConfigurationDisplay(List<ServiceObjects.SampleTemplateConfigurationDisplaySO> SampleTemplateConfigurationDisplay)
        {
            try
            {
                DBEntity.SampleTemplateConfigurationDisplay _objBE;
                List<DBEntity.SampleTemplateConfigurationDisplay> _objBEList = new List<DBEntity.SampleTemplateConfigurationDisplay>();
                // The translation loop finishes before DeleteMany is called, so a bad item
                // prevents the whole batch from being sent.
                foreach (ServiceObjects.SampleTemplateConfigurationDisplaySO _objSO in SampleTemplateConfigurationDisplay)
                {
                    _objBE = new DBEntity.SampleTemplateConfigurationDisplay();
                    TranslateSampleTemplateConfigurationDisplayServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                // One controller call deletes the whole translated list.
                new DAL.BusinessLogic.SampleTemplateConfigurationDisplayDataController().DeleteMany(_objBEList);
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationDisplayService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        //Search
        public List<ServiceObjects.SampleTemplateConfigurationDisplaySO> SampleTemplateConfigurationDisplaySearch(ServiceObjects.WCFSearchParameter parameter)
        {
            // Unlike the other readers, this method returns from inside the try block, so the
            // catch still covers both the search and the translation loop.
            try
            {
                List<DBEntity.SampleTemplateConfigurationDisplay> _objBEList = new List<DBEntity.SampleTemplateConfigurationDisplay>();
                // The WCFSearchParameter is passed through unchanged; filtering and paging are
                // done entirely by the controller's Search.
                _objBEList = new DAL.BusinessLogic.SampleTemplateConfigurationDisplayDataController().Search(parameter);
                List<ServiceObjects.SampleTemplateConfigurationDisplaySO> _objSOList = new List<ServiceObjects.SampleTemplateConfigurationDisplaySO>();
                foreach (DBEntity.SampleTemplateConfigurationDisplay _objin_BE in _objBEList)
                {
                    // A new service object per row keeps each row's element symbol list separate.
                    ServiceObjects.SampleTemplateConfigurationDisplaySO _objin_SO = new ServiceObjects.SampleTemplateConfigurationDisplaySO();
                    TranslateSampleTemplateConfigurationDisplayBusinessEntityToServiceObject(_objin_BE, ref _objin_SO);
                    _objSOList.Add(_objin_SO);
                }
                return _objSOList;
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationDisplayService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        #region Translate Entity
        /// <summary>
        /// Copies the scalar fields one by one and then appends a service copy of each child
        /// element symbol row; it only writes into the object it is given.
        /// </summary>
        private void TranslateSampleTemplateConfigurationDisplayBusinessEntityToServiceObject(DBEntity.SampleTemplateConfigurationDisplay _objBE, ref ServiceObjects.SampleTemplateConfigurationDisplaySO _objSO)
        {
            // If either side is null the method returns silently and leaves the target as it was,
            // which is how a missing record becomes a default-valued object in the single-record
            // getter.
            if (_objBE != null && _objSO != null)
            {
                // RCount is copied like any other column, so whatever the data layer puts there
                // reaches the caller unchanged.
                _objSO.RCount = _objBE.RCount;
                _objSO.SampleTemplateConfigurationDisplayID = _objBE.SampleTemplateConfigurationDisplayID;
                _objSO.SampleTemplateConfigurationID = _objBE.SampleTemplateConfigurationID;
                _objSO.SampleTemplateConfigurationDisplayCategory = _objBE.SampleTemplateConfigurationDisplayCategory;
                _objSO.FieldName = _objBE.FieldName;
                _objSO.Caption = _objBE.Caption;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.Value1 = _objBE.Value1;
                _objSO.Value2 = _objBE.Value2;
                _objSO.Value3 = _objBE.Value3;
                _objSO.Value4 = _objBE.Value4;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Flags = _objBE.Flags;
                _objSO.Active = _objBE.Active;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                // A non-null but empty child list still results in an empty list on the service
                // object; a null list leaves the service object's list as it was.
                if (_objBE.SampleTemplateConfigurationDisplayElementSymbolList != null)
                {
                    // The existing list is only created when missing, never cleared, so rows are
                    // appended; the callers in this class always pass a new object, which keeps
                    // the result free of stale rows.
                    if (_objSO.SampleTemplateConfigurationDisplayElementSymbolList == null)
                        _objSO.SampleTemplateConfigurationDisplayElementSymbolList = new List<ServiceObjects.SampleTemplateConfigurationDisplayElementSymbolSO>();
                    // Each child is mapped with an object initializer by property name, so the
                    // order of the assignments does not matter here.
                    foreach (DBEntity.SampleTemplateConfigurationDisplayElementSymbol hdn in _objBE.SampleTemplateConfigurationDisplayElementSymbolList)
                    {
                        _objSO.SampleTemplateConfigurationDisplayElementSymbolList.Add(new ServiceObjects.SampleTemplateConfigurationDisplayElementSymbolSO
                        {
                            SampleTemplateConfigurationDisplayElementSymbolID = hdn.SampleTemplateConfigurationDisplayElementSymbolID
                                                                                                            ,
                            SampleTemplateConfigurationDisplayID = hdn.SampleTemplateConfigurationDisplayID
                                                                                                            ,
                            ElementSymbol = hdn.ElementSymbol
                                                                                                            ,
                            Caption = hdn.Caption
                                                                                                            ,
                            Sequence = hdn.Sequence
                                                                                                            ,
                            LocationID = hdn.LocationID
                                                                                                            ,
                            Flags = hdn.Flags
                                                                                                            ,
                            Active = hdn.Active
                                                                                                            ,
                            LastUpdatedBy = hdn.LastUpdatedBy
                                                                                                            ,
                            LastUpdatedOn = hdn.LastUpdatedOn
                                                                                                            ,
                            CreatedBy = hdn.CreatedBy
                                                                                                            ,
                            CreatedOn = hdn.CreatedOn
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Fills an entity from a service object for the insert, update and delete paths, mirroring
        /// the other translator field for field.
        /// </summary>
        private void TranslateSampleTemplateConfigurationDisplayServiceObjectToBusinessEntity(ServiceObjects.SampleTemplateConfigurationDisplaySO _objSO, ref DBEntity.SampleTemplateConfigurationDisplay _objBE)
        {
            // With a null argument nothing is copied, so the controller would receive an entity
            // that still has all its default values.
            if (_objBE != null && _objSO != null)
            {
                // RCount is copied back even on writes, so a value received from a search travels
                // back into the entity unchanged.
                _objBE.RCount = _objSO.RCount;
                _objBE.SampleTemplateConfigurationDisplayID = _objSO.SampleTemplateConfigurationDisplayID;
                _objBE.SampleTemplateConfigurationID = _objSO.SampleTemplateConfigurationID;
                _objBE.SampleTemplateConfigurationDisplayCategory = _objSO.SampleTemplateConfigurationDisplayCategory;
                _objBE.FieldName = _objSO.FieldName;
                _objBE.Caption = _objSO.Caption;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.Value1 = _objSO.Value1;
                _objBE.Value2 = _objSO.Value2;
                _objBE.Value3 = _objSO.Value3;
                _objBE.Value4 = _objSO.Value4;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                // Here an empty list is treated like a null one: the entity's child list stays
                // null rather than becoming empty, which differs from the read direction.
                if (_objSO.SampleTemplateConfigurationDisplayElementSymbolList != null && _objSO.SampleTemplateConfigurationDisplayElementSymbolList.Count > 0)
                {
                    // As in the read direction, rows are appended to any existing list; the
                    // callers here always start from a new entity, so no earlier rows are present.
                    if (_objBE.SampleTemplateConfigurationDisplayElementSymbolList == null)
                        _objBE.SampleTemplateConfigurationDisplayElementSymbolList = new List<DBEntity.SampleTemplateConfigurationDisplayElementSymbol>();
                    foreach (ServiceObjects.SampleTemplateConfigurationDisplayElementSymbolSO hdn in _objSO.SampleTemplateConfigurationDisplayElementSymbolList)
                    {
                        // Children are built through a positional constructor, so the argument
                        // order must match that constructor's parameter order exactly; mistakes
                        // between same-typed arguments compile without warning.
                        _objBE.SampleTemplateConfigurationDisplayElementSymbolList.Add(new DBEntity.SampleTemplateConfigurationDisplayElementSymbol(hdn.SampleTemplateConfigurationDisplayElementSymbolID
                                                                                                                                                                , hdn.SampleTemplateConfigurationDisplayID
                                                                                                                                                                , hdn.ElementSymbol
                                                                                                                                                                , hdn.Caption
                                                                                                                                                                , hdn.LocationID
                                                                                                                                                                , hdn.Sequence
                                                                                                                                                                , hdn.Flags
                                                                                                                                                                , hdn.Active
                                                                                                                                                                , hdn.LastUpdatedBy
                                                                                                                                                                , hdn.LastUpdatedOn
                                                                                                                                                                , hdn.CreatedBy
                                                                                                                                                                , hdn.CreatedOn
                                                                                                                                                                ));
                    }
                }
            }
        }
        #endregion
    }
}
