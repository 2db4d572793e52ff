/*
 * Moves checklist question records between the service-facing ChecklistQuestionSO shape and the
 * data-layer ChecklistQuestion entity, with every public method built around one
 * ChecklistQuestionDataController call. Reading methods fetch entities and translate each into a
 * new service object. Writing methods translate incoming objects into new entities before the
 * controller sees them. Each method creates its own controller and the class keeps no fields, so
 * nothing carries over between calls. Failures are logged and rethrown unchanged. The two private
 * translators copy the same eleven fields, including DivisionID, in opposite directions.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// ChecklistQuestionService
    /// </summary>
    public class ChecklistQuestionService
    {
        /// <summary>
        /// Returns a new ChecklistQuestionSO for the given key. If GetOne returns null, the
        /// translator leaves the object untouched, so the caller receives default values rather
        /// than null and cannot tell a missing record from that result alone.
        /// </summary>
        public ChecklistQuestionSO GetChecklistQuestionByChecklistQuestionID(int id)
        {
            ChecklistQuestionSO _objSO = new ChecklistQuestionSO();
            try
            {
                DAL.BusinessEntities.ChecklistQuestion _objBE = new ChecklistQuestionDataController().GetOne(id);
                TranslateChecklistQuestionBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // Logs with a fixed message naming this class, then uses a bare throw so the
                // original exception and its stack trace reach the caller unchanged.
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistQuestionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Fetches entities for the given keys in one GetMany call and wraps each in its own new
        /// service object. The number and order of results come from the controller's list, not
        /// from the keys passed in. Duplicate or unknown keys are handled there.
        /// </summary>
        public List<ChecklistQuestionSO> GetManyChecklistQuestion(List<Int32> id)
        {
            List<ChecklistQuestionSO> returnList = new List<ChecklistQuestionSO>();
            try
            {
                ChecklistQuestionDataController _dataController = new ChecklistQuestionDataController();
                List<DAL.BusinessEntities.ChecklistQuestion> _listBE = _dataController.GetMany(id);

                // A fresh object per entity keeps list entries independent, since a single shared
                // instance would end up holding only the last record's values.
                foreach (var item in _listBE)
                {
                    ChecklistQuestionSO _objSO = new ChecklistQuestionSO();
                    TranslateChecklistQuestionBusinessEntityToServiceObject(item, ref _objSO);
                    returnList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistQuestionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnList;
        }

        /// <summary>
        /// Translates every entity that GetAll returns. When the controller returns an empty list,
        /// an empty list comes back.
        /// </summary>
        public List<ChecklistQuestionSO> GetAllChecklistQuestion()
        {
            List<ChecklistQuestionSO> returnList = new List<ChecklistQuestionSO>();
            try
            {

                ChecklistQuestionDataController _dataController = new ChecklistQuestionDataController();
                List<DAL.BusinessEntities.ChecklistQuestion> _listBE = _dataController.GetAll();

                foreach (var item in _listBE)
                {
                    ChecklistQuestionSO _objSO = new ChecklistQuestionSO();
                    TranslateChecklistQuestionBusinessEntityToServiceObject(item, ref _objSO);
                    returnList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistQuestionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnList;
        }

        /// <summary>
        /// Inserts one question and returns the same object the caller passed, updated in place.
        /// Only CreatedBy, CreatedOn and ChecklistQuestionID are taken from the entity InsertOne
        /// returns. Any other field set during the insert is not carried back, so callers needing
        /// the full stored record must read it again.
        /// </summary>
        public ChecklistQuestionSO InsertChecklistQuestion(ChecklistQuestionSO ChecklistQuestion)
        {
            try
            {
                ChecklistQuestionDataController _dataController = new ChecklistQuestionDataController();

                DAL.BusinessEntities.ChecklistQuestion _objBE = new DAL.BusinessEntities.ChecklistQuestion();
                TranslateChecklistQuestionServiceObjectToBusinessEntity(ChecklistQuestion, ref _objBE);
                DAL.BusinessEntities.ChecklistQuestion _objBEInserted = _dataController.InsertOne(_objBE);
                ChecklistQuestion.CreatedBy = _objBEInserted.CreatedBy;
                ChecklistQuestion.CreatedOn = _objBEInserted.CreatedOn;
                ChecklistQuestion.ChecklistQuestionID = _objBEInserted.ChecklistQuestionID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistQuestionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ChecklistQuestion;
        }

        /// <summary>
        /// Translates all inputs into entities, inserts them in a single InsertMany call, and
        /// builds the result entirely from the returned entities as new objects. Unlike the single
        /// insert, the caller's objects are not modified, and the result's length follows the
        /// controller's returned list.
        /// </summary>
        public List<ChecklistQuestionSO> InsertManyChecklistQuestion(List<ChecklistQuestionSO> ChecklistQuestion)
        {
            List<ChecklistQuestionSO> toReturn = new List<ChecklistQuestionSO>();
            try
            {
                ChecklistQuestionDataController _dataController = new ChecklistQuestionDataController();

                List<DAL.BusinessEntities.ChecklistQuestion> _listBE = new List<DAL.BusinessEntities.ChecklistQuestion>();

                // A null input list makes this loop throw NullReferenceException before the
                // controller is called, and the catch logs and rethrows it.
                foreach (var item in ChecklistQuestion)
                {
                    DAL.BusinessEntities.ChecklistQuestion _objBE = new DAL.BusinessEntities.ChecklistQuestion();
                    TranslateChecklistQuestionServiceObjectToBusinessEntity(item, ref _objBE);
                    _listBE.Add(_objBE);
                }
                List<DAL.BusinessEntities.ChecklistQuestion> _listBEInserted = _dataController.InsertMany(_listBE);

                foreach (var _objBEInserted in _listBEInserted)
                {
                    ChecklistQuestionSO _objSO = new ChecklistQuestionSO();
                    TranslateChecklistQuestionBusinessEntityToServiceObject(_objBEInserted, ref _objSO);
                    toReturn.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistQuestionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return toReturn;
        }

        /// <summary>
        /// Sends a complete entity, built from every field of the argument, to UpdateOne. Whatever
        /// the caller holds in CreatedOn, CreatedBy and the other audit fields is passed on as is.
        /// Nothing is copied back afterwards.
        /// </summary>
        public void UpdateChecklistQuestion(ChecklistQuestionSO ChecklistQuestion)
        {
            try
            {
                ChecklistQuestionDataController _dataController = new ChecklistQuestionDataController();

                DAL.BusinessEntities.ChecklistQuestion _objBE = new DAL.BusinessEntities.ChecklistQuestion();
                TranslateChecklistQuestionServiceObjectToBusinessEntity(ChecklistQuestion, ref _objBE);

                _dataController.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistQuestionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every object before the single UpdateMany call, so the controller receives
        /// the whole batch at once or not at all if walking the input fails.
        /// </summary>
        public void UpdateManyChecklistQuestion(List<ChecklistQuestionSO> ChecklistQuestion)
        {
            try
            {
                ChecklistQuestionDataController _dataController = new ChecklistQuestionDataController();

                List<DAL.BusinessEntities.ChecklistQuestion> _listBE = new List<DAL.BusinessEntities.ChecklistQuestion>();
                foreach (var item in ChecklistQuestion)
                {
                    DAL.BusinessEntities.ChecklistQuestion _objBE = new DAL.BusinessEntities.ChecklistQuestion();
                    TranslateChecklistQuestionServiceObjectToBusinessEntity(item, ref _objBE);
                    _listBE.Add(_objBE);
                }

                _dataController.UpdateMany(_listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistQuestionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteOne receives an entity copied from all fields of the argument rather than just the
        /// key. How the record is matched is left to the controller.
        /// </summary>
        public void DeleteChecklistQuestion(ChecklistQuestionSO ChecklistQuestion)
        {
            try
            {
                ChecklistQuestionDataController _dataController = new ChecklistQuestionDataController();

                DAL.BusinessEntities.ChecklistQuestion _objBE = new DAL.BusinessEntities.ChecklistQuestion();
                TranslateChecklistQuestionServiceObjectToBusinessEntity(ChecklistQuestion, ref _objBE);
                _dataController.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistQuestionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the full entity list and removes it in one DeleteMany call. An empty input list
        /// is still passed through to the controller.
        /// </summary>
        public void DeleteManyChecklistQuestion(List<ChecklistQuestionSO> ChecklistQuestion)
        {
            try
            {
                ChecklistQuestionDataController _dataController = new ChecklistQuestionDataController();

                List<DAL.BusinessEntities.ChecklistQuestion> _listBE = new List<DAL.BusinessEntities.ChecklistQuestion>();
                foreach (var item in ChecklistQuestion)
                {
                    DAL.BusinessEntities.ChecklistQuestion _objBE = new DAL.BusinessEntities.ChecklistQuestion();
                    TranslateChecklistQuestionServiceObjectToBusinessEntity(item, ref _objBE);
                    _listBE.Add(_objBE);
                }

                _dataController.DeleteMany(_listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistQuestionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter straight to the controller's Search and translates each
        /// returned entity. The return sits inside the try, and since the catch always rethrows, no
        /// return is needed after it.
        /// </summary>
        public List<ChecklistQuestionSO> ChecklistQuestionSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<BraveNor.LIMS.ServiceObjects.ChecklistQuestionSO> _objSOList = new List<ChecklistQuestionSO>();
                ChecklistQuestionDataController _dataController = new ChecklistQuestionDataController();
                List<DAL.BusinessEntities.ChecklistQuestion> _listBE = _dataController.Search(parameter);

                foreach (var item in _listBE)
                {
                    ChecklistQuestionSO _objSO = new ChecklistQuestionSO();
                    TranslateChecklistQuestionBusinessEntityToServiceObject(item, ref _objSO);
                    _objSOList.Add(_objSO);
                }

                return _objSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistQuestionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the inputs into entities, creates the controller only after that loop, and
        /// sends the whole list to ProcessManyChecklistQuestionXML in one call. The returned
        /// entities, whose count and order the controller decides, are each translated into a new
        /// object for the result.
        /// </summary>
        public List<ChecklistQuestionSO> ProcessManyChecklistQuestionXML(List<ChecklistQuestionSO> items)
        {
            List<ChecklistQuestionSO> returnList = new List<ChecklistQuestionSO>();
            try
            {
                List<DAL.BusinessEntities.ChecklistQuestion> _listBE = new List<DAL.BusinessEntities.ChecklistQuestion>();
                foreach (var item in items)
                {
                    DAL.BusinessEntities.ChecklistQuestion _objBE = new DAL.BusinessEntities.ChecklistQuestion();
                    TranslateChecklistQuestionServiceObjectToBusinessEntity(item, ref _objBE);
                    _listBE.Add(_objBE);
                }

                ChecklistQuestionDataController _dataController = new ChecklistQuestionDataController();
                List<DAL.BusinessEntities.ChecklistQuestion> _listBEreturned = _dataController.ProcessManyChecklistQuestionXML(_listBE);
                foreach (var item in _listBEreturned)
                {
                    ChecklistQuestionSO _objSO = new ChecklistQuestionSO();
                    TranslateChecklistQuestionBusinessEntityToServiceObject(item, ref _objSO);
                    returnList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistQuestionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnList;
        }

        #region Private Members

        /// <summary>
        /// Copies the eleven fields from the data entity to the service object. If either argument
        /// is null it returns silently, leaving the target unchanged. The ref parameter is never
        /// reassigned, so changes land on the object the caller already holds.
        /// </summary>
        private void TranslateChecklistQuestionBusinessEntityToServiceObject(DAL.BusinessEntities.ChecklistQuestion _objBE, ref BraveNor.LIMS.ServiceObjects.ChecklistQuestionSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ChecklistQuestionID = _objBE.ChecklistQuestionID;
                _objSO.Question = _objBE.Question;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Performs the reverse copy onto the entity, field for field with the translator above, so
        /// both must change together when a field is added. A null on either side leaves the entity
        /// with default values, and audit fields are copied from the service object exactly as
        /// sent.
        /// </summary>
        private void TranslateChecklistQuestionServiceObjectToBusinessEntity(ChecklistQuestionSO _objSO, ref DAL.BusinessEntities.ChecklistQuestion _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ChecklistQuestionID = _objSO.ChecklistQuestionID;
                _objBE.Question = _objSO.Question;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion
    }
}
