/*
 * Exposes job-client link records to callers as service objects, translating in both directions
 * between them and the data layer's JobClient entities. Every read, insert, update, delete, search
 * and bulk XML call is handed to a freshly created data controller. Reads go from controller to
 * entity, through TranslateJobClientBusinessEntityToServiceObject, and into a new service object
 * list. Writes run the reverse translation first, and inserts and bulk processing translate the
 * controller's returned entities back. Two methods return client records instead, reusing
 * ClientService's translator, and each method logs any exception through the shared logger and
 * rethrows it.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using DataController = DAL.BusinessLogic.JobClientDataController;

    #endregion

    /// <summary>
    /// No fields are held; each method builds its own data controller, so nothing carries over from
    /// one call to the next.
    /// </summary>
    public class JobClientService
    {
        /// <summary>
        /// Fetches one record through GetOne, keyed on both the id and the client ID, and copies it
        /// into a new service object. If GetOne returns null, the translator's null guard skips the
        /// copy, so the caller gets a default-valued JobClientSO rather than null.
        /// </summary>
        public ServiceObjects.JobClientSO GetJobClientByJobID(long id, int clientID)
        {
            ServiceObjects.JobClientSO soObject = new ServiceObjects.JobClientSO();
            try
            {
                DataController dataController = new DataController();
                DAL.BusinessEntities.JobClient dalObject = dataController.GetOne(id, clientID);
                TranslateJobClientBusinessEntityToServiceObject(dalObject, ref soObject);
            }
            catch (Exception error)
            {
                // The exception is logged first and then rethrown with a bare throw, which keeps
                // the original stack trace, so callers still see the failure after the log entry
                // is written.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
            return soObject;
        }

        /// <summary>
        /// Returns every link for one job, translating each entity in the order the controller
        /// yields them; the list is created up front, so a job with no links gives an empty list,
        /// not null.
        /// </summary>
        public List<ServiceObjects.JobClientSO> GetManyJobClientByJobID(long jobID)
        {
            List<ServiceObjects.JobClientSO> soObject = new List<ServiceObjects.JobClientSO> { };
            try
            {
                DataController dataController = new DataController();

                // Null is passed for the controller's second parameter; ProcessManyJobClientXML
                // passes its DbTransaction in the matching position on its own controller call.
                foreach (DAL.BusinessEntities.JobClient element in dataController.GetManyByJobID(jobID, null))
                {
                    // Each iteration needs its own object because the list stores references;
                    // reusing one instance would leave every entry showing the last record's
                    // values.
                    ServiceObjects.JobClientSO dalObject = new ServiceObjects.JobClientSO();
                    TranslateJobClientBusinessEntityToServiceObject(element, ref dalObject);
                    soObject.Add(dalObject);
                }
            }
            catch (Exception error)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
            return soObject;
        }

        /// <summary>
        /// Same pattern as GetManyJobClientByJobID, filtered by the BelongsTo and RecordID strings,
        /// which are passed to the controller as given; what a null or empty string matches is
        /// decided there.
        /// </summary>
        public List<ServiceObjects.JobClientSO> GetJobClientByBelongsToAndRecordID(string belongsTo, string recordID)
        {
            List<ServiceObjects.JobClientSO> soObject = new List<ServiceObjects.JobClientSO> { };
            try
            {
                DataController dataController = new DataController();

                foreach (DAL.BusinessEntities.JobClient element in dataController.GetJobClientByBelongsToAndRecordID(belongsTo, recordID, null))
                {
                    ServiceObjects.JobClientSO dalObject = new ServiceObjects.JobClientSO();
                    TranslateJobClientBusinessEntityToServiceObject(element, ref dalObject);
                    soObject.Add(dalObject);
                }
            }
            catch (Exception error)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
            return soObject;
        }

        /// <summary>
        /// Returns client records rather than link records, going through ClientDataController and
        /// ClientService.TranslateClientBOToSO, so the shape of each item follows that translator.
        /// </summary>
        public List<ServiceObjects.ClientSO> GetClientListByBelongsToAndRecordID(string belongsTo, string recordID)
        {
            List<ServiceObjects.ClientSO> soObject = new List<ServiceObjects.ClientSO> { };
            try
            {
                DAL.BusinessLogic.ClientDataController dataController = new DAL.BusinessLogic.ClientDataController();

                foreach (DAL.BusinessEntities.Client element in dataController.GetClientListByBelongsToAndRecordID(belongsTo, recordID, null))
                {
                    // A foreach iteration variable is read-only and cannot be passed by ref, so it
                    // is copied into a local before the ref call to TranslateClientBOToSO.
                    DAL.BusinessEntities.Client dalObject = element;
                    ServiceObjects.ClientSO client = new ServiceObjects.ClientSO();
                    ClientService.TranslateClientBOToSO(ref dalObject, ref client);
                    soObject.Add(client);
                }
            }
            catch (Exception error)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
            return soObject;
        }
        /// <summary>
        /// Job-keyed counterpart of GetClientListByBelongsToAndRecordID, with the same per-item
        /// translation into ClientSO.
        /// </summary>
        public List<ServiceObjects.ClientSO> GetClientListByJobID(long jobId)
        {
            List<ServiceObjects.ClientSO> soObject = new List<ServiceObjects.ClientSO> { };
            try
            {
                DAL.BusinessLogic.ClientDataController dataController = new DAL.BusinessLogic.ClientDataController();

                foreach (DAL.BusinessEntities.Client element in dataController.GetClientListByJobID(jobId, null))
                {
                    // Local copy of the iteration variable, needed for the same ref argument as
                    // above.
                    DAL.BusinessEntities.Client dalObject = element;
                    ServiceObjects.ClientSO client = new ServiceObjects.ClientSO();
                    ClientService.TranslateClientBOToSO(ref dalObject, ref client);
                    soObject.Add(client);
                }
            }
            catch (Exception error)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
            return soObject;
        }

        /// <summary>
        /// Loads every stored row through GetAll and translates each one; no filter or paging is
        /// applied here, so the list grows with the table.
        /// </summary>
        public List<ServiceObjects.JobClientSO> GetAllJobClient()
        {
            List<ServiceObjects.JobClientSO> soObject = new List<ServiceObjects.JobClientSO> { };
            try
            {
                DataController dataController = new DataController();

                foreach (DAL.BusinessEntities.JobClient element in dataController.GetAll())
                {
                    ServiceObjects.JobClientSO dalObject = new ServiceObjects.JobClientSO();
                    TranslateJobClientBusinessEntityToServiceObject(element, ref dalObject);
                    soObject.Add(dalObject);
                }
            }
            catch (Exception error)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
            return soObject;
        }

        /// <summary>
        /// Translates the incoming object, inserts it, and copies only CreatedBy and CreatedOn from
        /// the entity the controller returns onto the caller's own object, which is then returned.
        /// Any other value the insert sets on the returned entity stays behind, so the caller sees
        /// its input plus those two fields.
        /// </summary>
        public ServiceObjects.JobClientSO InsertJobClient(ServiceObjects.JobClientSO JobClient)
        {
            try
            {
                DAL.BusinessEntities.JobClient dalObject = new DAL.BusinessEntities.JobClient();
                TranslateJobClientServiceObjectToBusinessEntity(JobClient, ref dalObject);
                DataController dataController = new DataController();
                // If InsertOne returns null, reading CreatedBy on the next line throws
                // NullReferenceException, which is logged and rethrown like any other failure.
                DAL.BusinessEntities.JobClient Temp = dataController.InsertOne(dalObject);
                JobClient.CreatedBy = Temp.CreatedBy;
                JobClient.CreatedOn = Temp.CreatedOn;
            }
            catch (Exception error)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
            return JobClient;
        }

        /// <summary>
        /// Translates the whole input list first, hands it to InsertMany in a single call, then
        /// builds the result from the entities InsertMany returns. The output therefore reflects
        /// what the controller sends back, not the input objects. A null input list throws when
        /// enumerated, and any exception discards the partly built result.
        /// </summary>
        public List<ServiceObjects.JobClientSO> InsertManyJobClient(List<ServiceObjects.JobClientSO> JobClient)
        {
            List<ServiceObjects.JobClientSO> soObject = new List<ServiceObjects.JobClientSO> { };
            try
            {
                List<DAL.BusinessEntities.JobClient> dalObject = new List<DAL.BusinessEntities.JobClient> { };

                foreach (ServiceObjects.JobClientSO element in JobClient)
                {
                    DAL.BusinessEntities.JobClient item = new DAL.BusinessEntities.JobClient();
                    TranslateJobClientServiceObjectToBusinessEntity(element, ref item);
                    dalObject.Add(item);
                }
                DataController dataController = new DataController();

                foreach (DAL.BusinessEntities.JobClient element in dataController.InsertMany(dalObject))
                {
                    ServiceObjects.JobClientSO item = new ServiceObjects.JobClientSO();
                    TranslateJobClientBusinessEntityToServiceObject(element, ref item);
                    soObject.Add(item);
                }
            }
            catch (Exception error)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
            return soObject;
        }

        /// <summary>
        /// Translates every field, CreatedOn and CreatedBy included, into a new entity for
        /// UpdateOne; nothing is returned, so the caller's object is not refreshed from the stored
        /// row.
        /// </summary>
        public void UpdateJobClient(ServiceObjects.JobClientSO JobClient)
        {
            try
            {
                DAL.BusinessEntities.JobClient dalObject = new DAL.BusinessEntities.JobClient();
                TranslateJobClientServiceObjectToBusinessEntity(JobClient, ref dalObject);
                DataController dataController = new DataController();
                dataController.UpdateOne(dalObject);
            }
            catch (Exception error)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
        }

        /// <summary>
        /// Collects the translated list into one UpdateMany call instead of calling UpdateOne per
        /// item; an empty input still reaches the controller as an empty list.
        /// </summary>
        public void UpdateManyJobClient(List<ServiceObjects.JobClientSO> JobClient)
        {
            try
            {
                List<DAL.BusinessEntities.JobClient> dalObject = new List<DAL.BusinessEntities.JobClient> { };

                foreach (ServiceObjects.JobClientSO element in JobClient)
                {
                    DAL.BusinessEntities.JobClient item = new DAL.BusinessEntities.JobClient();
                    TranslateJobClientServiceObjectToBusinessEntity(element, ref item);
                    dalObject.Add(item);
                }
                DataController dataController = new DataController();
                dataController.UpdateMany(dalObject);
            }
            catch (Exception error)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
        }

        /// <summary>
        /// The full object is translated, not just its key fields, so DeleteOne receives every
        /// value the caller set.
        /// </summary>
        public void DeleteJobClient(ServiceObjects.JobClientSO JobClient)
        {
            try
            {
                DAL.BusinessEntities.JobClient dalObject = new DAL.BusinessEntities.JobClient();
                TranslateJobClientServiceObjectToBusinessEntity(JobClient, ref dalObject);
                DataController dataController = new DataController();
                dataController.DeleteOne(dalObject);
            }
            catch (Exception error)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
        }

        /// <summary>
        /// Like UpdateManyJobClient: one DeleteMany call with the whole translated list.
        /// </summary>
        public void DeleteManyJobClient(List<ServiceObjects.JobClientSO> JobClient)
        {
            try
            {
                List<DAL.BusinessEntities.JobClient> dalObject = new List<DAL.BusinessEntities.JobClient> { };

                foreach (ServiceObjects.JobClientSO element in JobClient)
                {
                    DAL.BusinessEntities.JobClient item = new DAL.BusinessEntities.JobClient();
                    TranslateJobClientServiceObjectToBusinessEntity(element, ref item);
                    dalObject.Add(item);
                }
                DataController dataController = new DataController();
                dataController.DeleteMany(dalObject);
            }
            catch (Exception error)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter unchanged to the controller's Search and translates each
        /// match. It uses the fully qualified controller type, the same one aliased as
        /// DataController, and returns from inside the try instead of after it.
        /// </summary>
        public List<ServiceObjects.JobClientSO> JobClientSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<ServiceObjects.JobClientSO> soObject = new List<ServiceObjects.JobClientSO> { };
                DAL.BusinessLogic.JobClientDataController dataController = new DAL.BusinessLogic.JobClientDataController();

                foreach (DAL.BusinessEntities.JobClient element in dataController.Search(parameter))
                {
                    ServiceObjects.JobClientSO item = new ServiceObjects.JobClientSO();
                    TranslateJobClientBusinessEntityToServiceObject(element, ref item);
                    soObject.Add(item);
                }
                return soObject;
            }
            catch (Exception error)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
        }

        /// <summary>
        /// Translates the items, forwards them with the optional transaction to the controller's
        /// ProcessManyJobClientXML, and translates the returned entities back. With the default
        /// null, this method supplies no transaction. It neither commits nor rolls back the one it
        /// is given, including when it rethrows an exception.
        /// </summary>
        public List<ServiceObjects.JobClientSO> ProcessManyJobClientXML(List<ServiceObjects.JobClientSO> items, DbTransaction dbTransaction = null)
        {
            List<ServiceObjects.JobClientSO> resultList = new List<ServiceObjects.JobClientSO>();
            try
            {
                List<DAL.BusinessEntities.JobClient> bussinessEntityList = new List<DAL.BusinessEntities.JobClient>();
                foreach (ServiceObjects.JobClientSO item in items)
                {
                    DAL.BusinessEntities.JobClient bussinessEntity = new DAL.BusinessEntities.JobClient();
                    TranslateJobClientServiceObjectToBusinessEntity(item, ref bussinessEntity);
                    bussinessEntityList.Add(bussinessEntity);
                }

                DAL.BusinessLogic.JobClientDataController dataController = new DAL.BusinessLogic.JobClientDataController();

                foreach (DAL.BusinessEntities.JobClient element in dataController.ProcessManyJobClientXML(bussinessEntityList, dbTransaction))
                {
                    ServiceObjects.JobClientSO item = new ServiceObjects.JobClientSO();
                    TranslateJobClientBusinessEntityToServiceObject(element, ref item);
                    resultList.Add(item);
                }
            }
            catch (Exception error)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobClientService Class -> BraveNor.LIMS.ServicesLibrary", error);
                throw;
            }
            return resultList;
        }

        /// <summary>
        /// Copies fourteen fields one by one onto an existing service object. The references are
        /// never reassigned, so ref only passes the caller's object in and the fields are written
        /// in place. A field added to either type must be added here and in the reverse translator,
        /// or that path drops it without error.
        /// </summary>
        public void TranslateJobClientBusinessEntityToServiceObject(DAL.BusinessEntities.JobClient _objBE, ref ServiceObjects.JobClientSO _objSO)
        {
            // If either side is null the method returns without copying or throwing, and the
            // target keeps whatever values it already had.
            if ((_objBE != null) && (_objSO != null))
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.JobID = _objBE.JobID;
                _objSO.ClientID = _objBE.ClientID;
                _objSO.ReportedClientName = _objBE.ReportedClientName;
                _objSO.ClientRefNo = _objBE.ClientRefNo;
                _objSO.ReportedTitle = _objBE.ReportedTitle;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.SourceSystemClientID = _objBE.SourceSystemClientID;
                _objSO.AddressID = _objBE.AddressID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the forward translator, field for field in the same order; keeping both in
        /// step lets a record go from caller to data layer and back with the same values.
        /// </summary>
        public void TranslateJobClientServiceObjectToBusinessEntity(ServiceObjects.JobClientSO _objSO, ref DAL.BusinessEntities.JobClient _objBE)
        {
            // Same null guard: a null service object leaves a default-valued entity, which the
            // update, delete and bulk paths still pass on to the controller.
            if ((_objBE != null) && (_objSO != null))
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.JobID = _objSO.JobID;
                _objBE.ClientID = _objSO.ClientID;
                _objBE.ReportedClientName = _objSO.ReportedClientName;
                _objBE.ClientRefNo = _objSO.ClientRefNo;
                _objBE.ReportedTitle = _objSO.ReportedTitle;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.SourceSystemClientID = _objSO.SourceSystemClientID;
                _objBE.AddressID = _objSO.AddressID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
