/*
 * Moves instrument runs and their per-step detail rows between the data layer's business entities
 * and the service objects given to clients. Each public method creates its own data controller,
 * converts records with private field-by-field translate methods, and logs any exception from its
 * data work before rethrowing it unchanged. Detail reads also attach the matching process step.
 * Depending on the method, that is one lookup per row, one batched lookup for a search, or, for
 * many runs at once, two raw SQL queries whose JSON results are deserialized straight into service
 * objects. The class holds no state, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using Newtonsoft.Json;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so every call builds its own controllers and nothing carries over between
    /// calls. One instance can serve run and detail requests in any order.
    /// </summary>
    public class InstrumentRunService
    {
        /// <summary>
        /// GetAllInstrumentRun : Method is used to get all the InstrumentRun
        /// </summary>
        /// <returns>Generic list of InstrumentRunSO</returns>
        public List<InstrumentRunSO> GetAllInstrumentRun()
        {
            try
            {
                List<InstrumentRunSO> instrumentRunDTOList = new List<InstrumentRunSO>();
                // Loads every run with no filter. Entries are translated one at a time, so the
                // result has one service object per row in the same order, and it is empty rather
                // than null when there are no rows.
                var instrumentRunList = new InstrumentRunDataController().GetAll();

                foreach (InstrumentRun instrumentRun in instrumentRunList)
                {
                    // The loop variable is copied into a local because a foreach iteration
                    // variable cannot be passed by ref, which the translate method's signature
                    // requires.
                    InstrumentRun instrumentRuns = instrumentRun;

                    //Translate the each entries in the list to Service Objects
                    InstrumentRunSO instrumentRunDTO = new InstrumentRunSO();
                    TranslateInstrumentRunBOToSO(ref instrumentRuns, ref instrumentRunDTO);
                    instrumentRunDTOList.Add(instrumentRunDTO);
                }

                return instrumentRunDTOList;
            }
            catch (Exception ex)
            {
                // Logs the fixed message with the exception. The bare throw then rethrows the same
                // exception with its original stack trace, so callers still see the data-layer
                // failure.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// GetInstrumentRunByID method is used to get the instrumentRun by instrumentRunID
        /// </summary>
        /// <param name="instrumentRunID">Accepts the instrumentRunID as a parameter</param>
        /// <returns>Returns the instrumentRun object of the given ID provided</returns>
        public InstrumentRunSO GetInstrumentRunByID(int instrumentRunID)
        {
            try
            {
                // Created before the lookup, so a missing ID returns a blank service object with
                // default values rather than null. Callers get an object either way and must tell
                // a miss from a hit by its contents, for example an InstrumentRunID left at its
                // default.
                InstrumentRunSO instrumentRunDTO = new InstrumentRunSO();
                InstrumentRun instrumentRunBO = new InstrumentRunDataController().GetOne(instrumentRunID);

                if (instrumentRunBO != null)
                {
                    //Translate the entry from the DB to Services Object
                    TranslateInstrumentRunBOToSO(ref instrumentRunBO, ref instrumentRunDTO);
                }
                return instrumentRunDTO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// InsertInstrumentRun : method is used to merge the changes done in the InstrumentRun object to the database
        /// </summary>
        /// <param name="instrumentRunSO">instrumentRun Service Object who acts as a data carrier between the client and the service.</param>
        /// <returns>InstrumentRun Service Object</returns>
        public InstrumentRunSO InsertInstrumentRun(InstrumentRunSO instrumentRunSO)
        {
            try
            {
                InstrumentRun instrumentRunBO = new InstrumentRun();

                // A null argument skips the insert entirely and null is returned, with no error
                // raised.
                if (instrumentRunSO != null)
                {
                    //Translate the services objects to database object
                    TranslateInstrumentRunSOToBO(ref instrumentRunSO, ref instrumentRunBO);
                    // The variable is reassigned to the entity the controller returns, and the
                    // generated values below are read from that returned object, not from the one
                    // passed in.
                    instrumentRunBO = new InstrumentRunDataController().InsertOne(instrumentRunBO);
                    // Only the new ID and the creation pair are copied back onto the caller's own
                    // object, which is then returned. Any other value the insert may have changed
                    // is not reflected in it.
                    instrumentRunSO.InstrumentRunID = instrumentRunBO.InstrumentRunID;

                    instrumentRunSO.CreatedOn = instrumentRunBO.CreatedOn;
                    instrumentRunSO.CreatedBy = instrumentRunBO.CreatedBy;
                }

                return instrumentRunSO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// UpdateInstrumentRun : method is used to update InstrumentRun object in the database
        /// </summary>
        /// <param name="instrumentRunSO">instrumentRun Service Object who acts as a data carrier between the client and the service.</param>
        public void UpdateInstrumentRun(InstrumentRunSO instrumentRunSO)
        {
            try
            {
                InstrumentRun instrumentRunBO = new InstrumentRun();

                // A null argument is silently ignored: nothing is updated and no exception is
                // thrown.
                if (instrumentRunSO != null)
                {
                    //Translate the services objects to database object
                    TranslateInstrumentRunSOToBO(ref instrumentRunSO, ref instrumentRunBO);

                    // Every translated field, including the creation fields, goes to UpdateOne
                    // exactly as the client sent it. The run's InstrumentRunDetailSOs list is not
                    // part of the translation, so child details are not updated here.
                    new InstrumentRunDataController().UpdateOne(instrumentRunBO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// DeleteInstrumentRun method is used to delete the instrumentRun object from the database
        /// </summary>
        /// <param name="instrumentRunSO">instrumentRun Service Object who acts as a data carrier between the client and the service.</param>
        public void DeleteInstrumentRun(InstrumentRunSO instrumentRunSO)
        {
            try
            {
                InstrumentRun instrumentRunBO = new InstrumentRun();

                if (instrumentRunSO != null)
                {
                    //Translate the services objects to database object
                    TranslateInstrumentRunSOToBO(ref instrumentRunSO, ref instrumentRunBO);

                    // The whole entity is rebuilt from the client object and handed to DeleteOne.
                    // Which of its fields identify the row is decided by the data controller.
                    new InstrumentRunDataController().DeleteOne(instrumentRunBO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Purpose: Used to get list of instrumentRun based on the search parameters
        /// </summary>
        public List<InstrumentRunSO> InstrumentRunSearch(WCFSearchParameter domainObject)
        {
            // Declared outside the try so the return after the catch can see it. Because the catch
            // always rethrows, that return is reached only on success.
            List<InstrumentRunSO> instrumentRunSOList = new List<InstrumentRunSO>();
            try
            {
                var instrumentRunBOList = new InstrumentRunDataController().Search(domainObject);
                foreach (InstrumentRun instrumentRun in instrumentRunBOList)
                {
                    // Each run triggers a separate detail search, and that search does a
                    // process-step lookup for each detail with a positive step ID. Two runs with
                    // three such details each therefore cost one run search, two detail searches
                    // and six step lookups.
                    var instrumentRunDetailsSO = GetInstrumentRunDetailsByInstrumentRunID(instrumentRun.InstrumentRunID);
                    var tempInstrumentRun = instrumentRun;
                    InstrumentRunSO instrumentRunSO = new InstrumentRunSO();
                    //Translate the entry from the DB to Services Object
                    TranslateInstrumentRunBOToSO(ref tempInstrumentRun, ref instrumentRunSO);

                    if (instrumentRunDetailsSO != null && instrumentRunDetailsSO.Count() > 0)
                    {
                        // The list is created only when there are details to add. A run with no
                        // details keeps InstrumentRunDetailSOs at whatever a new service object
                        // starts with.
                        if (instrumentRunSO.InstrumentRunDetailSOs == null)
                            instrumentRunSO.InstrumentRunDetailSOs = new List<InstrumentRunDetailSO>();
                        instrumentRunSO.InstrumentRunDetailSOs.AddRange(instrumentRunDetailsSO);
                    }

                    instrumentRunSOList.Add(instrumentRunSO);//Adding the DTO list
                }
                
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunService Class InstrumentRunSearch method", ex);
                throw;//Re throwing the same exception to upper layer
            }
            return instrumentRunSOList;
        }

        /// <summary>
        /// Translates each client object to an entity and deletes them all with one DeleteMany
        /// call. A null list throws when enumerated inside the try, so it is logged and rethrown;
        /// an empty list still reaches DeleteMany.
        /// </summary>
        public void DeleteManyInstrumentRun(List<InstrumentRunSO> instrumentRunSO)
        {
            try
            {
                var instrumentRunList = new List<InstrumentRun>();

                foreach (var recordObject in instrumentRunSO)
                {
                    var instrumentRunSOs = recordObject;

                    InstrumentRun instrumentRun = new InstrumentRun();

                    //Translation
                    TranslateInstrumentRunSOToBO(ref instrumentRunSOs, ref instrumentRun);
                    instrumentRunList.Add(instrumentRun);
                }

                new InstrumentRunDataController().DeleteMany(instrumentRunList);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;//Re throwing the same exception to upper layer
            }
        }

        /// <summary>
        /// Looks up runs whose searchField matches any of searchValues. extraParameter defaults to
        /// an empty string and is passed through untouched.
        /// </summary>
        public List<InstrumentRunSO> GetManyInstrumentRunsByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            try
            {
                List<InstrumentRunSO> instrumentRunSOList = new List<InstrumentRunSO>();

                // The values are wrapped into an XML string tagged with the InstrumentRun entity
                // name and the field. That string, not the raw list, is what the data controller
                // receives alongside the field name.
                var xmlStr =  HelperMethods.XMLStringBuilder("InstrumentRun", searchField, searchValues);
               
                var instrumentRunRecords = new InstrumentRunDataController().GetManyInstrumentRunsByField(xmlStr, searchField, extraParameter);

                foreach (var recordObject in instrumentRunRecords)
                {
                    // Translation here uses the by-value variant, which copies the same fields as
                    // TranslateInstrumentRunBOToSO, so results match the other run reads. No
                    // details are attached.
                    InstrumentRunSO instrumentRunSO = new InstrumentRunSO();

                    //Translation
                    TranslateInstrumentRunBusinessEntityToServiceObject(recordObject, ref instrumentRunSO);

                    //Add to list
                    instrumentRunSOList.Add(instrumentRunSO);

                }

                return instrumentRunSOList;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;//Re throwing the same exception to above layer
            }
        }


        /// <summary>
        /// TranslateInstrumentRunBusinessEntityToServiceObject method translates the instrumentRun object to instrumentRunSO
        /// </summary>
        /// <param name="instrumentRun">InstrumentRun object is the parameter which is used when passing the object</param>
        /// <param name="instrumentRunSO">InstrumentRun object is the parameter which is used when passing the object</param>
        private static void TranslateInstrumentRunBusinessEntityToServiceObject(InstrumentRun instrumentRun, ref InstrumentRunSO instrumentRunSO)
        {
            // Takes the entity by value because it only reads from it, and fills the service
            // object in place; the ref does not change which object the caller holds. A property
            // added to the run must be added here and in both ref translators to keep the three in
            // step.
            instrumentRunSO.RCount = instrumentRun.RCount;
            instrumentRunSO.Flags = instrumentRun.Flags;
            instrumentRunSO.InstrumentRunID = instrumentRun.InstrumentRunID;
            instrumentRunSO.CurrentProcessStepID = instrumentRun.CurrentProcessStepID;
            instrumentRunSO.StatusID = instrumentRun.StatusID;
            instrumentRunSO.InstrumentID = instrumentRun.InstrumentID;
            instrumentRunSO.RunNumber = instrumentRun.RunNumber;
            instrumentRunSO.XMLFile = instrumentRun.XMLFile;
            instrumentRunSO.JobNumbers = instrumentRun.JobNumbers;
            instrumentRunSO.Locked = instrumentRun.Locked;
            instrumentRunSO.LockedBy = instrumentRun.LockedBy;
            instrumentRunSO.LockedOn = instrumentRun.LockedOn;
            instrumentRunSO.InstrumentWorkFlowManagerID = instrumentRun.InstrumentWorkFlowManagerID;
            instrumentRunSO.CreatedBy = instrumentRun.CreatedBy;
            instrumentRunSO.CreatedOn = instrumentRun.CreatedOn;
            instrumentRunSO.LastUpdatedBy = instrumentRun.LastUpdatedBy;
            instrumentRunSO.LastUpdatedOn = instrumentRun.LastUpdatedOn;
            instrumentRunSO.LocationID = instrumentRun.LocationID;
            instrumentRunSO.InstrumentFile = instrumentRun.InstrumentFile;
            instrumentRunSO.SettingFile = instrumentRun.SettingFile;
            instrumentRunSO.AuditFile = instrumentRun.AuditFile;
        }


        /// <summary>
        /// TranslateInstrumentRunBOToSO method translates the instrumentRun to instrumentRunSO
        /// </summary>
        /// <param name="instrumentRun">InstrumentRun is the source object where the information present</param>
        /// <param name="instrumentRunSO">InstrumentRun object is where the information to be transferred</param>
        private static void TranslateInstrumentRunBOToSO(ref InstrumentRun instrumentRun, ref InstrumentRunSO instrumentRunSO)
        {
            // Copies each scalar and file property from entity to service object. The
            // InstrumentRunDetailSOs list is not touched, so callers such as InstrumentRunSearch
            // fill it afterwards. Both parameters are ref, but neither is reassigned, so the
            // caller's objects are simply changed in place.
            instrumentRunSO.RCount = instrumentRun.RCount;
            instrumentRunSO.Flags = instrumentRun.Flags;
            instrumentRunSO.InstrumentRunID = instrumentRun.InstrumentRunID;
            instrumentRunSO.CurrentProcessStepID = instrumentRun.CurrentProcessStepID;
            instrumentRunSO.StatusID = instrumentRun.StatusID;
            instrumentRunSO.InstrumentID = instrumentRun.InstrumentID;
            instrumentRunSO.RunNumber = instrumentRun.RunNumber;
            instrumentRunSO.XMLFile = instrumentRun.XMLFile;
            instrumentRunSO.JobNumbers = instrumentRun.JobNumbers;
            instrumentRunSO.Locked = instrumentRun.Locked;
            instrumentRunSO.LockedBy = instrumentRun.LockedBy;
            instrumentRunSO.LockedOn = instrumentRun.LockedOn;
            instrumentRunSO.InstrumentWorkFlowManagerID = instrumentRun.InstrumentWorkFlowManagerID;
            instrumentRunSO.CreatedBy = instrumentRun.CreatedBy;
            instrumentRunSO.CreatedOn = instrumentRun.CreatedOn;
            instrumentRunSO.LastUpdatedBy = instrumentRun.LastUpdatedBy;
            instrumentRunSO.LastUpdatedOn = instrumentRun.LastUpdatedOn;
            instrumentRunSO.LocationID = instrumentRun.LocationID;
            instrumentRunSO.InstrumentFile = instrumentRun.InstrumentFile;
            instrumentRunSO.SettingFile = instrumentRun.SettingFile;
            instrumentRunSO.AuditFile = instrumentRun.AuditFile;
        }


        /// <summary>
        /// TranslateInstrumentRunSOToBO method translates the instrumentRunSO to instrumentRun
        /// </summary>
        /// <param name="instrumentRunSO">InstrumentRun object is the source object where the information present</param>
        /// <param name="instrumentRun">InstrumentRun object is where the information to be transferred</param>
        private static void TranslateInstrumentRunSOToBO(ref InstrumentRunSO instrumentRunSO, ref InstrumentRun instrumentRun)
        {
            // The reverse copy, including InstrumentRunID and the creation and update fields
            // exactly as the client holds them. The service object's detail list has no
            // counterpart on the entity and is dropped.
            instrumentRun.RCount = instrumentRunSO.RCount;
            instrumentRun.Flags = instrumentRunSO.Flags;
            instrumentRun.InstrumentRunID = instrumentRunSO.InstrumentRunID;
            instrumentRun.CurrentProcessStepID = instrumentRunSO.CurrentProcessStepID;
            instrumentRun.StatusID = instrumentRunSO.StatusID;
            instrumentRun.InstrumentID = instrumentRunSO.InstrumentID;
            instrumentRun.RunNumber = instrumentRunSO.RunNumber;
            instrumentRun.XMLFile = instrumentRunSO.XMLFile;
            instrumentRun.JobNumbers = instrumentRunSO.JobNumbers;
            instrumentRun.Locked = instrumentRunSO.Locked;
            instrumentRun.LockedBy = instrumentRunSO.LockedBy;
            instrumentRun.LockedOn = instrumentRunSO.LockedOn;
            instrumentRun.InstrumentWorkFlowManagerID = instrumentRunSO.InstrumentWorkFlowManagerID;
            instrumentRun.CreatedBy = instrumentRunSO.CreatedBy;
            instrumentRun.CreatedOn = instrumentRunSO.CreatedOn;
            instrumentRun.LastUpdatedBy = instrumentRunSO.LastUpdatedBy;
            instrumentRun.LastUpdatedOn = instrumentRunSO.LastUpdatedOn;
            instrumentRun.LocationID = instrumentRunSO.LocationID;
            instrumentRun.InstrumentFile = instrumentRunSO.InstrumentFile;
            instrumentRun.SettingFile = instrumentRunSO.SettingFile;
            instrumentRun.AuditFile = instrumentRunSO.AuditFile;
        }
        /// <summary>
        /// Loads all detail rows and translates each one. Unlike the single and batch detail reads,
        /// no ProcessStep is attached here, so it stays unset on every returned object.
        /// </summary>
        public List<InstrumentRunDetailSO> GetAllInstrumentRunDetail()
        {
            try
            {
                List<InstrumentRunDetailSO> instrumentRunDetailDTOList = new List<InstrumentRunDetailSO>();
                var instrumentRunDetailList = new InstrumentRunDetailDataController().GetAll();

                foreach (InstrumentRunDetail instrumentRunDetail in instrumentRunDetailList)
                {
                    InstrumentRunDetail instrumentRunDetails = instrumentRunDetail;

                    //Translate the each entries in the list to Service Objects
                    InstrumentRunDetailSO instrumentRunDetailDTO = new InstrumentRunDetailSO();
                    TranslateInstrumentRunDetailBOToSO(ref instrumentRunDetails, ref instrumentRunDetailDTO);
                    instrumentRunDetailDTOList.Add(instrumentRunDetailDTO);
                }

                return instrumentRunDetailDTOList;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// GetInstrumentRunDetailByID method is used to get the instrumentRunDetail by instrumentRunDetailID
        /// </summary>
        /// <param name="instrumentRunDetailID">Accepts the instrumentRunDetailID as a parameter</param>
        /// <returns>Returns the instrumentRunDetail object of the given ID provided</returns>
        public InstrumentRunDetailSO GetInstrumentRunDetailByID(int instrumentRunDetailID)
        {
            try
            {                
                // Returned even when no row matches, so a missing ID gives a blank service object
                // rather than null.
                InstrumentRunDetailSO instrumentRunDetailDTO = new InstrumentRunDetailSO();
                InstrumentRunDetail instrumentRunDetailBO = new InstrumentRunDetailDataController().GetOne(instrumentRunDetailID);

                if (instrumentRunDetailBO != null)
                {
                    //Translate the entry from the DB to Services Object
                    TranslateInstrumentRunDetailBOToSO(ref instrumentRunDetailBO, ref instrumentRunDetailDTO);

                    // The step lookup runs after translation and is skipped when ProcessStepID is
                    // zero or negative. A null result leaves ProcessStep unset.
                    ProcessStepSO processStepSOObj = GetProcessStepForInstrumentRunDetail(instrumentRunDetailBO);
                    if (processStepSOObj != null) instrumentRunDetailDTO.ProcessStep = processStepSOObj;


                }
                return instrumentRunDetailDTO;
            }
            catch (Exception ex)
            {                
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Fetches the details for the given IDs in one call, then does one process-step lookup per
        /// detail. Five details with positive step IDs cost five step lookups, even if they share a
        /// step.
        /// </summary>
        public List<InstrumentRunDetailSO> GetManyInstrumentRunDetail(List<int> iDs)
        {
            List<InstrumentRunDetailSO> instrumentRunDetailSOList = new List<InstrumentRunDetailSO>();

            
            try
            {
                var instrumentRunDetailBOList = new InstrumentRunDetailDataController().GetMany(iDs);

                foreach (InstrumentRunDetail instrumentRunDetail in instrumentRunDetailBOList)
                {
                    //Translate the each entries in the list to Service Objects
                    InstrumentRunDetail instrumentRunDetailBO = instrumentRunDetail;

                    InstrumentRunDetailSO instrumentRunDetailSO = new InstrumentRunDetailSO();
                    TranslateInstrumentRunDetailBOToSO(ref instrumentRunDetailBO, ref instrumentRunDetailSO);

                    ProcessStepSO processStepSOObj = GetProcessStepForInstrumentRunDetail(instrumentRunDetailBO);
                    if (processStepSOObj != null) instrumentRunDetailSO.ProcessStep = processStepSOObj;

                    instrumentRunDetailSOList.Add(instrumentRunDetailSO);
                }
                
                }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;//Re throwing the same exception to above layer
            }
            return instrumentRunDetailSOList;
        }


        /// <summary>
        /// InsertInstrumentRunDetail : method is used to merge the changes done in the InstrumentRunDetail object to the database
        /// </summary>
        /// <param name="instrumentRunDetailSO">instrumentRunDetail Service Object who acts as a data carrier between the client and the service.</param>
        /// <returns>InstrumentRunDetail Service Object</returns>
        public InstrumentRunDetailSO InsertInstrumentRunDetail(InstrumentRunDetailSO instrumentRunDetailSO)
        {
            try
            {
                InstrumentRunDetail instrumentRunDetailBO = new InstrumentRunDetail();

                // Null input returns null without touching the database.
                if (instrumentRunDetailSO != null)
                {
                    //Translate the services objects to database object
                    TranslateInstrumentRunDetailSOToBO(ref instrumentRunDetailSO, ref instrumentRunDetailBO);
                    // The returned entity supplies the new detail ID and the creation values,
                    // which are copied back onto the caller's object. Every other field keeps what
                    // the client sent, including any attached ProcessStep.
                    instrumentRunDetailBO = new InstrumentRunDetailDataController().InsertOne(instrumentRunDetailBO);
                    instrumentRunDetailSO.InstrumentRunDetailID = instrumentRunDetailBO.InstrumentRunDetailID;

                    instrumentRunDetailSO.CreatedOn = instrumentRunDetailBO.CreatedOn;
                    instrumentRunDetailSO.CreatedBy = instrumentRunDetailBO.CreatedBy;
                }

                return instrumentRunDetailSO;
            }
            catch (Exception ex)
            {                
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// UpdateInstrumentRunDetail : method is used to update InstrumentRunDetail object in the database
        /// </summary>
        /// <param name="instrumentRunDetailSO">instrumentRunDetail Service Object who acts as a data carrier between the client and the service.</param>
        public void UpdateInstrumentRunDetail(InstrumentRunDetailSO instrumentRunDetailSO)
        {
            try
            {              
                InstrumentRunDetail instrumentRunDetailBO = new InstrumentRunDetail();

                // A null argument is ignored without error.
                if (instrumentRunDetailSO != null)
                {
                    //Translate the services objects to database object
                    TranslateInstrumentRunDetailSOToBO(ref instrumentRunDetailSO, ref instrumentRunDetailBO);

                    // All translated fields, Active and the audit fields included, are sent to
                    // UpdateOne. The attached ProcessStep object is not part of the entity and
                    // plays no part in the update.
                    new InstrumentRunDetailDataController().UpdateOne(instrumentRunDetailBO);
                }
            }
            catch (Exception ex)
            {                
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// DeleteInstrumentRunDetail method is used to delete the instrumentRunDetail object from the database
        /// </summary>
        /// <param name="instrumentRunDetailSO">instrumentRunDetail Service Object who acts as a data carrier between the client and the service.</param>
        public void DeleteInstrumentRunDetail(InstrumentRunDetailSO instrumentRunDetailSO)
        {
            try
            {               
                InstrumentRunDetail instrumentRunDetailBO = new InstrumentRunDetail();

                if (instrumentRunDetailSO != null)
                {
                    //Translate the services objects to database object
                    TranslateInstrumentRunDetailSOToBO(ref instrumentRunDetailSO, ref instrumentRunDetailBO);

                    // The entity is rebuilt from the client object; which fields DeleteOne uses to
                    // find the row is up to the data controller.
                    new InstrumentRunDetailDataController().DeleteOne(instrumentRunDetailBO);
                }
            }
            catch (Exception ex)
            {                
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Purpose: Used to get list of instrumentRunDetail based on the search parameters
        /// </summary>
        public List<InstrumentRunDetailSO> InstrumentRunDetailSearch(WCFSearchParameter domainObject)
        {
            List<InstrumentRunDetailSO> instrumentRunDetailSOList = new List<InstrumentRunDetailSO>();
            try
            {
                InstrumentRunDetailDataController instrumentRunDetailDC = new InstrumentRunDetailDataController();
                var instrumentRunDetailBOList = instrumentRunDetailDC.Search(domainObject);
                // Collects each distinct ProcessStepID so the steps can be fetched in one batch
                // rather than one call per row. For rows with step IDs 5, 7 and 5, this list ends
                // as [5, 7].
                var processStepIDs = new List<int>();
                foreach (InstrumentRunDetail instrumentRunDetail in instrumentRunDetailBOList)
                {
                    var temInstrumentRunDetail = instrumentRunDetail;
                    InstrumentRunDetailSO instrumentRunDetailSO = new InstrumentRunDetailSO();
                    //Translate the entry from the DB to Services Object
                    TranslateInstrumentRunDetailBOToSO(ref temInstrumentRunDetail, ref instrumentRunDetailSO);
                    instrumentRunDetailSOList.Add(instrumentRunDetailSO);//Adding the DTO list
                    if (!processStepIDs.Contains(temInstrumentRunDetail.ProcessStepID))
                    {
                        processStepIDs.Add(temInstrumentRunDetail.ProcessStepID);
                    }
                }
                // Unlike the single-row helper, IDs go to the batch lookup as collected, with no
                // filter for values above zero. With no rows the list is empty, the helper returns
                // null, and the matching step below is skipped.
                List<ProcessStepSO> processSteps = GetProcessStepsForInstrumentRunDetail(processStepIDs);
                if (processSteps != null)
                {
                    // Shared across the ForEach, but reassigned before each test, so no value
                    // carries over from one row to the next.
                    int iIndex = -1;
                    instrumentRunDetailSOList.ForEach(obj =>
                    {
                        // FindIndex gives the position of the first step with the row's ID, or -1
                        // when the batch has none, in which case the row's ProcessStep stays
                        // unset. If the batch returns steps [5, 7], a row with step ID 7 gets
                        // index 1 and so the second step.
                        iIndex = processSteps.FindIndex(p =>
                        {
                            return p.ProcessStepID == obj.ProcessStepID;
                        });
                        if (iIndex >= 0)
                        {
                            obj.ProcessStep = processSteps[iIndex];
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunDetailService Class InstrumentRunDetailSearch method", ex);
                throw;//Re throwing the same exception to upper layer
            }
            return instrumentRunDetailSOList;
        }

        /// <summary>
        /// Inserts all details in one InsertMany call and returns new service objects built from
        /// the entities it returns, not the caller's objects. Output order and count follow what
        /// InsertMany returns, and no ProcessStep is attached.
        /// </summary>
        public List<InstrumentRunDetailSO> InsertManyInstrumentRunDetail(List<InstrumentRunDetailSO> instrumentRunDetailSOs)
        {
            List<InstrumentRunDetailSO> resultsOut = new List<InstrumentRunDetailSO>();

            try
            {
                var recordObjects = new List<InstrumentRunDetail>();
                // A null list throws at Count inside the try, so it is logged and rethrown. An
                // empty list still calls InsertMany with no records.
                for (int i = 0; i < instrumentRunDetailSOs.Count; i++)//Loops through the each object taken from the client
                {
                    InstrumentRunDetailSO instrumentRunDetailSO = instrumentRunDetailSOs[i];
                    InstrumentRunDetail instrumentRunDetail = new InstrumentRunDetail();
                    TranslateInstrumentRunDetailSOToBO(ref instrumentRunDetailSO, ref instrumentRunDetail);
                    //Hold the value in the list
                    recordObjects.Add(instrumentRunDetail);
                }

                var instrumentRunDetailList = new InstrumentRunDetailDataController().InsertMany(recordObjects);

                for (int i = 0; i < instrumentRunDetailList.Count; i++)
                {

                    InstrumentRunDetail instrumentRunDetail = instrumentRunDetailList[i];
                    InstrumentRunDetailSO resultSO = new InstrumentRunDetailSO();
                    TranslateInstrumentRunDetailBOToSO(ref instrumentRunDetail, ref resultSO);
                    resultsOut.Add(resultSO);
                }

                return resultsOut;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Translates each client object and sends them all in one UpdateMany call. Nothing is
        /// returned, so callers keep their own objects and see no values the update may set.
        /// </summary>
        public void UpdateManyInstrumentRunDetail(List<InstrumentRunDetailSO> instrumentRunDetailSO)
        {

            try
            {
                var instrumentRunDetailList = new List<InstrumentRunDetail>();

                foreach (var recordObject in instrumentRunDetailSO)
                {
                    var instrumentRunDetailSOs = recordObject;

                    InstrumentRunDetail instrumentRunDetail = new InstrumentRunDetail();

                    //Translation
                    TranslateInstrumentRunDetailSOToBO(ref instrumentRunDetailSOs, ref instrumentRunDetail);
                    instrumentRunDetailList.Add(instrumentRunDetail);
                }

                new InstrumentRunDetailDataController().UpdateMany(instrumentRunDetailList);
            }

            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;//Re throwing the same exception to upper layer
            }
        }

        /// <summary>
        /// Same shape as the update: translate every client object, then make one DeleteMany call
        /// for the whole list.
        /// </summary>
        public void DeleteManyInstrumentRunDetail(List<InstrumentRunDetailSO> instrumentRunDetailSO)
        {
            try
            {
                var instrumentRunDetailList = new List<InstrumentRunDetail>();

                foreach (var recordObject in instrumentRunDetailSO)
                {
                    var instrumentRunDetailSOs = recordObject;

                    InstrumentRunDetail instrumentRunDetail = new InstrumentRunDetail();

                    //Translation
                    TranslateInstrumentRunDetailSOToBO(ref instrumentRunDetailSOs, ref instrumentRunDetail);
                    instrumentRunDetailList.Add(instrumentRunDetail);
                }

                new InstrumentRunDetailDataController().DeleteMany(instrumentRunDetailList);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary InstrumentRunDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;//Re throwing the same exception to upper layer
            }
        }

        /// <summary>
        /// Returns null for a ProcessStepID of zero or below without calling out. Otherwise it asks
        /// a new ProcessStepService for that step and passes back whatever it returns, null
        /// included.
        /// </summary>
        private ProcessStepSO GetProcessStepForInstrumentRunDetail(InstrumentRunDetail obj )
        {
                ProcessStepSO processStepSOObj = null;
                if (obj.ProcessStepID > 0) {
                    ProcessStepService processStepService = new ProcessStepService();
                    processStepSOObj = processStepService.GetProcessStepByID(obj.ProcessStepID);
                   
                }
            return processStepSOObj;
        }

        /// <summary>
        /// Batch counterpart: returns null for an empty ID list, otherwise the result of one
        /// GetManyProcessStepByID call. Callers must handle a null return.
        /// </summary>
        private List<ProcessStepSO> GetProcessStepsForInstrumentRunDetail(List<int> processStepIDs)
        {
            List<ProcessStepSO> processStepSOObjs = null;
            if (processStepIDs.Count > 0)
            {
                ProcessStepService processStepService = new ProcessStepService();
                processStepSOObjs = processStepService.GetManyProcessStepByID(processStepIDs);

            }
            return processStepSOObjs;
        }

        /// <summary>
        /// Builds a search parameter by hand rather than taking one from the caller, reusing the
        /// detail Search path with the run ID as its only int value. Each returned row then gets
        /// its own process-step lookup.
        /// </summary>
        public List<InstrumentRunDetailSO> GetInstrumentRunDetailsByInstrumentRunID(int instrumentRunID)
        {
            WCFSearchParameter wcfSearchParameter = new WCFSearchParameter();
            // The run ID sits at index 2 of a ten-element array whose other entries are null,
            // alongside a single true in SearchObjects and three null strings. What each position
            // filters on is set by InstrumentRunDetailDataController.Search, so the positions and
            // array lengths must stay as that method expects.
            wcfSearchParameter.SearchObjects = new object[] { true };
            wcfSearchParameter.SearchInts = new int?[] { null, null, instrumentRunID, null, null, null, null, null,null,
            null };
            wcfSearchParameter.SearchStrings = new string[3]; 

            List<InstrumentRunDetailSO> instrumentRunDetailSOList = new List<InstrumentRunDetailSO>();
            try
            {
                var instrumentRunDetailBOList = new InstrumentRunDetailDataController().Search(wcfSearchParameter);

                foreach (InstrumentRunDetail instrumentRunDetail in instrumentRunDetailBOList)
                {
                    //Translate the each entries in the list to Service Objects
                    InstrumentRunDetail instrumentRunDetailBO = instrumentRunDetail;

                    InstrumentRunDetailSO instrumentRunDetailSO = new InstrumentRunDetailSO();
                    TranslateInstrumentRunDetailBOToSO(ref instrumentRunDetailBO, ref instrumentRunDetailSO);

                    ProcessStepSO processStepSOObj = GetProcessStepForInstrumentRunDetail(instrumentRunDetailBO);
                    if (processStepSOObj != null) instrumentRunDetailSO.ProcessStep = processStepSOObj;
                    instrumentRunDetailSOList.Add(instrumentRunDetailSO);

                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;//Re throwing the same exception to above layer
            }
            return instrumentRunDetailSOList;
        }

        /// <summary>
        /// Fetches details for many runs with two raw SQL queries through GenericJsonDataController
        /// instead of the detail data controller. The JSON is deserialized straight into service
        /// objects, so no translate method runs here.
        /// </summary>
        public List<InstrumentRunDetailSO> GetManyInstrumentRunDetailsByInstrumentRunID(List<int> instrumentRunIDs)
        {
            try
            {
                // An empty ID list returns early; without this, the query would end in an empty IN
                // list, which SQL Server rejects. A null list throws here and is logged and
                // rethrown.
                if (instrumentRunIDs.Count == 0)
                    return new List<InstrumentRunDetailSO>();
                // Joins the integer IDs with commas. For example, [3, 8] becomes "3,8", and the
                // WHERE clause reads InstrumentRunID in (3,8).
                string multipleIDs = String.Join(",", instrumentRunIDs);
                string dbName = "GenericSQlQuery";
                // FOR JSON PATH makes SQL Server return the rows as one JSON array, and
                // INCLUDE_NULL_VALUES keeps null columns as explicit nulls, so Json.NET can map
                // column names onto InstrumentRunDetailSO properties. RCount, FileName and
                // ProcessFile are not selected, so they keep their defaults, unlike in the
                // translate-based reads. NOLOCK reads without shared locks, so uncommitted rows
                // can appear.
                string queryString = "Select InstrumentRunDetailID, InstrumentRunID, ProcessStepID, SequenceNo, StatusID,ProcessStepMode, Flags, LastUpdatedOn, LastUpdatedBy, CreatedOn, CreatedBy, Active from InstrumentRunDetail WITH (NOLOCK) where InstrumentRunID in (" + multipleIDs + ") FOR JSON PATH,INCLUDE_NULL_VALUES";
                GenericJsonDataController genericJsonDataController = new GenericJsonDataController();
                var resultSet = JsonConvert.DeserializeObject<List<InstrumentRunDetailSO>>(genericJsonDataController.ExecuteQueryByJson(dbName, queryString));
                // A null or empty result stops here, which also keeps the second query from being
                // built with an empty IN list.
                if (resultSet == null || resultSet.Count == 0)
                    return new List<InstrumentRunDetailSO>();
                // Distinct keeps each step ID once: rows with step IDs 4, 4 and 9 give "4,9" for
                // the ProcessStep query.
                var ids = resultSet.Select(obj => obj.ProcessStepID).Distinct();
                string multipleIDStr = String.Join(",", ids);
                // Selects every ProcessStep column, so each ProcessStepSO property whose name
                // matches a column is filled on deserialization.
                queryString = "Select * from ProcessStep WITH (NOLOCK) where ProcessStepID in (" + multipleIDStr + ") FOR JSON PATH,INCLUDE_NULL_VALUES";
                var resultProcessStepSet = JsonConvert.DeserializeObject<List<ProcessStepSO>>(genericJsonDataController.ExecuteQueryByJson(dbName, queryString));

                foreach (var instrumentRunDetail in resultSet)
                {
                    // FirstOrDefault scans the step list once per detail. A detail whose step ID
                    // has no matching row keeps ProcessStep unset.
                    var processStepSO = resultProcessStepSet.FirstOrDefault(obj => obj.ProcessStepID == instrumentRunDetail.ProcessStepID);
                    if (processStepSO != null)
                        instrumentRunDetail.ProcessStep = processStepSO;
                }
                // Returns the deserialized objects themselves. Their order is whatever the first
                // query produced, which is not fixed because that query has no ORDER BY.
                return resultSet;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;//Re throwing the same exception to above layer
            }
        }


        /// <summary>
        /// TranslateInstrumentRunDetailBOToSO method translates the instrumentRunDetail to instrumentRunDetailSO
        /// </summary>
        /// <param name="instrumentRunDetail">InstrumentRunDetail is the source object where the information present</param>
        /// <param name="instrumentRunDetailSO">InstrumentRunDetail object is where the information to be transferred</param>
        private static void TranslateInstrumentRunDetailBOToSO(ref InstrumentRunDetail instrumentRunDetail, ref InstrumentRunDetailSO instrumentRunDetailSO)
        {
            // Copies each detail field from entity to service object, Active and ProcessFile
            // included. ProcessStep is not an entity field, so the read methods attach it after
            // this call.
            instrumentRunDetailSO.RCount = instrumentRunDetail.RCount;
            instrumentRunDetailSO.Flags = instrumentRunDetail.Flags;
            instrumentRunDetailSO.InstrumentRunDetailID = instrumentRunDetail.InstrumentRunDetailID;
            instrumentRunDetailSO.InstrumentRunID = instrumentRunDetail.InstrumentRunID;
            instrumentRunDetailSO.ProcessStepID = instrumentRunDetail.ProcessStepID;
            instrumentRunDetailSO.SequenceNo = instrumentRunDetail.SequenceNo;
            instrumentRunDetailSO.StatusID = instrumentRunDetail.StatusID;
            instrumentRunDetailSO.FileName = instrumentRunDetail.FileName;
            instrumentRunDetailSO.ProcessStepMode = instrumentRunDetail.ProcessStepMode;
            instrumentRunDetailSO.Active = instrumentRunDetail.Active;
            instrumentRunDetailSO.CreatedBy = instrumentRunDetail.CreatedBy;
            instrumentRunDetailSO.CreatedOn = instrumentRunDetail.CreatedOn;
            instrumentRunDetailSO.LastUpdatedBy = instrumentRunDetail.LastUpdatedBy;
            instrumentRunDetailSO.LastUpdatedOn = instrumentRunDetail.LastUpdatedOn;
            instrumentRunDetailSO.ProcessFile = instrumentRunDetail.ProcessFile;
        }


        /// <summary>
        /// TranslateInstrumentRunDetailSOToBO method translates the instrumentRunDetailSO to instrumentRunDetail
        /// </summary>
        /// <param name="instrumentRunDetailSO">InstrumentRunDetail object is the source object where the information present</param>
        /// <param name="instrumentRunDetail">InstrumentRunDetail object is where the information to be transferred</param>
        private static void TranslateInstrumentRunDetailSOToBO(ref InstrumentRunDetailSO instrumentRunDetailSO, ref InstrumentRunDetail instrumentRunDetail)
        {
            // The reverse copy used by every detail write. The ID and audit fields come from the
            // client object as they are, and an attached ProcessStep is dropped.
            instrumentRunDetail.RCount = instrumentRunDetailSO.RCount;
            instrumentRunDetail.Flags = instrumentRunDetailSO.Flags;
            instrumentRunDetail.InstrumentRunDetailID = instrumentRunDetailSO.InstrumentRunDetailID;
            instrumentRunDetail.InstrumentRunID = instrumentRunDetailSO.InstrumentRunID;
            instrumentRunDetail.ProcessStepID = instrumentRunDetailSO.ProcessStepID;
            instrumentRunDetail.SequenceNo = instrumentRunDetailSO.SequenceNo;
            instrumentRunDetail.StatusID = instrumentRunDetailSO.StatusID;
            instrumentRunDetail.FileName = instrumentRunDetailSO.FileName;
            instrumentRunDetail.ProcessStepMode = instrumentRunDetailSO.ProcessStepMode;
            instrumentRunDetail.Active = instrumentRunDetailSO.Active;
            instrumentRunDetail.CreatedBy = instrumentRunDetailSO.CreatedBy;
            instrumentRunDetail.CreatedOn = instrumentRunDetailSO.CreatedOn;
            instrumentRunDetail.LastUpdatedBy = instrumentRunDetailSO.LastUpdatedBy;
            instrumentRunDetail.LastUpdatedOn = instrumentRunDetailSO.LastUpdatedOn;
            instrumentRunDetail.ProcessFile = instrumentRunDetailSO.ProcessFile;
        }

    }
}
