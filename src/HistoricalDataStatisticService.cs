/*
 * Exposes reads, inserts, updates, deletes, searches and a bulk XML process for historical data
 * statistic records. It converts caller-facing service objects to business entities and leaves
 * storage to HistoricalDataStatisticDataController. Every public method creates its own
 * controller, so no state is shared between calls. Inbound objects pass through
 * TranslateHistoricalDataStatisticServiceObjectToBusinessEntity before reaching the controller,
 * and returned entities pass through TranslateHistoricalDataStatisticBusinessEntityToServiceObject
 * before reaching the caller. Any exception is logged with BVLogger and rethrown unchanged, so
 * callers still see the original failure.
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
    /// Stateless facade; each call is independent, so one instance can be reused or a new one
    /// created per request without changing results.
    /// </summary>
    public class HistoricalDataStatisticService
    {
        /// <summary>
        /// Always returns a fresh service object, even when nothing is found: if GetOne yields
        /// null, the translation skips all copying and the caller receives an object holding
        /// default field values instead of null.
        /// </summary>
        public HistoricalDataStatisticSO GetHistoricalDataStatisticByHistoricalDataStatisticID(long id)
        {
            HistoricalDataStatisticSO _objSO = new HistoricalDataStatisticSO();
            try
            {
                HistoricalDataStatisticDataController _objDC = new HistoricalDataStatisticDataController();
                HistoricalDataStatistic _objBE = _objDC.GetOne(id);
                TranslateHistoricalDataStatisticBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataStatisticService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The bare throw rethrows the same exception with its original stack trace after
                // logging; every public method in this class ends its catch this way.
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// The id list goes to the controller unchanged, so the count and order of the results
        /// follow whatever GetMany returns, not the list passed in; an id with no match simply
        /// yields no entry.
        /// </summary>
        public List<HistoricalDataStatisticSO> GetManyHistoricalDataStatistic(List<long> id)
        {
            List<HistoricalDataStatisticSO> _objSO = new List<HistoricalDataStatisticSO>();
            try
            {
                HistoricalDataStatisticDataController _objDC = new HistoricalDataStatisticDataController();
                List<HistoricalDataStatistic> _objBE = _objDC.GetMany(id);
                // A new service object is built for each entity so that every list entry is a
                // separate instance rather than one object overwritten repeatedly.
                foreach (HistoricalDataStatistic _obj in _objBE)
                {
                    HistoricalDataStatisticSO objSO = new HistoricalDataStatisticSO();
                    TranslateHistoricalDataStatisticBusinessEntityToServiceObject(_obj, ref objSO);
                    _objSO.Add(objSO);
                }

            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataStatisticService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Same per-entity conversion as GetManyHistoricalDataStatistic, applied to every entity
        /// the controller's GetAll returns; an empty table gives an empty list, never null.
        /// </summary>
        public List<HistoricalDataStatisticSO> GetAllHistoricalDataStatistic()
        {
            List<HistoricalDataStatisticSO> _objSO = new List<HistoricalDataStatisticSO>();
            try
            {
                HistoricalDataStatisticDataController _objDC = new HistoricalDataStatisticDataController();
                List<HistoricalDataStatistic> _objBE = _objDC.GetAll();
                foreach (HistoricalDataStatistic _obj in _objBE)
                {
                    HistoricalDataStatisticSO objSO = new HistoricalDataStatisticSO();
                    TranslateHistoricalDataStatisticBusinessEntityToServiceObject(_obj, ref objSO);
                    _objSO.Add(objSO);
                }

            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataStatisticService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Returns the same instance the caller passed in, not a new object, updated only with the
        /// identity and creation fields that InsertOne reports back. A null argument leaves the
        /// entity at its defaults during translation; if InsertOne then returns, the write-back
        /// below throws NullReferenceException, which is logged and rethrown.
        /// </summary>
        public HistoricalDataStatisticSO InsertHistoricalDataStatistic(HistoricalDataStatisticSO historicalDataStatistic)
        {
            try
            {
                HistoricalDataStatisticDataController _objDC = new HistoricalDataStatisticDataController();
                //Create Instance of the Business Entity from the API Service Object.
                HistoricalDataStatistic _objBE = new HistoricalDataStatistic();
                TranslateHistoricalDataStatisticServiceObjectToBusinessEntity(historicalDataStatistic, ref _objBE);

                //Insert the object into Database.
                HistoricalDataStatistic InsertedHistoricalDataStatisticBE = _objDC.InsertOne(_objBE);

                // Only CreatedBy, CreatedOn and HistoricalDataStatisticID are copied back; any
                // other value the insert produced, such as LastUpdatedOn, stays as the caller set
                // it.
                historicalDataStatistic.CreatedBy = InsertedHistoricalDataStatisticBE.CreatedBy;
                historicalDataStatistic.CreatedOn = InsertedHistoricalDataStatisticBE.CreatedOn;
                historicalDataStatistic.HistoricalDataStatisticID = InsertedHistoricalDataStatisticBE.HistoricalDataStatisticID;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataStatisticService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Because this is the caller's own object, a caller holding a reference to it already
            // sees the new ID without using the return value.
            return historicalDataStatistic;
        }

        /// <summary>
        /// Unlike the single insert, the result here is a new list built from what the controller's
        /// InsertMany returns, so the caller's objects are left untouched and the returned objects
        /// carry every field as stored. A null list throws at the foreach before the controller is
        /// reached, while a null item becomes an entity with default values in the batch.
        /// </summary>
        public List<HistoricalDataStatisticSO> InsertManyHistoricalDataStatistic(List<HistoricalDataStatisticSO> historicalDataStatistic)
        {
            List<HistoricalDataStatisticSO> _objSO = new List<HistoricalDataStatisticSO>();
            try
            {
                HistoricalDataStatisticDataController _objDC = new HistoricalDataStatisticDataController();
                //Create Instance of the Business Entity from the API Service Object.
                List<HistoricalDataStatistic> _objBE = new List<HistoricalDataStatistic>();
                foreach (HistoricalDataStatisticSO _item in historicalDataStatistic)
                {
                    HistoricalDataStatistic _obj = new HistoricalDataStatistic();
                    TranslateHistoricalDataStatisticServiceObjectToBusinessEntity(_item, ref _obj);
                    _objBE.Add(_obj);
                }

                //Insert the object into Database.
                List<HistoricalDataStatistic> InsertedHistoricalDataStatisticBE = _objDC.InsertMany(_objBE);
                // The returned list mirrors the controller's output, so its length and order
                // depend on InsertMany, not on the input list.
                foreach (HistoricalDataStatistic _objBEObj in InsertedHistoricalDataStatisticBE)
                {
                    HistoricalDataStatisticSO objSO = new HistoricalDataStatisticSO();
                    TranslateHistoricalDataStatisticBusinessEntityToServiceObject(_objBEObj, ref objSO);
                    _objSO.Add(objSO);
                }

            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataStatisticService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }


        /// <summary>
        /// Every field, including HistoricalDataStatisticID and the audit fields, is copied into
        /// the entity, so any value the caller left unset reaches UpdateOne as its default rather
        /// than the stored value.
        /// </summary>
        public void UpdateHistoricalDataStatistic(HistoricalDataStatisticSO historicalDataStatistic)
        {
            try
            {
                HistoricalDataStatisticDataController _objDC = new HistoricalDataStatisticDataController();
                //Create Instance of the Business Entity from the API Service Object.
                HistoricalDataStatistic _objBE = new HistoricalDataStatistic();
                TranslateHistoricalDataStatisticServiceObjectToBusinessEntity(historicalDataStatistic, ref _objBE);
                //Update the object in Database.
                _objDC.UpdateOne(_objBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataStatisticService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// All items are translated first and the whole list is passed to the controller's
        /// UpdateMany in one call. A null list throws at the foreach before any update, and a null
        /// item is sent as an entity holding default values. Nothing is returned, so the caller's
        /// objects are not refreshed.
        /// </summary>
        public void UpdateManyHistoricalDataStatistic(List<HistoricalDataStatisticSO> historicalDataStatistic)
        {
            try
            {
                HistoricalDataStatisticDataController _objDC = new HistoricalDataStatisticDataController();
                //Create Instance of the Business Entity from the API Service Object.
                List<HistoricalDataStatistic> _objBE = new List<HistoricalDataStatistic>();
                foreach (HistoricalDataStatisticSO _item in historicalDataStatistic)
                {
                    HistoricalDataStatistic _obj = new HistoricalDataStatistic();
                    TranslateHistoricalDataStatisticServiceObjectToBusinessEntity(_item, ref _obj);
                    _objBE.Add(_obj);
                }

                //Update the objects in Database.
                _objDC.UpdateMany(_objBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataStatisticService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole service object is translated even though only the entity is handed to
        /// DeleteOne; a null argument produces an entity with default values rather than an
        /// immediate exception.
        /// </summary>
        public void DeleteHistoricalDataStatistic(HistoricalDataStatisticSO historicalDataStatistic)
        {
            try
            {
                HistoricalDataStatisticDataController _objDC = new HistoricalDataStatisticDataController();
                //Create Instance of the Business Entity from the API Service Object.
                HistoricalDataStatistic _objBE = new HistoricalDataStatistic();
                TranslateHistoricalDataStatisticServiceObjectToBusinessEntity(historicalDataStatistic, ref _objBE);

                //Delete the object from Database.
                _objDC.DeleteOne(_objBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataStatisticService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the full batch before calling the controller's DeleteMany once, so a failure
        /// while building it means nothing is deleted by this method.
        /// </summary>
        public void DeleteManyHistoricalDataStatistic(List<HistoricalDataStatisticSO> historicalDataStatistic)
        {
            try
            {
                HistoricalDataStatisticDataController _objDC = new HistoricalDataStatisticDataController();
                //Create Instance of the Business Entity from the API Service Object.
                List<HistoricalDataStatistic> _objBE = new List<HistoricalDataStatistic>();
                foreach (HistoricalDataStatisticSO _item in historicalDataStatistic)
                {
                    HistoricalDataStatistic _obj = new HistoricalDataStatistic();
                    TranslateHistoricalDataStatisticServiceObjectToBusinessEntity(_item, ref _obj);
                    _objBE.Add(_obj);
                }

                //Delete the objects from Database.
                _objDC.DeleteMany(_objBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataStatisticService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The search criteria go to the controller unchanged, and each matching entity is
        /// converted in the order returned.
        /// </summary>
        public List<HistoricalDataStatisticSO> HistoricalDataStatisticSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<HistoricalDataStatisticSO> _objSO = new List<HistoricalDataStatisticSO>();
                HistoricalDataStatisticDataController _objDC = new HistoricalDataStatisticDataController();
                List<HistoricalDataStatistic> _objBE = _objDC.Search(parameter);
                foreach (HistoricalDataStatistic _obj in _objBE)
                {
                    HistoricalDataStatisticSO objSO = new HistoricalDataStatisticSO();
                    TranslateHistoricalDataStatisticBusinessEntityToServiceObject(_obj, ref objSO);
                    _objSO.Add(objSO);
                }
                // The return sits inside the try, so the list is only handed back after every
                // entity has been converted without error.
                return _objSO;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataStatisticService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Round trip of a batch through the controller's ProcessManyHistoricalDataStatisticXML:
        /// the input is translated to entities, processed in one call, and the returned entities
        /// are converted into a new list. The result reflects what the controller returns, not the
        /// input, so its length may differ from items. A null list throws at the first foreach
        /// before the controller is called.
        /// </summary>
        public List<HistoricalDataStatisticSO> ProcessManyHistoricalDataStatisticXML(List<HistoricalDataStatisticSO> items)
        {
            List<HistoricalDataStatisticSO> _objSOList = new List<HistoricalDataStatisticSO>();
            try
            {
                HistoricalDataStatisticDataController _objDC = new HistoricalDataStatisticDataController();
                //Create Instance of the Business Entity from the API Service Object.
                List<HistoricalDataStatistic> _objBE = new List<HistoricalDataStatistic>();
                foreach (HistoricalDataStatisticSO _pObjSO in items)
                {
                    HistoricalDataStatistic _obj = new HistoricalDataStatistic();
                    TranslateHistoricalDataStatisticServiceObjectToBusinessEntity(_pObjSO, ref _obj);
                    _objBE.Add(_obj);
                }

                //Process the objects in Database.
                List<HistoricalDataStatistic> ProcessedHistoricalDataStatisticBE = _objDC.ProcessManyHistoricalDataStatisticXML(_objBE);

                // Each processed entity gets its own service object, so entries in the returned
                // list never share state with the caller's inputs.
                foreach (HistoricalDataStatistic _obj in ProcessedHistoricalDataStatisticBE)
                {
                    HistoricalDataStatisticSO _objSO = new HistoricalDataStatisticSO();
                    TranslateHistoricalDataStatisticBusinessEntityToServiceObject(_obj, ref _objSO);
                    _objSOList.Add(_objSO);
                }

            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataStatisticService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }




        #region private methods

        /// <summary>
        /// Copies all eighteen properties one by one from the entity into the service object
        /// supplied by the caller. The object is filled in place; the ref parameter is never
        /// reassigned, so the caller must pass an existing instance. Any property added to either
        /// type must be added here and in the reverse method, or it is silently dropped on that
        /// path.
        /// </summary>
        private void TranslateHistoricalDataStatisticBusinessEntityToServiceObject(HistoricalDataStatistic _objBE, ref HistoricalDataStatisticSO _objSO)
        {
            // If either side is null nothing is copied and no exception is raised, which is why a
            // missing entity turns into an object with default values instead of null.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.HistoricalDataStatisticID = _objBE.HistoricalDataStatisticID;
                _objSO.HistoricalDataID = _objBE.HistoricalDataID;
                _objSO.ResultID = _objBE.ResultID;
                _objSO.JobName = _objBE.JobName;
                _objSO.SampleName = _objBE.SampleName;
                _objSO.ResultEntry = _objBE.ResultEntry;
                _objSO.ResultOrignalUnitID = _objBE.ResultOrignalUnitID;
                _objSO.ResultFormatedEntry = _objBE.ResultFormatedEntry;
                _objSO.ResultReportedUnitID = _objBE.ResultReportedUnitID;
                _objSO.ResultRepFormatedEntry = _objBE.ResultRepFormatedEntry;
                _objSO.ConvertedEntry = _objBE.ConvertedEntry;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the entity-to-service-object copy, filling the caller's entity in place with
        /// the same eighteen properties in the same order. Read-only fields are not treated
        /// differently, so CreatedOn, CreatedBy and the ID all come from the service object and are
        /// handed on to the controller.
        /// </summary>
        private void TranslateHistoricalDataStatisticServiceObjectToBusinessEntity(HistoricalDataStatisticSO _objSO, ref HistoricalDataStatistic _objBE)
        {
            // A null service object leaves the entity at its defaults; callers rely on this when a
            // null item appears in a batch.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.HistoricalDataStatisticID = _objSO.HistoricalDataStatisticID;
                _objBE.HistoricalDataID = _objSO.HistoricalDataID;
                _objBE.ResultID = _objSO.ResultID;
                _objBE.JobName = _objSO.JobName;
                _objBE.SampleName = _objSO.SampleName;
                _objBE.ResultEntry = _objSO.ResultEntry;
                _objBE.ResultOrignalUnitID = _objSO.ResultOrignalUnitID;
                _objBE.ResultFormatedEntry = _objSO.ResultFormatedEntry;
                _objBE.ResultReportedUnitID = _objSO.ResultReportedUnitID;
                _objBE.ResultRepFormatedEntry = _objSO.ResultRepFormatedEntry;
                _objBE.ConvertedEntry = _objSO.ConvertedEntry;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion
    }
}
