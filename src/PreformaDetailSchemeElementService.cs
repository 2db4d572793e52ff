/*
 * Maps records between the service-layer PreformaDetailSchemeElementSO and the data-layer
 * PreformaDetailSchemeElement entity, and forwards each create, read, update, delete and batch
 * call to a new PreformaDetailSchemeElementDataController. Writes go from SO to entity through one
 * private translator and then to the controller. Reads go from the controller back through the
 * reverse translator. Most reads also fetch ElementAdditionalUnitSO rows for all returned IDs in
 * one call and split them by Flags bits 2 and 8 into two lists on each SO. The class holds no
 * fields, so calls share no state and may come in any order, and every public method logs an
 * exception before rethrowing it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class PreformaDetailSchemeElementService
    {
        #region public methods
        /// <summary>
        /// Returns the same object it was given, not a new one. After InsertOne, only CreatedBy,
        /// CreatedOn and PreformaDetailSchemeElementID are copied back from the stored entity, so
        /// any other value the data layer sets on insert does not reach the caller. The additional
        /// unit lists on the input are not carried to the entity, because the translator does not
        /// copy them.
        /// </summary>
        public PreformaDetailSchemeElementSO InsertPreformaDetailSchemeElement(PreformaDetailSchemeElementSO PreformaDetailSchemeElement)
        {
            try
            {
                DAL.BusinessEntities.PreformaDetailSchemeElement _objBE = new DAL.BusinessEntities.PreformaDetailSchemeElement();
                // The entity is created first because the translator only fills an existing
                // object; with a null target it copies nothing and raises no error.
                TranslatePreformaDetailSchemeElementServiceObjectToBusinessEntity(PreformaDetailSchemeElement, ref _objBE);
                PreformaDetailSchemeElementDataController obj = new PreformaDetailSchemeElementDataController();
                // The returned entity supplies the generated ID and the audit fields. If InsertOne
                // throws, the input object is left as it was, since translation only reads from
                // it.
                BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement item = obj.InsertOne(_objBE);
                // Any CreatedBy or CreatedOn the caller set is overwritten here by the values
                // InsertOne returned.
                PreformaDetailSchemeElement.CreatedBy = item.CreatedBy;
                PreformaDetailSchemeElement.CreatedOn = item.CreatedOn;
                PreformaDetailSchemeElement.PreformaDetailSchemeElementID = item.PreformaDetailSchemeElementID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreformaDetailSchemeElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers still see the controller's failure after it has been logged.
                throw;
            }
            return PreformaDetailSchemeElement;
        }

        /// <summary>
        /// Unlike the single insert, this returns new SO objects built from the list the
        /// controller's InsertMany returns, so the caller's objects are not updated. The count and
        /// order of the result follow the controller's list rather than the input. A null input
        /// list throws at the foreach and goes through the log-and-rethrow path.
        /// </summary>
        public List<PreformaDetailSchemeElementSO> InsertManyPreformaDetailSchemeElement(List<PreformaDetailSchemeElementSO> PreformaDetailSchemeElement)
        {
            List<PreformaDetailSchemeElementSO> items = new List<PreformaDetailSchemeElementSO>();
            try
            {
                List<DAL.BusinessEntities.PreformaDetailSchemeElement> lstObj = new List<DAL.BusinessEntities.PreformaDetailSchemeElement>();
                foreach (var item in PreformaDetailSchemeElement)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement obj = new DAL.BusinessEntities.PreformaDetailSchemeElement();
                    TranslatePreformaDetailSchemeElementServiceObjectToBusinessEntity(item, ref obj);
                    lstObj.Add(obj);
                }
                // The controller gets the whole batch in one call, and only after every item has
                // been translated.
                PreformaDetailSchemeElementDataController objController = new PreformaDetailSchemeElementDataController();
                List<DAL.BusinessEntities.PreformaDetailSchemeElement> lstPreformaDetailSchemeElement = objController.InsertMany(lstObj);
                foreach (var item in lstPreformaDetailSchemeElement)
                {
                    var obj = new PreformaDetailSchemeElementSO();
                    TranslatePreformaDetailSchemeElementBusinessEntityToServiceObject(item, ref obj);
                    items.Add(obj);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreformaDetailSchemeElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return items;
        }

        /// <summary>
        /// Returns a new SO rather than null when GetOne finds nothing. On a miss the caller gets
        /// an object holding whatever defaults PreformaDetailSchemeElementSO has, with neither unit
        /// list assigned.
        /// </summary>
        public PreformaDetailSchemeElementSO GetPreformaDetailSchemeElementByPreformaDetailSchemeElementID(int id)
        {
            // Created before the lookup so there is something to return on a miss; the translator
            // fills its members in place.
            PreformaDetailSchemeElementSO PreformaDetailSchemeElement = new PreformaDetailSchemeElementSO();
            try
            {
                PreformaDetailSchemeElementDataController objController = new PreformaDetailSchemeElementDataController();
                DAL.BusinessEntities.PreformaDetailSchemeElement obj = objController.GetOne(id);
                if (obj != null)
                {
                    TranslatePreformaDetailSchemeElementBusinessEntityToServiceObject(obj, ref PreformaDetailSchemeElement);
                    // The ID goes as a string in a one-item list, with field name RecordID and the
                    // extra condition BelongsTo=PreformaDetailSchemeElement. This is the same
                    // lookup the list methods make with many IDs at once.
                    List<string> recordIDs = new List<string> { obj.PreformaDetailSchemeElementID.ToString() };
                    List<ElementAdditionalUnitSO> eleAdUnitList = new ElementAdditionalUnitService().GetManyElementAdditionalUnitsByField(recordIDs, "RecordID", "BelongsTo=PreformaDetailSchemeElement");
                    // If the lookup returns null or no rows, both unit lists are left unassigned.
                    if (eleAdUnitList != null && eleAdUnitList.Count() > 0)
                    {
                        // A row joins this list when its RecordID equals this element's ID and bit
                        // 2 of Flags is set. For example, Flags 10 (binary 1010) gives 10 & 2 = 2
                        // and qualifies, while Flags 4 gives 0 and does not. A null RecordID
                        // becomes 0, so it matches only an element whose ID is 0.
                        IEnumerable<ElementAdditionalUnitSO> filteredLimitsReporting = eleAdUnitList?.Where(r => r.RecordID.GetValueOrDefault(0) == obj.PreformaDetailSchemeElementID && (r.Flags & 2) == 2);
                        // The Where query is deferred, so Count() and AddRange each run it over
                        // eleAdUnitList. The list property is assigned only when at least one row
                        // matches.
                        if (filteredLimitsReporting != null && filteredLimitsReporting.Count() > 0)
                        {
                            PreformaDetailSchemeElement.ReportSettingAdditionalUnitList = new List<ElementAdditionalUnitSO>();
                            PreformaDetailSchemeElement.ReportSettingAdditionalUnitList.AddRange(filteredLimitsReporting);
                        }
                        // Same test with bit 8. Flags 10 gives 10 & 8 = 8, so that row lands in
                        // both this list and the reporting list above, while a row with Flags 2
                        // lands only in the reporting list.
                        IEnumerable<ElementAdditionalUnitSO> filteredAdditionalLimits = eleAdUnitList?.Where(r => r.RecordID.GetValueOrDefault(0) == obj.PreformaDetailSchemeElementID && (r.Flags & 8) == 8);
                        if (filteredAdditionalLimits != null && filteredAdditionalLimits.Count() > 0)
                        {
                            PreformaDetailSchemeElement.AdditionalLimitList = new List<ElementAdditionalUnitSO>();
                            PreformaDetailSchemeElement.AdditionalLimitList.AddRange(filteredAdditionalLimits);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreformaDetailSchemeElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return PreformaDetailSchemeElement;
        }

        /// <summary>
        /// Loads the entities for the given IDs, then fetches additional units for all of them in
        /// one call rather than one call per element, and gives each element the rows whose
        /// RecordID matches its own ID. The result follows the order of the controller's list. A
        /// null or empty controller result gives an empty list and skips the unit lookup.
        /// </summary>
        public List<PreformaDetailSchemeElementSO> GetManyPreformaDetailSchemeElement(List<int> id)
        {
            List<PreformaDetailSchemeElementSO> items = new List<PreformaDetailSchemeElementSO>();
            try
            {
                PreformaDetailSchemeElementDataController objController = new PreformaDetailSchemeElementDataController();
                List<DAL.BusinessEntities.PreformaDetailSchemeElement> list = objController.GetMany(id);
                if (list != null && list.Count > 0)
                {
                    // IDs are taken from the loaded entities, not from the id argument, so
                    // requested IDs with no stored row are never queried for units.
                    List<string> recordIDs = list.Select(s => s.PreformaDetailSchemeElementID.ToString()).ToList();
                    List<ElementAdditionalUnitSO> eleAdUnitList = new ElementAdditionalUnitService().GetManyElementAdditionalUnitsByField(recordIDs, "RecordID", "BelongsTo=PreformaDetailSchemeElement");
                    // Each element gets its own new SO. Rows are matched by ID, so the order of
                    // eleAdUnitList does not matter.
                    foreach (DAL.BusinessEntities.PreformaDetailSchemeElement item in list)
                    {
                        var PreformaDetailSchemeElement = new PreformaDetailSchemeElementSO();
                        TranslatePreformaDetailSchemeElementBusinessEntityToServiceObject(item, ref PreformaDetailSchemeElement);
                        // Filtering the shared batch keeps each row on the element whose ID equals
                        // its RecordID. For elements 5 and 7, with rows RecordID 5 / Flags 2 and
                        // RecordID 7 / Flags 8, element 5 gets one reporting row and element 7
                        // gets one additional-limit row.
                        IEnumerable<ElementAdditionalUnitSO> filteredLimitsReporting = eleAdUnitList?.Where(r => r.RecordID.GetValueOrDefault(0) == item.PreformaDetailSchemeElementID && (r.Flags & 2) == 2);
                        if (filteredLimitsReporting != null && filteredLimitsReporting.Count() > 0)
                        {
                            PreformaDetailSchemeElement.ReportSettingAdditionalUnitList = new List<ElementAdditionalUnitSO>();
                            PreformaDetailSchemeElement.ReportSettingAdditionalUnitList.AddRange(filteredLimitsReporting);
                        }
                        IEnumerable<ElementAdditionalUnitSO> filteredAdditionalLimits = eleAdUnitList?.Where(r => r.RecordID.GetValueOrDefault(0) == item.PreformaDetailSchemeElementID && (r.Flags & 8) == 8);
                        if (filteredAdditionalLimits != null && filteredAdditionalLimits.Count() > 0)
                        {
                            PreformaDetailSchemeElement.AdditionalLimitList = new List<ElementAdditionalUnitSO>();
                            PreformaDetailSchemeElement.AdditionalLimitList.AddRange(filteredAdditionalLimits);
                        }
                        items.Add(PreformaDetailSchemeElement);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreformaDetailSchemeElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return items;
        }
        /// <summary>
        /// The ids string goes to the controller unchanged, with null as the second argument. Its
        /// format is whatever the controller method expects, and nothing here parses or checks it.
        /// Units are then attached through the same batch-and-filter steps as in
        /// GetManyPreformaDetailSchemeElement.
        /// </summary>
        public List<PreformaDetailSchemeElementSO> GetPreformaDetailSchemeElementsByPreformedHeaderIDs(String ids)
        {
            List<PreformaDetailSchemeElementSO> items = new List<PreformaDetailSchemeElementSO>();
            try
            {
                PreformaDetailSchemeElementDataController objController = new PreformaDetailSchemeElementDataController();
                List<DAL.BusinessEntities.PreformaDetailSchemeElement> list = objController.GetPreformaDetailSchemeElementsByPreformedHeaderIDs(ids, null);
                if (list != null && list.Count > 0)
                {
                    List<string> recordIDs = list.Select(s => s.PreformaDetailSchemeElementID.ToString()).ToList();
                    List<ElementAdditionalUnitSO> eleAdUnitList = new ElementAdditionalUnitService().GetManyElementAdditionalUnitsByField(recordIDs, "RecordID", "BelongsTo=PreformaDetailSchemeElement");
                    foreach (DAL.BusinessEntities.PreformaDetailSchemeElement item in list)
                    {
                        var PreformaDetailSchemeElement = new PreformaDetailSchemeElementSO();
                        TranslatePreformaDetailSchemeElementBusinessEntityToServiceObject(item, ref PreformaDetailSchemeElement);
                        IEnumerable<ElementAdditionalUnitSO> filteredLimitsReporting = eleAdUnitList?.Where(r => r.RecordID.GetValueOrDefault(0) == item.PreformaDetailSchemeElementID && (r.Flags & 2) == 2);
                        if (filteredLimitsReporting != null && filteredLimitsReporting.Count() > 0)
                        {
                            PreformaDetailSchemeElement.ReportSettingAdditionalUnitList = new List<ElementAdditionalUnitSO>();
                            PreformaDetailSchemeElement.ReportSettingAdditionalUnitList.AddRange(filteredLimitsReporting);
                        }
                        IEnumerable<ElementAdditionalUnitSO> filteredAdditionalLimits = eleAdUnitList?.Where(r => r.RecordID.GetValueOrDefault(0) == item.PreformaDetailSchemeElementID && (r.Flags & 8) == 8);
                        if (filteredAdditionalLimits != null && filteredAdditionalLimits.Count() > 0)
                        {
                            PreformaDetailSchemeElement.AdditionalLimitList = new List<ElementAdditionalUnitSO>();
                            PreformaDetailSchemeElement.AdditionalLimitList.AddRange(filteredAdditionalLimits);
                        }
                        items.Add(PreformaDetailSchemeElement);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreformaDetailSchemeElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return items;
        }

        /// <summary>
        /// Unlike the other reads, this attaches no additional unit lists, so
        /// ReportSettingAdditionalUnitList and AdditionalLimitList are never assigned here. Each
        /// entity from GetAll becomes one new SO, in the controller's order.
        /// </summary>
        public List<PreformaDetailSchemeElementSO> GetAllPreformaDetailSchemeElement()
        {
            List<PreformaDetailSchemeElementSO> items = new List<PreformaDetailSchemeElementSO>();
            try
            {
                PreformaDetailSchemeElementDataController objController = new PreformaDetailSchemeElementDataController();
                List<DAL.BusinessEntities.PreformaDetailSchemeElement> list = objController.GetAll();
                foreach (DAL.BusinessEntities.PreformaDetailSchemeElement item in list)
                {
                    var PreformaDetailSchemeElement = new PreformaDetailSchemeElementSO();
                    TranslatePreformaDetailSchemeElementBusinessEntityToServiceObject(item, ref PreformaDetailSchemeElement);
                    items.Add(PreformaDetailSchemeElement);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreformaDetailSchemeElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return items;
        }
        /// <summary>
        /// The search parameter passes straight to the controller's Search. The result is shaped
        /// exactly as in GetManyPreformaDetailSchemeElement, including the single batched unit
        /// lookup. Here the return sits inside the try, which changes nothing for callers, because
        /// every failure is logged and rethrown.
        /// </summary>
        public List<PreformaDetailSchemeElementSO> PreformaDetailSchemeElementSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<PreformaDetailSchemeElementSO> items = new List<PreformaDetailSchemeElementSO>();
                PreformaDetailSchemeElementDataController objController = new PreformaDetailSchemeElementDataController();
                List<DAL.BusinessEntities.PreformaDetailSchemeElement> list = objController.Search(parameter);
                if (list != null && list.Count > 0)
                {
                    List<string> recordIDs = list.Select(s => s.PreformaDetailSchemeElementID.ToString()).ToList();
                    List<ElementAdditionalUnitSO> eleAdUnitList = new ElementAdditionalUnitService().GetManyElementAdditionalUnitsByField(recordIDs, "RecordID", "BelongsTo=PreformaDetailSchemeElement");
                    foreach (DAL.BusinessEntities.PreformaDetailSchemeElement item in list)
                    {
                        var PreformaDetailSchemeElement = new PreformaDetailSchemeElementSO();
                        TranslatePreformaDetailSchemeElementBusinessEntityToServiceObject(item, ref PreformaDetailSchemeElement);
                        IEnumerable<ElementAdditionalUnitSO> filteredLimitsReporting = eleAdUnitList?.Where(r => r.RecordID.GetValueOrDefault(0) == item.PreformaDetailSchemeElementID && (r.Flags & 2) == 2);
                        if (filteredLimitsReporting != null && filteredLimitsReporting.Count() > 0)
                        {
                            PreformaDetailSchemeElement.ReportSettingAdditionalUnitList = new List<ElementAdditionalUnitSO>();
                            PreformaDetailSchemeElement.ReportSettingAdditionalUnitList.AddRange(filteredLimitsReporting);
                        }
                        IEnumerable<ElementAdditionalUnitSO> filteredAdditionalLimits = eleAdUnitList?.Where(r => r.RecordID.GetValueOrDefault(0) == item.PreformaDetailSchemeElementID && (r.Flags & 8) == 8);
                        if (filteredAdditionalLimits != null && filteredAdditionalLimits.Count() > 0)
                        {
                            PreformaDetailSchemeElement.AdditionalLimitList = new List<ElementAdditionalUnitSO>();
                            PreformaDetailSchemeElement.AdditionalLimitList.AddRange(filteredAdditionalLimits);
                        }
                        items.Add(PreformaDetailSchemeElement);
                    }
                }
                return items;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreformaDetailSchemeElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a new entity from every translated field and passes it to UpdateOne; nothing is
        /// read back or returned. This includes CreatedOn and CreatedBy exactly as the caller sends
        /// them. The two unit lists are not part of the translation, so changes to them are not
        /// saved through this method.
        /// </summary>
        public void UpdatePreformaDetailSchemeElement(PreformaDetailSchemeElementSO PreformaDetailSchemeElement)
        {
            try
            {
                DAL.BusinessEntities.PreformaDetailSchemeElement _objBE = new DAL.BusinessEntities.PreformaDetailSchemeElement();
                TranslatePreformaDetailSchemeElementServiceObjectToBusinessEntity(PreformaDetailSchemeElement, ref _objBE);
                PreformaDetailSchemeElementDataController objController = new PreformaDetailSchemeElementDataController();
                objController.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreformaDetailSchemeElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates every item, then sends the whole list in one UpdateMany call. A null item
        /// still becomes a blank entity in the batch, because the translator skips copying when its
        /// source is null.
        /// </summary>
        public void UpdateManyPreformaDetailSchemeElement(List<PreformaDetailSchemeElementSO> PreformaDetailSchemeElement)
        {
            try
            {
                List<DAL.BusinessEntities.PreformaDetailSchemeElement> lstPreformaDetailSchemeElement = new List<DAL.BusinessEntities.PreformaDetailSchemeElement>();
                foreach (var item in PreformaDetailSchemeElement)
                {
                    DAL.BusinessEntities.PreformaDetailSchemeElement obj = new DAL.BusinessEntities.PreformaDetailSchemeElement();
                    TranslatePreformaDetailSchemeElementServiceObjectToBusinessEntity(item, ref obj);
                    lstPreformaDetailSchemeElement.Add(obj);
                }

                PreformaDetailSchemeElementDataController objController = new PreformaDetailSchemeElementDataController();
                objController.UpdateMany(lstPreformaDetailSchemeElement);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreformaDetailSchemeElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Follows the same steps as InsertManyPreformaDetailSchemeElement but calls the
        /// controller's ProcessManyPreformaDetailSchemeElementXML. The result is new SO objects
        /// built from the entities that call returns, without unit lists.
        /// </summary>
        public List<PreformaDetailSchemeElementSO> ProcessManyPreformaDetailSchemeElementXML(List<PreformaDetailSchemeElementSO> items)
        {
            List<PreformaDetailSchemeElementSO> objResult = new List<PreformaDetailSchemeElementSO>();
            try
            {
                List<DAL.BusinessEntities.PreformaDetailSchemeElement> objList = new List<PreformaDetailSchemeElement>();
                foreach (var item in items)
                {
                    DAL.BusinessEntities.PreformaDetailSchemeElement obj = new PreformaDetailSchemeElement();
                    TranslatePreformaDetailSchemeElementServiceObjectToBusinessEntity(item, ref obj);
                    objList.Add(obj);
                }
                PreformaDetailSchemeElementDataController objController = new PreformaDetailSchemeElementDataController();
                List<DAL.BusinessEntities.PreformaDetailSchemeElement> lstPreformaDetailSchemeElement = objController.ProcessManyPreformaDetailSchemeElementXML(objList);
                foreach (var item in lstPreformaDetailSchemeElement)
                {
                    var obj = new PreformaDetailSchemeElementSO();
                    TranslatePreformaDetailSchemeElementBusinessEntityToServiceObject(item, ref obj);
                    objResult.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objResult;
        }
        /// <summary>
        /// Sends the whole translated record to DeleteOne, not just its ID; which fields select the
        /// row to delete is decided in the controller.
        /// </summary>
        public void DeletePreformaDetailSchemeElement(PreformaDetailSchemeElementSO PreformaDetailSchemeElement)
        {
            try
            {
                DAL.BusinessEntities.PreformaDetailSchemeElement _objBE = new DAL.BusinessEntities.PreformaDetailSchemeElement();
                TranslatePreformaDetailSchemeElementServiceObjectToBusinessEntity(PreformaDetailSchemeElement, ref _objBE);
                PreformaDetailSchemeElementDataController objController = new PreformaDetailSchemeElementDataController();
                objController.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreformaDetailSchemeElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Makes one DeleteMany call for the whole translated list; an empty input still reaches
        /// the controller as an empty list.
        /// </summary>
        public void DeleteManyPreformaDetailSchemeElement(List<PreformaDetailSchemeElementSO> PreformaDetailSchemeElement)
        {
            try
            {
                List<DAL.BusinessEntities.PreformaDetailSchemeElement> lstPreformaDetailSchemeElement = new List<DAL.BusinessEntities.PreformaDetailSchemeElement>();
                foreach (var item in PreformaDetailSchemeElement)
                {
                    DAL.BusinessEntities.PreformaDetailSchemeElement obj = new DAL.BusinessEntities.PreformaDetailSchemeElement();
                    TranslatePreformaDetailSchemeElementServiceObjectToBusinessEntity(item, ref obj);
                    lstPreformaDetailSchemeElement.Add(obj);
                }
                PreformaDetailSchemeElementDataController objController = new PreformaDetailSchemeElementDataController();
                objController.DeleteMany(lstPreformaDetailSchemeElement);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreformaDetailSchemeElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion
        #region private methods
        /// <summary>
        /// Copies 26 fields from entity to SO in place. The ref modifier is never used to replace
        /// the object; only its members are written, so callers must pass an SO they have already
        /// created. If either argument is null, nothing is copied and no error is raised. A
        /// property added to both types must be added here and in the reverse method, or it is lost
        /// in one direction.
        /// </summary>
        private void TranslatePreformaDetailSchemeElementBusinessEntityToServiceObject(DAL.BusinessEntities.PreformaDetailSchemeElement _objBE, ref PreformaDetailSchemeElementSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.PreformaDetailSchemeElementID = _objBE.PreformaDetailSchemeElementID;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.PreformedheaderID = _objBE.PreformedheaderID;
                _objSO.SpecType = _objBE.SpecType;
                _objSO.ElementSymbol = _objBE.ElementSymbol;
                _objSO.DetectionLimit = _objBE.DetectionLimit;
                _objSO.ResultIncrement = _objBE.ResultIncrement;
                _objSO.SignificantFigure = _objBE.SignificantFigure;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.ReportedName = _objBE.ReportedName;
                _objSO.Reported = _objBE.Reported;
                _objSO.RepUnitID = _objBE.RepUnitID;
                _objSO.DisplayFormat = _objBE.DisplayFormat;
                _objSO.ReportedFormat = _objBE.ReportedFormat;
                _objSO.MinDL = _objBE.MinDL;
                _objSO.MinDLDisplay = _objBE.MinDLDisplay;
                _objSO.MaxDL = _objBE.MaxDL;
                _objSO.MaxDLDisplay = _objBE.MaxDLDisplay;
                _objSO.IsRemoved = _objBE.IsRemoved;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.ModifiedOn = _objBE.ModifiedOn;
                _objSO.ModifiedBy = _objBE.ModifiedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Mirror of the method above, copying the same 26 fields from SO to entity, including the
        /// ID and the audit fields. Inserts, updates and deletes therefore send whatever values the
        /// caller set for those fields. The SO's unit lists are not copied.
        /// </summary>
        private void TranslatePreformaDetailSchemeElementServiceObjectToBusinessEntity(PreformaDetailSchemeElementSO _objSO, ref DAL.BusinessEntities.PreformaDetailSchemeElement _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.PreformaDetailSchemeElementID = _objSO.PreformaDetailSchemeElementID;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.PreformedheaderID = _objSO.PreformedheaderID;
                _objBE.SpecType = _objSO.SpecType;
                _objBE.ElementSymbol = _objSO.ElementSymbol;
                _objBE.DetectionLimit = _objSO.DetectionLimit;
                _objBE.ResultIncrement = _objSO.ResultIncrement;
                _objBE.SignificantFigure = _objSO.SignificantFigure;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.ReportedName = _objSO.ReportedName;
                _objBE.Reported = _objSO.Reported;
                _objBE.RepUnitID = _objSO.RepUnitID;
                _objBE.DisplayFormat = _objSO.DisplayFormat;
                _objBE.ReportedFormat = _objSO.ReportedFormat;
                _objBE.MinDL = _objSO.MinDL;
                _objBE.MinDLDisplay = _objSO.MinDLDisplay;
                _objBE.MaxDL = _objSO.MaxDL;
                _objBE.MaxDLDisplay = _objSO.MaxDLDisplay;
                _objBE.IsRemoved = _objSO.IsRemoved;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.ModifiedOn = _objSO.ModifiedOn;
                _objBE.ModifiedBy = _objSO.ModifiedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion
    }
}
