/*
 * Moves job worksheet message records between the data layer's entities and the service objects
 * handed to callers. It covers reads by id, by a list of ids, by job and note, and of the full
 * set, plus single and batch insert, update and delete. Two private translators, one for each
 * direction, do all the field copying. Every public method builds a fresh
 * JobWorkSheetMessageDataController for its one call, so no state is shared between calls.
 * Failures are logged through BVLogger and rethrown unchanged.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class JobWorkSheetMessageService
    {

        /// <summary>
        /// A null entity from GetOne is not handled here: the translator has no null check, so it
        /// throws a NullReferenceException, which is logged and rethrown.
        /// </summary>
        public JobWorksheetMessageSO GetJobWorkSheetMessageByID(int id)
        {
            JobWorksheetMessageSO objSO = new JobWorksheetMessageSO();
            try
            {
                DAL.BusinessEntities.JobWorksheetMessage objBE = new JobWorkSheetMessageDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkSheetMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// noteID is nullable and is passed to the controller as given; the controller decides how
        /// a null value is treated. Each returned entity becomes a new service object, kept in the
        /// same order.
        /// </summary>
        public List<JobWorksheetMessageSO> GetJobWorksheetMessageByJobIDAndByNoteID(int jobID, int? noteID)
        {
            List<JobWorksheetMessageSO> jobWorksheetMessageSOs = new List<JobWorksheetMessageSO>();
            try
            {
                List<DAL.BusinessEntities.JobWorksheetMessage> jobWorksheetMessages = new JobWorkSheetMessageDataController().GetJobWorksheetMessageByJobIDAndByNoteID(jobID, noteID);

                foreach (DAL.BusinessEntities.JobWorksheetMessage objBE in jobWorksheetMessages)
                {
                    JobWorksheetMessageSO objSO = new JobWorksheetMessageSO();
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    jobWorksheetMessageSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkSheetMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobWorksheetMessageSOs;
        }

        /// <summary>
        /// The output length follows the entities the controller returns, not the number of ids
        /// requested.
        /// </summary>
        public List<JobWorksheetMessageSO> GetManyJobWorkSheetMessage(List<int> id)
        {
            List<JobWorksheetMessageSO> jobWorksheetMessageSOs = new List<JobWorksheetMessageSO>();
            try
            {
                List<DAL.BusinessEntities.JobWorksheetMessage> jobWorksheetMessages = new JobWorkSheetMessageDataController().GetMany(id);

                foreach (DAL.BusinessEntities.JobWorksheetMessage objBE in jobWorksheetMessages)
                {
                    JobWorksheetMessageSO objSO = new JobWorksheetMessageSO();
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    jobWorksheetMessageSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkSheetMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobWorksheetMessageSOs;
        }

        /// <summary>
        /// Converts every entity GetAll returns. A null element stops the whole call with an
        /// exception from the translator.
        /// </summary>
        public List<JobWorksheetMessageSO> GetAllJobWorkSheetMessage()
        {
            List<JobWorksheetMessageSO> jobWorksheetMessageSOs = new List<JobWorksheetMessageSO>();
            try
            {
                List<DAL.BusinessEntities.JobWorksheetMessage> jobWorksheetMessages = new JobWorkSheetMessageDataController().GetAll();

                foreach (DAL.BusinessEntities.JobWorksheetMessage objBE in jobWorksheetMessages)
                {
                    JobWorksheetMessageSO objSO = new JobWorksheetMessageSO();
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    jobWorksheetMessageSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkSheetMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobWorksheetMessageSOs;
        }

        /// <summary>
        /// Translates the argument into a new entity, inserts it, then translates the inserted
        /// result back into objSO, which is returned. Every field the reverse translator maps,
        /// including JobWorksheetMessageID and RCount, then holds the stored values. Fields outside
        /// that mapping keep what the caller set.
        /// </summary>
        public JobWorksheetMessageSO InsertJobWorkSheetMessage(JobWorksheetMessageSO objSO)
        {
            try
            {
                DAL.BusinessEntities.JobWorksheetMessage obJobWorkSheetMessageBE = new DAL.BusinessEntities.JobWorksheetMessage();
                TranslateServiceObjectToBusinessEntity(objSO, ref obJobWorkSheetMessageBE);
                var result = new JobWorkSheetMessageDataController().InsertOne(obJobWorkSheetMessageBE);
                // If the controller returns null, the translator throws here, after InsertOne has
                // already returned.
                TranslateBusinessEntityToServiceObject(result, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkSheetMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// All input objects are translated before the single InsertMany call. The returned list is
        /// made of new service objects built from the controller's result, so the input objects
        /// themselves are left unchanged.
        /// </summary>
        public List<JobWorksheetMessageSO> InsertManyJobWorkSheetMessage(List<JobWorksheetMessageSO> jobWorkSheetMessageSOs)
        {
            List<JobWorksheetMessageSO> resultSOs = new List<JobWorksheetMessageSO>();
            try
            {
                List<DAL.BusinessEntities.JobWorksheetMessage> list = new List<DAL.BusinessEntities.JobWorksheetMessage>();
                foreach (JobWorksheetMessageSO objSO in jobWorkSheetMessageSOs)
                {
                    DAL.BusinessEntities.JobWorksheetMessage objBE = new DAL.BusinessEntities.JobWorksheetMessage();
                    TranslateServiceObjectToBusinessEntity(objSO, ref objBE);
                    list.Add(objBE);
                }

                var result = new JobWorkSheetMessageDataController().InsertMany(list);
                foreach (DAL.BusinessEntities.JobWorksheetMessage objBE in result)
                {
                    JobWorksheetMessageSO objSO = new JobWorksheetMessageSO();
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    resultSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkSheetMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return resultSOs;
        }

        /// <summary>
        /// Neither translator maps LastUpdatedBy or LastUpdatedOn, and RCount is not sent. An
        /// update therefore carries only the created fields, digest code, job, message id, note id
        /// and message text.
        /// </summary>
        public void UpdateJobWorkSheetMessage(JobWorksheetMessageSO objSO)
        {
            try
            {
                DAL.BusinessEntities.JobWorksheetMessage obJobWorkSheetMessageBE = new DAL.BusinessEntities.JobWorksheetMessage();
                TranslateServiceObjectToBusinessEntity(objSO, ref obJobWorkSheetMessageBE);
                new JobWorkSheetMessageDataController().UpdateOne(obJobWorkSheetMessageBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkSheetMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same per-item translation as UpdateJobWorkSheetMessage, collected in input
        /// order and sent in a single UpdateMany call. An empty input still produces a call with an
        /// empty list.
        /// </summary>
        public void UpdateManyJobWorkSheetMessage(List<JobWorksheetMessageSO> jobWorkSheetMessageSOs)
        {
            try
            {
                List<DAL.BusinessEntities.JobWorksheetMessage> list = new List<DAL.BusinessEntities.JobWorksheetMessage>();
                foreach (JobWorksheetMessageSO objSO in jobWorkSheetMessageSOs)
                {
                    DAL.BusinessEntities.JobWorksheetMessage objBE = new DAL.BusinessEntities.JobWorksheetMessage();
                    TranslateServiceObjectToBusinessEntity(objSO, ref objBE);
                    list.Add(objBE);
                }
                new JobWorkSheetMessageDataController().UpdateMany(list);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkSheetMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The whole translated entity goes to DeleteOne, and the controller decides which fields
        /// identify the row.
        /// </summary>
        public void DeleteJobWorkSheetMessage(JobWorksheetMessageSO objSO)
        {
            try
            {
                DAL.BusinessEntities.JobWorksheetMessage obJobWorkSheetMessageBE = new DAL.BusinessEntities.JobWorksheetMessage();
                TranslateServiceObjectToBusinessEntity(objSO, ref obJobWorkSheetMessageBE);
                new JobWorkSheetMessageDataController().DeleteOne(obJobWorkSheetMessageBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkSheetMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Every element is translated first, so a null element fails before DeleteMany is reached
        /// and nothing is sent.
        /// </summary>
        public void DeleteManyJobWorkSheetMessage(List<JobWorksheetMessageSO> jobWorkSheetMessageSOs)
        {
            try
            {
                List<DAL.BusinessEntities.JobWorksheetMessage> list = new List<DAL.BusinessEntities.JobWorksheetMessage>();
                foreach (JobWorksheetMessageSO objSO in jobWorkSheetMessageSOs)
                {
                    DAL.BusinessEntities.JobWorksheetMessage objBE = new DAL.BusinessEntities.JobWorksheetMessage();
                    TranslateServiceObjectToBusinessEntity(objSO, ref objBE);
                    list.Add(objBE);
                }
                new JobWorkSheetMessageDataController().DeleteMany(list);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkSheetMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the mapped fields onto an existing service object. Unlike the translator in
        /// JobStandardService, it assumes the entity is not null. RCount is copied here but has no
        /// counterpart in the reverse translator, so it only flows out of the data layer.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(DAL.BusinessEntities.JobWorksheetMessage _objBE, ref JobWorksheetMessageSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.DigestCode = _objBE.DigestCode;
            _objSO.JobID = _objBE.JobID;
            _objSO.JobWorksheetMessageID = _objBE.JobWorksheetMessageID;
            _objSO.NoteID = _objBE.NoteID;
            _objSO.DigestMessage = _objBE.DigestMessage;
        }
        /// <summary>
        /// Fills a new entity from the service object and serves every write path. It never sets
        /// RCount or the last-updated fields, so those keep whatever a new entity starts with when
        /// it is sent to the controller.
        /// </summary>
        private void TranslateServiceObjectToBusinessEntity(JobWorksheetMessageSO _objSO, ref DAL.BusinessEntities.JobWorksheetMessage _objBE)
        {
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.DigestCode = _objSO.DigestCode;
            _objBE.JobID = _objSO.JobID;
            _objBE.JobWorksheetMessageID = _objSO.JobWorksheetMessageID;
            _objBE.NoteID = _objSO.NoteID;
            _objBE.DigestMessage = _objSO.DigestMessage;
        }

    }
}
