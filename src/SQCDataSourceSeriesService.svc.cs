/*
 * Handles create, read, update, delete, search and batch processing of SQC data source series
 * records. It converts between the service-facing SQCDataSourceSeriesSO and the
 * SQCDataSourceSeries business entity and hands the data work to a
 * SQCDataSourceSeriesDataController. Every public method creates a new data controller for its
 * call, and the class has no fields, so no state is kept between calls. Incoming service objects
 * are copied field by field into new entities by one private translator, and results are copied
 * back into new service objects by its mirror. Any exception is logged through BVLogger and then
 * rethrown to the caller.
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
    /// The public methods do not depend on each other and may be called in any order.
    /// </summary>
    public class SQCDataSourceSeriesService
    {

        /// <summary>
        /// Looks up one record by its key and returns a service object copy. If the controller
        /// returns null, the translator copies nothing, so the caller gets a new
        /// SQCDataSourceSeriesSO with default values instead of null.
        /// </summary>
        public SQCDataSourceSeriesSO GetSQCDataSourceSeriesBySQCDataSourceSeriesID(int id)
        {
            SQCDataSourceSeriesSO _objSO = new SQCDataSourceSeriesSO();
            try
            {
                SQCDataSourceSeries _objBE = new SQCDataSourceSeriesDataController().GetOne(id);
                TranslateSQCDataSourceSeriesBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceSeriesService Class -> BraveNor.LIMS.ServicesLibrary", e);
                // The bare throw rethrows the same exception with its original stack trace after
                // logging, so callers see the data layer's error rather than a wrapped one; every
                // catch below works the same way.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Fetches the records for the given keys and converts each one. The count and order of the
        /// result follow what GetMany returns, not the input list.
        /// </summary>
        public List<SQCDataSourceSeriesSO> GetManySQCDataSourceSeries(List<int> id)
        {
            List<SQCDataSourceSeriesSO> _resultSO = new List<SQCDataSourceSeriesSO>();

            try
            {
                List<SQCDataSourceSeries> _resultBE = new SQCDataSourceSeriesDataController().GetMany(id);
                foreach (SQCDataSourceSeries _objBE in _resultBE)
                {
                    SQCDataSourceSeriesSO _objSO = new SQCDataSourceSeriesSO();
                    TranslateSQCDataSourceSeriesBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _resultSO.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceSeriesService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return _resultSO;
        }

        /// <summary>
        /// Converts every record the controller yields into a new service object. An empty
        /// controller result gives an empty list.
        /// </summary>
        public List<SQCDataSourceSeriesSO> GetAllSQCDataSourceSeries()
        {
            List<SQCDataSourceSeriesSO> _resultSO = new List<SQCDataSourceSeriesSO>();

            try
            {
                List<SQCDataSourceSeries> _resultBE = new SQCDataSourceSeriesDataController().GetAll();

                foreach (var _objBE in _resultBE)
                {
                    SQCDataSourceSeriesSO _objSO = new SQCDataSourceSeriesSO();
                    TranslateSQCDataSourceSeriesBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _resultSO.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceSeriesService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return _resultSO;
        }

        /// <summary>
        /// Inserts one record and returns the same instance the caller passed in, not a new object,
        /// after writing back values taken from the inserted entity.
        /// </summary>
        public SQCDataSourceSeriesSO InsertSQCDataSourceSeries(SQCDataSourceSeriesSO sqcDataSourceSeries)
        {
            try
            {
                SQCDataSourceSeries _objBE = new SQCDataSourceSeries();
                TranslateSQCDataSourceSeriesServiceObjectToBusinessEntity(sqcDataSourceSeries, ref _objBE);
                SQCDataSourceSeries result = new SQCDataSourceSeriesDataController().InsertOne(_objBE);
                // Only the creator, the creation time and the new key are copied back. Every other
                // field on the returned object keeps the value the caller sent.
                sqcDataSourceSeries.CreatedBy = result.CreatedBy;
                sqcDataSourceSeries.CreatedOn = result.CreatedOn;
                sqcDataSourceSeries.SQCDataSourceSeriesID = result.SQCDataSourceSeriesID;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceSeriesService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return sqcDataSourceSeries;
        }

        /// <summary>
        /// Unlike the single insert, this returns newly built service objects made from the
        /// controller's result. The objects in the caller's list are not updated with the generated
        /// keys.
        /// </summary>
        public List<SQCDataSourceSeriesSO> InsertManySQCDataSourceSeries(List<SQCDataSourceSeriesSO> sqcDataSourceSeries)
        {
            List<SQCDataSourceSeriesSO> _resultSO = new List<SQCDataSourceSeriesSO>();

            try
            {
                #region Create

                // All items are translated before the controller is called. A null input list
                // throws on the foreach, and that error is logged and rethrown like any other
                // before anything is inserted.
                List<SQCDataSourceSeries> _objBEList = new List<SQCDataSourceSeries>();

                foreach (SQCDataSourceSeriesSO _objSO in sqcDataSourceSeries)
                {
                    SQCDataSourceSeries _objBE = new SQCDataSourceSeries();
                    TranslateSQCDataSourceSeriesServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                // The count and order of the returned service objects follow the list InsertMany
                // returns.
                List<SQCDataSourceSeries> _result = new SQCDataSourceSeriesDataController().InsertMany(_objBEList);

                foreach (SQCDataSourceSeries _objBE in _result)
                {
                    SQCDataSourceSeriesSO _objSO = new SQCDataSourceSeriesSO();
                    TranslateSQCDataSourceSeriesBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _resultSO.Add(_objSO);
                }

                #endregion
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceSeriesService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return _resultSO;
        }

        /// <summary>
        /// Every field of the service object goes into the entity passed to UpdateOne, including
        /// RCount and the creation fields. Which of them are stored is decided by the controller.
        /// </summary>
        public void UpdateSQCDataSourceSeries(SQCDataSourceSeriesSO sqcDataSourceSeries)
        {
            try
            {
                SQCDataSourceSeries _objBE = new SQCDataSourceSeries();
                TranslateSQCDataSourceSeriesServiceObjectToBusinessEntity(sqcDataSourceSeries, ref _objBE);
                new SQCDataSourceSeriesDataController().UpdateOne(_objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceSeriesService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list first and then sends it in a single UpdateMany call. Nothing
        /// is returned, so the caller's objects are not refreshed with any values the data layer
        /// sets.
        /// </summary>
        public void UpdateManySQCDataSourceSeries(List<SQCDataSourceSeriesSO> sqcDataSourceSeries)
        {
            try
            {
                #region Update

                List<SQCDataSourceSeries> _objBEList = new List<SQCDataSourceSeries>();

                foreach (SQCDataSourceSeriesSO _objSO in sqcDataSourceSeries)
                {
                    SQCDataSourceSeries _objBE = new SQCDataSourceSeries();
                    TranslateSQCDataSourceSeriesServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                new SQCDataSourceSeriesDataController().UpdateMany(_objBEList);

                #endregion
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceSeriesService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Passes a fully translated entity to DeleteOne and returns nothing; the caller's object
        /// is left unchanged.
        /// </summary>
        public void DeleteSQCDataSourceSeries(SQCDataSourceSeriesSO sqcDataSourceSeries)
        {
            try
            {
                SQCDataSourceSeries _objBE = new SQCDataSourceSeries();
                TranslateSQCDataSourceSeriesServiceObjectToBusinessEntity(sqcDataSourceSeries, ref _objBE);
                new SQCDataSourceSeriesDataController().DeleteOne(_objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceSeriesService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first, then removes them all through a single DeleteMany call.
        /// </summary>
        public void DeleteManySQCDataSourceSeries(List<SQCDataSourceSeriesSO> sqcDataSourceSeries)
        {
            try
            {
                List<SQCDataSourceSeries> _objBEList = new List<SQCDataSourceSeries>();

                foreach (SQCDataSourceSeriesSO _objSO in sqcDataSourceSeries)
                {
                    SQCDataSourceSeries _objBE = new SQCDataSourceSeries();
                    TranslateSQCDataSourceSeriesServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                new SQCDataSourceSeriesDataController().DeleteMany(_objBEList);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceSeriesService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Hands the search parameter to the controller as given and converts each match into a new
        /// service object. The return sits inside the try, so a list comes back only when the
        /// search and every conversion succeed.
        /// </summary>
        public List<SQCDataSourceSeriesSO> SQCDataSourceSeriesSearch(WCFSearchParameter parameter)
        {
            List<SQCDataSourceSeriesSO> _resultSO = new List<SQCDataSourceSeriesSO>();
            try
            {
                List<SQCDataSourceSeries> _resultBE = new SQCDataSourceSeriesDataController().Search(parameter);

                foreach (var _objBE in _resultBE)
                {
                    SQCDataSourceSeriesSO _objSO = new SQCDataSourceSeriesSO();
                    TranslateSQCDataSourceSeriesBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _resultSO.Add(_objSO);
                }
                return _resultSO;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceSeriesService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }




        /// <summary>
        /// Translates the items, sends them to the controller's ProcessManySQCDataSourceSeriesXML
        /// in one call, and converts what it returns into new service objects. The result mirrors
        /// the controller's list, so its size and order can differ from the input.
        /// </summary>
        public List<SQCDataSourceSeriesSO> ProcessManySQCDataSourceSeriesXML(List<SQCDataSourceSeriesSO> items)
        {
            List<SQCDataSourceSeriesSO> resultSO = new List<SQCDataSourceSeriesSO>();
            try
            {
                List<SQCDataSourceSeries> _resultBE = new List<SQCDataSourceSeries>();
                foreach (SQCDataSourceSeriesSO _objSO in items)
                {
                    SQCDataSourceSeries _objBE = new SQCDataSourceSeries();
                    TranslateSQCDataSourceSeriesServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _resultBE.Add(_objBE);
                }
                List<SQCDataSourceSeries> result = new SQCDataSourceSeriesDataController().ProcessManySQCDataSourceSeriesXML(_resultBE);
                foreach (SQCDataSourceSeries _objBE in result)
                {
                    SQCDataSourceSeriesSO _objSO = new SQCDataSourceSeriesSO();
                    TranslateSQCDataSourceSeriesBusinessEntityToServiceObject(_objBE, ref _objSO);
                    resultSO.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return resultSO;
        }


        /// <summary>
        /// Copies twelve fields from the entity onto the given service object in place; the ref
        /// parameter is never reassigned. When either argument is null, nothing is copied and no
        /// error is raised. That is why a missing entity produces a default service object in the
        /// single lookup.
        /// </summary>
        private void TranslateSQCDataSourceSeriesBusinessEntityToServiceObject(SQCDataSourceSeries _objBE, ref SQCDataSourceSeriesSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SQCDataSourceSeriesID = _objBE.SQCDataSourceSeriesID;
                _objSO.SQCDataSourceID = _objBE.SQCDataSourceID;
                _objSO.Name = _objBE.Name;
                _objSO.DataPointTypeID = _objBE.DataPointTypeID;
                _objSO.ColumnName = _objBE.ColumnName;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirrors the translator above field for field, copying the same twelve fields in the
        /// other direction. A field added to either type must be added to both translators, or it
        /// will be dropped without any error on the way in or out. A null service object leaves the
        /// new entity with its default values.
        /// </summary>
        private void TranslateSQCDataSourceSeriesServiceObjectToBusinessEntity(SQCDataSourceSeriesSO _objSO, ref SQCDataSourceSeries _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SQCDataSourceSeriesID = _objSO.SQCDataSourceSeriesID;
                _objBE.SQCDataSourceID = _objSO.SQCDataSourceID;
                _objBE.Name = _objSO.Name;
                _objBE.DataPointTypeID = _objSO.DataPointTypeID;
                _objBE.ColumnName = _objSO.ColumnName;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }

}
