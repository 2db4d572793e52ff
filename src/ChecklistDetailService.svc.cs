/*
 * Moves checklist detail records between the service-facing ChecklistDetailSO shape and the
 * data-layer ChecklistDetail entity, and wraps each data controller call in a log-and-rethrow
 * block. Reads call the controller first and then pass each entity through the entity-to-object
 * translator. Writes go the other way: each incoming object is translated into a fresh entity
 * before the entity or list is handed to the controller. The class has no fields and every public
 * method builds its own ChecklistDetailDataController, so calls share no state and need no set-up
 * order. The two private translators copy the same thirteen fields in opposite directions, so a
 * field added to only one of them is lost on a round trip.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// ChecklistDetailService
    /// </summary>
    public class ChecklistDetailService
    {
        /// <summary>
        /// Looks up one record by its key and returns a new ChecklistDetailSO filled from it. The
        /// object is created before the lookup, and the translator skips its copy when the entity
        /// is null. A null result from GetOne therefore comes back as an object with default field
        /// values, not as null.
        /// </summary>
        public ChecklistDetailSO GetChecklistDetailByChecklistDetailID(int id)
        {
            ChecklistDetailSO _objSO = new ChecklistDetailSO();
            try
            {
                DAL.BusinessEntities.ChecklistDetail _objBE = new ChecklistDetailDataController().GetOne(id);
                TranslateChecklistDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // Any failure from the controller or the translation is logged with a fixed
                // message naming this class. It is then rethrown with a bare throw, so the caller
                // sees the original exception and stack trace, and nothing is returned.
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Fetches the records for a list of keys and translates them one by one into new service
        /// objects. The result follows the list GetMany returns in size and order, not the input
        /// list. For example, if the controller returns entities for ids 7 and 3 in that order, the
        /// result holds two objects in that same order.
        /// </summary>
        public List<ChecklistDetailSO> GetManyChecklistDetail(List<Int32> id)
        {
            List<ChecklistDetailSO> returnList = new List<ChecklistDetailSO>();
            try
            {
                ChecklistDetailDataController _dataController = new ChecklistDetailDataController();
                List<DAL.BusinessEntities.ChecklistDetail> _listBE = _dataController.GetMany(id);

                // Each entity gets its own new object, because reusing one instance would leave
                // every slot in the list pointing at the last record copied.
                foreach (var item in _listBE)
                {
                    ChecklistDetailSO _objSO = new ChecklistDetailSO();
                    TranslateChecklistDetailBusinessEntityToServiceObject(item, ref _objSO);
                    returnList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnList;
        }

        /// <summary>
        /// Uses the same translate loop as GetManyChecklistDetail, but over every entity GetAll
        /// returns. An empty list from the controller gives an empty list back, not null.
        /// </summary>
        public List<ChecklistDetailSO> GetAllChecklistDetail()
        {
            List<ChecklistDetailSO> returnList = new List<ChecklistDetailSO>();
            try
            {

                ChecklistDetailDataController _dataController = new ChecklistDetailDataController();
                List<DAL.BusinessEntities.ChecklistDetail> _listBE = _dataController.GetAll();

                foreach (var item in _listBE)
                {
                    ChecklistDetailSO _objSO = new ChecklistDetailSO();
                    TranslateChecklistDetailBusinessEntityToServiceObject(item, ref _objSO);
                    returnList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnList;
        }

        /// <summary>
        /// Inserts one record and returns the caller's own object, not a new one. After InsertOne,
        /// only CreatedBy, CreatedOn and ChecklistDetailID are copied back from the returned entity
        /// onto it. Every other field keeps the value the caller sent, even if the stored entity
        /// differs.
        /// </summary>
        public ChecklistDetailSO InsertChecklistDetail(ChecklistDetailSO ChecklistDetail)
        {
            try
            {
                ChecklistDetailDataController _dataController = new ChecklistDetailDataController();

                DAL.BusinessEntities.ChecklistDetail _objBE = new DAL.BusinessEntities.ChecklistDetail();
                TranslateChecklistDetailServiceObjectToBusinessEntity(ChecklistDetail, ref _objBE);
                DAL.BusinessEntities.ChecklistDetail _objBEInserted = _dataController.InsertOne(_objBE);
                ChecklistDetail.CreatedBy = _objBEInserted.CreatedBy;
                ChecklistDetail.CreatedOn = _objBEInserted.CreatedOn;
                ChecklistDetail.ChecklistDetailID = _objBEInserted.ChecklistDetailID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ChecklistDetail;
        }

        /// <summary>
        /// Unlike the single insert, this returns brand-new objects built from whatever InsertMany
        /// returns, so every field reflects the returned entities and the caller's input objects
        /// are left unchanged. All entities are translated first and sent in one InsertMany call.
        /// With two inputs, two entities go to the controller, and the output holds as many items
        /// as the controller hands back.
        /// </summary>
        public List<ChecklistDetailSO> InsertManyChecklistDetail(List<ChecklistDetailSO> ChecklistDetail)
        {
            List<ChecklistDetailSO> toReturn = new List<ChecklistDetailSO>();
            try
            {
                ChecklistDetailDataController _dataController = new ChecklistDetailDataController();

                List<DAL.BusinessEntities.ChecklistDetail> _listBE = new List<DAL.BusinessEntities.ChecklistDetail>();

                // A null input list throws NullReferenceException at this loop, and the catch
                // below logs and rethrows it.
                foreach (var item in ChecklistDetail)
                {
                    DAL.BusinessEntities.ChecklistDetail _objBE = new DAL.BusinessEntities.ChecklistDetail();
                    TranslateChecklistDetailServiceObjectToBusinessEntity(item, ref _objBE);
                    _listBE.Add(_objBE);
                }
                List<DAL.BusinessEntities.ChecklistDetail> _listBEInserted = _dataController.InsertMany(_listBE);

                foreach (var _objBEInserted in _listBEInserted)
                {
                    ChecklistDetailSO _objSO = new ChecklistDetailSO();
                    TranslateChecklistDetailBusinessEntityToServiceObject(_objBEInserted, ref _objSO);
                    toReturn.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return toReturn;
        }

        /// <summary>
        /// Translates the whole object, audit fields included, into a fresh entity and passes it to
        /// UpdateOne. Nothing is written back to the caller, so any values the update sets are not
        /// visible through the argument.
        /// </summary>
        public void UpdateChecklistDetail(ChecklistDetailSO ChecklistDetail)
        {
            try
            {
                ChecklistDetailDataController _dataController = new ChecklistDetailDataController();

                DAL.BusinessEntities.ChecklistDetail _objBE = new DAL.BusinessEntities.ChecklistDetail();
                TranslateChecklistDetailServiceObjectToBusinessEntity(ChecklistDetail, ref _objBE);

                _dataController.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds one entity per input object before making a single UpdateMany call. An exception
        /// while walking the input therefore happens before anything reaches the controller.
        /// </summary>
        public void UpdateManyChecklistDetail(List<ChecklistDetailSO> ChecklistDetail)
        {
            try
            {
                ChecklistDetailDataController _dataController = new ChecklistDetailDataController();

                List<DAL.BusinessEntities.ChecklistDetail> _listBE = new List<DAL.BusinessEntities.ChecklistDetail>();
                foreach (var item in ChecklistDetail)
                {
                    DAL.BusinessEntities.ChecklistDetail _objBE = new DAL.BusinessEntities.ChecklistDetail();
                    TranslateChecklistDetailServiceObjectToBusinessEntity(item, ref _objBE);
                    _listBE.Add(_objBE);
                }

                _dataController.UpdateMany(_listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes by handing DeleteOne an entity rebuilt from every field of the argument, not
        /// just its key. Which of those fields the controller uses to find the record is decided
        /// there.
        /// </summary>
        public void DeleteChecklistDetail(ChecklistDetailSO ChecklistDetail)
        {
            try
            {
                ChecklistDetailDataController _dataController = new ChecklistDetailDataController();

                DAL.BusinessEntities.ChecklistDetail _objBE = new DAL.BusinessEntities.ChecklistDetail();
                TranslateChecklistDetailServiceObjectToBusinessEntity(ChecklistDetail, ref _objBE);
                _dataController.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Collects all entities first and deletes them through one DeleteMany call. An empty input
        /// list still reaches the controller, as an empty list.
        /// </summary>
        public void DeleteManyChecklistDetail(List<ChecklistDetailSO> ChecklistDetail)
        {
            try
            {
                ChecklistDetailDataController _dataController = new ChecklistDetailDataController();

                List<DAL.BusinessEntities.ChecklistDetail> _listBE = new List<DAL.BusinessEntities.ChecklistDetail>();
                foreach (var item in ChecklistDetail)
                {
                    DAL.BusinessEntities.ChecklistDetail _objBE = new DAL.BusinessEntities.ChecklistDetail();
                    TranslateChecklistDetailServiceObjectToBusinessEntity(item, ref _objBE);
                    _listBE.Add(_objBE);
                }

                _dataController.DeleteMany(_listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the controller's Search with the given parameter unchanged and translates each
        /// match into a new object. The list is returned inside the try, and the catch always
        /// rethrows, so the method needs no return after the block.
        /// </summary>
        public List<ChecklistDetailSO> ChecklistDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<BraveNor.LIMS.ServiceObjects.ChecklistDetailSO> _objSOList = new List<ChecklistDetailSO>();
                ChecklistDetailDataController _dataController = new ChecklistDetailDataController();
                List<DAL.BusinessEntities.ChecklistDetail> _listBE = _dataController.Search(parameter);

                foreach (var item in _listBE)
                {
                    ChecklistDetailSO _objSO = new ChecklistDetailSO();
                    TranslateChecklistDetailBusinessEntityToServiceObject(item, ref _objSO);
                    _objSOList.Add(_objSO);
                }

                return _objSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the inputs, passes them to the controller's ProcessManyChecklistDetailXML in
        /// one call, and translates what comes back into new objects. Output size and order follow
        /// the controller's returned list, which need not match the input.
        /// </summary>
        public List<ChecklistDetailSO> ProcessManyChecklistDetailXML(List<ChecklistDetailSO> items)
        {
            List<ChecklistDetailSO> returnList = new List<ChecklistDetailSO>();
            try
            {
                List<DAL.BusinessEntities.ChecklistDetail> _listBE = new List<DAL.BusinessEntities.ChecklistDetail>();
                foreach (var item in items)
                {
                    DAL.BusinessEntities.ChecklistDetail _objBE = new DAL.BusinessEntities.ChecklistDetail();
                    TranslateChecklistDetailServiceObjectToBusinessEntity(item, ref _objBE);
                    _listBE.Add(_objBE);
                }

                // The controller is created only after every input has been translated, so a null
                // input list fails before any controller exists.
                ChecklistDetailDataController _dataController = new ChecklistDetailDataController();
                List<DAL.BusinessEntities.ChecklistDetail> _listBEreturned = _dataController.ProcessManyChecklistDetailXML(_listBE);
                foreach (var item in _listBEreturned)
                {
                    ChecklistDetailSO _objSO = new ChecklistDetailSO();
                    TranslateChecklistDetailBusinessEntityToServiceObject(item, ref _objSO);
                    returnList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnList;
        }

        #region Private Members

        /// <summary>
        /// Copies each field from the data entity onto the service object. When either side is null
        /// it does nothing and reports nothing, so callers get an unfilled object instead of an
        /// error. The ref parameter is never reassigned, so the caller's variable still holds the
        /// object it passed in, now filled.
        /// </summary>
        private void TranslateChecklistDetailBusinessEntityToServiceObject(DAL.BusinessEntities.ChecklistDetail _objBE, ref BraveNor.LIMS.ServiceObjects.ChecklistDetailSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ChecklistDetailID = _objBE.ChecklistDetailID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.QuestionID = _objBE.QuestionID;
                _objSO.Answer = _objBE.Answer;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirrors the translator above, copying the same fields from the service object onto the
        /// entity. Audit fields such as CreatedOn and CreatedBy are included, so whatever the
        /// caller sends in them is exactly what the controller receives. A null on either side
        /// leaves the entity with its default values.
        /// </summary>
        private void TranslateChecklistDetailServiceObjectToBusinessEntity(ChecklistDetailSO _objSO, ref DAL.BusinessEntities.ChecklistDetail _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ChecklistDetailID = _objSO.ChecklistDetailID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.QuestionID = _objSO.QuestionID;
                _objBE.Answer = _objSO.Answer;
                _objBE.Active = _objSO.Active;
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
