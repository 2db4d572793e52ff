/*
 * Serves job template worksheet message records to callers by translating between the service
 * object type and the data layer's business entity. Each operation delegates to a
 * JobTemplateWorksheetMessageDataController that the method creates for that call only. On the way
 * in, service objects are copied field by field into entities; on the way out, each entity
 * returned is copied into a new service object. Nothing is stored on the class between calls, so
 * methods do not depend on one another or on call order. Every caught exception is logged with the
 * same fixed message and then rethrown unchanged.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class JobTemplateWorksheetMessageService
    {
        /// <summary>
        /// Creates the result object up front and fills it from the entity GetOne returns for the
        /// id. The caller receives a newly built service object, not a reference to the data
        /// layer's entity.
        /// </summary>
        public JobTemplateWorksheetMessageSO GetJobTemplateWorksheetMessageByID(int id)
        {
            JobTemplateWorksheetMessageSO _objSO = new JobTemplateWorksheetMessageSO();
            try
            {
                JobTemplateWorksheetMessage _objBE = new JobTemplateWorksheetMessageDataController().GetOne(id);
                TranslateJobTemplateWorksheetMessageBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateWorksheetMessageService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                // Rethrowing with a bare throw keeps the original exception and stack trace, so
                // logging here does not hide the cause from the caller.
                throw;
            }
            return _objSO;

        }
        /// <summary>
        /// Yields one translated service object for each entity GetMany returns, keeping the
        /// controller's order. The ids go to the controller as given, so whether repeats or unknown
        /// ids produce results is decided there.
        /// </summary>
        public List<JobTemplateWorksheetMessageSO> GetManyJobTemplateWorksheetMessage(List<int> id)
        {
            List<JobTemplateWorksheetMessageSO> _objSOList = new List<JobTemplateWorksheetMessageSO>();
            try
            {
                foreach (JobTemplateWorksheetMessage _objBE in new JobTemplateWorksheetMessageDataController().GetMany(id))
                {
                    JobTemplateWorksheetMessageSO _objSO = new JobTemplateWorksheetMessageSO();
                    TranslateJobTemplateWorksheetMessageBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateWorksheetMessageService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
            return _objSOList;

        }
        /// <summary>
        /// Reads every record the controller's GetAll yields and translates each into its own
        /// service object. An empty result becomes an empty list, never null.
        /// </summary>
        public List<JobTemplateWorksheetMessageSO> GetAllJobTemplateWorksheetMessage()
        {
            List<JobTemplateWorksheetMessageSO> _objSOList = new List<JobTemplateWorksheetMessageSO>();
            try
            {
                foreach (JobTemplateWorksheetMessage _objBE in new JobTemplateWorksheetMessageDataController().GetAll())
                {
                    JobTemplateWorksheetMessageSO _objSO = new JobTemplateWorksheetMessageSO();
                    TranslateJobTemplateWorksheetMessageBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateWorksheetMessageService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
            return _objSOList;

        }
        /// <summary>
        /// Converts the caller's object to an entity, inserts it, and then takes back only
        /// CreatedBy, CreatedOn and JobTemplateWorksheetMessageID from the entity InsertOne
        /// returns. The same instance the caller passed is returned, so NoteID, JobTemplateID and
        /// the other fields stay as the caller set them.
        /// </summary>
        public JobTemplateWorksheetMessageSO InsertJobTemplateWorksheetMessage(JobTemplateWorksheetMessageSO JobTemplateWorksheetMessage)
        {
            try
            {
                JobTemplateWorksheetMessage _objBE = new JobTemplateWorksheetMessage();
                TranslateJobTemplateWorksheetMessageServiceObjectToBusinessEntity(JobTemplateWorksheetMessage, ref _objBE);
                

                _objBE = new JobTemplateWorksheetMessageDataController().InsertOne(_objBE);


                // The write-back runs only once InsertOne has returned. If the insert throws, the
                // caller's object keeps its values from before the call.
                JobTemplateWorksheetMessage.CreatedBy = _objBE.CreatedBy;
                JobTemplateWorksheetMessage.CreatedOn = _objBE.CreatedOn;
                JobTemplateWorksheetMessage.JobTemplateWorksheetMessageID = _objBE.JobTemplateWorksheetMessageID;
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateWorksheetMessageService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
            return JobTemplateWorksheetMessage;
        }
        /// <summary>
        /// Translation of every input finishes before InsertMany is called, so an exception during
        /// translation reaches no controller. The returned list holds new service objects built
        /// from InsertMany's result, so the caller's original instances are not updated.
        /// </summary>
        public List<JobTemplateWorksheetMessageSO> InsertManyJobTemplateWorksheetMessage(List<JobTemplateWorksheetMessageSO> JobTemplateWorksheetMessage)
        {
            List<JobTemplateWorksheetMessageSO> _objSOList = new List<JobTemplateWorksheetMessageSO>();
            try
            {
                List<JobTemplateWorksheetMessage> _objBEList = new List<JobTemplateWorksheetMessage>();
                foreach (JobTemplateWorksheetMessageSO _objSO in JobTemplateWorksheetMessage)
                {
                    JobTemplateWorksheetMessage _objBE = new JobTemplateWorksheetMessage();
                    TranslateJobTemplateWorksheetMessageServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);

                }
                foreach (JobTemplateWorksheetMessage _objBE in new JobTemplateWorksheetMessageDataController().InsertMany(_objBEList))
                {
                    JobTemplateWorksheetMessageSO _objSO = new JobTemplateWorksheetMessageSO();
                    TranslateJobTemplateWorksheetMessageBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateWorksheetMessageService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
            return _objSOList;
        }
        /// <summary>
        /// All eleven fields, including the record id, NoteID and the audit fields, go into the
        /// entity handed to UpdateOne. A field the caller never set is sent with its default value
        /// rather than left out.
        /// </summary>
        public void UpdateJobTemplateWorksheetMessage(JobTemplateWorksheetMessageSO JobTemplateWorksheetMessage)
        {
            try
            {
                JobTemplateWorksheetMessage _objBE = new JobTemplateWorksheetMessage();

                TranslateJobTemplateWorksheetMessageServiceObjectToBusinessEntity(JobTemplateWorksheetMessage, ref _objBE);
                new JobTemplateWorksheetMessageDataController().UpdateOne(_objBE);
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateWorksheetMessageService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
        }
        /// <summary>
        /// Entities are collected first and sent in a single UpdateMany call. An empty input list
        /// is still passed on, as an empty list.
        /// </summary>
        public void UpdateManyJobTemplateWorksheetMessage(List<JobTemplateWorksheetMessageSO> JobTemplateWorksheetMessage)
        {
            try
            {
                List<JobTemplateWorksheetMessage> _objBEList = new List<JobTemplateWorksheetMessage>();
                foreach (JobTemplateWorksheetMessageSO _objSO in JobTemplateWorksheetMessage)
                {
                    JobTemplateWorksheetMessage _objBE = new JobTemplateWorksheetMessage();
                    TranslateJobTemplateWorksheetMessageServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                new JobTemplateWorksheetMessageDataController().UpdateMany(_objBEList);
                
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateWorksheetMessageService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
        }
        /// <summary>
        /// Builds a complete entity even for a delete. Which field identifies the record to remove
        /// is decided by DeleteOne.
        /// </summary>
        public void DeleteJobTemplateWorksheetMessage(JobTemplateWorksheetMessageSO JobTemplateWorksheetMessage)
        {
            try
            {
                JobTemplateWorksheetMessage _objBE = new JobTemplateWorksheetMessage();

                TranslateJobTemplateWorksheetMessageServiceObjectToBusinessEntity(JobTemplateWorksheetMessage, ref _objBE);
                

                new JobTemplateWorksheetMessageDataController().DeleteOne(_objBE);

                
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateWorksheetMessageService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
        }
        /// <summary>
        /// Mirrors the bulk update: all inputs are translated first, then the entire list goes to
        /// one DeleteMany call.
        /// </summary>
        public void DeleteManyJobTemplateWorksheetMessage(List<JobTemplateWorksheetMessageSO> JobTemplateWorksheetMessage)
        {
            try
            {
                List<JobTemplateWorksheetMessage> _objBEList = new List<JobTemplateWorksheetMessage>();
                foreach (JobTemplateWorksheetMessageSO _objSO in JobTemplateWorksheetMessage)
                {
                    JobTemplateWorksheetMessage _objBE = new JobTemplateWorksheetMessage();
                    TranslateJobTemplateWorksheetMessageServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                new JobTemplateWorksheetMessageDataController().DeleteMany(_objBEList);

                
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateWorksheetMessageService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
        }
        /// <summary>
        /// Both the list and the return sit inside the try, so a failing search yields no partial
        /// list; the exception is logged and propagates. The search parameter is forwarded to the
        /// controller without being read here.
        /// </summary>
        public List<JobTemplateWorksheetMessageSO> JobTemplateWorksheetMessageSearch(WCFSearchParameter parameter)
        {
            
            try
            {
                List<JobTemplateWorksheetMessageSO> _objSOList = new List<JobTemplateWorksheetMessageSO>();
                foreach (JobTemplateWorksheetMessage _objBE in new JobTemplateWorksheetMessageDataController().Search(parameter))
                {
                    JobTemplateWorksheetMessageSO _objSO = new JobTemplateWorksheetMessageSO();
                    TranslateJobTemplateWorksheetMessageBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

                return _objSOList;

            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateWorksheetMessageService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }

        }




        /// <summary>
        /// Maps the same eleven properties as the reverse translate method, one for one. A round
        /// trip through both methods leaves those fields equal, and a property added to only one of
        /// the two methods would be dropped on the return path.
        /// </summary>
        private void TranslateJobTemplateWorksheetMessageBusinessEntityToServiceObject(JobTemplateWorksheetMessage _objBE ,ref JobTemplateWorksheetMessageSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.DigestCode = _objBE.DigestCode;
            _objSO.Flags = _objBE.Flags;
            _objSO.JobTemplateID = _objBE.JobTemplateID;
            _objSO.JobTemplateWorksheetMessageID = _objBE.JobTemplateWorksheetMessageID;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.NoteID = _objBE.NoteID;
            
        }

        /// <summary>
        /// Writes into the entity the caller supplies and creates nothing itself, so each call site
        /// first allocates a fresh entity to fill.
        /// </summary>
        private void TranslateJobTemplateWorksheetMessageServiceObjectToBusinessEntity(JobTemplateWorksheetMessageSO _objSO, ref JobTemplateWorksheetMessage _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.DigestCode = _objSO.DigestCode;
            _objBE.Flags = _objSO.Flags;
            _objBE.JobTemplateID = _objSO.JobTemplateID;
            _objBE.JobTemplateWorksheetMessageID = _objSO.JobTemplateWorksheetMessageID;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.NoteID = _objSO.NoteID;
            
        }
    }                         
}
