/*
 * Exposes weighing-alert records to service clients by converting between the data-layer
 * WeighingAlert entity and WeighingAlertSO. Reads and searches call the controller first, then
 * copy each returned entity into a fresh service object. Writes go the other way: each incoming
 * service object is translated into a new entity, and then one controller call is made. The
 * service holds no fields, and every method constructs its own WeighingAlertDataController. The
 * job and weighing-data lookups fill a positional WCFSearchParameter and reuse the controller's
 * Search.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// WCF service for weighing alerts. Every public method builds its own data controller, copies
    /// records between the data-layer entity and the client-facing service object, and on any
    /// exception logs it through BVLogger.LogException and rethrows it with "throw;", so the caller
    /// sees the original exception and stack trace.
    /// </summary>
    public class WeighingAlertService
    {
        #region Weighing Alert

        /// <summary>
        /// Fetches one alert and returns a new WeighingAlertSO filled from it. If GetOne hands back
        /// null, the translator's first property read throws NullReferenceException, which is
        /// logged and rethrown like any other failure, so the empty object created above is never
        /// returned.
        /// </summary>
        public ServiceObjects.WeighingAlertSO GetWeighingAlertByID(int id)
        {
            var weighingAlertSO = new ServiceObjects.WeighingAlertSO();
            try
            {
                var weighingAlert = new WeighingAlertDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(weighingAlert, ref weighingAlertSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingAlertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return weighingAlertSO;
        }

        /// <summary>
        /// Passes the whole ID list to a single GetMany call and translates each returned entity in
        /// the order the controller gives them. The output has one service object per entity
        /// returned, whatever the length of the input list.
        /// </summary>
        public List<ServiceObjects.WeighingAlertSO> GetManyWeighingAlerts(List<int> id)
        {
            List<ServiceObjects.WeighingAlertSO> weighingAlertSOs = new List<ServiceObjects.WeighingAlertSO>();
            try
            {
                WeighingAlertDataController weighingAlertController = new WeighingAlertDataController();
                List<WeighingAlert> weighingAlerts = weighingAlertController.GetMany(id);
                foreach (WeighingAlert weighingAlert in weighingAlerts)
                {
                    ServiceObjects.WeighingAlertSO weighingAlertSO = new ServiceObjects.WeighingAlertSO();
                    TranslateBusinessEntityToServiceObject(weighingAlert, ref weighingAlertSO);
                    weighingAlertSOs.Add(weighingAlertSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingAlertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return weighingAlertSOs;
        }

        /// <summary>
        /// Same shape as GetManyWeighingAlerts but with no filter. When nothing comes back the loop
        /// doesn't run, and an empty list is returned, not null.
        /// </summary>
        public List<ServiceObjects.WeighingAlertSO> GetAllWeighingAlerts()
        {
            List<ServiceObjects.WeighingAlertSO> weighingAlertSOs = new List<ServiceObjects.WeighingAlertSO>();
            try
            {
                WeighingAlertDataController weighingAlertController = new WeighingAlertDataController();
                List<WeighingAlert> weighingAlerts = weighingAlertController.GetAll();
                foreach (WeighingAlert weighingAlert in weighingAlerts)
                {
                    ServiceObjects.WeighingAlertSO weighingAlertSO = new ServiceObjects.WeighingAlertSO();
                    TranslateBusinessEntityToServiceObject(weighingAlert, ref weighingAlertSO);
                    weighingAlertSOs.Add(weighingAlertSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingAlertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return weighingAlertSOs;
        }

        /// <summary>
        /// Inserts one alert and writes the controller's returned entity back onto the caller's own
        /// stdSO instance. The object passed in is therefore also the object returned, now holding
        /// whatever values InsertOne produced.
        /// </summary>
        public ServiceObjects.WeighingAlertSO InsertWeighingAlert(ServiceObjects.WeighingAlertSO stdSO)
        {
            try
            {
                var weighingAlert = new WeighingAlert();
                TranslateServiceObjectToBusinessEntity(stdSO, ref weighingAlert);
                // resultSO holds the WeighingAlert entity that InsertOne returns. Translating from
                // it rather than from the input entity is what carries values set during the
                // insert back to the caller.
                var resultSO = new WeighingAlertDataController().InsertOne(weighingAlert);
                // The translator only sets properties and never reassigns the ref parameter, so
                // stdSO still refers to the caller's object afterwards.
                TranslateBusinessEntityToServiceObject(resultSO, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingAlertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return stdSO;
        }

        /// <summary>
        /// Translates every incoming service object before touching the data layer, so a failure
        /// there (for example a null list entry) throws before InsertMany runs. The returned list
        /// is built from fresh objects filled from the controller's results, not from the caller's
        /// objects.
        /// </summary>
        public List<ServiceObjects.WeighingAlertSO> InsertManyWeighingAlerts(List<ServiceObjects.WeighingAlertSO> listStdSetSO)
        {
            List<ServiceObjects.WeighingAlertSO> weighingAlertSOs = new List<ServiceObjects.WeighingAlertSO>();
            try
            {
                WeighingAlertDataController weighingAlertController = new WeighingAlertDataController();
                List<WeighingAlert> weighingAlerts = new List<WeighingAlert>();
                foreach (ServiceObjects.WeighingAlertSO weighingAlertSO in listStdSetSO)
                {
                    var weighingAlert = new WeighingAlert();
                    TranslateServiceObjectToBusinessEntity(weighingAlertSO, ref weighingAlert);
                    weighingAlerts.Add(weighingAlert);
                }

                // One batch call for all entities. For example, three service objects in give
                // three entities here, and the output then has one service object per entity
                // InsertMany returns.
                List<WeighingAlert> resultBEs = weighingAlertController.InsertMany(weighingAlerts);
                foreach (WeighingAlert weighingAlert in resultBEs)
                {
                    ServiceObjects.WeighingAlertSO weighingAlertSO = new ServiceObjects.WeighingAlertSO();
                    TranslateBusinessEntityToServiceObject(weighingAlert, ref weighingAlertSO);
                    weighingAlertSOs.Add(weighingAlertSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingAlertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return weighingAlertSOs;
        }

        /// <summary>
        /// Rebuilds an entity from the service object and hands it to UpdateOne. Every field the
        /// translator maps is sent as the client supplied it, including CreatedBy and CreatedOn,
        /// and nothing is returned.
        /// </summary>
        public void UpdateWeighingAlert(ServiceObjects.WeighingAlertSO stdSetSO)
        {
            try
            {
                WeighingAlert weighingAlert = new WeighingAlert();
                TranslateServiceObjectToBusinessEntity(stdSetSO, ref weighingAlert);
                new WeighingAlertDataController().UpdateOne(weighingAlert);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingAlertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list first, then issues a single UpdateMany. An empty list still
        /// reaches the controller as an empty batch.
        /// </summary>
        public void UpdateManyWeighingAlerts(List<ServiceObjects.WeighingAlertSO> stdSets)
        {
            try
            {
                List<WeighingAlert> weighingAlerts = new List<WeighingAlert>();
                foreach (ServiceObjects.WeighingAlertSO stdSO in stdSets)
                {
                    var weighingAlert = new WeighingAlert();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref weighingAlert);
                    weighingAlerts.Add(weighingAlert);
                }
                new WeighingAlertDataController().UpdateMany(weighingAlerts);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingAlertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete takes a whole service object rather than an ID and translates all its mapped
        /// fields into an entity. Which of them DeleteOne uses is decided by the controller.
        /// </summary>
        public void DeleteWeighingAlert(ServiceObjects.WeighingAlertSO stdSetSO)
        {
            try
            {
                WeighingAlert weighingAlert = new WeighingAlert();
                TranslateServiceObjectToBusinessEntity(stdSetSO, ref weighingAlert);
                new WeighingAlertDataController().DeleteOne(weighingAlert);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingAlertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Collects the entities and deletes them in one DeleteMany call. A null stdSetSOs throws
        /// at the foreach before the controller is created; the exception is logged and rethrown.
        /// </summary>
        public void DeleteManyWeighingAlerts(List<ServiceObjects.WeighingAlertSO> stdSetSOs)
        {
            try
            {
                List<WeighingAlert> weighingAlerts = new List<WeighingAlert>();
                foreach (ServiceObjects.WeighingAlertSO stdSO in stdSetSOs)
                {
                    var weighingAlert = new WeighingAlert();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref weighingAlert);
                    weighingAlerts.Add(weighingAlert);
                }
                new WeighingAlertDataController().DeleteMany(weighingAlerts);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingAlertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the caller's search parameter to the controller unchanged and translates the
        /// matches in the order returned.
        /// </summary>
        public List<ServiceObjects.WeighingAlertSO> WeighingAlertSearch(WCFSearchParameter parameter)
        {
            List<ServiceObjects.WeighingAlertSO> weighingAlertSOs = new List<ServiceObjects.WeighingAlertSO>();
            try
            {
                WeighingAlertDataController weighingAlertController = new WeighingAlertDataController();
                List<WeighingAlert> weighingAlerts = weighingAlertController.Search(parameter);
                foreach (WeighingAlert weighingAlert in weighingAlerts)
                {
                    ServiceObjects.WeighingAlertSO weighingAlertSO = new ServiceObjects.WeighingAlertSO();
                    TranslateBusinessEntityToServiceObject(weighingAlert, ref weighingAlertSO);
                    weighingAlertSOs.Add(weighingAlertSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingAlertService Class -> weighingAlertService() method. BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return weighingAlertSOs;
        }

        /// <summary>
        /// Runs one Search per job ID and appends the matches in the order of jobIDs. For jobIDs
        /// {5, 9} the list holds everything found for 5 followed by everything found for 9. An
        /// empty list gives an empty result with no search at all. Repeating an ID repeats its
        /// matches, since nothing removes duplicates.
        /// </summary>
        public List<ServiceObjects.WeighingAlertSO> GetWeighingAlertsByJobIDs(List<long> jobIDs)
        {
            List<ServiceObjects.WeighingAlertSO> weighingAlertSOs = new List<ServiceObjects.WeighingAlertSO>();
            try
            {
                foreach (long jobID in jobIDs)
                {
                    WCFSearchParameter parameter = new WCFSearchParameter();
                    // The filter is positional: the job ID sits in the first slot of SearchBigInts
                    // and the other two slots stay null.
                    parameter.SearchBigInts = new long?[] { jobID, null, null };
                    // SearchInts and SearchStrings are set to arrays of sizes 7 and 3 with every
                    // element null, rather than being left unset.
                    parameter.SearchInts = new int?[7];
                    parameter.SearchStrings = new string[3];

                    // A new controller is built for each job ID, so three IDs mean three
                    // controllers and three searches.
                    WeighingAlertDataController weighingAlertController = new WeighingAlertDataController();
                    List<WeighingAlert> weighingAlerts = weighingAlertController.Search(parameter);
                    foreach (WeighingAlert weighingAlert in weighingAlerts)
                    {
                        ServiceObjects.WeighingAlertSO weighingAlertSO = new ServiceObjects.WeighingAlertSO();
                        TranslateBusinessEntityToServiceObject(weighingAlert, ref weighingAlertSO);
                        weighingAlertSOs.Add(weighingAlertSO);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingAlertService Class -> weighingAlertService() method. BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return weighingAlertSOs;
        }

        /// <summary>
        /// Uses a single search for one weighing-data record. weighingDataID goes in the second
        /// slot of SearchBigInts, with the first and third slots null. The integer and string slots
        /// are all-null arrays of the same sizes used for the job lookup.
        /// </summary>
        public List<ServiceObjects.WeighingAlertSO> GetWeighingAlertsByWeighingDataID(long weighingDataID)
        {
            List<ServiceObjects.WeighingAlertSO> weighingAlertSOs = new List<ServiceObjects.WeighingAlertSO>();
            try
            {
                var parameter = new WCFSearchParameter();
                parameter.SearchBigInts = new long?[] { null, weighingDataID, null };
                parameter.SearchInts = new int?[7];
                parameter.SearchStrings = new string[3];

                WeighingAlertDataController weighingAlertController = new WeighingAlertDataController();
                List<WeighingAlert> weighingAlerts = weighingAlertController.Search(parameter);
                foreach (WeighingAlert weighingAlert in weighingAlerts)
                {
                    ServiceObjects.WeighingAlertSO weighingAlertSO = new ServiceObjects.WeighingAlertSO();
                    TranslateBusinessEntityToServiceObject(weighingAlert, ref weighingAlertSO);
                    weighingAlertSOs.Add(weighingAlertSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingAlertService Class -> weighingAlertService() method. BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return weighingAlertSOs;
        }

        #endregion

        #region Translation Methods

        /// <summary>
        /// Copies every field from the entity onto an existing service object, RCount included. It
        /// only sets properties, so the caller must pass a constructed target, and a null _objBE
        /// throws on the first read.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(WeighingAlert _objBE, ref ServiceObjects.WeighingAlertSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.WeighingAlertID = _objBE.WeighingAlertID;
            _objSO.WeighingDataID = _objBE.WeighingDataID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.JobID = _objBE.JobID;
            _objSO.ResultID = _objBE.ResultID;
            _objSO.SampleID = _objBE.SampleID;
            _objSO.Flags = _objBE.Flags;
            _objSO.ElementSymbol = _objBE.ElementSymbol;
            _objSO.Type = _objBE.Type;
            _objSO.Alert = _objBE.Alert;
        }

        /// <summary>
        /// Copies the fields listed here onto an existing entity. The target must already be
        /// constructed, which each caller does with new WeighingAlert() just before the call.
        /// </summary>
        private void TranslateServiceObjectToBusinessEntity(ServiceObjects.WeighingAlertSO _objSO, ref WeighingAlert _objBE)
        {
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.WeighingAlertID = _objSO.WeighingAlertID;
            _objBE.WeighingDataID = _objSO.WeighingDataID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.JobID = _objSO.JobID;
            _objBE.ResultID = _objSO.ResultID;
            _objBE.SampleID = _objSO.SampleID;
            _objBE.Flags = _objSO.Flags;
            _objBE.ElementSymbol = _objSO.ElementSymbol;
            _objBE.Type = _objSO.Type;
            _objBE.Alert = _objSO.Alert;
        }

        #endregion
    }
}
