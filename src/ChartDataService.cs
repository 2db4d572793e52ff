/*
 * Maps chart data between the ChartDataSO service objects that callers use and the ChartData
 * business entities that ChartDataDataController reads and writes. Every public method builds a
 * new controller and converts its input with the private translators. It then makes one controller
 * call and converts any entities it gets back into new service objects. The class has no fields,
 * so calls share no state and need no set order. Each method logs any exception through BVLogger
 * with the same message and rethrows it, so errors still reach the caller.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields and creates a new ChartDataDataController in each method, so one instance
    /// can serve any number of calls; the controller's own rules decide what sharing is safe.
    /// </summary>
    public class ChartDataService
    {
        /// <summary>
        /// Active is passed to the controller unchanged, including null, so any filtering it means
        /// happens there. Results keep the controller's order, one new ChartDataSO per entity, and
        /// an empty controller result yields an empty list.
        /// </summary>
        public List<ChartDataSO> GetChartDataByChartSetID(long ChartSetID, bool? Active)
        {
            try
            {
                List<ChartDataSO> ChartDataSOList = new List<ChartDataSO>();
                ChartDataDataController objChartDataDataController = new ChartDataDataController();
                List<ChartData> ChartDataList = objChartDataDataController.GetChartDataByChartSetID(ChartSetID, Active);
                foreach (ChartData ChartData in ChartDataList)
                {
                    ChartDataSO objChartData = new();
                    TranslateChartDataBusinessEntityToServiceObject(ChartData, ref objChartData);
                    ChartDataSOList.Add(objChartData);
                }
                return ChartDataSOList;
            }
            catch (Exception ex)
            {
                // The message text is the same in every method of this class, so the logged
                // exception and its stack trace, not the message, show which operation failed.
                BVLogger.LogException("Error in " + "OblavanServiceLibrary ChartDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace, so callers
                // get the controller's exception type rather than a wrapper.
                throw;
            }
        }

        /// <summary>
        /// If GetOne returns null, the translator copies nothing and the caller gets a
        /// default-constructed ChartDataSO, not null. A missing record must therefore be detected
        /// from its fields, for example ChartDataID still holding its default value.
        /// </summary>
        public ChartDataSO GetChartDataByChartDataID(long id)
        {
            ChartDataSO objChartData = new();
            try
            {
                ChartDataDataController objChartDataDataController = new ChartDataDataController();
                ChartData _objChartData = objChartDataDataController.GetOne(id);
                TranslateChartDataBusinessEntityToServiceObject(_objChartData, ref objChartData);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in " + "OblavanServiceLibrary ChartDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Reached only when no exception escaped the try block, since the catch always
            // rethrows.
            return objChartData;
        }

        /// <summary>
        /// The id list goes to GetMany as given; how duplicates, missing ids or an empty list are
        /// handled is up to the controller. The result has one entry per entity returned, in the
        /// controller's order.
        /// </summary>
        public List<ChartDataSO> GetManyChartData(List<long> id)
        {
            List<ChartDataSO> ChartDataSOList = new();
            try
            {
                ChartDataDataController objChartDataDataController = new();
                List<ChartData> ChartDataList = objChartDataDataController.GetMany(id);
                foreach (ChartData ChartData in ChartDataList)
                {
                    ChartDataSO objChartData = new();
                    TranslateChartDataBusinessEntityToServiceObject(ChartData, ref objChartData);
                    ChartDataSOList.Add(objChartData);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in " + "OblavanServiceLibrary ChartDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ChartDataSOList;
        }

        /// <summary>
        /// Converts every entity GetAll returns. The whole result is built in memory as two lists,
        /// business entities and service objects, before it is returned.
        /// </summary>
        public List<ChartDataSO> GetAllChartData()
        {
            List<ChartDataSO> ChartDataSOList = new();
            try
            {
                ChartDataDataController objChartDataDataController = new();
                List<ChartData> ChartDataList = objChartDataDataController.GetAll();
                foreach (ChartData ChartData in ChartDataList)
                {
                    ChartDataSO objChartData = new();
                    TranslateChartDataBusinessEntityToServiceObject(ChartData, ref objChartData);
                    ChartDataSOList.Add(objChartData);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in " + "OblavanServiceLibrary ChartDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ChartDataSOList;
        }

        /// <summary>
        /// Returns the same object the caller passed in, updated in place. Only CreatedBy,
        /// CreatedOn and ChartDataID are copied back from the inserted entity. Any other value the
        /// controller sets on its result is not shown to the caller.
        /// </summary>
        public ChartDataSO InsertChartData(ChartDataSO ChartData)
        {
            try
            {
                ChartData _objChartData = new();
                TranslateChartDataServiceObjectToBusinessEntity(ChartData, ref _objChartData);
                ChartDataDataController objChartDataDataController = new();
                ChartData ChartDataResult = objChartDataDataController.InsertOne(_objChartData);
                // These three copies must come after InsertOne, because the new ID and audit
                // values exist only on the entity it returns.
                ChartData.CreatedBy = ChartDataResult.CreatedBy;
                ChartData.CreatedOn = ChartDataResult.CreatedOn;
                ChartData.ChartDataID = ChartDataResult.ChartDataID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in " + "OblavanServiceLibrary ChartDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ChartData;
        }

        /// <summary>
        /// Unlike InsertChartData, this leaves the input objects unchanged and returns new service
        /// objects built from what InsertMany returns. Callers must read IDs and audit values from
        /// the returned list, matching items by the controller's order or by their fields.
        /// </summary>
        public List<ChartDataSO> InsertManyChartData(List<ChartDataSO> ChartData)
        {
            List<ChartDataSO> ChartDataSOList = new List<ChartDataSO>();
            try
            {
                List<ChartData> _objChartDataList = new List<ChartData>();
                // The whole batch is translated before the controller is called, so an exception
                // here means nothing is inserted. A null item is not skipped: the translator
                // ignores it and a default ChartData is still added. For example, a list holding
                // one valid item and one null sends two entities to InsertMany.
                foreach (ChartDataSO _ChartData in ChartData)
                {
                    ChartData _objChartData = new();
                    TranslateChartDataServiceObjectToBusinessEntity(_ChartData, ref _objChartData);
                    _objChartDataList.Add(_objChartData);
                }

                ChartDataDataController objChartDataDataController = new ChartDataDataController();
                List<ChartData> ChartDataList = objChartDataDataController.InsertMany(_objChartDataList);
                foreach (ChartData ChartDataResult in ChartDataList)
                {
                    ChartDataSO objChartData = new();
                    TranslateChartDataBusinessEntityToServiceObject(ChartDataResult, ref objChartData);
                    ChartDataSOList.Add(objChartData);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in " + "OblavanServiceLibrary ChartDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ChartDataSOList;
        }

        /// <summary>
        /// Every mapped property of the service object, including CreatedOn and CreatedBy, is
        /// copied into the entity that UpdateOne receives. The caller should therefore pass a fully
        /// loaded object, not just the changed fields. Nothing is read back, so values the
        /// controller changes are not shown to the caller.
        /// </summary>
        public void UpdateChartData(ChartDataSO ChartData)
        {
            try
            {
                ChartData _objChartData = new();
                TranslateChartDataServiceObjectToBusinessEntity(ChartData, ref _objChartData);
                ChartDataDataController objChartDataDataController = new();
                objChartDataDataController.UpdateOne(_objChartData);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in " + "OblavanServiceLibrary ChartDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void UpdateManyChartData(List<ChartDataSO> ChartData)
        {
            try
            {
                // As with inserts, every item is translated before UpdateMany runs, and a null
                // item becomes a default ChartData entity in the batch.
                List<ChartData> _objChartDataList = new List<ChartData>();
                foreach (ChartDataSO _ChartData in ChartData)
                {
                    ChartData _objChartData = new();
                    TranslateChartDataServiceObjectToBusinessEntity(_ChartData, ref _objChartData);
                    _objChartDataList.Add(_objChartData);
                }
                ChartDataDataController objChartDataDataController = new();
                objChartDataDataController.UpdateMany(_objChartDataList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in " + "OblavanServiceLibrary ChartDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete also takes a full service object and translates all of its properties. Which of
        /// them DeleteOne uses to find the row is decided by the controller.
        /// </summary>
        public void DeleteChartData(ChartDataSO ChartData)
        {
            try
            {
                ChartData _objChartData = new();
                TranslateChartDataServiceObjectToBusinessEntity(ChartData, ref _objChartData);
                ChartDataDataController objChartDataDataController = new();
                objChartDataDataController.DeleteOne(_objChartData);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in " + "OblavanServiceLibrary ChartDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void DeleteManyChartData(List<ChartDataSO> ChartData)
        {
            try
            {
                // Every item is converted before DeleteMany is called, so a failure during
                // conversion leaves the controller untouched.
                List<ChartData> _objChartDataList = new List<ChartData>();
                foreach (ChartDataSO _ChartData in ChartData)
                {
                    ChartData _objChartData = new();
                    TranslateChartDataServiceObjectToBusinessEntity(_ChartData, ref _objChartData);
                    _objChartDataList.Add(_objChartData);
                }
                ChartDataDataController objChartDataDataController = new();
                objChartDataDataController.DeleteMany(_objChartDataList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in " + "OblavanServiceLibrary ChartDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller unchanged. Results are converted one by one
        /// in the order they come back, and no matches gives an empty list.
        /// </summary>
        public List<ChartDataSO> ChartDataSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ChartDataSO> ChartDataSOList = new List<ChartDataSO>();
                ChartDataDataController objChartDataDataController = new ChartDataDataController();
                List<ChartData> ChartDataList = objChartDataDataController.Search(parameter);
                foreach (ChartData ChartData in ChartDataList)
                {
                    ChartDataSO objChartData = new();
                    TranslateChartDataBusinessEntityToServiceObject(ChartData, ref objChartData);
                    ChartDataSOList.Add(objChartData);
                }
                return ChartDataSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in " + "OblavanServiceLibrary ChartDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates all items into entities and passes them to the controller in a single call.
        /// It then returns new service objects for the entities the controller gives back, which
        /// may differ in number or content from the input. The input objects are not modified.
        /// </summary>
        public List<ChartDataSO> ProcessManyChartDataXML(List<ChartDataSO> items)
        {
            List<ChartDataSO> ChartDataSOList = new List<ChartDataSO>();
            try
            {
                List<ChartData> _objChartDataList = new List<ChartData>();
                foreach (ChartDataSO ChartDataSO in items)
                {
                    ChartData _objChartData = new();
                    TranslateChartDataServiceObjectToBusinessEntity(ChartDataSO, ref _objChartData);
                    _objChartDataList.Add(_objChartData);
                }
                ChartDataDataController objChartDataDataController = new();
                List<ChartData> ChartDataList = objChartDataDataController.ProcessManyChartDataXML(_objChartDataList);
                // The output is built only from the controller's result list, so items the
                // controller drops or adds show up that way to the caller.
                foreach (ChartData ChartData in ChartDataList)
                {
                    ChartDataSO objChartDataSO = new();
                    TranslateChartDataBusinessEntityToServiceObject(ChartData, ref objChartDataSO);
                    ChartDataSOList.Add(objChartDataSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in " + "OblavanServiceLibrary ChartDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ChartDataSOList;
        }

        /// <summary>
        /// Copies each property by plain assignment into the object the caller already created. If
        /// either argument is null it does nothing and leaves the target as it was. A property
        /// added to ChartData or ChartDataSO must also be added here, or it is silently lost when
        /// read from the controller.
        /// </summary>
        private void TranslateChartDataBusinessEntityToServiceObject(ChartData _objBE, ref ChartDataSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount is copied along with the data fields, so any count the controller sets on
                // each entity reaches the caller on every item.
                _objSO.RCount = _objBE.RCount;
                _objSO.ChartDataID = _objBE.ChartDataID;
                _objSO.ChartSetID = _objBE.ChartSetID;
                _objSO.DataName = _objBE.DataName;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.ReportedName = _objBE.ReportedName;
                _objSO.ElementSymbol = _objBE.ElementSymbol;
                _objSO.DigestCode = _objBE.DigestCode;
                _objSO.SchemeID = _objBE.SchemeID;
                // DiplayValueFormat is spelled the same on both types; renaming it on only one
                // side breaks this line and its counterpart in the reverse translator.
                _objSO.DiplayValueFormat = _objBE.DiplayValueFormat;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.DisplayTransformValueFormat = _objBE.DisplayTransformValueFormat;
                _objSO.DisplayPTValueFormat = _objBE.DisplayPTValueFormat;
                _objSO.DisplayDeltaValueFormat = _objBE.DisplayDeltaValueFormat;
                _objSO.DisplayEWMAValueFormat = _objBE.DisplayEWMAValueFormat;
                _objSO.DataInstance = _objBE.DataInstance;
                _objSO.TransformExpression = _objBE.TransformExpression;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                // The audit fields come from the stored entity, so read results show the
                // controller's creation and update values.
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirrors the other translator property for property, so an object converted one way and
        /// back keeps every mapped value. Null on either side again means nothing is copied.
        /// </summary>
        private void TranslateChartDataServiceObjectToBusinessEntity(ChartDataSO _objSO, ref ChartData _objBE)
        {
            if(_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ChartDataID = _objSO.ChartDataID;
                _objBE.ChartSetID = _objSO.ChartSetID;
                _objBE.DataName = _objSO.DataName;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.ReportedName = _objSO.ReportedName;
                _objBE.ElementSymbol = _objSO.ElementSymbol;
                _objBE.DigestCode = _objSO.DigestCode;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.DiplayValueFormat = _objSO.DiplayValueFormat;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.DisplayTransformValueFormat = _objSO.DisplayTransformValueFormat;
                _objBE.DisplayPTValueFormat = _objSO.DisplayPTValueFormat;
                _objBE.DisplayDeltaValueFormat = _objSO.DisplayDeltaValueFormat;
                _objBE.DisplayEWMAValueFormat = _objSO.DisplayEWMAValueFormat;
                _objBE.DataInstance = _objSO.DataInstance;
                _objBE.TransformExpression = _objSO.TransformExpression;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                // Audit values are taken from the caller's object. On update and delete they are
                // whatever the caller sent, and on insert the controller's values are copied back
                // afterwards.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
