/*
 * Manages integration records by translating between OblavanIntegration entities and
 * OblavanIntegrationSO objects. It passes single and batch gets, inserts, updates, deletes,
 * searches and XML processing to OblavanIntegrationDataController. Every public method except the
 * six-argument insert overload wraps its work in a try/catch that logs through BVLogger and
 * rethrows. That overload builds a record from plain values, stamps it with the current UTC time,
 * delegates to the object-based insert and returns only the new ID. Both translators do nothing
 * unless both arguments are non-null, so a missing entity turns into a default-valued service
 * object rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class OblavanIntegrationTableService
    {
        /// <summary>
        /// Never returns null. A lookup that finds nothing leaves the pre-created object at its
        /// defaults, because the translator skips a null entity.
        /// </summary>
        public OblavanIntegrationSO GetOblavanIntegrationByOblavanIntegrationID(long id)
        {
            var _objSO = new OblavanIntegrationSO();
            try
            {
                var _objBE = new OblavanIntegrationDataController().GetOne(id);
                TranslateOblavanIntegrationBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Results follow the controller's order and count. A null row in the result becomes a
        /// default-valued object rather than an exception.
        /// </summary>
        public List<OblavanIntegrationSO> GetManyOblavanIntegration(List<long> id)
        {
            var _objSO = new List<OblavanIntegrationSO>();
            try
            {
                var _objListBE = new OblavanIntegrationDataController().GetMany(id);

                foreach (var item in _objListBE)
                {
                    var _objSORecord = new OblavanIntegrationSO();
                    TranslateOblavanIntegrationBusinessEntityToServiceObject(item, ref _objSORecord);
                    _objSO.Add(_objSORecord);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Returns every stored record translated, with no filtering on IsIntegrated or any other
        /// field.
        /// </summary>
        public List<OblavanIntegrationSO> GetAllOblavanIntegration()
        {
            var _objSO = new List<OblavanIntegrationSO>();
            try
            {
                var _objListBE = new OblavanIntegrationDataController().GetAll();

                foreach (var item in _objListBE)
                {
                    var _objSORecord = new OblavanIntegrationSO();
                    TranslateOblavanIntegrationBusinessEntityToServiceObject(item, ref _objSORecord);
                    _objSO.Add(_objSORecord);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Inserts the record, writes only the assigned OblavanIntegrationID back onto the caller's
        /// object, and returns that object. DateTime and all other fields remain what the caller
        /// sent.
        /// </summary>
        public OblavanIntegrationSO InsertOblavanIntegration(OblavanIntegrationSO OblavanIntegration)
        {
            try
            {
                // This variable refers to the same object as the parameter; no copy is made.
                var _objSO = OblavanIntegration;
                var _objBE = new OblavanIntegration();
                TranslateOblavanIntegrationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                var _objInsertedBE = new OblavanIntegrationDataController().InsertOne(_objBE);
                OblavanIntegration.OblavanIntegrationID = _objInsertedBE.OblavanIntegrationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return OblavanIntegration;
        }

        /// <summary>
        /// The returned list holds new objects translated from InsertMany's result. The input
        /// objects are not updated with their new IDs.
        /// </summary>
        public List<OblavanIntegrationSO> InsertManyOblavanIntegration(List<OblavanIntegrationSO> OblavanIntegration)
        {
            var _objSO = new List<OblavanIntegrationSO>();
            try
            {
                var _objListBE = new List<OblavanIntegration>();
                foreach (var item in OblavanIntegration)
                {
                    var _objBE = new OblavanIntegration();
                    TranslateOblavanIntegrationServiceObjectToBusinessEntity(item, ref _objBE);
                    _objListBE.Add(_objBE);
                }

                var insertedOblavanIntegration = new OblavanIntegrationDataController().InsertMany(_objListBE);

                foreach (var item in insertedOblavanIntegration)
                {
                    var _objSORecord = new OblavanIntegrationSO();
                    TranslateOblavanIntegrationBusinessEntityToServiceObject(item, ref _objSORecord);
                    _objSO.Add(_objSORecord);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// The full translated entity, including OblavanIntegrationID and RCount, is passed to
        /// UpdateOne; nothing is written back.
        /// </summary>
        public void UpdateOblavanIntegration(OblavanIntegrationSO OblavanIntegration)
        {
            try
            {
                var _objSO = OblavanIntegration;
                var _objBE = new OblavanIntegration();
                TranslateOblavanIntegrationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                new OblavanIntegrationDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All elements are translated before the single UpdateMany call. A null element becomes a
        /// blank entity rather than throwing, because the translator skips null sources and leaves
        /// the new entity as created.
        /// </summary>
        public void UpdateManyOblavanIntegration(List<OblavanIntegrationSO> OblavanIntegration)
        {
            try
            {
                var _objListBE = new List<OblavanIntegration>();
                foreach (var item in OblavanIntegration)
                {
                    var _objBE = new OblavanIntegration();
                    TranslateOblavanIntegrationServiceObjectToBusinessEntity(item, ref _objBE);
                    _objListBE.Add(_objBE);
                }

                new OblavanIntegrationDataController().UpdateMany(_objListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteOne receives the whole translated entity rather than just the ID.
        /// </summary>
        public void DeleteOblavanIntegration(OblavanIntegrationSO OblavanIntegration)
        {
            try
            {
                var _objSO = OblavanIntegration;
                var _objBE = new OblavanIntegration();
                TranslateOblavanIntegrationServiceObjectToBusinessEntity(_objSO, ref _objBE);

                new OblavanIntegrationDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same translate-then-single-call pattern as UpdateManyOblavanIntegration,
        /// including the blank entity produced for a null element.
        /// </summary>
        public void DeleteManyOblavanIntegration(List<OblavanIntegrationSO> OblavanIntegration)
        {
            try
            {
                var _objListBE = new List<OblavanIntegration>();
                foreach (var item in OblavanIntegration)
                {
                    var _objBE = new OblavanIntegration();
                    TranslateOblavanIntegrationServiceObjectToBusinessEntity(item, ref _objBE);
                    _objListBE.Add(_objBE);
                }

                new OblavanIntegrationDataController().DeleteMany(_objListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter through unchanged and translates each match. The return is
        /// inside the try, so a failed search rethrows instead of returning a partial list.
        /// </summary>
        public List<OblavanIntegrationSO> OblavanIntegrationSearch(WCFSearchParameter parameter)
        {
            try
            {
                var _objSO = new List<OblavanIntegrationSO>();
                var _objListBE = new OblavanIntegrationDataController().Search(parameter);
                foreach (var item in _objListBE)
                {
                    var _objSORecord = new OblavanIntegrationSO();
                    TranslateOblavanIntegrationBusinessEntityToServiceObject(item, ref _objSORecord);
                    _objSO.Add(_objSORecord);
                }
                return _objSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Sends the whole batch to the controller's ProcessManyOblavanIntegrationXML and returns
        /// fresh objects translated from what it gives back, not the input objects. The controller
        /// decides what processing means and how many rows come back.
        /// </summary>
        public List<OblavanIntegrationSO> ProcessManyOblavanIntegrationXML(List<OblavanIntegrationSO> items)
        {
            var _objSO = new List<OblavanIntegrationSO>();
            try
            {
                var itemsBE = new List<OblavanIntegration>();
                foreach (var item in items)
                {
                    var _objBE = new OblavanIntegration();
                    TranslateOblavanIntegrationServiceObjectToBusinessEntity(item, ref _objBE);
                    itemsBE.Add(_objBE);
                }
                var processedOblavanIntegration = new OblavanIntegrationDataController().ProcessManyOblavanIntegrationXML(itemsBE);

                foreach (var item in processedOblavanIntegration)
                {
                    var _objSORecord = new OblavanIntegrationSO();
                    TranslateOblavanIntegrationBusinessEntityToServiceObject(item, ref _objSORecord);
                    _objSO.Add(_objSORecord);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }    

        /// <summary>
        /// Inserts a new Oblavan integration record with the given Action, Type and ID.
        /// </summary>
        /// <param name="action">Action that requires from another system to perform.</param>
        /// <param name="type">Type of the object associated with the record.</param>
        /// <param name="id">Object ID.</param>
        /// <param name="belongsTo">System the record belongs to.</param>
        /// <param name="recordID">Record identifier.</param>
        /// <param name="isIntegrated">Indicates whether the record is in integrating state or not.</param>
        /// <returns>The ID of the inserted record, or null if none was returned.</returns>
        public long? InsertOblavanIntegration(string action, string type, int id, string belongsTo, string recordID, bool isIntegrated)
        {
            // The record is stamped with DateTime.UtcNow, so DateTime values written through this
            // overload are UTC whatever the server's local time zone is. Fields not set here, such
            // as ObjectXML, ResultID and Flags, keep their defaults.
            var so = new OblavanIntegrationSO
            {
                Action = action,
                Type = type,
                ID = id,
                BelongsTo = belongsTo,
                RecordID = recordID,
                IsIntegrated = isIntegrated,
                DateTime = DateTime.UtcNow
            };

            // Delegates to the object-based overload, whose try/catch provides the logging and
            // rethrow for this path. The value returned is the ID that overload copied back from
            // the inserted entity.
            return InsertOblavanIntegration(so)?.OblavanIntegrationID;
        }

        /// <summary>
        /// Copies all seventeen mapped fields only when both the entity and the target are
        /// non-null. Otherwise it returns without any change, and the ref modifier is never used to
        /// replace the target.
        /// </summary>
        private void TranslateOblavanIntegrationBusinessEntityToServiceObject(OblavanIntegration _objBE, ref OblavanIntegrationSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.OblavanIntegrationID = _objBE.OblavanIntegrationID;
                _objSO.DateTime = _objBE.DateTime;
                _objSO.Action = _objBE.Action;
                _objSO.Type = _objBE.Type;
                _objSO.ObjectXML = _objBE.ObjectXML;
                _objSO.IsIntegrated = _objBE.IsIntegrated;
                _objSO.ID = _objBE.ID;
                _objSO.ResultID = _objBE.ResultID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.ResponseMessage = _objBE.ResponseMessage;
                _objSO.Flags = _objBE.Flags;
                _objSO.ProcessedBy = _objBE.ProcessedBy;
                _objSO.ProcessedOn = _objBE.ProcessedOn;
                _objSO.SourceSystemResponse = _objBE.SourceSystemResponse;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirrors the entity-to-object translator over the same seventeen fields, with the same
        /// skip when either side is null. A field added to one translator must also be added to the
        /// other.
        /// </summary>
        private void TranslateOblavanIntegrationServiceObjectToBusinessEntity(OblavanIntegrationSO _objSO, ref OblavanIntegration _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.OblavanIntegrationID = _objSO.OblavanIntegrationID;
                _objBE.DateTime = _objSO.DateTime;
                _objBE.Action = _objSO.Action;
                _objBE.Type = _objSO.Type;
                _objBE.ObjectXML = _objSO.ObjectXML;
                _objBE.IsIntegrated = _objSO.IsIntegrated;
                _objBE.ID = _objSO.ID;
                _objBE.ResultID = _objSO.ResultID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.ResponseMessage = _objSO.ResponseMessage;
                _objBE.Flags = _objSO.Flags;
                _objBE.ProcessedBy = _objSO.ProcessedBy;
                _objBE.ProcessedOn = _objSO.ProcessedOn;
                _objBE.SourceSystemResponse = _objSO.SourceSystemResponse;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
