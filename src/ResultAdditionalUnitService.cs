/*
 * Maps result additional unit records between service objects (SO) handed to callers and business
 * entities (BE) handled by ResultAdditionalUnitDataController. It covers reads, inserts, updates,
 * deletes, searches and a batched process call. Each public method translates any incoming SOs
 * into fresh BEs and creates a data controller for that call alone. It then invokes one controller
 * method and, where records come back, translates them into fresh SOs. The class has no fields, so
 * calls share no state and need no order, and every public method logs any exception through
 * BVLogger and rethrows it.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

using BraveNor.Utilities;

using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Service for ResultAdditionalUnit
    /// </summary>
    public class ResultAdditionalUnitService
    {

        public ResultAdditionalUnitSO GetResultAdditionalUnitByResultAdditionalUnitID(long id)
        {
            // The SO is created before the lookup, so if GetOne yields null the translator copies
            // nothing and the caller receives an SO holding default property values rather than
            // null.
            ResultAdditionalUnitSO _objSO = new ResultAdditionalUnitSO();
            try
            {
                ResultAdditionalUnit _objBE;//getOne - BE from DAL
                
                ResultAdditionalUnitDataController _objDAL = new ResultAdditionalUnitDataController();
                _objBE = _objDAL.GetOne(id);
                TranslateResultAdditionalUnitBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // A bare throw after logging rethrows the same exception with its stack trace
                // intact, so callers still see the original failure; every public method below
                // ends the same way.
                BVLogger.LogException("Error in OblavanServiceLibrary ResultAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// The whole id list goes to the controller in one call and every returned entity is
        /// translated in the controller's order, so the count and order of the output follow what
        /// GetMany returns, not the input list.
        /// </summary>
        public List<ResultAdditionalUnitSO> GetManyResultAdditionalUnit(List<long> id)
        {
            List<ResultAdditionalUnitSO> _lstSO = new List<ResultAdditionalUnitSO>();
            try
            {
                ResultAdditionalUnitDataController _objDAL = new ResultAdditionalUnitDataController ();
                List<ResultAdditionalUnit> _lstBE = _objDAL.GetMany(id);
                foreach (ResultAdditionalUnit _itemBE in _lstBE)
                {
                    ResultAdditionalUnitSO _ItemSO = new ResultAdditionalUnitSO();
                    TranslateResultAdditionalUnitBusinessEntityToServiceObject(_itemBE, ref _ItemSO);
                    _lstSO.Add(_ItemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Same translate loop as GetManyResultAdditionalUnit with no filter; when GetAll returns
        /// no rows the result is an empty list.
        /// </summary>
        public List<ResultAdditionalUnitSO> GetAllResultAdditionalUnit()
        {
            List<ResultAdditionalUnitSO> _lstSO = new List<ResultAdditionalUnitSO>();
            try
            {
                ResultAdditionalUnitDataController _objDAL = new ResultAdditionalUnitDataController ();
                List<ResultAdditionalUnit> _lstBE = _objDAL.GetAll();
                foreach (ResultAdditionalUnit _itemBE in _lstBE)
                {
                    ResultAdditionalUnitSO _ItemSO = new ResultAdditionalUnitSO();
                    TranslateResultAdditionalUnitBusinessEntityToServiceObject(_itemBE, ref _ItemSO);
                    _lstSO.Add(_ItemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;

            }
            return _lstSO;
        }

        /// <summary>
        /// Returns the same SO instance it was given, changed in place. Only CreatedBy, CreatedOn
        /// and ResultAdditionalUnitID are copied back from the inserted entity, so any other value
        /// the data layer sets during the insert does not reach the caller's object.
        /// </summary>
        public ResultAdditionalUnitSO InsertResultAdditionalUnit(ResultAdditionalUnitSO ResultAdditionalUnit)
        {
            try
            {
                ResultAdditionalUnit _objBE = new ResultAdditionalUnit();
                TranslateResultAdditionalUnitServiceObjectToBusinessEntity(ResultAdditionalUnit, ref _objBE);
                ResultAdditionalUnitDataController _objDAL = new ResultAdditionalUnitDataController ();
                // InsertOne's return value replaces the local entity, so the three fields read
                // below come from what the controller returns, not from the translated input.
                _objBE = _objDAL.InsertOne(_objBE);
                ResultAdditionalUnit.CreatedBy = _objBE.CreatedBy;
                ResultAdditionalUnit.CreatedOn = _objBE.CreatedOn;
                ResultAdditionalUnit.ResultAdditionalUnitID = _objBE.ResultAdditionalUnitID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ResultAdditionalUnit;
        }

        /// <summary>
        /// Unlike InsertResultAdditionalUnit, the returned list holds new SOs built from the
        /// controller's returned entities with all fields copied, and the caller's input objects
        /// are left untouched. A null input list throws on the foreach and is logged and rethrown.
        /// </summary>
        public List<ResultAdditionalUnitSO> InsertManyResultAdditionalUnit(List<ResultAdditionalUnitSO> ResultAdditionalUnit)
        {
			List<ResultAdditionalUnitSO> _lstSO = new List<ResultAdditionalUnitSO>();
            try
            {
                List<ResultAdditionalUnit> _lstBE = new List<ResultAdditionalUnit>();
                foreach (ResultAdditionalUnitSO _itemSO in ResultAdditionalUnit)
                {
                    ResultAdditionalUnit _objBE = new ResultAdditionalUnit();
                    // A null item is not skipped: the translator leaves the fresh entity at its
                    // defaults and that entity is still added and sent to InsertMany.
                    TranslateResultAdditionalUnitServiceObjectToBusinessEntity(_itemSO, ref _objBE);
                    _lstBE.Add(_objBE);
                }
                ResultAdditionalUnitDataController _objDAL = new ResultAdditionalUnitDataController();
                // The list variable is reassigned to InsertMany's result, so the loop below
                // translates what the controller returns rather than the entities built above.
                _lstBE = _objDAL.InsertMany(_lstBE);
				foreach (ResultAdditionalUnit _itemBE in _lstBE)
                {
                    ResultAdditionalUnitSO _ItemSO = new ResultAdditionalUnitSO();
                    TranslateResultAdditionalUnitBusinessEntityToServiceObject(_itemBE, ref _ItemSO);
                    _lstSO.Add(_ItemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Every mapped field is copied from the SO, audit fields included, so whatever the caller
        /// put in LastUpdatedOn and LastUpdatedBy is passed on as is. Nothing is returned, so
        /// values the data layer assigns during the update are not visible to the caller.
        /// </summary>
        public void UpdateResultAdditionalUnit(ResultAdditionalUnitSO ResultAdditionalUnit)
        {
            try
            {
                ResultAdditionalUnit _objBE = new ResultAdditionalUnit();
                TranslateResultAdditionalUnitServiceObjectToBusinessEntity(ResultAdditionalUnit, ref _objBE);
                ResultAdditionalUnitDataController _objDAL = new ResultAdditionalUnitDataController ();
                _objDAL.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All items are translated first and sent in a single UpdateMany call, with no per-item
        /// result; null items become default entities, as in InsertManyResultAdditionalUnit.
        /// </summary>
        public void UpdateManyResultAdditionalUnit(List<ResultAdditionalUnitSO> ResultAdditionalUnit)
        {
            try
            {
                List<ResultAdditionalUnit> _lstBE = new List<ResultAdditionalUnit>();
                foreach (ResultAdditionalUnitSO _itemSO in ResultAdditionalUnit)
                {
                    ResultAdditionalUnit _objBE = new ResultAdditionalUnit();
                    TranslateResultAdditionalUnitServiceObjectToBusinessEntity(_itemSO, ref _objBE);
                    _lstBE.Add(_objBE);
                }
                ResultAdditionalUnitDataController _objDAL = new ResultAdditionalUnitDataController ();
                _objDAL.UpdateMany(_lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The full SO is translated, not only its ID, so DeleteOne receives every field the caller
        /// supplied.
        /// </summary>
        public void DeleteResultAdditionalUnit(ResultAdditionalUnitSO ResultAdditionalUnit)
        {
            try
            {
                ResultAdditionalUnit _objBE = new ResultAdditionalUnit();
                TranslateResultAdditionalUnitServiceObjectToBusinessEntity(ResultAdditionalUnit, ref _objBE);
                ResultAdditionalUnitDataController _objDAL = new ResultAdditionalUnitDataController ();
                _objDAL.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Mirrors UpdateManyResultAdditionalUnit but calls DeleteMany; an empty input still
        /// creates the controller and passes it an empty list.
        /// </summary>
        public void DeleteManyResultAdditionalUnit(List<ResultAdditionalUnitSO> ResultAdditionalUnit)
        {
            try
            {
                List<ResultAdditionalUnit> _lstBE = new List<ResultAdditionalUnit>();
                foreach (ResultAdditionalUnitSO _itemSO in ResultAdditionalUnit)
                {
                    ResultAdditionalUnit _objBE = new ResultAdditionalUnit();
                    TranslateResultAdditionalUnitServiceObjectToBusinessEntity(_itemSO, ref _objBE);
                    _lstBE.Add(_objBE);
                }
                ResultAdditionalUnitDataController _objDAL = new ResultAdditionalUnitDataController();
                _objDAL.DeleteMany(_lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// The search parameter is passed through unchanged to the controller's Search and each
        /// match is translated. The list is returned from inside the try, so the outcome is either
        /// the full list or a logged, rethrown exception.
        /// </summary>
        public List<ResultAdditionalUnitSO> ResultAdditionalUnitSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ResultAdditionalUnitSO> _lstSO = new List<ResultAdditionalUnitSO>();
                ResultAdditionalUnitDataController _objDAL = new ResultAdditionalUnitDataController();
                List<ResultAdditionalUnit> _lstBE = _objDAL.Search(parameter);
                foreach (ResultAdditionalUnit _itemBE in _lstBE)
                {
                    ResultAdditionalUnitSO _ItemSO = new ResultAdditionalUnitSO();
                    TranslateResultAdditionalUnitBusinessEntityToServiceObject(_itemBE, ref _ItemSO);
                    _lstSO.Add(_ItemSO);

                }
                return _lstSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultAdditionalUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Method to call ProcessManyResultAdditionalUnitXML
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<ResultAdditionalUnitSO> ProcessManyResultAdditionalUnitXML(List<ResultAdditionalUnitSO> items)
        {
            // Translates every input SO and hands the whole list to the controller's
            // ProcessManyResultAdditionalUnitXML in one call. It returns fresh SOs for the
            // entities that call yields, so the result reflects the controller's output rather
            // than the input items.
            List<ResultAdditionalUnitSO> _lstRTTSO = new List<ResultAdditionalUnitSO>();
            try
            {
                List<ResultAdditionalUnit> _lstBE = new List<ResultAdditionalUnit>();
                foreach (ResultAdditionalUnitSO _SO in items)
                {
                    ResultAdditionalUnit _objBE = new ResultAdditionalUnit();
                    TranslateResultAdditionalUnitServiceObjectToBusinessEntity(_SO, ref _objBE);
                    _lstBE.Add(_objBE);
                }

                ResultAdditionalUnitDataController _dataController = new ResultAdditionalUnitDataController();
                foreach (var result in _dataController.ProcessManyResultAdditionalUnitXML(_lstBE))
                {
                    ResultAdditionalUnitSO _ItemSO = new ResultAdditionalUnitSO();
                    TranslateResultAdditionalUnitBusinessEntityToServiceObject(result, ref _ItemSO);
                    _lstRTTSO.Add(_ItemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstRTTSO;
        }

        /// <summary>
        /// Get all Applicable Result Additional Unit by Field
        /// </summary>
        /// <param name="searchValues"></param>
        /// <param name="extraParameter"></param>
        /// <returns>List of Result Additional Unit SO</returns>
        public List<ResultAdditionalUnitSO> GetManyResultAdditionalUnitsByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            try
            {
                List<ResultAdditionalUnitSO> _lstSO = new List<ResultAdditionalUnitSO>();
                ResultAdditionalUnitDataController _objDAL = new ResultAdditionalUnitDataController();
                // The search values are first joined into one string by
                // HelperMethods.XMLStringBuilder, called with "ResultAdditionalUnit", searchField
                // and the values. That string goes to the controller together with searchField
                // again and extraParameter exactly as received.
                foreach (ResultAdditionalUnit _itemBE in _objDAL.GetManyResultAdditionalUnitsByField(HelperMethods.XMLStringBuilder("ResultAdditionalUnit", searchField, searchValues), searchField, extraParameter))
                {
                    ResultAdditionalUnitSO _ItemSO = new ResultAdditionalUnitSO();
                    TranslateResultAdditionalUnitBusinessEntityToServiceObject(_itemBE, ref _ItemSO);
                    _lstSO.Add(_ItemSO);

                }
                return _lstSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }



        /// <summary>
        /// Copies the same 20 properties in the same order as the reverse translator below. A
        /// property added to both the entity and the SO must be added to both translators, or it is
        /// silently dropped in one direction.
        /// </summary>
        private void TranslateResultAdditionalUnitBusinessEntityToServiceObject(ResultAdditionalUnit _objBE, ref ResultAdditionalUnitSO _objSO)
        {
            // When either side is null nothing is copied and no exception is raised. The target
            // keeps its current values, which for the freshly created SOs used by every caller are
            // defaults.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ResultAdditionalUnitID = _objBE.ResultAdditionalUnitID;
                _objSO.ResultID = _objBE.ResultID;
                _objSO.Entry = _objBE.Entry;
                _objSO.FormatedEntry = _objBE.FormatedEntry;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.DisplayFormat = _objBE.DisplayFormat;
                _objSO.MinDL = _objBE.MinDL;
                _objSO.MinDLDisplay = _objBE.MinDLDisplay;
                _objSO.MaxDL = _objBE.MaxDL;
                _objSO.MaxDLDisplay = _objBE.MaxDLDisplay;
                _objSO.Flags = _objBE.Flags;
                _objSO.Active = _objBE.Active;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.Name = _objBE.Name;
                _objSO.Apply = _objBE.Apply;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Fills an existing entity in place and never reassigns the ref, so the new
        /// ResultAdditionalUnit each caller creates is the object that reaches the controller.
        /// CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are copied along with the data
        /// fields, so on insert, update and delete they carry whatever the caller set.
        /// </summary>
        private void TranslateResultAdditionalUnitServiceObjectToBusinessEntity(ResultAdditionalUnitSO _objSO, ref ResultAdditionalUnit _objBE)
        {
            // Same null guard as the reverse translator: a null SO leaves the entity at its
            // defaults instead of throwing.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ResultAdditionalUnitID = _objSO.ResultAdditionalUnitID;
                _objBE.ResultID = _objSO.ResultID;
                _objBE.Entry = _objSO.Entry;
                _objBE.FormatedEntry = _objSO.FormatedEntry;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.DisplayFormat = _objSO.DisplayFormat;
                _objBE.MinDL = _objSO.MinDL;
                _objBE.MinDLDisplay = _objSO.MinDLDisplay;
                _objBE.MaxDL = _objSO.MaxDL;
                _objBE.MaxDLDisplay = _objSO.MaxDLDisplay;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.Name = _objSO.Name;
                _objBE.Apply = _objSO.Apply;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
