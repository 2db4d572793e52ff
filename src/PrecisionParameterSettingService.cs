/*
 * Provides read, insert, update, delete, search and bulk operations for precision parameter
 * setting records by converting between service objects (PrecisionParameterSettingSO) and business
 * entities (PrecisionParameterSetting) and passing the entities to
 * PrecisionParameterSettingDataController. Reads go from the controller to entities, and each
 * entity is copied into a new service object by the entity-to-service translator. Writes go the
 * other way: each service object is copied into a new entity by the service-to-entity translator
 * before the controller call. Both translators copy the same 21 fields, so a field added to one
 * must be added to the other. The class has no fields and each call builds its own controller, so
 * calls share no state and need no particular order; every public method logs any exception
 * through BVLogger and rethrows it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using log4net;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no state, so one instance can serve any number of calls, and each method is
    /// independent of the others.
    /// </summary>
    public class PrecisionParameterSettingService
    {
        /// <summary>
        /// Get PrecisionParameterSetting that matches the provided ID
        /// </summary>
        /// <param name="id">ID as a long</param>
        /// <returns>PrecisionParameterSettingSO</returns>
        public PrecisionParameterSettingSO GetPrecisionParameterSettingByPrecisionParameterSettingID(long id)
        {
            // The service object is created before the lookup, so if GetOne returns null the
            // translator's null check skips the copy and the caller gets an object with default
            // values instead of null.
            PrecisionParameterSettingSO objSO = new PrecisionParameterSettingSO();
            try
            {
                PrecisionParameterSetting objBE = new PrecisionParameterSettingDataController().GetOne(id);
                TranslatePrecisionParameterSettingBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the data layer's failure after it has been logged here.
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Get PrecisionParameterSetting based on the provided IDs
        /// </summary>
        /// <param name="id">List(long) IDs to filter results by</param>
        /// <returns>PrecisionParameterSettingSO</returns>
        public List<PrecisionParameterSettingSO> GetManyPrecisionParameterSetting(List<long> id)
        {
            // An empty list is returned when the controller yields no rows; results keep the order
            // in which the controller returns them.
            List<PrecisionParameterSettingSO> objList = new List<PrecisionParameterSettingSO>();
            try
            {
                // The id list is passed through unchanged; a null or empty list reaches the
                // controller as is, and how it is handled depends on GetMany.
                foreach (PrecisionParameterSetting objBE in new PrecisionParameterSettingDataController().GetMany(id))
                {
                    PrecisionParameterSettingSO objSO = new PrecisionParameterSettingSO();
                    TranslatePrecisionParameterSettingBusinessEntityToServiceObject(objBE, ref objSO);
                    objList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Each returned element is a new service object, one per entity the controller
            // produced.
            return objList;
        }

        /// <summary>
        /// Gets all the PrecisionParameterSetting rows
        /// </summary>
        /// <returns>PrecisionParameterSettingSO</returns>
        public List<PrecisionParameterSettingSO> GetAllPrecisionParameterSetting()
        {
            // Same read pattern as GetManyPrecisionParameterSetting, with no filter passed to the
            // controller.
            List<PrecisionParameterSettingSO> objList = new List<PrecisionParameterSettingSO>();
            try
            {
                foreach (PrecisionParameterSetting objBE in new PrecisionParameterSettingDataController().GetAll())
                {
                    PrecisionParameterSettingSO objSO = new PrecisionParameterSettingSO();
                    TranslatePrecisionParameterSettingBusinessEntityToServiceObject(objBE, ref objSO);
                    objList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objList;
        }

        /// <summary>
        /// Searches for PrecisionParameterSetting whose field matches one of the provided values
        /// </summary>
        /// <param name="searchValues">Values to filter by</param>
        /// <param name="searchField">Field to filter on</param>
        /// <param name="extraParameter">Additional parameter passed to the data controller</param>
        /// <returns>PrecisionParameterSettingSO</returns>
        public List<PrecisionParameterSettingSO> GetManyPrecisionParameterSettingsByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            // Unlike the other readers, the result list is built and returned inside the try
            // block; the behaviour is the same, as any exception still leaves through the catch.
            try
            {
                List<PrecisionParameterSettingSO> objList = new List<PrecisionParameterSettingSO>();
                // searchValues, together with the entity name and searchField, is turned into one
                // string by HelperMethods.XMLStringBuilder; searchField is then passed to the
                // controller a second time, and extraParameter defaults to an empty string when
                // the caller omits it.
                foreach (PrecisionParameterSetting objBE in new PrecisionParameterSettingDataController().GetManyPrecisionParameterSettingsByField(HelperMethods.XMLStringBuilder("PrecisionParameterSetting", searchField, searchValues), searchField, extraParameter))
                {
                    PrecisionParameterSettingSO objSO = new PrecisionParameterSettingSO();
                    TranslatePrecisionParameterSettingBusinessEntityToServiceObject(objBE, ref objSO);
                    objList.Add(objSO);
                }
                return objList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Inserts a row that corresponds to the provided service object object
        /// </summary>
        /// <param name="PrecisionParameterSetting">PrecisionParameterSettingSO</param>
        /// <see>PrecisionParameterSettingSO</see>
        public PrecisionParameterSettingSO InsertPrecisionParameterSetting(PrecisionParameterSettingSO PrecisionParameterSetting)
        {
            try
            {
                // A fresh entity is filled from the caller's object, so every field, including any
                // ID and audit values the caller set, is handed to InsertOne.
                PrecisionParameterSetting objBE = new PrecisionParameterSetting();
                TranslatePrecisionParameterSettingServiceObjectToBusinessEntity(PrecisionParameterSetting, ref objBE);
                // InsertOne returns a separate entity, and only three of its values are copied
                // back below.
                PrecisionParameterSetting newBEObj = new PrecisionParameterSettingDataController().InsertOne(objBE);
                // Only CreatedBy, CreatedOn and PrecisionParameterSettingID are copied back onto
                // the caller's object; other values the controller might set on newBEObj are not
                // copied back.
                PrecisionParameterSetting.CreatedBy = newBEObj.CreatedBy;
                PrecisionParameterSetting.CreatedOn = newBEObj.CreatedOn;
                PrecisionParameterSetting.PrecisionParameterSettingID = newBEObj.PrecisionParameterSettingID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The same instance the caller passed in is returned, now modified, so the caller's
            // reference and the return value point to the same object.
            return PrecisionParameterSetting;
        }

        /// <summary>
        /// Inserts a row for the provided service object list
        /// </summary>
        /// <param name="PrecisionParameterSetting">List(PrecisionParameterSettingSO)</param>
        /// <see>PrecisionParameterSettingSO</see>
        public List<PrecisionParameterSettingSO> InsertManyPrecisionParameterSetting(List<PrecisionParameterSettingSO> PrecisionParameterSetting)
        {
            // Unlike the single insert, the caller's objects are not modified; the results are new
            // service objects built from the entities InsertMany returns.
            List<PrecisionParameterSettingSO> objList = new List<PrecisionParameterSettingSO>();
            try
            {
                // All entities are translated before the controller is called, so a failure while
                // translating means InsertMany is never reached; a null input list fails here at
                // the foreach.
                List<PrecisionParameterSetting> objlstBE = new List<PrecisionParameterSetting>();
                foreach (PrecisionParameterSettingSO objSO in PrecisionParameterSetting)
                {
                    PrecisionParameterSetting obj = new PrecisionParameterSetting();
                    TranslatePrecisionParameterSettingServiceObjectToBusinessEntity(objSO, ref obj);
                    objlstBE.Add(obj);
                }

                // Results are taken from InsertMany's return value, so their count and order
                // follow what the controller returns, not the input list.
                List<PrecisionParameterSetting> newList = new PrecisionParameterSettingDataController().InsertMany(objlstBE);

                // Every field of each returned entity, including any IDs and audit values the
                // controller filled in, is copied into the new service objects.
                foreach (PrecisionParameterSetting objBE in newList)
                {
                    PrecisionParameterSettingSO objSO = new PrecisionParameterSettingSO();
                    TranslatePrecisionParameterSettingBusinessEntityToServiceObject(objBE, ref objSO);
                    objList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objList;
        }

        /// <summary>
        /// Updates a row that corresponds to the provided service object
        /// </summary>
        /// <param name="PrecisionParameterSetting">PrecisionParameterSettingSO</param>
        /// <see>PrecisionParameterSettingSO</see>
        public void UpdatePrecisionParameterSetting(PrecisionParameterSettingSO PrecisionParameterSetting)
        {
            try
            {
                // All 21 fields, the ID included, are copied into the entity, so UpdateOne
                // receives the caller's full state rather than only the changed values.
                PrecisionParameterSetting objBE = new PrecisionParameterSetting();
                TranslatePrecisionParameterSettingServiceObjectToBusinessEntity(PrecisionParameterSetting, ref objBE);
                // Nothing is returned or copied back, so any values the controller sets on the
                // entity never reach the caller's object.
                new PrecisionParameterSettingDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates a set of rows for the provided service object list
        /// </summary>
        /// <param name="PrecisionParameterSetting">List of PrecisionParameterSetting SO</param>
        /// <see>PrecisionParameterSettingSO</see>
        public void UpdateManyPrecisionParameterSetting(List<PrecisionParameterSettingSO> PrecisionParameterSetting)
        {
            try
            {
                // The whole list is translated first and sent in one UpdateMany call; an empty
                // input list yields an empty entity list for the controller.
                List<PrecisionParameterSetting> objlstBE = new List<PrecisionParameterSetting>();
                foreach (PrecisionParameterSettingSO objSO in PrecisionParameterSetting)
                {
                    PrecisionParameterSetting obj = new PrecisionParameterSetting();
                    TranslatePrecisionParameterSettingServiceObjectToBusinessEntity(objSO, ref obj);

                    objlstBE.Add(obj);
                }
                // The caller's objects are not updated with anything the controller changes.
                new PrecisionParameterSettingDataController().UpdateMany(objlstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes a row that corresponds to the provided service object
        /// </summary>
        /// <param name="PrecisionParameterSetting">PrecisionParameterSettingSO</param>
        /// <see>PrecisionParameterSettingSO</see>
        public void DeletePrecisionParameterSetting(PrecisionParameterSettingSO PrecisionParameterSetting)
        {
            try
            {
                // The full object is translated even though only a delete is requested; which
                // fields DeleteOne uses to find the row depends on the controller.
                PrecisionParameterSetting objBE = new PrecisionParameterSetting();
                TranslatePrecisionParameterSettingServiceObjectToBusinessEntity(PrecisionParameterSetting, ref objBE);
                new PrecisionParameterSettingDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes a set of rows that correspond to the provided service object list
        /// </summary>
        /// <param name="PrecisionParameterSetting">List of PrecisionParameterSetting SO</param>
        /// <see>PrecisionParameterSettingSO</see>
        public void DeleteManyPrecisionParameterSetting(List<PrecisionParameterSettingSO> PrecisionParameterSetting)
        {
            // Same shape as UpdateManyPrecisionParameterSetting: translate every item, then make
            // one controller call for the whole set.
            try
            {
                List<PrecisionParameterSetting> objlstBE = new List<PrecisionParameterSetting>();
                foreach (PrecisionParameterSettingSO objSO in PrecisionParameterSetting)
                {
                    PrecisionParameterSetting obj = new PrecisionParameterSetting();
                    TranslatePrecisionParameterSettingServiceObjectToBusinessEntity(objSO, ref obj);

                    objlstBE.Add(obj);
                }
                // The entity list keeps the input order; a null input list throws at the foreach
                // above before this call is reached.
                new PrecisionParameterSettingDataController().DeleteMany(objlstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Searches for PrecisionParameterSetting that match the search parameter
        /// </summary>
        /// <param name="parameter">WCFSearchParameter</param>
        public List<PrecisionParameterSettingSO> PrecisionParameterSettingSearch(WCFSearchParameter parameter)
        {
            // The search parameter is handed to the controller unchanged and is not checked or
            // altered here.
            try
            {
                List<PrecisionParameterSettingSO> objList = new List<PrecisionParameterSettingSO>();
                // Each matching entity becomes a new service object in the order Search returns
                // them; no matches give an empty list.
                foreach (PrecisionParameterSetting objBE in new PrecisionParameterSettingDataController().Search(parameter))
                {
                    PrecisionParameterSettingSO objSO = new PrecisionParameterSettingSO();
                    TranslatePrecisionParameterSettingBusinessEntityToServiceObject(objBE, ref objSO);
                    objList.Add(objSO);
                }
                return objList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Calls the Process Many PrecisionParameterSetting XML method in the DAC
        /// </summary>
        /// <param name="items">List(PrecisionParameterSettingSO)</param>
        /// <see>PrecisionParameterSettingSO</see>

        public List<PrecisionParameterSettingSO> ProcessManyPrecisionParameterSettingXML(List<PrecisionParameterSettingSO> items)
        {
            // Follows the InsertMany pattern: translate all items, make one controller call, then
            // build new service objects from what the controller returns.
            List<PrecisionParameterSettingSO> objList = new List<PrecisionParameterSettingSO>();
            try
            {
                // A null items list throws at the foreach and is logged and rethrown; the caller's
                // objects are never modified by this method.
                List<PrecisionParameterSetting> objlstBE = new List<PrecisionParameterSetting>();
                foreach (PrecisionParameterSettingSO objSO in items)
                {
                    PrecisionParameterSetting obj = new PrecisionParameterSetting();
                    TranslatePrecisionParameterSettingServiceObjectToBusinessEntity(objSO, ref obj);
                    objlstBE.Add(obj);
                }

                // The returned list is whatever the controller produces for the batch, so its
                // length can differ from the input count.
                List<PrecisionParameterSetting> newList = new PrecisionParameterSettingDataController().ProcessManyPrecisionParameterSettingXML(objlstBE);

                // Every field of each returned entity is copied into a new service object,
                // including any ID and audit values the controller set.
                foreach (PrecisionParameterSetting objBE in newList)
                {
                    PrecisionParameterSettingSO objSO = new PrecisionParameterSettingSO();
                    TranslatePrecisionParameterSettingBusinessEntityToServiceObject(objBE, ref objSO);
                    objList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objList;
        }

        /// <summary>
        /// Converts a business entity object to a service object.
        /// </summary>
        /// <param name="_objBE">The BE object.</param>
        /// <param name="_objSO">The SO object.</param>
        private void TranslatePrecisionParameterSettingBusinessEntityToServiceObject(PrecisionParameterSetting _objBE, ref PrecisionParameterSettingSO _objSO)
        {
            // If either argument is null the method silently does nothing, which is why a null
            // entity from the controller produces a default-valued service object instead of an
            // exception.
            if (_objBE != null && _objSO != null)
            {
                // Fields are assigned onto the existing object; the ref variable is never
                // reassigned, so the caller's variable still points to the same instance
                // afterwards.
                _objSO.RCount = _objBE.RCount;
                _objSO.PrecisionParameterSettingID = _objBE.PrecisionParameterSettingID;
                _objSO.Type = _objBE.Type;
                _objSO.StoreIn = _objBE.StoreIn;
                _objSO.Condition = _objBE.Condition;
                _objSO.Expression = _objBE.Expression;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.DisplayFormat = _objBE.DisplayFormat;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.Flags = _objBE.Flags;
                _objSO.Active = _objBE.Active;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.ParentPrecisionParameterSettingID = _objBE.ParentPrecisionParameterSettingID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Converts a service object to a business entity object.
        /// </summary>
        /// <param name="_objSO">The SO object.</param>
        /// <param name="_objBE">The BE object.</param>

        private void TranslatePrecisionParameterSettingServiceObjectToBusinessEntity(PrecisionParameterSettingSO _objSO, ref PrecisionParameterSetting _objBE)
        {
            // The null check mirrors the other translator: a null service object leaves the new
            // entity with its defaults instead of throwing.
            if (_objBE != null && _objSO != null)
            {
                // The caller's values are taken as is, so RCount, CreatedBy, CreatedOn and the
                // LastUpdated fields reach the controller just as the caller set them.
                _objBE.RCount = _objSO.RCount;
                _objBE.PrecisionParameterSettingID = _objSO.PrecisionParameterSettingID;
                _objBE.Type = _objSO.Type;
                _objBE.StoreIn = _objSO.StoreIn;
                _objBE.Condition = _objSO.Condition;
                _objBE.Expression = _objSO.Expression;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.DisplayFormat = _objSO.DisplayFormat;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.ParentPrecisionParameterSettingID = _objSO.ParentPrecisionParameterSettingID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
