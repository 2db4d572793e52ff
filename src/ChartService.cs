/*
 * Moves chart records between the service-object shape ChartSO and the data-layer entity Chart,
 * and sends each read, insert, update, delete and search to a ChartDataController. Each public
 * method builds its own controller and converts any inputs with
 * TranslateChartServiceObjectToBusinessEntity. It then makes one controller call and converts any
 * returned entities back with TranslateChartBusinessEntityToServiceObject. The class keeps no
 * state between calls, so the public methods can be called in any order. Every public method logs
 * a caught exception through BVLogger and rethrows it with a bare throw, so the caller gets the
 * original exception and stack trace.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields. Each call works only on its arguments and a controller it creates for that
    /// call, so nothing carries over from one call to the next.
    /// </summary>
    public class ChartService
    {
        /// <summary>
        /// Results keep the order the controller returns them in. The active filter is passed on
        /// unchanged, so the controller decides what null means. An empty controller result gives
        /// an empty list, not null.
        /// </summary>
        public List<ChartSO> SearchByChartSetID(long chartSetID, bool? active)
        {
            try
            {
                List<ChartSO> items = new List<ChartSO>();
                ChartDataController itemsController = new ChartDataController();
                // If the controller returned null here, the foreach would throw a
                // NullReferenceException, which is logged and rethrown like any other failure.
                List<Chart> itemsBE = itemsController.SearchByChartSetID(chartSetID, active);
                foreach (Chart item in itemsBE)
                {
                    ChartSO itemSO = new ChartSO();
                    TranslateChartBusinessEntityToServiceObject(item, ref itemSO);
                    items.Add(itemSO);
                }
                return items;
            }
            catch (Exception _e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartService Class -> BraveNor.LIMS.ServicesLibrary", _e);
                throw;
            }
        }

        /// <summary>
        /// Creates itemSO before the try so it can be returned after the mapping step. If GetOne
        /// returns null, the translator's null guard skips every copy, and the caller gets a
        /// default-filled ChartSO rather than null.
        /// </summary>
        public ChartSO GetChartByChartID(long id)
        {
            ChartSO itemSO = new ChartSO();
            try
            {
                ChartDataController itemsController = new ChartDataController();
                Chart itemBE = itemsController.GetOne(id);
                TranslateChartBusinessEntityToServiceObject(itemBE, ref itemSO);
            }
            catch (Exception _e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartService Class -> BraveNor.LIMS.ServicesLibrary", _e);
                throw;
            }
            return itemSO;
        }

        /// <summary>
        /// Hands the whole id list to the controller in one call. The controller alone decides how
        /// ids that are missing or repeated affect the count and order of the results.
        /// </summary>
        public List<ChartSO> GetManyChart(List<long> id)
        {
            List<ChartSO> items = new List<ChartSO>();
            try
            {
                ChartDataController itemsController = new ChartDataController();
                List<Chart> itemsBE = itemsController.GetMany(id);
                foreach (Chart item in itemsBE)
                {
                    ChartSO itemSO = new ChartSO();
                    TranslateChartBusinessEntityToServiceObject(item, ref itemSO);
                    items.Add(itemSO);
                }
            }
            catch (Exception _e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartService Class -> BraveNor.LIMS.ServicesLibrary", _e);
                throw;
            }
            return items;
        }

        /// <summary>
        /// Loads every chart the controller's GetAll returns and converts each one. The whole
        /// result sits in memory twice, once as entities and once as service objects.
        /// </summary>
        public List<ChartSO> GetAllChart()
        {
            List<ChartSO> items = new List<ChartSO>();
            try
            {
                ChartDataController itemsController = new ChartDataController();
                List<Chart> itemsBE = itemsController.GetAll();
                foreach (Chart item in itemsBE)
                {
                    ChartSO itemSO = new ChartSO();
                    TranslateChartBusinessEntityToServiceObject(item, ref itemSO);
                    items.Add(itemSO);
                }
            }
            catch (Exception _e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartService Class -> BraveNor.LIMS.ServicesLibrary", _e);
                throw;
            }
            return items;
        }

        /// <summary>
        /// Changes the caller's ChartSO and returns that same object. Only CreatedBy, CreatedOn and
        /// ChartID are copied back from the stored entity. Every other field keeps the caller's
        /// value, even if the controller changed it.
        /// </summary>
        public ChartSO InsertChart(ChartSO Chart)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Chart itemBE = new BraveNor.LIMS.DAL.BusinessEntities.Chart();
                TranslateChartServiceObjectToBusinessEntity(Chart, ref itemBE);
                ChartDataController itemsController = new ChartDataController();
                // The returned entity is the source for the key and audit fields written back
                // below. The entity passed in is not read again after this call.
                BraveNor.LIMS.DAL.BusinessEntities.Chart item = itemsController.InsertOne(itemBE);
                Chart.CreatedBy = item.CreatedBy;
                Chart.CreatedOn = item.CreatedOn;
                Chart.ChartID = item.ChartID;
            }
            catch (Exception _e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartService Class -> BraveNor.LIMS.ServicesLibrary", _e);
                throw;
            }
            return Chart;
        }

        /// <summary>
        /// Unlike InsertChart, this builds new ChartSO objects from the entities the controller
        /// returns, so every field reflects the stored data. The caller's input objects are not
        /// updated. A null list throws at the foreach and is logged and rethrown.
        /// </summary>
        public List<ChartSO> InsertManyChart(List<ChartSO> Chart)
        {
            List<ChartSO> chartList = new List<ChartSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Chart> itemBE = new List<BraveNor.LIMS.DAL.BusinessEntities.Chart>();
                foreach (ChartSO item in Chart)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Chart itemChart = new BraveNor.LIMS.DAL.BusinessEntities.Chart();
                    TranslateChartServiceObjectToBusinessEntity(item, ref itemChart);
                    itemBE.Add(itemChart);
                }
                // All entities go to the controller in one InsertMany call after the whole list
                // has been converted. A failure while converting stops the method before anything
                // is inserted.
                ChartDataController itemsController = new ChartDataController();
                List<BraveNor.LIMS.DAL.BusinessEntities.Chart> items = itemsController.InsertMany(itemBE);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.Chart item in items)
                {
                    ChartSO itemCSO = new ChartSO();
                    TranslateChartBusinessEntityToServiceObject(item, ref itemCSO);
                    chartList.Add(itemCSO);
                }
            }
            catch (Exception _e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartService Class -> BraveNor.LIMS.ServicesLibrary", _e);
                throw;
            }
            return chartList;
        }

        /// <summary>
        /// Sends every mapped field to the controller, including CreatedOn, CreatedBy and the
        /// LastUpdated fields. Whatever the caller holds in those fields is what the controller
        /// receives.
        /// </summary>
        public void UpdateChart(ChartSO Chart)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Chart itemBE = new BraveNor.LIMS.DAL.BusinessEntities.Chart();
                TranslateChartServiceObjectToBusinessEntity(Chart, ref itemBE);
                ChartDataController itemsController = new ChartDataController();
                itemsController.UpdateOne(itemBE);
            }
            catch (Exception _e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartService Class -> BraveNor.LIMS.ServicesLibrary", _e);
                throw;
            }
        }

        /// <summary>
        /// Converts the whole list first and then makes a single UpdateMany call. An empty list
        /// still reaches the controller as an empty batch.
        /// </summary>
        public void UpdateManyChart(List<ChartSO> Chart)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Chart> itemBE = new List<BraveNor.LIMS.DAL.BusinessEntities.Chart>();
                foreach (ChartSO item in Chart)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Chart itemChart = new BraveNor.LIMS.DAL.BusinessEntities.Chart();
                    TranslateChartServiceObjectToBusinessEntity(item, ref itemChart);
                    itemBE.Add(itemChart);
                }
                ChartDataController itemsController = new ChartDataController();
                itemsController.UpdateMany(itemBE);
            }
            catch (Exception _e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartService Class -> BraveNor.LIMS.ServicesLibrary", _e);
                throw;
            }
        }

        /// <summary>
        /// Passes the full entity rather than just ChartID. The controller decides which fields
        /// identify the row to remove.
        /// </summary>
        public void DeleteChart(ChartSO Chart)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Chart itemBE = new BraveNor.LIMS.DAL.BusinessEntities.Chart();
                TranslateChartServiceObjectToBusinessEntity(Chart, ref itemBE);
                ChartDataController itemsController = new ChartDataController();
                itemsController.DeleteOne(itemBE);
            }
            catch (Exception _e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartService Class -> BraveNor.LIMS.ServicesLibrary", _e);
                throw;
            }
        }

        /// <summary>
        /// Builds the same kind of batch as UpdateManyChart and hands it to DeleteMany in one call.
        /// Nothing is returned, so the caller gets no count of removed rows.
        /// </summary>
        public void DeleteManyChart(List<ChartSO> Chart)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Chart> itemBE = new List<BraveNor.LIMS.DAL.BusinessEntities.Chart>();
                foreach (ChartSO item in Chart)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Chart itemChart = new BraveNor.LIMS.DAL.BusinessEntities.Chart();
                    TranslateChartServiceObjectToBusinessEntity(item, ref itemChart);
                    itemBE.Add(itemChart);
                }
                ChartDataController itemsController = new ChartDataController();
                itemsController.DeleteMany(itemBE);
            }
            catch (Exception _e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartService Class -> BraveNor.LIMS.ServicesLibrary", _e);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter to the controller unchanged. Filtering and paging are left
        /// to the controller. RCount is copied onto each result along with the other mapped fields.
        /// </summary>
        public List<ChartSO> ChartSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ChartSO> items = new List<ChartSO>();
                ChartDataController itemsController = new ChartDataController();
                List<Chart> itemsBE = itemsController.Search(parameter);
                foreach (Chart item in itemsBE)
                {
                    ChartSO itemSO = new ChartSO();
                    TranslateChartBusinessEntityToServiceObject(item, ref itemSO);
                    items.Add(itemSO);
                }
                return items;
            }
            catch (Exception _e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartService Class -> BraveNor.LIMS.ServicesLibrary", _e);
                throw;
            }
        }

        /// <summary>
        /// Follows the same round trip as InsertManyChart but calls the controller's
        /// ProcessManyChartXML. The returned list is built only from the controller's result, so
        /// its length and order can differ from the input.
        /// </summary>
        public List<ChartSO> ProcessManyChartXML(List<ChartSO> items)
        {
            List<ChartSO> chartList = new List<ChartSO>();
            try
            {
                List<Chart> itemBE = new List<Chart>();
                foreach (ChartSO item in items)
                {
                    Chart itemChart = new Chart();
                    TranslateChartServiceObjectToBusinessEntity(item, ref itemChart);
                    itemBE.Add(itemChart);
                }
                ChartDataController itemsController = new ChartDataController();
                // Result entities are converted after the controller call returns. The new ChartSO
                // objects are separate from the items passed in.
                List<Chart> itemsResult = itemsController.ProcessManyChartXML(itemBE);
                foreach (Chart item in itemsResult)
                {
                    ChartSO itemCSO = new ChartSO();
                    TranslateChartBusinessEntityToServiceObject(item, ref itemCSO);
                    chartList.Add(itemCSO);
                }
            }
            catch (Exception _e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", _e);
                throw;
            }
            return chartList;
        }

        /// <summary>
        /// Copies the 17 mapped properties one at a time. If either argument is null it does
        /// nothing and throws nothing, which is why a null entity gives a blank ChartSO in
        /// GetChartByChartID. A property added to both types must be added here and in the reverse
        /// translator, or it will not reach the other side.
        /// </summary>
        private void TranslateChartBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.Chart _objBE, ref BraveNor.LIMS.ServiceObjects.ChartSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ChartID = _objBE.ChartID;
                _objSO.ChartDataID = _objBE.ChartDataID;
                _objSO.ChartSetID = _objBE.ChartSetID;
                _objSO.Name = _objBE.Name;
                _objSO.ChartTypeID = _objBE.ChartTypeID;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.DataSourceID = _objBE.DataSourceID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirrors the translator above field for field. Each property copied there is copied back
        /// here, so converting a ChartSO to a Chart and back keeps those 17 values.
        /// </summary>
        private void TranslateChartServiceObjectToBusinessEntity(ChartSO _objSO, ref Chart _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount travels with the record in both directions, so a value the caller sets on
                // a ChartSO also reaches the controller on insert, update and delete.
                _objBE.RCount = _objSO.RCount;
                _objBE.ChartID = _objSO.ChartID;
                _objBE.ChartDataID = _objSO.ChartDataID;
                _objBE.ChartSetID = _objSO.ChartSetID;
                _objBE.Name = _objSO.Name;
                _objBE.ChartTypeID = _objSO.ChartTypeID;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.DataSourceID = _objSO.DataSourceID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

    }
}
