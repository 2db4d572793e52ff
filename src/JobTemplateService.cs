/*
 * Exposes CRUD and search operations for job templates by converting between JobTemplateSO service
 * objects and DAL JobTemplate business entities around calls to JobTemplateDataController. Each
 * public method builds a new data controller for the call, converts its input or output with the
 * two private field-copy translators, and on any exception logs it through BVLogger and rethrows
 * it to the caller. Both search overloads go through JobTemplateSearchFunction, which can also
 * collect JobID and ClientID values so the extended overload can fetch related jobs and clients in
 * bulk and attach them to the results. SaveJobTemplateAs creates a job from an existing template
 * through JobService, marks that job and its typed subtype with a source flag, and then inserts a
 * new template linked to the new job. The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so instances carry no state, and any number of calls can run without setup or
    /// a required order.
    /// </summary>
    public class JobTemplateService {

        /// <summary>
        /// This function returns a single JobTemplate item for the required ID
        /// </summary>
        /// <param name="id">The unique ID of the item to be returned</param>        
        /// <returns>Returns single JobTemplate business entities</returns>
        public JobTemplateSO GetJobTemplateByID(int id) {
    		// Created before the try, but the catch always rethrows, so this object is only
    		// returned after a successful load and translation.
    		JobTemplateSO _objSO = new JobTemplateSO();
    
            try {
                // The controller is created per call and used once, so each lookup is independent
                // of earlier calls.
                DAL.BusinessEntities.JobTemplate _objBE = new DAL.BusinessLogic.JobTemplateDataController().GetOne(id);
                TranslateJobTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
            } catch (Exception ex) {
                // The bare throw after logging rethrows the original exception with its stack
                // trace, so callers see the data-layer error and not a wrapper; every public
                // method except SaveJobTemplateAs follows this pattern.
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateService Class -> " + BLConst.BVErrorDomainLIMS, ex);
                throw;
            }
            return _objSO;
        }
    	
        /// <summary>
        /// This function returns a set of JobTemplate entities for the array of required ID's
        /// </summary>
        /// <param name="id">An array of unique ID's of the item to be returned</param>        
        /// <returns>Returns a collection of JobTemplate business entities</returns>
        public List<JobTemplateSO> GetManyJobTemplate(List<int> id) {
            List<JobTemplateSO> _objSO = new List<JobTemplateSO>();
            try {             
                // The result holds one SO per entity that GetMany returns, in the controller's
                // order, so IDs that match no row produce no entry.
                List<DAL.BusinessEntities.JobTemplate> _objBE = new DAL.BusinessLogic.JobTemplateDataController().GetMany(id);
                foreach (DAL.BusinessEntities.JobTemplate _objBEItem in _objBE) {
                    JobTemplateSO _objSOItem = new JobTemplateSO();
                    TranslateJobTemplateBusinessEntityToServiceObject(_objBEItem, ref _objSOItem);
                    _objSO.Add(_objSOItem);
                }
            } catch (Exception ex) {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateService Class -> " + BLConst.BVErrorDomainLIMS, ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// This function returns all JobTemplate items
        /// </summary>
        /// <returns>Returns all JobTemplate business entities</returns>
        public List<JobTemplateSO> GetAllJobTemplate() {
    		List<JobTemplateSO> _objSO = new List<JobTemplateSO>();
    
            try {
    			// Every entity GetAll returns is translated, with no filtering on Active or any
    			// other field at this level.
    			List<DAL.BusinessEntities.JobTemplate> _objBE = new DAL.BusinessLogic.JobTemplateDataController().GetAll();
                foreach (DAL.BusinessEntities.JobTemplate _objBEItem in _objBE) {
                    JobTemplateSO _objSOItem = new JobTemplateSO();
                    TranslateJobTemplateBusinessEntityToServiceObject(_objBEItem, ref _objSOItem);
                    _objSO.Add(_objSOItem);
                }
            } catch (Exception ex) {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateService Class -> " + BLConst.BVErrorDomainLIMS, ex);
                throw;
            }
            return _objSO;
        }
        
        /// <summary>
        /// This function insert a passed JobTemplate item
        /// </summary>
        /// <param name="JobTemplate">JobTemplate Server Object ( SO )  item to be inserted</param>    
        /// <returns>Returns the JobTemplate Server Object with the values set by the DB insert.</returns>         
    	public JobTemplateSO InsertJobTemplate(JobTemplateSO JobTemplate) {
            try {
                DAL.BusinessEntities.JobTemplate _objBE = new DAL.BusinessEntities.JobTemplate();
                TranslateJobTemplateServiceObjectToBusinessEntity(JobTemplate, ref _objBE);
                // The whole service object is translated first, so any JobTemplateID or audit
                // values the caller set are passed to InsertOne as they are.
                DAL.BusinessEntities.JobTemplate _res = new DAL.BusinessLogic.JobTemplateDataController().InsertOne(_objBE);

                // Only CreatedBy, CreatedOn and JobTemplateID are copied back from the insert
                // result, and they are written into the caller's own object, which is then
                // returned; the caller's other fields stay as they were sent.
                JobTemplate.CreatedBy = _res.CreatedBy;
                JobTemplate.CreatedOn = _res.CreatedOn;
                JobTemplate.JobTemplateID = _res.JobTemplateID;
            } catch (Exception ex) {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateService Class -> " + BLConst.BVErrorDomainLIMS, ex);
                throw;
            }
            return JobTemplate;
    	}
    	
        /// <summary>
        /// This function inserts a set of passed JobTemplate items
        /// </summary>
        /// <param name="JobTemplate">Server Object of JobTemplate to be inserted</param>    
        /// <returns>Returns a collection of JobTemplate Server Object(s) with updated Unique ID's that have been inserted to the databse.</returns>         
    	public List<JobTemplateSO> InsertManyJobTemplate(List<JobTemplateSO> JobTemplate) {
            // Unlike InsertJobTemplate, this method returns fresh SO objects built from the
            // inserted entities, so the caller's input objects are not updated with the new IDs.
            List<JobTemplateSO> items = new List<JobTemplateSO>();
    	
            try {
                List<DAL.BusinessEntities.JobTemplate> _objBE = new List<DAL.BusinessEntities.JobTemplate>();
                foreach (JobTemplateSO _objSOItem in JobTemplate) {
                    DAL.BusinessEntities.JobTemplate _objBEItem = new DAL.BusinessEntities.JobTemplate();
                    TranslateJobTemplateServiceObjectToBusinessEntity(_objSOItem, ref _objBEItem);
                    _objBE.Add(_objBEItem);
                }

                // All entities are sent to InsertMany in one call, and the returned list is fully
                // translated, so every field comes from the insert result rather than the input.
                List<DAL.BusinessEntities.JobTemplate> _objRES = new DAL.BusinessLogic.JobTemplateDataController().InsertMany(_objBE);
                foreach (DAL.BusinessEntities.JobTemplate _resItem in _objRES) {
                    JobTemplateSO _objSO = new JobTemplateSO();
                    TranslateJobTemplateBusinessEntityToServiceObject(_resItem, ref _objSO);
                    items.Add(_objSO);
                }
            } catch (Exception ex) {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateService Class -> " + BLConst.BVErrorDomainLIMS, ex);
                throw;
            }
            return items;		
    	}

        /// <summary>
        /// This function updates a passed JobTemplate item
        /// </summary>
        /// <param name="JobTemplate">JobTemplate server object defining the item to be updated</param>         
    	public void UpdateJobTemplate(JobTemplateSO JobTemplate) {
            try {
                DAL.BusinessEntities.JobTemplate _objBE = new DAL.BusinessEntities.JobTemplate();
                // The full object is copied, including CreatedBy and CreatedOn, so UpdateOne
                // receives whatever audit values the caller supplied.
                TranslateJobTemplateServiceObjectToBusinessEntity(JobTemplate, ref _objBE);
                new DAL.BusinessLogic.JobTemplateDataController().UpdateOne(_objBE);
            } catch (Exception ex) {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateService Class -> " + BLConst.BVErrorDomainLIMS, ex);
                throw;
            }
        }
    	
        /// <summary>
        /// This function updates a set of passed JobTemplate items
        /// </summary>
        /// <param name="JobTemplate">JobTemplate ServerObject defining the updated items</param>         
    	public void UpdateManyJobTemplate(List<JobTemplateSO> JobTemplate) {
            try {
                List<DAL.BusinessEntities.JobTemplate> _objBE = new List<DAL.BusinessEntities.JobTemplate>();
                foreach (JobTemplateSO _objSOItem in JobTemplate) {
                    DAL.BusinessEntities.JobTemplate _objBEItem = new DAL.BusinessEntities.JobTemplate();
                    // Every item is translated before UpdateMany is called, so a failure while
                    // building the list leaves nothing sent to the controller.
                    TranslateJobTemplateServiceObjectToBusinessEntity(_objSOItem, ref _objBEItem);
                    _objBE.Add(_objBEItem);
                }
                new DAL.BusinessLogic.JobTemplateDataController().UpdateMany(_objBE);
            } catch (Exception ex) {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateService Class -> " + BLConst.BVErrorDomainLIMS, ex);
                throw;
            }
        }
        
        /// <summary>
        /// This function deletes a passed JobTemplate item
        /// </summary>
        /// <param name="JobTemplate">JobTemplate Server Object to be deleted.</param>
    	public void DeleteJobTemplate(JobTemplateSO JobTemplate) {
            try {
                DAL.BusinessEntities.JobTemplate _objBE = new DAL.BusinessEntities.JobTemplate();            
                // The whole service object is translated, not only its ID, and the full entity is
                // passed to DeleteOne.
                TranslateJobTemplateServiceObjectToBusinessEntity(JobTemplate, ref _objBE);
                new DAL.BusinessLogic.JobTemplateDataController().DeleteOne(_objBE);
            } catch (Exception ex) {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateService Class -> " + BLConst.BVErrorDomainLIMS, ex);
                throw;
            }        
        }

        /// <summary>
        /// This function deletes a set of passed JobTemplate items
        /// </summary>
        /// <param name="JobTemplate">JobTemplate Server Objects to be deleted.</param>
    	public void DeleteManyJobTemplate(List<JobTemplateSO> JobTemplate) {
            try {
                List<DAL.BusinessEntities.JobTemplate> _objBE = new List<DAL.BusinessEntities.JobTemplate>();
                foreach (JobTemplateSO _objSOItem in JobTemplate) {
                    DAL.BusinessEntities.JobTemplate _objBEItem = new DAL.BusinessEntities.JobTemplate();
                    TranslateJobTemplateServiceObjectToBusinessEntity(_objSOItem, ref _objBEItem);
                    _objBE.Add(_objBEItem);
                }
                // The entities are handed over in one DeleteMany call, in the same order as the
                // input list.
                new DAL.BusinessLogic.JobTemplateDataController().DeleteMany(_objBE);
            } catch (Exception ex) {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateService Class -> " + BLConst.BVErrorDomainLIMS, ex);
                throw;
            }        
        }
        
        //-------------------------------------------------------------------------                                                                           
        // Search function
        //-------------------------------------------------------------------------
        public List<JobTemplateSO> JobTemplateSearch(WCFSearchParameter parameter) {
            try {
                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();                
                // Passing null for the required IDs turns off ID collection in the search
                // function, and the out dictionary replaces the one created on the line above.
                return JobTemplateSearchFunction(parameter, null, out items);
            } catch (Exception ex) {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateService Class -> " + BLConst.BVErrorDomainLIMS, ex);
                throw;
            }
        }

        //-------------------------------------------------------------------------                                                                           
        // Search function
        //-------------------------------------------------------------------------
        public List<JobTemplateSO> JobTemplateSearch(WCFSearchParameter parameter, List<string> extendedItems) {

            try {

                // Converts the caller's extended item names into the ID columns that the search
                // function must collect, so each related set is fetched once: for ["Client",
                // "Job", "Client"] the list becomes ["ClientID", "JobID"]. Names other than "Job"
                // and "Client" are ignored.
                List<string> IDsRequired = new List<string>();

                foreach (string extendedItem in extendedItems) {
                    switch (extendedItem) {
                        case "Job": if (!IDsRequired.Contains("JobID")) IDsRequired.Add("JobID"); break;
                        case "Client": if (!IDsRequired.Contains("ClientID")) IDsRequired.Add("ClientID"); break;
                    }
                }
                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
                // The out dictionary gets one list per required ID, filled with the string form of
                // each positive JobID or ClientID found in the results.
                List<JobTemplateSO> _objSO = JobTemplateSearchFunction(parameter, IDsRequired, out items);

                if (IDsRequired != null) {
                    List<JobSO> _objJobSO = null;
                    List<ClientSO> _objClientSO = null;

                    // The extended items are walked a second time, so a name given twice runs its
                    // fetch-and-attach step twice.
                    foreach (string extendedItem in extendedItems) {

                        int itemToUpdate = -1;

                        switch (extendedItem) {
                            case "Job": {

                                    // The "JobID" key is present here because a "Job" item always
                                    // added "JobID" to the required IDs, and the search function
                                    // created a key for each required ID.
                                    if (items["JobID"] == null) break;

                                    List<long> _objReqJobIDs = new List<long>();

                                    // The IDs come back as strings and are parsed to long; any
                                    // that fail to parse are skipped. The list can hold the same
                                    // JobID more than once if several templates share a job.
                                    foreach (string item in items["JobID"]) {
                                        long _objItem = -1;
                                        if (long.TryParse(item, out _objItem)) _objReqJobIDs.Add(_objItem);
                                    }
                                    // All related jobs are loaded in one GetManyJob call rather
                                    // than one call per template.
                                    _objJobSO = new JobService().GetManyJob(_objReqJobIDs);
                                    

                                    foreach (JobSO _objJobSOItem in _objJobSO) {
                                        // FindIndex returns the first template whose JobID
                                        // matches, so each fetched job is attached to that
                                        // template only. A job with no matching template gives -1
                                        // and is skipped.
                                        itemToUpdate = _objSO.FindIndex(p => p.JobID == _objJobSOItem.JobID);
                                        if (itemToUpdate >= 0) _objSO[itemToUpdate].JobSO = _objJobSOItem;
                                    }
                                }
                                break;
                            case "Client":
                                {
                                    if (items["ClientID"] == null) break;

                                    List<int> _objReqClientIDs = new List<int>();

                                    foreach (string item in items["ClientID"]) {
                                        int _objItem = -1;
                                        // Client IDs are parsed to int, and entries that fail to
                                        // parse are dropped before the lookup.
                                        if (int.TryParse(item, out _objItem)) _objReqClientIDs.Add(_objItem);
                                    }

                                    // The IDs are passed as one comma-separated string, so [5, 12]
                                    // is sent as "5,12".
                                    _objClientSO = new ClientService().GetManyClientsByClientIDsString(string.Join(",", _objReqClientIDs));
                                    // Keying clients by ClientID lets each template find its
                                    // client directly; ToDictionary throws ArgumentException if
                                    // the same ClientID comes back twice, and the catch below logs
                                    // and rethrows it.
                                    Dictionary<int, ClientSO> _objClientDict = _objClientSO.ToDictionary(x => x.ClientID, x => x);

                                    foreach (JobTemplateSO _objSOItem in _objSO) {
                                        // Templates with a null, zero or negative ClientID, or
                                        // whose client was not returned, keep ClientSO unset.
                                        // Every template with the same client gets the same
                                        // ClientSO instance.
                                        if (_objSOItem.ClientID != null && _objSOItem.ClientID > 0 && _objClientDict.ContainsKey((int)_objSOItem.ClientID)) {
                                            _objSOItem.ClientSO = _objClientDict[(int)_objSOItem.ClientID];
                                        }
                                    }                                    
                                }
                                break;
                        }
                    }
                }
                return _objSO;
            } catch (Exception ex) {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateService Class -> " + BLConst.BVErrorDomainLIMS, ex);
                throw;
            }
        }
        
        //-------------------------------------------------------------------------                                                                           
        // Search function
        //-------------------------------------------------------------------------
        private List<JobTemplateSO> JobTemplateSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items) {

            try {

                // The out parameter is assigned first, so callers get an empty dictionary when no
                // IDs are required. A duplicate name in IDsRequired creates only one key.
                items = new Dictionary<string, List<string>>();
                // The flag lets the per-row loop skip ID collection entirely when the caller
                // passed null.
                Boolean readItems = false;
                if (IDsRequired != null) {
                    readItems = true;
                    foreach (string itm in IDsRequired) {
                        if (!items.ContainsKey(itm)) items.Add(itm, new List<string>());
                    }
                }

                List<JobTemplateSO> _objSO2Return = new List<JobTemplateSO>();
                // Filtering, paging and any row count (RCount) are handled by the data
                // controller's Search; this method only translates and collects IDs.
                List<DAL.BusinessEntities.JobTemplate> _objBE = new DAL.BusinessLogic.JobTemplateDataController().Search(parameter);
                foreach (DAL.BusinessEntities.JobTemplate _objBEItem in _objBE) {
                    JobTemplateSO _objSOItem = new JobTemplateSO();
                    TranslateJobTemplateBusinessEntityToServiceObject(_objBEItem, ref _objSOItem);
                    _objSO2Return.Add(_objSOItem);

                    if (readItems) {
                        foreach (string IDRequired in IDsRequired) {
                            switch (IDRequired) {
                                // JobTemplateID is recorded for every row, while JobID and
                                // ClientID are recorded only when positive. For example, a null
                                // JobID becomes 0 through GetValueOrDefault and is skipped, so the
                                // caller never has to parse empty strings.
                                case "JobTemplateID": items[IDRequired].Add(_objSOItem.JobTemplateID.ToString()); break;
                                case "JobID": if (_objSOItem.JobID.GetValueOrDefault(0) > 0) items[IDRequired].Add(_objSOItem.JobID.ToString()); break;
                                case "ClientID": if (_objSOItem.ClientID.GetValueOrDefault(0) > 0) items[IDRequired].Add(_objSOItem.ClientID.ToString()); break;
                            }
                        }                        
                    }
                }

                return _objSO2Return;

            } catch (Exception ex) {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> " + BLConst.BVErrorDomainSInspect, ex);
                throw;
            }
        }

        //-------------------------------------------------------------------------                                                                     
        // Translation functions
        //-------------------------------------------------------------------------
        private void TranslateJobTemplateBusinessEntityToServiceObject(DAL.BusinessEntities.JobTemplate _objBE, ref JobTemplateSO _objSO) {
            // Copies each field one by one, in the same set and order as the reverse translator
            // below; a field added to both types must be added to both methods, or it is lost in
            // one direction.
            _objSO.RCount = _objBE.RCount;
            _objSO.JobTemplateID = _objBE.JobTemplateID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.ClientID = _objBE.ClientID;
            _objSO.JobTemplateName = _objBE.JobTemplateName;
            _objSO.JobTemplateDescription = _objBE.JobTemplateDescription;
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.Flags = _objBE.Flags;
            _objSO.WorkFlowID = _objBE.WorkFlowID;
            _objSO.JobID = _objBE.JobID;
            _objSO.LabDefault = _objBE.LabDefault;
            _objSO.WorkTypeID = _objBE.WorkTypeID;
            _objSO.AcceptedBy = _objBE.AcceptedBy;
            _objSO.AcceptedOn = _objBE.AcceptedOn;
        }
    	
    	/// <summary>
    	/// Fills the entity passed in with every field of the service object, including RCount and
    	/// the audit fields, so update and delete calls send exactly what the caller supplied.
    	/// </summary>
    	private void TranslateJobTemplateServiceObjectToBusinessEntity(JobTemplateSO _objSO, ref DAL.BusinessEntities.JobTemplate _objBE) {
    	    _objBE.RCount = _objSO.RCount;
    		_objBE.JobTemplateID = _objSO.JobTemplateID;
    		_objBE.LocationID = _objSO.LocationID;
    		_objBE.ClientID = _objSO.ClientID;
    		_objBE.JobTemplateName = _objSO.JobTemplateName;
    		_objBE.JobTemplateDescription = _objSO.JobTemplateDescription;
    		_objBE.Active = _objSO.Active;
    		_objBE.CreatedBy = _objSO.CreatedBy;
    		_objBE.CreatedOn = _objSO.CreatedOn;
    		_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
    		_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
    		_objBE.Flags = _objSO.Flags;
    		_objBE.WorkFlowID = _objSO.WorkFlowID;
    		_objBE.JobID = _objSO.JobID;
    		_objBE.LabDefault = _objSO.LabDefault;
    		_objBE.WorkTypeID = _objSO.WorkTypeID;
    		_objBE.AcceptedBy = _objSO.AcceptedBy;
    		_objBE.AcceptedOn = _objSO.AcceptedOn;
    	}


        /// <summary>
        /// This function creates a new job from the source template and saves a new template for it
        /// </summary>
        /// <param name="sourceJobTemplateSO">Source JobTemplateSO</param>
        /// <param name="divisionID">DivisionID</param>
        /// <param name="locationID">LocationID</param>
        /// <param name="jobPrefix">JobPrefix</param>
        /// <param name="newJobName">New Jo bname</param>
        /// <param name="zigContractNo">Zig ContractNo</param>
        /// <param name="newTemplateName">New Template Name</param>
        /// <param name="newTemplateDescription">New Template Description</param>
        /// <param name="createdBy">Created By</param>
        /// <param name="createdOn">CreatedOn</param>
        /// <returns>Returns a new Job Template SO</returns>
        public JobTemplateSO SaveJobTemplateAs(JobTemplateSO sourceJobTemplateSO, short divisionID, int locationID, string jobPrefix, string newJobName, string zigContractNo, string newTemplateName, string newTemplateDescription, string createdBy, string createdOn) {

            // Stays null, and is returned as null, when CreateJobFromTemplate returns no job;
            // nothing else is saved in that case.
            JobTemplateSO newJobTemplate = null;

            // The new job is built from the source template's ID, not from the other fields of the
            // passed object. This method has no try/catch, so failures from the services it calls
            // reach the caller without being logged here.
            JobSO sourceJobSO = new JobService().CreateJobFromTemplate(sourceJobTemplateSO.JobTemplateID, divisionID, locationID, jobPrefix, newJobName, zigContractNo, createdBy, createdOn, true);

            if (sourceJobSO != null) {


                // Set Job Flags
                Int32 sourceType = 0;
                Int32 sourceFlag = 0;
                // The Maintenance bit is tested before Delivery, so a template with both bits set
                // counts as Maintenance. If neither bit is set, sourceType stays 0.
                if ((sourceJobTemplateSO.Flags.GetValueOrDefault(0) & (Int32)JobTemplate.SourceType.Maintenance) == (Int32)JobTemplate.SourceType.Maintenance) sourceType = (Int32)JobTemplate.SourceType.Maintenance;
                else if ((sourceJobTemplateSO.Flags.GetValueOrDefault(0) & (Int32)JobTemplate.SourceType.Delivery) == (Int32)JobTemplate.SourceType.Delivery) sourceType = (Int32)JobTemplate.SourceType.Delivery;

                // Maps the template's source type to the matching job flag; with sourceType 0 no
                // case matches and sourceFlag stays 0.
                switch (sourceType) {
                    case (Int32)JobTemplate.SourceType.Maintenance:
                        sourceFlag = (int)Job.JobFlag.FromMaintenance;
                        break;
                    case (Int32)JobTemplate.SourceType.Delivery:
                        sourceFlag = (int)Job.JobFlag.FromDelivery;
                        break;
                }
            
            
                // OR-ing keeps every flag the job already had; when sourceFlag is 0 the flags do
                // not change, but the job is still saved.
                sourceJobSO.Flags =  sourceJobSO.Flags.GetValueOrDefault(0) | sourceFlag;
                new JobService().UpdateJob(sourceJobSO);

                // Also set Flag for Job Type Object
                JobOPSO jobOPSO = sourceJobSO as JobOPSO;
                if (jobOPSO != null && jobOPSO is JobOPSO) {
                    jobOPSO.Flags = jobOPSO.Flags.GetValueOrDefault(0) | sourceFlag;
                    new JobOPService().UpdateJobOP(jobOPSO);
                } else {
                    JobVerifuelSO jobVerifuelSO = sourceJobSO as JobVerifuelSO;
                    if (jobVerifuelSO != null && jobVerifuelSO is JobVerifuelSO) {
                        jobVerifuelSO.Flags = jobVerifuelSO.Flags.GetValueOrDefault(0) | sourceFlag;
                        new JobVerifuelService().UpdateJobVerifuel(jobVerifuelSO);
                    } else {
                        JobMMTSO jobMMTSO = sourceJobSO as JobMMTSO;
                        if (jobMMTSO != null && jobMMTSO is JobMMTSO) {
                            jobMMTSO.Flags = jobMMTSO.Flags.GetValueOrDefault(0) | sourceFlag;
                            new JobMMTService().UpdateJobMMT(jobMMTSO);
                        } else {
                            JobFoodSO jobFoodSO = sourceJobSO as JobFoodSO;
                            if (jobFoodSO != null && jobFoodSO is JobFoodSO) {
                                jobFoodSO.Flags = jobFoodSO.Flags.GetValueOrDefault(0) | sourceFlag;
                                new JobFoodService().UpdateJobFood(jobFoodSO);
                            }
                        }
                    }
                }


                // The new template takes ClientID and WorkTypeID from the source template and
                // links to the newly created job. Its Flags hold the template-level source type
                // bit, not the job flag.
                newJobTemplate = new JobTemplateSO
                {
                    LocationID = locationID,
                    JobTemplateName = newTemplateName,
                    JobTemplateDescription = newTemplateDescription,
                    CreatedBy = createdBy,
                    Flags = sourceType,
                    JobID = sourceJobSO.JobID,
                    ClientID = sourceJobTemplateSO.ClientID,
                    WorkTypeID = sourceJobTemplateSO.WorkTypeID,
                    Active = true
                };

                // CreatedOn is set only when a value is given; text that fails to parse falls back
                // to the current UTC time, and an empty value leaves CreatedOn as constructed.
                if (!String.IsNullOrEmpty(createdOn)) {
                    DateTime aux = DateTime.UtcNow;
                    if (!DateTime.TryParse(createdOn, out aux)) aux = DateTime.UtcNow;
                    newJobTemplate.CreatedOn = aux;
                }

                // Goes through InsertJobTemplate, so the returned object carries the
                // database-assigned JobTemplateID, CreatedBy and CreatedOn, and an insert failure
                // is logged there before it propagates.
                newJobTemplate = InsertJobTemplate(newJobTemplate);

            }

            return newJobTemplate;            
        }

    }
}
