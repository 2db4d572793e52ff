/*
 * Exposes get, insert, update, delete, search and bulk XML operations for records that link a
 * checklist template to a checklist question. Each public method creates its own
 * ChecklistTemplateToQuestionDataController and translates inputs with the
 * service-object-to-entity method. It then calls the controller once and maps any returned
 * entities back with the entity-to-service-object method. The class keeps no fields, so calls
 * share no state and need no particular order. Every method logs an exception through BVLogger
 * with the same fixed message and rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;


namespace BraveNor.LIMS.ServicesLibrary
{
    #region ChecklistTemplateToQuestion Service Library
    /// <summary>
    /// Methods come in pairs: each single-record operation has a list form that translates all
    /// items first and then makes one controller call.
    /// </summary>
    public class ChecklistTemplateToQuestionService
    {
        #region ChecklistTemplateToQuestion GET methods

        /// <summary>
        /// Returns a service object for one id, and the result is never null. The object is created
        /// before the lookup, and the translator leaves it at its defaults when the controller
        /// returns null.
        /// </summary>
        public ChecklistTemplateToQuestionSO GetChecklistTemplateToQuestionByChecklistTemplateToQuestionID(int id)
        {
            ChecklistTemplateToQuestionSO _objSO = new ChecklistTemplateToQuestionSO();

            try
            {
                ChecklistTemplateToQuestion _objBE = new ChecklistTemplateToQuestionDataController().GetOne(id);

                TranslateChecklistTemplateToQuestionBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception e)
            {
                // The bare throw rethrows the original exception with its stack trace intact, so
                // callers see the controller's error after it has been logged here.
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateToQuestionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return _objSO;
        }
        /// <summary>
        /// Maps each entity the controller yields for the given ids into a new service object, in
        /// the order yielded. The result's length equals the number of entities yielded, not
        /// necessarily the number of ids passed in.
        /// </summary>
        public List<ChecklistTemplateToQuestionSO> GetManyChecklistTemplateToQuestion(List<int> id)
        {
            List<ChecklistTemplateToQuestionSO> listSO = new List<ChecklistTemplateToQuestionSO>();

            try
            {
                // A new service object per entity keeps each list element independent of the
                // others.
                foreach (ChecklistTemplateToQuestion _objBE in new ChecklistTemplateToQuestionDataController().GetMany(id))
                {
                    ChecklistTemplateToQuestionSO _objSO = new ChecklistTemplateToQuestionSO();

                    TranslateChecklistTemplateToQuestionBusinessEntityToServiceObject(_objBE, ref _objSO);

                    listSO.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateToQuestionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return listSO;
        }
        /// <summary>
        /// Uses the same mapping loop as the id-list lookup, but over every entity GetAll yields.
        /// When nothing is yielded, the result is an empty list rather than null.
        /// </summary>
        public List<ChecklistTemplateToQuestionSO> GetAllChecklistTemplateToQuestion()
        {
            List<ChecklistTemplateToQuestionSO> listSO = new List<ChecklistTemplateToQuestionSO>();

            try
            {
                foreach (ChecklistTemplateToQuestion _objBE in new ChecklistTemplateToQuestionDataController().GetAll())
                {
                    ChecklistTemplateToQuestionSO _objSO = new ChecklistTemplateToQuestionSO();

                    TranslateChecklistTemplateToQuestionBusinessEntityToServiceObject(_objBE, ref _objSO);

                    listSO.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateToQuestionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return listSO;
        }
        #endregion


        #region ChecklistTemplateToQuestion INSERT methods
        /// <summary>
        /// Inserts one record and writes the generated id, CreatedBy and CreatedOn back onto the
        /// caller's object, which is also returned. Other fields, such as LastUpdatedOn, are not
        /// refreshed from the stored entity.
        /// </summary>
        public ChecklistTemplateToQuestionSO InsertChecklistTemplateToQuestion(ChecklistTemplateToQuestionSO ChecklistTemplateToQuestion)
        {
            try
            {
                ChecklistTemplateToQuestion _objBE = new ChecklistTemplateToQuestion();

                TranslateChecklistTemplateToQuestionServiceObjectToBusinessEntity(ChecklistTemplateToQuestion, ref _objBE);

                // The entity returned by InsertOne replaces the local one, so the values copied
                // below come from what InsertOne reports rather than from the input.
                _objBE = new ChecklistTemplateToQuestionDataController().InsertOne(_objBE);

                ChecklistTemplateToQuestion.CreatedBy = _objBE.CreatedBy;
                ChecklistTemplateToQuestion.CreatedOn = _objBE.CreatedOn;
                ChecklistTemplateToQuestion.ChecklistTemplateToQuestionID = _objBE.ChecklistTemplateToQuestionID;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateToQuestionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return ChecklistTemplateToQuestion;
        }
        /// <summary>
        /// Unlike the single insert, this bulk insert returns fresh service objects built from the
        /// controller's results instead of updating the caller's objects, which keep their original
        /// ids.
        /// </summary>
        public List<ChecklistTemplateToQuestionSO> InsertManyChecklistTemplateToQuestion(List<ChecklistTemplateToQuestionSO> ChecklistTemplateToQuestion)
        {
            List<ChecklistTemplateToQuestionSO> listSO = new List<ChecklistTemplateToQuestionSO>();

            try
            {
                // Every item is translated before the single InsertMany call. A null item is not
                // rejected here: the translator skips it, and a default entity is added in its
                // place.
                List<ChecklistTemplateToQuestion> list = new List<ChecklistTemplateToQuestion>();

                foreach (ChecklistTemplateToQuestionSO _objSO in ChecklistTemplateToQuestion)
                {
                    ChecklistTemplateToQuestion _objBE = new ChecklistTemplateToQuestion();

                    TranslateChecklistTemplateToQuestionServiceObjectToBusinessEntity(_objSO, ref _objBE);

                    list.Add(_objBE);
                }

                // Output order and count follow what InsertMany yields.
                foreach (ChecklistTemplateToQuestion _objBE in new ChecklistTemplateToQuestionDataController().InsertMany(list))
                {
                    ChecklistTemplateToQuestionSO _objSO = new ChecklistTemplateToQuestionSO();

                    TranslateChecklistTemplateToQuestionBusinessEntityToServiceObject(_objBE, ref _objSO);

                    listSO.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateToQuestionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return listSO;
        }

        #endregion

        #region ChecklistTemplateToQuestion UPDATE methods

        /// <summary>
        /// Copies every mapped field, including the id and audit fields, into a new entity and
        /// passes it to UpdateOne. Nothing is read back, so the caller's object keeps its values.
        /// </summary>
        public void UpdateChecklistTemplateToQuestion(ChecklistTemplateToQuestionSO ChecklistTemplateToQuestion)
        {
            try
            {
                ChecklistTemplateToQuestion _objBE = new ChecklistTemplateToQuestion();
                TranslateChecklistTemplateToQuestionServiceObjectToBusinessEntity(ChecklistTemplateToQuestion, ref _objBE);
                new ChecklistTemplateToQuestionDataController().UpdateOne(_objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateToQuestionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Builds the whole entity list first, then issues one UpdateMany call; an empty input list
        /// reaches the controller as an empty list.
        /// </summary>
        public void UpdateManyChecklistTemplateToQuestion(List<ChecklistTemplateToQuestionSO> ChecklistTemplateToQuestion)
        {
            try
            {
                List<ChecklistTemplateToQuestion> list = new List<ChecklistTemplateToQuestion>();

                foreach (ChecklistTemplateToQuestionSO _objSO in ChecklistTemplateToQuestion)
                {
                    ChecklistTemplateToQuestion _objBE = new ChecklistTemplateToQuestion();
                    TranslateChecklistTemplateToQuestionServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    list.Add(_objBE);
                }

                new ChecklistTemplateToQuestionDataController().UpdateMany(list);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateToQuestionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        #endregion

        #region ChecklistTemplateToQuestion DELETE methods

        /// <summary>
        /// Sends a fully translated entity, not only the id, to DeleteOne. Returns nothing and
        /// leaves the caller's object unchanged.
        /// </summary>
        public void DeleteChecklistTemplateToQuestion(ChecklistTemplateToQuestionSO ChecklistTemplateToQuestion)
        {
            try
            {
                ChecklistTemplateToQuestion _objBE = new ChecklistTemplateToQuestion();
                TranslateChecklistTemplateToQuestionServiceObjectToBusinessEntity(ChecklistTemplateToQuestion, ref _objBE);
                new ChecklistTemplateToQuestionDataController().DeleteOne(_objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateToQuestionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Follows the same translate-then-single-call pattern as the bulk update, ending in
        /// DeleteMany.
        /// </summary>
        public void DeleteManyChecklistTemplateToQuestion(List<ChecklistTemplateToQuestionSO> ChecklistTemplateToQuestion)
        {
            try
            {
                List<ChecklistTemplateToQuestion> list = new List<ChecklistTemplateToQuestion>();

                foreach (ChecklistTemplateToQuestionSO _objSO in ChecklistTemplateToQuestion)
                {
                    ChecklistTemplateToQuestion _objBE = new ChecklistTemplateToQuestion();
                    TranslateChecklistTemplateToQuestionServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    list.Add(_objBE);
                }

                new ChecklistTemplateToQuestionDataController().DeleteMany(list);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateToQuestionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Passes the search parameter straight to the controller and maps each matching entity.
        /// The list is returned from inside the try, so a failure while mapping is still logged.
        /// </summary>
        public List<ChecklistTemplateToQuestionSO> ChecklistTemplateToQuestionSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ChecklistTemplateToQuestionSO> list = new List<ChecklistTemplateToQuestionSO>();

                foreach (ChecklistTemplateToQuestion _objBE in new ChecklistTemplateToQuestionDataController().Search(parameter))
                {
                    ChecklistTemplateToQuestionSO _objSO = new ChecklistTemplateToQuestionSO();

                    TranslateChecklistTemplateToQuestionBusinessEntityToServiceObject(_objBE, ref _objSO);

                    list.Add(_objSO);
                }

                return list;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateToQuestionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Round-trips a batch through the controller's XML processing method. Items are translated
        /// to entities and handed over in one call, and whatever entities come back are translated
        /// into new service objects.
        /// </summary>
        public List<ChecklistTemplateToQuestionSO> ProcessManyChecklistTemplateToQuestionXML(List<ChecklistTemplateToQuestionSO> items)
        {
            List<ChecklistTemplateToQuestionSO> listSO = new List<ChecklistTemplateToQuestionSO>();

            try
            {
                List<ChecklistTemplateToQuestion> list = new List<ChecklistTemplateToQuestion>();

                foreach (ChecklistTemplateToQuestionSO _objSO in items)
                {
                    ChecklistTemplateToQuestion _objBE = new ChecklistTemplateToQuestion();

                    TranslateChecklistTemplateToQuestionServiceObjectToBusinessEntity(_objSO, ref _objBE);

                    list.Add(_objBE);
                }

                foreach (ChecklistTemplateToQuestion _objBE in new ChecklistTemplateToQuestionDataController().ProcessManyChecklistTemplateToQuestionXML(list))
                {
                    ChecklistTemplateToQuestionSO _objSO = new ChecklistTemplateToQuestionSO();

                    TranslateChecklistTemplateToQuestionBusinessEntityToServiceObject(_objBE, ref _objSO);

                    listSO.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateToQuestionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return listSO;

        }

        #region Translate Objects Methods

        /// <summary>
        /// Copies the eleven mapped fields, including RCount, from entity to service object. The
        /// reverse method mirrors this field set, so a property added to one direction must be
        /// added to the other or it is lost on round trips.
        /// </summary>
        private void TranslateChecklistTemplateToQuestionBusinessEntityToServiceObject(ChecklistTemplateToQuestion _objBE, ref ChecklistTemplateToQuestionSO _objSO)
        {
            // When either side is null the call does nothing, which is why a missing entity yields
            // a default service object rather than an exception.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ChecklistTemplateToQuestionID = _objBE.ChecklistTemplateToQuestionID;
                _objSO.ChecklistQuestionID = _objBE.ChecklistQuestionID;
                _objSO.ChecklistTemplateID = _objBE.ChecklistTemplateID;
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
        /// Performs the reverse mapping used before every controller call. Audit fields such as
        /// CreatedOn and LastUpdatedBy are taken from the caller as given, and no values are set
        /// here.
        /// </summary>
        private void TranslateChecklistTemplateToQuestionServiceObjectToBusinessEntity(ChecklistTemplateToQuestionSO _objSO, ref ChecklistTemplateToQuestion _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ChecklistTemplateToQuestionID = _objSO.ChecklistTemplateToQuestionID;
                _objBE.ChecklistQuestionID = _objSO.ChecklistQuestionID;
                _objBE.ChecklistTemplateID = _objSO.ChecklistTemplateID;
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
    #endregion
}
