/*
 * Converts weighing records between the WeighingData entities returned by
 * WeighingDataDataController and the WeighingDataSO objects handed to callers, and passes inserts,
 * updates, deletes, searches and job-scoped requests the other way. The read paths attach alerts
 * from WeighingAlertService after translation, while the insert and job/element paths return
 * records without alerts. The class keeps no fields, and every method creates its own controller
 * or alert service, so calls can be made in any order. Each public method logs any exception
 * through BVLogger and then rethrows it with a bare throw, which keeps the original stack trace
 * for the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no state of its own, so a caller can create an instance per request or reuse one
    /// freely.
    /// </summary>
    public class WeighingDataService
    {
        /// <summary>
        /// Loads one record and then its alerts; the alert lookup must come after translation
        /// because it reads WeighingDataID from objSO, which is only filled in by
        /// TranslateBusinessEntityToServiceObject.
        /// </summary>
        public WeighingDataSO GetWeighingDataByID(int id)
        {
            WeighingDataSO objSO = new WeighingDataSO();
            try
            {
                WeighingData objBE = new WeighingDataDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(objBE, ref objSO);

                objSO.WeighingAlerts = new WeighingAlertService().GetWeighingAlertsByWeighingDataID(objSO.WeighingDataID);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeighingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // Rethrowing after logging means callers still see the failure; the method never
                // returns a partially filled object.
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Fetches all requested records in one controller call, then makes one separate alert
        /// lookup per returned record, so 50 records cost 51 service calls.
        /// </summary>
        public List<WeighingDataSO> GetManyWeighingDatas(List<int> id)
        {
            List<WeighingDataSO> lstSO = new List<WeighingDataSO>();
            try
            {
                List<WeighingData> lstBE = new WeighingDataDataController().GetMany(id);
                // Output order and count follow whatever GetMany returns, not the order of the id
                // list passed in.
                foreach (WeighingData objBE in lstBE)
                {
                    WeighingDataSO objSO = new WeighingDataSO();
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    objSO.WeighingAlerts = new WeighingAlertService().GetWeighingAlertsByWeighingDataID(objSO.WeighingDataID);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeighingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Same per-record alert loading as GetManyWeighingDatas, applied to the whole table
        /// returned by GetAll.
        /// </summary>
        public List<WeighingDataSO> GetAllWeighingDatas()
        {
            List<WeighingDataSO> lstSO = new List<WeighingDataSO>();
            try
            {
                List<WeighingData> lstBE = new WeighingDataDataController().GetAll();
                foreach (WeighingData objBE in lstBE)
                {
                    WeighingDataSO objSO = new WeighingDataSO();
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    objSO.WeighingAlerts = new WeighingAlertService().GetWeighingAlertsByWeighingDataID(objSO.WeighingDataID);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeighingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Copies the caller's object into a new entity, inserts it, then overwrites the same stdSO
        /// instance with the entity InsertOne returns, so the returned object is the one passed in;
        /// alerts are not loaded here.
        /// </summary>
        public WeighingDataSO InsertWeighingData(WeighingDataSO stdSO)
        {
            try
            {
                WeighingData objBE = new WeighingData();
                TranslateServiceObjectToBusinessEntity(stdSO, ref objBE);

                WeighingData insertedWeighingData = new WeighingDataDataController().InsertOne(objBE);
                // Any value the controller sets on insert reaches the caller only through this
                // copy-back.
                TranslateBusinessEntityToServiceObject(insertedWeighingData, ref stdSO);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeighingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSO;
        }

        /// <summary>
        /// Translates every input first and sends them in a single InsertMany call; if any
        /// translation throws, nothing is inserted.
        /// </summary>
        public List<WeighingDataSO> InsertManyWeighingDatas(List<WeighingDataSO> listStdSetSO)
        {
            List<WeighingDataSO> _listSO = new List<WeighingDataSO>();
            try
            {
                List<WeighingData> listStandardSets = new List<WeighingData>();
                foreach (WeighingDataSO _objSO in listStdSetSO)
                {
                    WeighingData _objBE = new WeighingData();
                    TranslateServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    listStandardSets.Add(_objBE);
                }

                List<WeighingData> listBEs = new WeighingDataDataController().InsertMany(listStandardSets);
                // Results are built from the controller's returned list rather than matched to the
                // inputs, and carry no alerts.
                foreach (WeighingData _objBE in listBEs)
                {
                    WeighingDataSO _objSO = new WeighingDataSO();
                    TranslateBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _listSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeighingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _listSO;
        }

        /// <summary>
        /// Builds a fresh entity from all eighteen mapped fields, so the service object must be
        /// fully populated; unset fields go to the controller as their default values.
        /// </summary>
        public void UpdateWeighingData(WeighingDataSO stdSetSO)
        {
            try
            {
                WeighingData stdSet = new WeighingData();
                TranslateServiceObjectToBusinessEntity(stdSetSO, ref stdSet);
                new WeighingDataDataController().UpdateOne(stdSet);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeighingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list before one UpdateMany call; an empty list is still passed to
        /// the controller.
        /// </summary>
        public void UpdateManyWeighingDatas(List<WeighingDataSO> stdSets)
        {
            try
            {
                List<WeighingData> listStandardSets = new List<WeighingData>();
                foreach (WeighingDataSO _objSO in stdSets)
                {
                    WeighingData _objBE = new WeighingData();
                    TranslateServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    listStandardSets.Add(_objBE);
                }

                new WeighingDataDataController().UpdateMany(listStandardSets);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeighingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The full object is translated even for a delete, so the entity handed to DeleteOne
        /// carries every mapped field, not just the key.
        /// </summary>
        public void DeleteWeighingData(WeighingDataSO stdSetSO)
        {
            try
            {
                WeighingData stdSet = new WeighingData();
                TranslateServiceObjectToBusinessEntity(stdSetSO, ref stdSet);

                new WeighingDataDataController().DeleteOne(stdSet);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeighingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Mirrors UpdateManyWeighingDatas: all translations happen before the single DeleteMany
        /// call.
        /// </summary>
        public void DeleteManyWeighingDatas(List<WeighingDataSO> stdSetSOs)
        {
            try
            {
                List<WeighingData> lstWeighingData = new List<WeighingData>();
                foreach (WeighingDataSO _objSO in stdSetSOs)
                {
                    WeighingData _objBE = new WeighingData();
                    TranslateServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    lstWeighingData.Add(_objBE);
                }

                new WeighingDataDataController().DeleteMany(lstWeighingData);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeighingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the search, then loads alerts for all matching jobs in one query and filters them
        /// per record, instead of one alert call per record as in the other read methods.
        /// </summary>
        public List<WeighingDataSO> WeighingDataSearch(WCFSearchParameter parameter)
        {
            List<WeighingDataSO> lstSO = new List<WeighingDataSO>();
            try
            {

                List<WeighingAlertSO> lstWeighingAlerts = new List<WeighingAlertSO>();
                List<WeighingData> listBEs = new WeighingDataDataController().Search(parameter);

                // With no search results the alert service is never called and an empty list is
                // returned.
                if (listBEs.Count > 0)
                {
                    //Get JobIds from Result Records
                    List<long> lstJobIDs = listBEs.Select(j => j.JobID).Distinct().ToList();
                    // Example: results (job 5, id 1), (job 5, id 2), (job 7, id 3) give job IDs
                    // [5, 7], so one lookup covers all three records.
                    lstWeighingAlerts = new WeighingAlertService().GetWeighingAlertsByJobIDs(lstJobIDs);
                }

                foreach (WeighingData _objBE in listBEs)
                {
                    WeighingDataSO _objSO = new WeighingDataSO();
                    TranslateBusinessEntityToServiceObject(_objBE, ref _objSO);
                    // When no alerts came back, WeighingAlerts is left unassigned rather than set
                    // to an empty list.
                    if (lstWeighingAlerts.Count > 0)
                    {
                            // Matching on both JobID and WeighingDataID keeps an alert on its own
                            // record; for the record (job 5, id 2) only alerts with JobID 5 and
                            // WeighingDataID 2 are kept.
                            _objSO.WeighingAlerts = lstWeighingAlerts.FindAll(a => a.JobID == _objSO.JobID && a.WeighingDataID == _objSO.WeighingDataID);
                    }
                    lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeighingService Class -> StandardSearch() method. BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Wraps the element symbols in an XML list for the controller's ReStoreWeight call; a null
        /// elementSymbols throws at the loop, and that exception is logged and rethrown like any
        /// other.
        /// </summary>
        public void ReStoreWeight(Int64 jobID, List<string> elementSymbols)
        {
            try
            {
                // For ["Fe", "Cu"] the text becomes <JOB> followed by an
                // <Element><ElementSymbol>…</ElementSymbol></Element> block per symbol and a
                // closing </JOB>, each tag on its own line.
                System.Text.StringBuilder elementXML = new System.Text.StringBuilder("<JOB>");
                foreach (string element in elementSymbols)
                {
                    elementXML.AppendLine("<Element>");
                    // Each symbol passes through Global.ReplaceSepciaCharacterXML before it is
                    // placed between the tags.
                    elementXML.AppendLine("<ElementSymbol>" + Global.ReplaceSepciaCharacterXML(element) + "</ElementSymbol>");
                    elementXML.AppendLine("</Element>");
                }

                elementXML.AppendLine("</JOB>");

                WeighingDataDataController objCtrlWei = new WeighingDataDataController();

                // An empty symbol list sends null rather than the bare <JOB></JOB> text that was
                // built, so the XML is discarded in that case.
                if (elementSymbols.Count > 0)
                {
                    objCtrlWei.ReStoreWeight(jobID, elementXML.ToString());
                }
                else
                {
                    objCtrlWei.ReStoreWeight(jobID, null);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the same element XML as ReStoreWeight and uses it to fetch a job's records; the
        /// results are translated without alert lookups.
        /// </summary>
        public List<WeighingDataSO> GetWeighingDataByJobIDandXML(Int64 jobID, List<string> elementSymbols)
        {
            List<WeighingDataSO> lstSO = new List<WeighingDataSO>();
            try
            {
                List<WeighingData> lstBE = new List<WeighingData>();

                System.Text.StringBuilder elementXML = new System.Text.StringBuilder("<JOB>");
                foreach (string element in elementSymbols)
                {
                    elementXML.AppendLine("<Element>");
                    elementXML.AppendLine("<ElementSymbol>" + Global.ReplaceSepciaCharacterXML(element) + "</ElementSymbol>");
                    elementXML.AppendLine("</Element>");
                }

                elementXML.AppendLine("</JOB>");

                WeighingDataDataController objCtrlWei = new WeighingDataDataController();

                // As in ReStoreWeight, no symbols means null is passed to the controller in place
                // of the XML.
                if (elementSymbols.Count > 0)
                {
                    lstBE = objCtrlWei.GetWeighingDataByJobIDandXML(jobID, elementXML.ToString());
                }
                else
                {
                    lstBE = objCtrlWei.GetWeighingDataByJobIDandXML(jobID, null);
                }

                foreach (WeighingData _objBE in lstBE)
                {
                    WeighingDataSO _objSO = new WeighingDataSO();
                    TranslateBusinessEntityToServiceObject(_objBE, ref _objSO);
                    lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        #region Data Translation
        /// <summary>
        /// Copies eighteen fields from entity to service object; WeighingAlerts is not among them
        /// and is filled by the callers. A field added to either type must be added here and in the
        /// reverse method, or it will be silently dropped.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(WeighingData _objBE, ref WeighingDataSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.WeighingDataID = _objBE.WeighingDataID;
            _objSO.Flags = _objBE.Flags;
            _objSO.Duration = _objBE.Duration;
            _objSO.StartDate = _objBE.StartDate;
            _objSO.EndDate = _objBE.EndDate;
            _objSO.InstrumentID = _objBE.InstrumentID;
            _objSO.JobID = _objBE.JobID;
            _objSO.NoOfElements = _objBE.NoOfElements;
            _objSO.PageNo = _objBE.PageNo;
            _objSO.NoOfSamples = _objBE.NoOfSamples;
            _objSO.UserName = _objBE.UserName;
            _objSO.WorkStationName = _objBE.WorkStationName;
        }

        /// <summary>
        /// Reverse of the mapping above, field for field; WeighingAlerts on the service object has
        /// no entity counterpart here, so alerts never reach the controller through inserts,
        /// updates or deletes.
        /// </summary>
        private void TranslateServiceObjectToBusinessEntity(WeighingDataSO _objSO, ref WeighingData _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.WeighingDataID = _objSO.WeighingDataID;
            _objBE.Flags = _objSO.Flags;
            _objBE.Duration = _objSO.Duration;
            _objBE.StartDate = _objSO.StartDate;
            _objBE.EndDate = _objSO.EndDate;
            _objBE.InstrumentID = _objSO.InstrumentID;
            _objBE.JobID = _objSO.JobID;
            _objBE.NoOfElements = _objSO.NoOfElements;
            _objBE.PageNo = _objSO.PageNo;
            _objBE.NoOfSamples = _objSO.NoOfSamples;
            _objBE.UserName = _objSO.UserName;
            _objBE.WorkStationName = _objSO.WorkStationName;
        }
        #endregion Data Translation
    }
}
