/*
 * Reads, inserts, updates, deletes and searches process steps and process step types by converting
 * between the data-layer entities (ProcessStep, ProcessStepType) and the service objects
 * (ProcessStepSO, ProcessStepTypeSO), leaving storage to the matching data controllers. Every
 * public method builds a new data controller for that one call, and the class keeps no fields, so
 * no state carries over between calls. Reads go from entity to service object through the BO-to-SO
 * copy methods, and writes go the other way through the SO-to-BO copy methods. Each public method
 * logs any exception through BVLogger and then rethrows it.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// To manage ProcessStep
    /// </summary>
    public class ProcessStepService
    {
        #region Public interface implementation

        /// <summary>
        /// To Get all the list of ProcessStepSO
        /// </summary>
        /// <returns> List of ProcessStepSO </returns>
        public List<ProcessStepSO> GetAllProcessStep()
        {
            // The try block wraps the whole fetch and translate, so a failure in the controller or
            // in the copy is logged before it reaches the caller.
            try
            {
                List<ProcessStepSO> lstOfProcessStepSO = new List<ProcessStepSO>();
                // A new controller is built for each call and dropped afterwards, so no connection
                // or cache is shared with the other methods here.
                List<ProcessStep> lstOfProcessStep = new ProcessStepDataController().GetAll();
                foreach (ProcessStep ProcessStepObj in lstOfProcessStep)
                {
                    // The loop variable is copied to a local because C# does not allow a foreach
                    // iteration variable to be passed by ref, and the translate methods take ref
                    // parameters.
                    ProcessStep parModel = ProcessStepObj;
                    ProcessStepSO tempSO = new ProcessStepSO(); 
                    // The new service object starts with default values, and the translate fills
                    // every mapped property from the entity.
                    TranslateProcessStepBOToSO(ref parModel, ref tempSO);
                    lstOfProcessStepSO.Add(tempSO);
                }

                // If the controller returns an empty list, the result is an empty list rather than
                // null.
                return lstOfProcessStepSO;
            }
            catch(Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the real failure after it has been logged.
                throw;
            }
        }
        /// <summary>
        /// To Get a perticular ProcessStepSO
        /// </summary>
        /// <param Name="processStepID">processStepID</param>
        /// <returns>ProcessStepSO </returns>
        public ProcessStepSO GetProcessStepByID(int processStepID)
        {
            try
            {
                // The service object is built before the lookup, so when GetOne returns null the
                // caller gets an empty ProcessStepSO with default values instead of null. Callers
                // must check a field such as the ID to tell "not found" apart from a real record.
                ProcessStepSO processStepSO = new ProcessStepSO();
                ProcessStep retProcessStep = new ProcessStepDataController().GetOne(processStepID);
                if (retProcessStep != null)
                {
                    // The result is a local variable, so it can be passed by ref without an extra
                    // copy.
                    TranslateProcessStepBOToSO(ref retProcessStep, ref processStepSO);
                }
                return processStepSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// To Get a list of ProcessStepSOs by their IDs
        /// </summary>
        /// <param Name="lstOfProcessStepID">processStepID</param>
        /// <returns>List of ProcessStepSO </returns>
        public List<ProcessStepSO> GetManyProcessStepByID(List<int> lstOfProcessStepID)
        {
            try
            {
                List<ProcessStepSO> lstOfProcessStepSO = new List<ProcessStepSO>();
                // The ID list is packed into one string by HelperMethods.XMLStringBuilder, with
                // "ProcessStep" and "ProcessStepID" as the names. The controller is then called
                // once for the whole list rather than once per ID. The order of the results is
                // whatever the controller returns.
                List<ProcessStep> lstOfProcessStep = new ProcessStepDataController().GetManyByXMLString(HelperMethods.XMLStringBuilder("ProcessStep", "ProcessStepID", lstOfProcessStepID));
                foreach (ProcessStep ProcessStepObj in lstOfProcessStep)
                {
                    // This is the same ref rule as in GetAllProcessStep: the iteration variable is
                    // copied to a local first.
                    ProcessStep parModel = ProcessStepObj;
                    ProcessStepSO tempSO = new ProcessStepSO();
                    TranslateProcessStepBOToSO(ref parModel, ref tempSO);
                    lstOfProcessStepSO.Add(tempSO);
                }
                return lstOfProcessStepSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// To Insert a perticular ProcessStepSO
        /// </summary>
        /// <param Name="processStepSO">processStepSO</param>
        /// <returns>inserted ProcessStepSO </returns>
        public ProcessStepSO InsertProcessStep(ProcessStepSO processStepSO)
        {
            try
            {
                // The entity is created before the null check, but it is only used when an input
                // is given. A null argument stores nothing and returns null.
                ProcessStep parProcessStep = new ProcessStep();
                if (processStepSO != null)
                {
                    // All seventeen properties are copied, including ProcessStepID and the Created
                    // fields the caller set, so the insert receives whatever the service object
                    // holds.
                    TranslateProcessStepSOToBO(ref processStepSO, ref parProcessStep);
                    // The local is replaced by the entity that InsertOne returns, so the lines
                    // below read values set during the insert.
                    parProcessStep = new ProcessStepDataController().InsertOne(parProcessStep);
                    // Only the ID, CreatedOn and CreatedBy are copied back. Any other value
                    // InsertOne might change does not reach the caller. The caller's own object is
                    // changed and returned, so a reference the caller already holds also sees the
                    // new ID.
                    processStepSO.ProcessStepID = parProcessStep.ProcessStepID;
                    processStepSO.CreatedOn = parProcessStep.CreatedOn;
                    processStepSO.CreatedBy = parProcessStep.CreatedBy;
                }
                // The same instance that was passed in is returned, or null if null was passed.
                return processStepSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// To Update a perticular ProcessStepSO
        /// </summary>
        /// <param Name="processStepSO">processStepSO</param>
        public void UpdateProcessStep(ProcessStepSO processStepSO)
        {
            try
            {
                // A null argument makes the update do nothing without an error, so callers cannot
                // tell a skipped update from a successful one.
                ProcessStep parProcessStep = new ProcessStep();
                if (processStepSO != null)
                {
                    // Every property, including CreatedBy and CreatedOn, is taken from the service
                    // object, so the caller must send the full record and not just the changed
                    // fields.
                    TranslateProcessStepSOToBO(ref processStepSO, ref parProcessStep);
                    new ProcessStepDataController().UpdateOne(parProcessStep);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// To Delete a perticular ProcessStepSO
        /// </summary>
        /// <param Name="processStepSO">processStepSO</param>
        public void DeleteProcessStep(ProcessStepSO processStepSO)
        {
            try
            {
                // As with update, a null argument is a no-op and is not reported.
                ProcessStep parProcessStep = new ProcessStep();
                if (processStepSO != null)
                {
                    // The whole service object is translated, so the entity passed to DeleteOne
                    // carries the same seventeen properties as an insert or update.
                    TranslateProcessStepSOToBO(ref processStepSO, ref parProcessStep);
                    new ProcessStepDataController().DeleteOne(parProcessStep);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// To Delete list of ProcessStepSOs
        /// </summary>
        /// <param Name="processStepSO">list of processStepSOs</param>
        public void DeleteManyProcessStep(List<ProcessStepSO> processStepSO)
        {
            try
            {
                // All entities are built first and deleted in one batch call afterwards. If any
                // translation throws, DeleteMany is never reached and nothing is deleted.
                List<ProcessStep> lstOfProcessStep = new List<ProcessStep>();
                // There is no null guard here. A null list, or a null element inside it, makes the
                // loop or the translate throw, and the exception is then logged and rethrown. An
                // empty list reaches DeleteMany as an empty batch.
                foreach (ProcessStepSO ProcessStepObj in processStepSO)
                {
                    // The loop variable is copied to a local for the same ref reason as in the
                    // read loops.
                    ProcessStepSO parModel = ProcessStepObj;
                    ProcessStep tempBO = new ProcessStep();
                    TranslateProcessStepSOToBO(ref parModel, ref tempBO);
                    lstOfProcessStep.Add(tempBO);
                }
                new ProcessStepDataController().DeleteMany(lstOfProcessStep);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Get list of ProcessStepSOs based on search parameter
        /// </summary>
        /// <param Name="parameter">search parameter</param>
        /// <returns>list of processStepSOs</returns>
        public List<ProcessStepSO> ProcessStepSearch(WCFSearchParameter parameter)
        {
            // The result list is declared outside the try so it can be returned after it. Because
            // the catch rethrows, a partly filled list is never returned.
            List<ProcessStepSO> processStepList = new List<ProcessStepSO>();
            try
            {
                // The search parameter is passed to the controller unchanged, and any filtering is
                // left to ProcessStepDataController.Search.
                List<ProcessStep> processStepSO = new ProcessStepDataController().Search(parameter);
                foreach (ProcessStep ProcessStepObj in processStepSO)
                {
                    ProcessStep parModel = ProcessStepObj;
                    ProcessStepSO tempSO = new ProcessStepSO();
                    TranslateProcessStepBOToSO(ref parModel, ref tempSO);
                    processStepList.Add(tempSO);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this log message names the method, which helps locate
                // search failures.
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> ProcessStepSearch() method. BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // When nothing matches, the result is an empty list.
            return processStepList;
        }
        #endregion

        #region ProcessStepType
        /// <summary>
        /// To Get all the list of ProcessStepTypeSO
        /// </summary>
        /// <returns> List of ProcessStepTypeSO </returns>
        public List<ProcessStepTypeSO> GetAllProcessStepTypes()
        {
            try
            {
                // This mirrors GetAllProcessStep for step types, using
                // ProcessStepTypeDataController and the type translate methods.
                List<ProcessStepTypeSO> lstOfProcessStepTypeSO = new List<ProcessStepTypeSO>();
                List<ProcessStepType> lstOfProcessStepType = new ProcessStepTypeDataController().GetAll();
                foreach (ProcessStepType ProcessStepTypeObj in lstOfProcessStepType)
                {
                    // The loop variable is copied to a local so it can be passed by ref to the
                    // translate method.
                    ProcessStepType parModel = ProcessStepTypeObj;
                    ProcessStepTypeSO tempSO = new ProcessStepTypeSO();
                    TranslateProcessStepTypeBOToSO(ref parModel, ref tempSO);
                    lstOfProcessStepTypeSO.Add(tempSO);
                }
                return lstOfProcessStepTypeSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Get a perticular ProcessStepTypeSO
        /// </summary>
        /// <param Name="processStepTypeID">processStepTypeID</param>
        /// <returns>ProcessStepTypeSO </returns>
        public ProcessStepTypeSO GetProcessStepTypeByID(int processStepTypeID)
        {
            try
            {
                // As with GetProcessStepByID, a missing record yields a default ProcessStepTypeSO
                // rather than null.
                ProcessStepTypeSO processStepTypeSO = new ProcessStepTypeSO();
                ProcessStepType retProcessStepType = new ProcessStepTypeDataController().GetOne(processStepTypeID);
                if (retProcessStepType != null)
                {
                    TranslateProcessStepTypeBOToSO(ref retProcessStepType, ref processStepTypeSO);
                }
                return processStepTypeSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// To Insert a perticular ProcessStepTypeSO
        /// </summary>
        /// <param Name="processStepTypeSO">processStepTypeSO</param>
        /// <returns>inserted ProcessStepTypeSO </returns>
        public ProcessStepTypeSO InsertProcessStepType(ProcessStepTypeSO processStepTypeSO)
        {
            try
            {
                // A null argument returns null without calling the controller.
                ProcessStepType parProcessStepType = new ProcessStepType();
                if (processStepTypeSO != null)
                {
                    // The SO-to-BO copy runs before the insert, so the entity carries the ID and
                    // Created fields the caller supplied.
                    TranslateProcessStepTypeSOToBO(ref processStepTypeSO, ref parProcessStepType);
                    parProcessStepType = new ProcessStepTypeDataController().InsertOne(parProcessStepType);
                    // Only the ID, CreatedOn and CreatedBy from the inserted entity are written
                    // back into the caller's object.
                    processStepTypeSO.ProcessStepTypeID = parProcessStepType.ProcessStepTypeID;
                    processStepTypeSO.CreatedOn = parProcessStepType.CreatedOn;
                    processStepTypeSO.CreatedBy = parProcessStepType.CreatedBy;
                }
                return processStepTypeSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// To Update a perticular ProcessStepTypeSO
        /// </summary>
        /// <param Name="processStepTypeSO">processStepTypeSO</param>
        public void UpdateProcessStepType(ProcessStepTypeSO processStepTypeSO)
        {
            try
            {
                // A null argument skips the update without any signal to the caller.
                ProcessStepType parProcessStepType = new ProcessStepType();
                if (processStepTypeSO != null)
                {
                    // Every mapped property comes from the service object, so the caller must
                    // supply the full record, including the Created fields.
                    TranslateProcessStepTypeSOToBO(ref processStepTypeSO, ref parProcessStepType);
                    new ProcessStepTypeDataController().UpdateOne(parProcessStepType);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// To Delete a perticular ProcessStepTypeSO
        /// </summary>
        /// <param Name="processStepTypeSO">processStepTypeSO</param>
        public void DeleteProcessStepType(ProcessStepTypeSO processStepTypeSO)
        {
            try
            {
                // A null argument skips the delete without any signal to the caller.
                ProcessStepType parProcessStepType = new ProcessStepType();
                if (processStepTypeSO != null)
                {
                    TranslateProcessStepTypeSOToBO(ref processStepTypeSO, ref parProcessStepType);
                    new ProcessStepTypeDataController().DeleteOne(parProcessStepType);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// To Delete list of ProcessStepTypeSOs
        /// </summary>
        /// <param Name="processStepTypeSO">list of processStepTypeSOs</param>
        public void DeleteManyProcessStepType(List<ProcessStepTypeSO> processStepTypeSO)
        {
            try
            {
                // All entities are translated before the single DeleteMany call, so a failed
                // translation deletes nothing.
                List<ProcessStepType> lstOfProcessStepType = new List<ProcessStepType>();
                // A null list or a null element throws here or in the translate, and the exception
                // is logged and rethrown. An empty list is sent to DeleteMany as an empty batch.
                foreach (ProcessStepTypeSO ProcessStepTypeObj in processStepTypeSO)
                {
                    ProcessStepTypeSO parModel = ProcessStepTypeObj;
                    ProcessStepType tempBO = new ProcessStepType();
                    TranslateProcessStepTypeSOToBO(ref parModel, ref tempBO);
                    lstOfProcessStepType.Add(tempBO);
                }
                new ProcessStepTypeDataController().DeleteMany(lstOfProcessStepType);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Get list of ProcessStepTypeSOs based on search parameter
        /// </summary>
        /// <param Name="parameter">search parameter</param>
        /// <returns>list of processStepTypeSOs</returns>
        public List<ProcessStepTypeSO> ProcessStepTypeSearch(WCFSearchParameter parameter)
        {
            // The list sits outside the try and is returned only when the search and every
            // translation succeed.
            List<ProcessStepTypeSO> processStepTypeList = new List<ProcessStepTypeSO>();
            try
            {
                List<ProcessStepType> processStepTypeSO = new ProcessStepTypeDataController().Search(parameter);
                foreach (ProcessStepType ProcessStepTypeObj in processStepTypeSO)
                {
                    ProcessStepType parModel = ProcessStepTypeObj;
                    ProcessStepTypeSO tempSO = new ProcessStepTypeSO();
                    TranslateProcessStepTypeBOToSO(ref parModel, ref tempSO);
                    processStepTypeList.Add(tempSO);
                }
            }
            catch (Exception ex)
            {
                // The log message names this method so that search failures for types can be told
                // apart.
                BVLogger.LogException("Error in OblavanServiceLibrary ProcessStepService Class -> ProcessStepTypeSearch() method. BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return processStepTypeList;
        }
        #endregion

        #region Translate Methods

        /// <summary>
        /// To Transalte from ProcessStep BO to SO
        /// </summary>
        /// <param name="processStep"></param>
        /// <param name="processStepSO"></param>
        private static void TranslateProcessStepBOToSO(ref ProcessStep processStep, ref ProcessStepSO processStepSO)
        {
            // Seventeen properties are copied one by one. A property added to ProcessStep or
            // ProcessStepSO must be added here and in TranslateProcessStepSOToBO, or it is
            // silently lost when a record passes through the service.
            processStepSO.Active = processStep.Active;
            processStepSO.CreatedBy = processStep.CreatedBy;
            processStepSO.CreatedOn = processStep.CreatedOn;
            processStepSO.LastUpdatedBy = processStep.LastUpdatedBy;
            processStepSO.LastUpdatedOn = processStep.LastUpdatedOn;
            // The ID is copied along with the data, so a service object read here can be passed
            // straight back to update or delete.
            processStepSO.ProcessStepID = processStep.ProcessStepID;
            processStepSO.PreProcessStepID = processStep.PreProcessStepID;
            processStepSO.ProcessStepTypeID = processStep.ProcessStepTypeID;
            processStepSO.ProcessName = processStep.ProcessName;
            processStepSO.ProcessDescription = processStep.ProcessDescription;
            processStepSO.AssemblyNameSpace = processStep.AssemblyNameSpace;
            processStepSO.AssemblyURL = processStep.AssemblyURL;
            processStepSO.ViewModelType = processStep.ViewModelType;
            processStepSO.ViewType = processStep.ViewType;
            processStepSO.Mode = processStep.Mode;
            processStepSO.Flags = processStep.Flags;
            processStepSO.LocationID = processStep.LocationID;
        }

        /// <summary>
        /// To Transalte from ProcessStep SO to BO
        /// </summary>
        /// <param name="processStepSO"></param>
        /// <param name="processStep"></param>
        private static void TranslateProcessStepSOToBO(ref ProcessStepSO processStepSO, ref ProcessStep processStep)
        {
            // This is the exact mirror of TranslateProcessStepBOToSO, with the same seventeen
            // properties. Keeping both lists in step makes a record read and then written back
            // arrive unchanged.
            processStep.Active = processStepSO.Active;
            processStep.CreatedBy = processStepSO.CreatedBy;
            processStep.CreatedOn = processStepSO.CreatedOn;
            processStep.LastUpdatedBy = processStepSO.LastUpdatedBy;
            processStep.LastUpdatedOn = processStepSO.LastUpdatedOn;
            // The ID copied here is the one the caller holds, so update, delete and insert all
            // receive whatever ID the service object carries.
            processStep.ProcessStepID = processStepSO.ProcessStepID;
            processStep.PreProcessStepID = processStepSO.PreProcessStepID;
            processStep.ProcessStepTypeID = processStepSO.ProcessStepTypeID;
            processStep.ProcessName = processStepSO.ProcessName;
            processStep.ProcessDescription = processStepSO.ProcessDescription;
            processStep.AssemblyNameSpace = processStepSO.AssemblyNameSpace;
            processStep.AssemblyURL = processStepSO.AssemblyURL;
            processStep.ViewModelType = processStepSO.ViewModelType;
            processStep.ViewType = processStepSO.ViewType;
            processStep.Mode = processStepSO.Mode;
            processStep.Flags = processStepSO.Flags;
            processStep.LocationID = processStepSO.LocationID;
        }

        /// <summary>
        /// To Transalte from ProcessStepType BO to SO
        /// </summary>
        /// <param name="processStepType"></param>
        /// <param name="processStepTypeSO"></param>
        private static void TranslateProcessStepTypeBOToSO(ref ProcessStepType processStepType, ref ProcessStepTypeSO processStepTypeSO)
        {
            // Eight properties are mapped for step types. There is no Active property here, unlike
            // the process step mapping.
            processStepTypeSO.CreatedBy = processStepType.CreatedBy;
            processStepTypeSO.CreatedOn = processStepType.CreatedOn;
            processStepTypeSO.LastUpdatedBy = processStepType.LastUpdatedBy;
            processStepTypeSO.LastUpdatedOn = processStepType.LastUpdatedOn;
            processStepTypeSO.ProcessStepTypeID = processStepType.ProcessStepTypeID;
            processStepTypeSO.ProcessStepTypeName = processStepType.ProcessStepTypeName;
            processStepTypeSO.LocationID = processStepType.LocationID;
            processStepTypeSO.Flags = processStepType.Flags;

        }

        /// <summary>
        /// To Transalte from ProcessStepType SO to BO
        /// </summary>
        /// <param name="processStepTypeSO"></param>
        /// <param name="processStepType"></param>
        private static void TranslateProcessStepTypeSOToBO(ref ProcessStepTypeSO processStepTypeSO, ref ProcessStepType processStepType)
        {
            // This mirrors TranslateProcessStepTypeBOToSO, with the same eight properties, and
            // both must change together when a property is added.
            processStepType.CreatedBy = processStepTypeSO.CreatedBy;
            processStepType.CreatedOn = processStepTypeSO.CreatedOn;
            processStepType.LastUpdatedBy = processStepTypeSO.LastUpdatedBy;
            processStepType.LastUpdatedOn = processStepTypeSO.LastUpdatedOn;
            processStepType.ProcessStepTypeID = processStepTypeSO.ProcessStepTypeID;
            processStepType.ProcessStepTypeName = processStepTypeSO.ProcessStepTypeName;
            processStepType.LocationID = processStepTypeSO.LocationID;
            processStepType.Flags = processStepTypeSO.Flags;

        }
        #endregion
    }
}
