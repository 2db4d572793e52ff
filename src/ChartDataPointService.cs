/*
 * Converts chart data points between the service-side ChartDataPointSO and the data-layer
 * ChartDataPoint entity, and hands the data work to ChartDataPointDataController. Each public
 * method follows the same path: translate the inputs into entities, make one controller call, then
 * translate the returned entities back into new service objects. Two private translators copy a
 * fixed set of properties in each direction and mirror each other field for field. The class keeps
 * no state between calls: every method creates its own controller. Every method also logs any
 * exception and then rethrows it.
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
    /// Holds no fields, so calls do not share state and one instance can serve any number of calls
    /// in any order. Each public method builds a fresh ChartDataPointDataController rather than
    /// reusing one.
    /// </summary>
    public class ChartDataPointService
    {
        /// <summary>
        /// Search By Chart Set ID
        /// </summary>
        /// <param name="chartSetID"></param>
        /// <param name="chartDataId"></param>
        /// <returns></returns>
        public List<ChartDataPointSO> SearchByChartSetID(long? chartSetID, long? chartDataId = null)
        {
            // Every public method uses this pattern: catch, log through BVLogger.LogException,
            // then rethrow with a bare throw. The bare throw keeps the original stack trace, so
            // callers still receive the controller's exception.
            try
            {
                List<ChartDataPointSO> _objRetSO = new List<ChartDataPointSO>();
                ChartDataPointDataController _objCtrl = new ChartDataPointDataController();

                // chartDataId defaults to null and is passed on unchanged alongside chartSetID, so
                // SearchByChartSetID(5) and SearchByChartSetID(5, null) make the same controller
                // call. Filtering is left to the controller.
                List<ChartDataPoint> _objBE = _objCtrl.SearchByChartSetID(chartSetID, chartDataId);
                // Builds one new service object per returned entity, in the controller's order. If
                // the controller returns an empty list, the result is an empty list, not null.
                foreach (ChartDataPoint _objCs in _objBE)
                {
                    ChartDataPointSO _objSO = new ChartDataPointSO();
                    TranslateChartDataPointBusinessEntityToServiceObject(_objCs, ref _objSO);
                    _objRetSO.Add(_objSO);
                }

                return _objRetSO;
            }
            catch (Exception ex)
            {
                // This log text is the same in almost every method, so it does not say which
                // operation failed. The stack trace in ex is what identifies the method.
                BVLogger.LogException("Error in OblavanServiceLibrary ChartDataPointService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Get chart data points by their IDs given in JSON
        /// </summary>
        /// <param name="chartDataPointIdsInJson"></param>
        /// <returns></returns>
        public List<ChartDataPointSO> GetByChartDataPointIds(string chartDataPointIdsInJson)
        {
            try
            {
                List<ChartDataPointSO> _objRetSO = new List<ChartDataPointSO>();
                ChartDataPointDataController _objCtrl = new ChartDataPointDataController();

                // The JSON string is forwarded as-is. No parsing or validation happens here, so
                // malformed input surfaces only through the controller's exception, which is
                // logged and rethrown.
                List<ChartDataPoint> _objBE = _objCtrl.GetByChartDataPointIDs(chartDataPointIdsInJson);
                foreach (ChartDataPoint _objCs in _objBE)
                {
                    ChartDataPointSO _objSO = new ChartDataPointSO();
                    TranslateChartDataPointBusinessEntityToServiceObject(_objCs, ref _objSO);
                    _objRetSO.Add(_objSO);
                }

                return _objRetSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartDataPointService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Get ChartDataPoint by ChartDataPoint ID
        /// </summary>
        /// <param name="id"> Chart DataPoint ID</param>
        /// <returns></returns>
        public ChartDataPointSO GetChartDataPointByChartDataPointID(long id)
        {
            // Created before the lookup. If GetOne returns null, the translator's null guard skips
            // all copying, and the caller receives a blank ChartDataPointSO with default property
            // values instead of null. Callers cannot tell a missing row from a real one by a null
            // check.
            ChartDataPointSO _objRetSO = new ChartDataPointSO();
            try
            {
                ChartDataPoint _objBE = new ChartDataPointDataController().GetOne(id);
                TranslateChartDataPointBusinessEntityToServiceObject(_objBE, ref _objRetSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartDataPointService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objRetSO;
        }

        /// <summary>
        /// Get many chart data point by id
        /// </summary>
        /// <param name="id">ChartDataPoint ID</param>
        /// <returns></returns>
        public List<ChartDataPointSO> GetManyChartDataPoint(List<long> id)
        {
            // Declared outside the try so it can be returned after the catch. On a normal path the
            // list holds one translated object per entity that GetMany returned.
            List<ChartDataPointSO> _objRetSO = new List<ChartDataPointSO>();
            try
            {
                // The id list goes to the controller unchanged. What happens with an empty list,
                // null or duplicate ids depends on GetMany, not on this method.
                List<ChartDataPoint> _objBE = new ChartDataPointDataController().GetMany(id);
                foreach (ChartDataPoint _objCp in _objBE)
                {
                    ChartDataPointSO _objSO = new ChartDataPointSO();
                    TranslateChartDataPointBusinessEntityToServiceObject(_objCp, ref _objSO);
                    _objRetSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartDataPointService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objRetSO;
        }

        /// <summary>
        /// Method to get all chart data point
        /// </summary>
        public List<ChartDataPointSO> GetAllChartDataPoint()
        {
            List<ChartDataPointSO> _objRetSO = new List<ChartDataPointSO>();
            try
            {
                // Reads every row the controller returns in one call and translates them all in
                // memory, so the cost grows with the table size.
                List<ChartDataPoint> _objBE = new ChartDataPointDataController().GetAll();
                foreach (ChartDataPoint _objCp in _objBE)
                {
                    ChartDataPointSO _objSO = new ChartDataPointSO();
                    TranslateChartDataPointBusinessEntityToServiceObject(_objCp, ref _objSO);
                    _objRetSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartDataPointService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objRetSO;
        }

        /// <summary>
        /// Method to Insert ChartDataPoint
        /// </summary>
        /// <param name="ChartDataPoint">ChartDataPoint</param>
        /// <returns></returns>
        public ChartDataPointSO InsertChartDataPoint(ChartDataPointSO ChartDataPoint)
        {
            try
            {
                // A fresh entity is filled from the caller's object, so all the mapped properties
                // are sent to InsertOne, including any audit fields the caller set.
                ChartDataPoint _objtemp = new ChartDataPoint();
                TranslateChartDataPointServiceObjectToBusinessEntity(ChartDataPoint, ref _objtemp);
                ChartDataPoint _objBE = new ChartDataPointDataController().InsertOne(_objtemp);
                // After the insert, exactly three values are copied back onto the caller's own
                // object: CreatedBy, CreatedOn and ChartDataPointID. Any other value the
                // controller sets on the returned entity is not reflected. For example, if the
                // returned entity carries ChartDataPointID 42, the object passed in now holds 42.
                ChartDataPoint.CreatedBy = _objBE.CreatedBy;
                ChartDataPoint.CreatedOn = _objBE.CreatedOn;
                ChartDataPoint.ChartDataPointID = _objBE.ChartDataPointID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartDataPointService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the same instance the caller passed in, now changed in place, not a new
            // copy.
            return ChartDataPoint;
        }

        /// <summary>
        /// Insert Multiple Chart Data Point in the Database.
        /// </summary>
        /// <param name="ChartDataPoint">ChartDataPoint</param>
        /// <returns></returns>
        public List<ChartDataPointSO> InsertManyChartDataPoint(List<ChartDataPointSO> ChartDataPoint)
        {
            List<ChartDataPointSO> _objRetSO = new List<ChartDataPointSO>();
            try
            {
                List<ChartDataPoint> _objtemp = new List<ChartDataPoint>();
                // A null list throws NullReferenceException here; like any other failure, it is
                // logged and rethrown. Input order is kept in the entity list sent to InsertMany.
                foreach (ChartDataPointSO _objCp in ChartDataPoint)
                {
                    ChartDataPoint _objBE = new ChartDataPoint();
                    TranslateChartDataPointServiceObjectToBusinessEntity(_objCp, ref _objBE);
                    _objtemp.Add(_objBE);
                }

                // The whole batch goes to the controller in one call, not one insert per item.
                List<ChartDataPoint> _responseBE = new ChartDataPointDataController().InsertMany(_objtemp);

                // The result is built from the entities the controller returns, not from the
                // inputs. Its count and order follow InsertMany, and, unlike InsertChartDataPoint,
                // the objects the caller passed in are not updated with new IDs or audit values.
                foreach (ChartDataPoint _objCp in _responseBE)
                {

                    ChartDataPointSO _objSO = new ChartDataPointSO();
                    TranslateChartDataPointBusinessEntityToServiceObject(_objCp, ref _objSO);
                    _objRetSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartDataPointService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objRetSO;
        }

        /// <summary>
        /// Update chart data point
        /// </summary>
        /// <param name="ChartDataPoint">chart data point Object</param>
        public void UpdateChartDataPoint(ChartDataPointSO ChartDataPoint)
        {
            try
            {
                // Every mapped property is translated, so UpdateOne receives the whole object,
                // including CreatedOn and CreatedBy as the caller holds them. A caller that sends
                // a partly filled object sends default values for the rest.
                ChartDataPoint _objtemp = new ChartDataPoint();
                TranslateChartDataPointServiceObjectToBusinessEntity(ChartDataPoint, ref _objtemp);
                new ChartDataPointDataController().UpdateOne(_objtemp);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartDataPointService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update Many ChartDataPoints
        /// </summary>
        /// <param name="ChartDataPoint">ChartDataPoint</param>
        public void UpdateManyChartDataPoint(List<ChartDataPointSO> ChartDataPoint)
        {
            try
            {
                // Same translation as InsertManyChartDataPoint, but nothing comes back. Callers
                // get no per-item result and learn of failure only through a thrown exception.
                List<ChartDataPoint> _objtemp = new List<ChartDataPoint>();
                foreach (ChartDataPointSO _objCp in ChartDataPoint)
                {
                    ChartDataPoint _objBE = new ChartDataPoint();
                    TranslateChartDataPointServiceObjectToBusinessEntity(_objCp, ref _objBE);
                    _objtemp.Add(_objBE);
                }

                // One controller call for the whole list. Whether a failure part-way through
                // leaves earlier rows updated depends on UpdateMany.
                new ChartDataPointDataController().UpdateMany(_objtemp);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartDataPointService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete chart data point
        /// </summary>
        /// <param name="ChartDataPoint">Object of Chart Data Point Object</param>
        public void DeleteChartDataPoint(ChartDataPointSO ChartDataPoint)
        {
            try
            {
                // The full entity is passed to DeleteOne, not just its ID, so the caller must send
                // an object whose ChartDataPointID identifies the row.
                ChartDataPoint _objtemp = new ChartDataPoint();
                TranslateChartDataPointServiceObjectToBusinessEntity(ChartDataPoint, ref _objtemp);
                new ChartDataPointDataController().DeleteOne(_objtemp);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartDataPointService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete Many Chart Data Points
        /// </summary>
        /// <param name="ChartDataPoint">Chart Data Point Object</param>
        public void DeleteManyChartDataPoint(List<ChartDataPointSO> ChartDataPoint)
        {
            try
            {
                // A null list fails at the foreach below. An empty list still reaches DeleteMany
                // as an empty entity list.
                List<ChartDataPoint> _objtemp = new List<ChartDataPoint>();
                foreach (ChartDataPointSO _objCp in ChartDataPoint)
                {
                    ChartDataPoint _objBE = new ChartDataPoint();
                    TranslateChartDataPointServiceObjectToBusinessEntity(_objCp, ref _objBE);
                    _objtemp.Add(_objBE);
                }

                new ChartDataPointDataController().DeleteMany(_objtemp);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartDataPointService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Module to implement Advansed Search Functionality
        /// </summary>
        /// <param name="parameter">Search Parameter Object</param>
        /// <returns></returns>
        public List<ChartDataPointSO> ChartDataPointSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ChartDataPointSO> _objRetSO = new List<ChartDataPointSO>();
                ChartDataPointDataController _objCtrl = new ChartDataPointDataController();

                // The search parameter object is forwarded untouched, and the matching entities
                // are translated back in the controller's order.
                List<ChartDataPoint> _objBE = _objCtrl.Search(parameter);
                foreach (ChartDataPoint _objCs in _objBE)
                {
                    ChartDataPointSO _objSO = new ChartDataPointSO();
                    TranslateChartDataPointBusinessEntityToServiceObject(_objCs, ref _objSO);
                    _objRetSO.Add(_objSO);
                }

                return _objRetSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartDataPointService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Process many chart data points and return the processed points
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<ChartDataPointSO> ProcessManyChartDataPointXML(List<ChartDataPointSO> items)
        {
            // Declared outside the try so it is returned after the catch. If the controller
            // returns no entities, the caller gets an empty list.
            List<ChartDataPointSO> retValue = new List<ChartDataPointSO>();
            try
            {
                List<ChartDataPoint> ChartDataPoint = new List<ChartDataPoint>();
                foreach (ChartDataPointSO item in items)
                {
                    ChartDataPoint ch = new ChartDataPoint();
                    // Each item is translated into its own new entity, so the controller never
                    // receives the caller's service objects themselves.
                    TranslateChartDataPointServiceObjectToBusinessEntity(item, ref ch);
                    ChartDataPoint.Add(ch);
                }
                // Sends the whole batch in one controller call. The returned entities, not the
                // inputs, become the result, so their count and order are set by the controller's
                // processing.
                List<ChartDataPoint> _objBEList = new ChartDataPointDataController().ProcessManyChartDataPointXML(ChartDataPoint);
                foreach (var item in _objBEList)
                {
                    ChartDataPointSO chartdatapoint = new ChartDataPointSO();
                    TranslateChartDataPointBusinessEntityToServiceObject(item, ref chartdatapoint);
                    retValue.Add(chartdatapoint);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Translate Business entity to service Object
        /// </summary>
        /// <param name="_objBE">Business Object</param>
        /// <param name="_objSO">Service Object</param>
        private void TranslateChartDataPointBusinessEntityToServiceObject(ChartDataPoint _objBE, ref ChartDataPointSO _objSO)
        {
            // If either argument is null, the method returns without copying and without throwing.
            // For example, a null entity from GetOne leaves the target object at its defaults. The
            // ref modifier is not needed for this: the method never reassigns _objSO, so the
            // caller's object is filled in place.
            if (_objBE != null && _objSO != null)
            {
                // Copies forty properties one-to-one with no conversion or defaulting. A property
                // added to both types must be added here and in the reverse translator, or it is
                // silently dropped in that direction.
                _objSO.RCount = _objBE.RCount;
                _objSO.ChartDataPointID = _objBE.ChartDataPointID;
                _objSO.ChartDataID = _objBE.ChartDataID;
                _objSO.ChartSetID = _objBE.ChartSetID;
                _objSO.Description = _objBE.Description;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.Value = _objBE.Value;
                // Each raw value travels with its formatted counterpart. Both are copied as
                // stored, and this method does no formatting of its own.
                _objSO.FormatedValue = _objBE.FormatedValue;
                _objSO.TransformedValue = _objBE.TransformedValue;
                _objSO.FormatedTransformedValue = _objBE.FormatedTransformedValue;
                _objSO.PreTreatedValue = _objBE.PreTreatedValue;
                _objSO.FormatedPreTreatedValue = _objBE.FormatedPreTreatedValue;
                _objSO.DeltaValue = _objBE.DeltaValue;
                _objSO.FormattedDeltaValue = _objBE.FormattedDeltaValue;
                _objSO.PreTreatedDeltaValue = _objBE.PreTreatedDeltaValue;
                _objSO.FormattedPreTreatedDeltaValue = _objBE.FormattedPreTreatedDeltaValue;
                _objSO.ZscoreValue = _objBE.ZscoreValue;
                _objSO.EWMAValue = _objBE.EWMAValue;
                _objSO.FormatedEWMAValue = _objBE.FormatedEWMAValue;
                _objSO.ZoneTypeID = _objBE.ZoneTypeID;
                _objSO.ResultID = _objBE.ResultID;
                _objSO.SampleID = _objBE.SampleID;
                _objSO.TestedDateTime = _objBE.TestedDateTime;
                _objSO.TestedBy = _objBE.TestedBy;
                _objSO.ParentRecordID = _objBE.ParentRecordID;
                _objSO.IsOutlier = _objBE.IsOutlier;
                _objSO.AcceptanceReferenceValue = _objBE.AcceptanceReferenceValue;
                _objSO.LIMSVersion = _objBE.LIMSVersion;
                _objSO.DataPointType = _objBE.DataPointType;
                _objSO.ChartStatusID = _objBE.ChartStatusID;
                _objSO.StandardID = _objBE.StandardID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                // The audit fields CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are
                // copied like any other property. Nothing here sets them to the current time or
                // user.
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.RuleViolation = _objBE.RuleViolation;
                _objSO.ViolationFlags = _objBE.ViolationFlags;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Translate Service Object to Business Entity
        /// </summary>
        /// <param name="_objSO">Service Object</param>
        /// <param name="_objBE">Business Object</param>
        private void TranslateChartDataPointServiceObjectToBusinessEntity(ChartDataPointSO _objSO, ref ChartDataPoint _objBE)
        {
            // Same null guard as the forward translator. A null service object in an input list
            // leaves its entity at default values, and that entity is still added to the batch
            // sent to the controller.
            if (_objBE != null && _objSO != null)
            {
                // Assigns the same forty properties in the same order as the forward translator,
                // so a round trip through both keeps every mapped value.
                _objBE.RCount = _objSO.RCount;
                _objBE.ChartDataPointID = _objSO.ChartDataPointID;
                _objBE.ChartDataID = _objSO.ChartDataID;
                _objBE.ChartSetID = _objSO.ChartSetID;
                _objBE.Description = _objSO.Description;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.Value = _objSO.Value;
                _objBE.FormatedValue = _objSO.FormatedValue;
                _objBE.TransformedValue = _objSO.TransformedValue;
                _objBE.FormatedTransformedValue = _objSO.FormatedTransformedValue;
                _objBE.PreTreatedValue = _objSO.PreTreatedValue;
                _objBE.FormatedPreTreatedValue = _objSO.FormatedPreTreatedValue;
                _objBE.DeltaValue = _objSO.DeltaValue;
                _objBE.FormattedDeltaValue = _objSO.FormattedDeltaValue;
                _objBE.PreTreatedDeltaValue = _objSO.PreTreatedDeltaValue;
                _objBE.FormattedPreTreatedDeltaValue = _objSO.FormattedPreTreatedDeltaValue;
                _objBE.ZscoreValue = _objSO.ZscoreValue;
                _objBE.EWMAValue = _objSO.EWMAValue;
                _objBE.FormatedEWMAValue = _objSO.FormatedEWMAValue;
                _objBE.ZoneTypeID = _objSO.ZoneTypeID;
                _objBE.ResultID = _objSO.ResultID;
                _objBE.SampleID = _objSO.SampleID;
                _objBE.TestedDateTime = _objSO.TestedDateTime;
                _objBE.TestedBy = _objSO.TestedBy;
                _objBE.ParentRecordID = _objSO.ParentRecordID;
                _objBE.IsOutlier = _objSO.IsOutlier;
                _objBE.AcceptanceReferenceValue = _objSO.AcceptanceReferenceValue;
                _objBE.LIMSVersion = _objSO.LIMSVersion;
                _objBE.DataPointType = _objSO.DataPointType;
                _objBE.ChartStatusID = _objSO.ChartStatusID;
                _objBE.StandardID = _objSO.StandardID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                // The caller's audit values flow into the entity unchanged, and the update and
                // delete paths send them to the controller as given.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.RuleViolation = _objSO.RuleViolation;
                _objBE.ViolationFlags = _objSO.ViolationFlags;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
