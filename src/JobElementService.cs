using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// This is Service layer class for JobElement with functionalities like CRUD methods.
    /// </summary>
    public class JobElementService
    {
        /// <summary>
        /// This method will returns JobElement object by id.
        /// </summary>
        /// <param name="id">Need to pass JobElement id.</param>
        /// <returns>Returns JobElement object with complete details</returns>
        public JobElementSO GetJobElementByID(int id)
        {
            // A missing id still returns a new, empty record, because the translation skips a null
            // source and leaves this object unchanged.
            JobElementSO jobElementSO = new JobElementSO();
            try
            {
                JobElement jobElementBO = new DAL.BusinessLogic.JobElementDataController().GetOne(id);
                // The ref parameters are not reassigned by the translation; only the target's
                // fields are written.
                TranslateJobElementBOToSO(ref jobElementBO, ref jobElementSO);
            }
            catch (Exception ex)
            {
                // Every method logs the failure and rethrows with "throw;", which keeps the
                // original stack trace, so callers still see the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary JobElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobElementSO;
        }

        /// <summary>
        /// This method will returns JobElement list by passing multiple id.
        /// </summary>
        /// <param name="id">Need to pass List of JobElement id.</param>
        /// <returns>Returns JobElement list object with complete details</returns>
        public List<JobElementSO> GetManyJobElement(List<int> id)
        {
            List<JobElementSO> jobElement = new List<JobElementSO>();
            try
            {
                foreach (JobElement item in new DAL.BusinessLogic.JobElementDataController().GetMany(id))
                {                    
                    JobElementSO objJobElement = new JobElementSO();
                    // A foreach iteration variable cannot be passed by ref, so it is copied into a
                    // local first. The same pattern is used in every loop below.
                    JobElement temp = item;
                    TranslateJobElementBOToSO(ref temp, ref objJobElement);
                    jobElement.Add(objJobElement);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return jobElement;
        }

        /// <summary>
        /// This method will returns JobElement list by passing multiple JobId.
        /// </summary>
        /// <param name="id">Need to pass List of JobElement JobId.</param>
        /// <returns>Returns JobElement list object with complete details</returns>
        public List<JobElementSO> GetManyJobElementByJobId(List<long> id)
        {
            List<JobElementSO> jobElement = new List<JobElementSO>();
            try
            {
                foreach (JobElement item in new DAL.BusinessLogic.JobElementDataController().GetManyByJobID(id))
                {
                    JobElementSO objJobElement = new JobElementSO();
                    JobElement temp = item;
                    TranslateJobElementBOToSO(ref temp, ref objJobElement);
                    jobElement.Add(objJobElement);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return jobElement;
        }

        /// <summary>
        /// This method will returns JobElement list by searching jobId.
        /// </summary>
        /// <param name="jobID">Need to pass jobId to search JobElement.</param>
        /// <returns>Returns JobElement list object with complete details</returns>
        public List<JobElementSO> GetJobElementsByJobID(long jobID)
        {
            WCFSearchParameter search = new WCFSearchParameter();
            
            // The search parameter is positional: seven empty int slots, "DisplayOrder" in the
            // fifth string slot, and the job id as the only big-int value. The data layer reads
            // these by index, so the array lengths and positions must be kept as they are.
            search.SearchInts = new int?[] { null, null, null, null, null, null, null };
            search.SearchStrings = new string[] { null, null, null, null, "DisplayOrder" };
            search.SearchBigInts = new long?[] { jobID };            
            return this.JobElementSearch(search);
        }

        /// <summary>
        /// This method will returns JobElement list.
        /// </summary>
        /// <returns>Returns JobElement list object with complete details</returns>
        public List<JobElementSO> GetAllJobElement()
        {
            List<JobElementSO> jobElements = new List<JobElementSO>();
            try
            {
                foreach (JobElement item in new DAL.BusinessLogic.JobElementDataController().GetAll())
                {
                    JobElementSO jobElement = new JobElementSO();
                    JobElement temp = item;
                    TranslateJobElementBOToSO(ref temp, ref jobElement);
                    jobElements.Add(jobElement);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobElements;
        }

        /// <summary>
        /// This method will returns JobElement list matching search parameters passed.
        /// </summary>
        /// <param name="parameter">Need to pass WCFSearchParameter as search parameter for Joblement.</param>
        /// <returns>Returns JobElement list object with complete details</returns>
        public List<JobElementSO> JobElementSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobElementSO> JobElements = new List<JobElementSO>();
                foreach (JobElement item in new DAL.BusinessLogic.JobElementDataController().Search(parameter))
                {
                    JobElement temp = item;
                    JobElementSO objJobElementSO = new JobElementSO();
                    TranslateJobElementBOToSO(ref temp, ref objJobElementSO);                                        
                    JobElements.Add(objJobElementSO);
                }
                return JobElements;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method will returns JobElement list matching search parameters passed.
        /// </summary>
        /// <param name="parameter">Need to pass WCFSearchParameter as search parameter for Jobelement.</param>
        /// <param name="extendedItems">Need to pass List of extended items.</param>
        /// <returns>Returns JobElement list object with complete details</returns>
        public List<JobElementSO> JobElementSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                List<string> IDsRequired = new List<string>();
                // Only "Digest" is recognised as an extended item; a null extendedItems list
                // throws here and the failure is logged and rethrown.
                foreach (string item in extendedItems)
                {
                    if (item == "Digest")
                    {
                        IDsRequired.Add(item);
                    }
                }

                Dictionary<string, List<string>> items;
                List<JobElementSO> JobElementSO = JobElementFunction(parameter, IDsRequired, out items);

                #region Extended Items Section

                if (IDsRequired != null && IDsRequired.Count > 0)
                {
                    foreach (string item in extendedItems)
                    {
                        //ext. ids
                        if (item == "Digest")
                        {
                            List<DigestSO> obj = null;
                            // The digest pass runs only when extendedItems contains "Digest"; any
                            // other entries in extendedItems are ignored and the plain search
                            // result is returned unchanged.
                            if (items[item] != null)
                            {
                                // Digests are fetched in one batch for all distinct codes gathered
                                // during the search, instead of one call per element.
                                obj = new DigestService().GetManyDigestByCode(items[item]);
                            }

                            if (obj != null)
                            {
                                DigestSO match = null;
                                foreach (JobElementSO element in JobElementSO)
                                {
                                    // Each element gets the first digest whose code matches;
                                    // elements with no match keep whatever DigestSO they already
                                    // had, which is null for a freshly translated record.
                                    match = obj.Find(p => p.DigestCode == element.DigestCode);
                                    if (match != null)
                                    {
                                        element.DigestSO = match;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion Extended Items Section

                return JobElementSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method will processes multiple input parameters to return result accordingly.
        /// </summary>
        /// <param name="parameter">Need to pass WCFSearchParameter as search parameter.</param>
        /// <param name="IDsRequired">Need to pass List of required id.</param>
        /// <param name="items">Need to pass output dictionary.</param>
        private List<JobElementSO> JobElementFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // The dictionary always holds one empty list per requested key, even when the
                // search returns nothing, so callers can index it by those keys without a
                // missing-key error.
                items = new Dictionary<string, List<string>>();
                bool checkRequired = false;
                // When no keys are requested, the search still runs but no codes are collected.
                if (IDsRequired != null)
                {
                    checkRequired = true;
                    foreach (string item in IDsRequired)
                    {
                        items.Add(item, new List<string>());
                    }
                }

                List<JobElementSO> JobElementSO = new List<JobElementSO>();
                foreach (JobElement item in new DAL.BusinessLogic.JobElementDataController().Search(parameter))
                {
                    JobElement temp = item;
                    JobElementSO objJobElementSO = new JobElementSO();
                    TranslateJobElementBOToSO(ref temp, ref objJobElementSO);

                    JobElementSO.Add(objJobElementSO);

                    if (checkRequired)
                    {
                        foreach (string ids in IDsRequired)
                        {
                            // Codes are collected once each, so a digest shared by many elements
                            // is looked up a single time; an element with a null DigestCode
                            // adds no code.
                            if (ids == "Digest" && objJobElementSO.DigestCode != null && (!items[ids].Contains(objJobElementSO.DigestCode)))
                            {
                                items[ids].Add(objJobElementSO.DigestCode.ToString());
                            }

                        }
                    }
                }

                return JobElementSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the priority job elements.
        /// </summary>
        /// <param name="locationID">The location identifier.</param>
        /// <returns>To get Priority Job Elements</returns>
        public List<JobElementSO> GetPriorityJobElements(int locationID)
        {
            // An empty result from the data layer yields an empty list, never null.
            List<JobElementSO> coll = new List<JobElementSO>();
            try
            {
                List<JobElement> JobElement = new DAL.BusinessLogic.JobElementDataController().GetPriorityJobElements(locationID);

                //Parallel task
                object jobDigestlock = new object();
                // Elements are translated in parallel, so the order of the returned list is not
                // guaranteed to match the order the data layer returned; sort afterwards if order
                // matters.
                Parallel.ForEach(JobElement, (objjobElement) =>
                {
                    JobElementSO obj = new JobElementSO();
                    JobElement temp = objjobElement;

                    TranslateJobElementBOToSO(ref temp, ref obj);

                    // List<T> is not thread-safe, so every Add from the parallel loop goes through
                    // this one lock.
                    lock (jobDigestlock)
                    {
                        coll.Add(obj);
                    }
                });
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return coll;
        }

        /// <summary>
        /// This method will insert JobElement.
        /// </summary>
        /// <param name="jobElement">Need to pass JobElement object which want to insert.</param>
        /// <returns>Returns JobElement object newly created</returns>
        public JobElementSO InsertJobElement(JobElementSO jobElement)
        {
            try
            {
                JobElement jobElementBO = new JobElement();
                TranslateJobElementSOToBO(ref jobElement, ref jobElementBO);
                JobElement tempJobElementBO = new DAL.BusinessLogic.JobElementDataController().InsertOne(jobElementBO);

                // Only the values the data layer assigns on insert are copied back; the caller's
                // object is updated in place and returned.
                jobElement.CreatedBy = tempJobElementBO.CreatedBy;
                jobElement.CreatedOn = tempJobElementBO.CreatedOn;
                jobElement.JobElementID = tempJobElementBO.JobElementID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobElement;
        }

        /// <summary>
        /// This method will insert multiple JobElement.
        /// </summary>
        /// <param name="jobElements">Need to pass JobElement object which want to insert.</param>
        /// <returns>Returns JobElement object list newly created</returns>
        public List<JobElementSO> InsertManyJobElement(List<JobElementSO> jobElements)
        {
            List<JobElementSO> jobElementSOs = new List<JobElementSO>();
            try
            {
                List<JobElement> jobElementBOs = new List<JobElement>();
                foreach (JobElementSO item in jobElements)
                {
                    JobElement jobElementBO = new JobElement();
                    JobElementSO temp = item;
                    TranslateJobElementSOToBO(ref temp, ref jobElementBO);
                    jobElementBOs.Add(jobElementBO);
                }
                // Results are rebuilt from what InsertMany returns, so assigned ids and audit
                // fields appear in the output.
                foreach (JobElement item in new DAL.BusinessLogic.JobElementDataController().InsertMany(jobElementBOs))
                {
                    JobElementSO jobElementSO = new JobElementSO();
                    JobElement temp = item;
                    TranslateJobElementBOToSO(ref temp, ref jobElementSO);
                    jobElementSOs.Add(jobElementSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobElementSOs;
        }

        /// <summary>
        /// This method will update JobElement.
        /// </summary>
        /// <param name="jobElement">Need to pass JobElement object which want to update.</param>
        public void UpdateJobElement(JobElementSO jobElement)
        {
            try
            {
                JobElement jobElementBO = new JobElement();
                TranslateJobElementSOToBO(ref jobElement, ref jobElementBO);
                // A fresh storage object is built from the service record, so every field is
                // written, including any the caller left at default.
                new DAL.BusinessLogic.JobElementDataController().UpdateOne(jobElementBO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method will update multiple JobElement.
        /// </summary>
        /// <param name="jobElements">Need to pass JobElement object list which want to update.</param>
        public void UpdateManyJobElement(List<JobElementSO> jobElements)
        {
            try
            {
                List<JobElement> jobElementBOs = new List<JobElement>();
                foreach (JobElementSO item in jobElements)
                {
                    JobElement jobElementBO = new JobElement();
                    JobElementSO temp = item;
                    TranslateJobElementSOToBO(ref temp, ref jobElementBO);
                    jobElementBOs.Add(jobElementBO);
                }
                new DAL.BusinessLogic.JobElementDataController().UpdateMany(jobElementBOs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method will delete JobElement.
        /// </summary>
        /// <param name="jobElement">Need to pass JobElement object which want to delete.</param>
        public void DeleteJobElement(JobElementSO jobElement)
        {
            try
            {
                // The whole record is translated even though deletion is requested by this object;
                // the data layer decides which fields identify the row.
                JobElement jobElementBO = new JobElement();
                TranslateJobElementSOToBO(ref jobElement, ref jobElementBO);
                new DAL.BusinessLogic.JobElementDataController().DeleteOne(jobElementBO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method is to populate Element.
        /// </summary>
        /// <param name="pjobelements">Need to pass JobElement object.</param>
        /// <param name="elementXML">Need to pass PassJobElement.</param>
        /// <returns>Returns JobElement object</returns>
        public List<JobElementSO> JobElementDMXML(List<JobElementSO> pjobelements, ref string elementXML)
        {
            List<JobElementSO> jobElementSOs = new List<JobElementSO>();
            List<JobElement> jobElementBOs = new List<JobElement>();
            try
            {
                foreach (JobElementSO item in pjobelements)
                {
                    JobElement jobElementBO = new JobElement();
                    JobElementSO temp = item;
                    TranslateJobElementSOToBO(ref temp, ref jobElementBO);
                    jobElementBOs.Add(jobElementBO);
                }
                // The XML string is passed by ref so the data layer can set it; null is passed for
                // its third argument.
                foreach (JobElement item in new DAL.BusinessLogic.JobElementDataController().JobElementDMXML(jobElementBOs, ref elementXML, null))
                {
                    JobElementSO jobElementSO = new JobElementSO();
                    JobElement temp = item;
                    TranslateJobElementBOToSO(ref temp, ref jobElementSO);
                    jobElementSOs.Add(jobElementSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobElementSOs;
        }

        /// <summary>
        /// This method is to translate jobelementBO to jobelementSO.        
        /// </summary>
        /// <param name="jobElement">To pass jobelementBO to translate</param>
        /// <param name="jobElementSO">To pass jobelementSO to translate</param>
        public static void TranslateJobElementBOToSO(ref JobElement jobElement, ref JobElementSO jobElementSO)
        {
            // A null source is skipped silently, leaving the target's fields untouched.
            if (jobElement != null)
            {

                // The field list here must stay in step with the reverse translation below, or
                // data will be lost on round-trips between storage and service records.
                jobElementSO.AllowNegatives = jobElement.AllowNegatives;
                jobElementSO.AnalysisCode = jobElement.AnalysisCode;
                jobElementSO.CreatedBy = jobElement.CreatedBy;
                jobElementSO.CreatedOn = jobElement.CreatedOn;
                jobElementSO.DetectionLimit = jobElement.DetectionLimit;
                jobElementSO.DigestCode = jobElement.DigestCode;
                jobElementSO.ElementID = jobElement.ElementID;
                jobElementSO.ElementName = jobElement.ElementName;
                jobElementSO.ElementSymbol = jobElement.ElementSymbol;
                jobElementSO.EquationID = jobElement.EquationID;
                jobElementSO.Flags = jobElement.Flags;
                jobElementSO.JobElementID = jobElement.JobElementID;
                jobElementSO.JobID = jobElement.JobID;
                jobElementSO.LastUpdatedBy = jobElement.LastUpdatedBy;
                jobElementSO.LastUpdatedOn = jobElement.LastUpdatedOn;
                jobElementSO.LocationID = jobElement.LocationID;
                jobElementSO.PrintWorkSheet = jobElement.PrintWorkSheet;
                jobElementSO.Reported = jobElement.Reported;
                jobElementSO.ReportedName = jobElement.ReportedName;
                jobElementSO.ReportOrder = jobElement.ReportOrder;
                jobElementSO.ResultIncrement = jobElement.ResultIncrement;
                jobElementSO.SignificantFigure = jobElement.SignificantFigure;
                jobElementSO.UnitID = jobElement.UnitID;
                jobElementSO.WeightColumn = jobElement.WeightColumn;
                jobElementSO.IsSignedOff = jobElement.IsSignedOff;
                jobElementSO.SignedOn = jobElement.SignedOn;
                jobElementSO.SignedBy = jobElement.SignedBy;
                jobElementSO.CatchWeight = jobElement.CatchWeight;
                jobElementSO.Equation = jobElement.Equation;
                jobElementSO.DisplayOrder = jobElement.DisplayOrder;
                jobElementSO.MinDL = jobElement.MinDL;
                jobElementSO.MaxDL = jobElement.MaxDL;
                jobElementSO.SchemeID = jobElement.SchemeID;
                jobElementSO.SuiteReplicateCount = jobElement.SuiteReplicateCount;
            }            
        }

        /// <summary>
        /// This method is to translate jobelementSO to jobelementBO.
        /// </summary>
        /// <param name="jobElementSO">To pass jobelementSO to translate</param>
        /// <param name="jobElement">To pass jobelementBO to translate</param>
        private static void TranslateJobElementSOToBO(ref JobElementSO jobElementSO, ref JobElement jobElement)
        {
            // There is no null check in this direction; a null service record throws here and the
            // caller logs and rethrows it.
            jobElement.AllowNegatives = jobElementSO.AllowNegatives;
            jobElement.AnalysisCode = jobElementSO.AnalysisCode;
            jobElement.CreatedBy = jobElementSO.CreatedBy;
            jobElement.CreatedOn = jobElementSO.CreatedOn;
            jobElement.DetectionLimit = jobElementSO.DetectionLimit;
            jobElement.DigestCode = jobElementSO.DigestCode;
            jobElement.ElementID = jobElementSO.ElementID;
            jobElement.ElementName = jobElementSO.ElementName;
            jobElement.ElementSymbol = jobElementSO.ElementSymbol;
            jobElement.EquationID = jobElementSO.EquationID;
            jobElement.Flags = jobElementSO.Flags;
            jobElement.JobElementID = jobElementSO.JobElementID;
            jobElement.JobID = jobElementSO.JobID;
            jobElement.LastUpdatedBy = jobElementSO.LastUpdatedBy;
            jobElement.LastUpdatedOn = jobElementSO.LastUpdatedOn;
            jobElement.LocationID = jobElementSO.LocationID;
            jobElement.PrintWorkSheet = jobElementSO.PrintWorkSheet;
            jobElement.Reported = jobElementSO.Reported;
            jobElement.ReportedName = jobElementSO.ReportedName;
            jobElement.ReportOrder = jobElementSO.ReportOrder;
            jobElement.ResultIncrement = jobElementSO.ResultIncrement;
            jobElement.SignificantFigure = jobElementSO.SignificantFigure;
            jobElement.UnitID = jobElementSO.UnitID;
            jobElement.WeightColumn = jobElementSO.WeightColumn;
            jobElement.IsSignedOff = jobElementSO.IsSignedOff;
            jobElement.SignedOn = jobElementSO.SignedOn;
            jobElement.SignedBy = jobElementSO.SignedBy;
            jobElement.CatchWeight = jobElementSO.CatchWeight;
            jobElement.Equation = jobElementSO.Equation;
            jobElement.DisplayOrder = jobElementSO.DisplayOrder;
            jobElement.MinDL = jobElementSO.MinDL;
            jobElement.MaxDL = jobElementSO.MaxDL;
            jobElement.SchemeID = jobElementSO.SchemeID;
            jobElement.SuiteReplicateCount = jobElementSO.SuiteReplicateCount;
        }

        /// <summary>
        /// This method is to delete JobelementBOs.
        /// </summary>
        /// <param name="iJobID">To pass id of the JobelementBOs.</param>
        public void DeleteJobElementsByJobID(long iJobID)
        {
            // Unlike the other operations, this call is not wrapped in logging, so a failure here
            // reaches the caller without being logged.
            new DAL.BusinessLogic.JobElementDataController().DeleteJobElementsByJobID(iJobID);
        }
    }
}
