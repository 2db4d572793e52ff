/*
 * Converts work-center job tracking records between the data-layer entity and the service object
 * in both directions, and passes reads, inserts, updates, deletes, searches and XML batch
 * processing through to a data controller. Each public method builds a new data controller,
 * translates the inputs field by field into entities, calls one controller method, and translates
 * any returned entities back into new service objects. The class keeps no state between calls, so
 * methods can be called in any order. Every failure is written to the logger and then rethrown to
 * the caller.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields; every call works only on its own arguments and on the data controller it
    /// creates.
    /// </summary>
    public class WorkCenterJobTrackingService
    {
        public WorkCenterJobTrackingSO GetWorkCenterJobTrackingByWorkCenterJobTrackingID(long id)
        {
            // Created before the try block so that a service object is returned even when the
            // lookup yields no entity.
            WorkCenterJobTrackingSO WorkCenterJobTrackingSO = new WorkCenterJobTrackingSO();
            try

            {
                // If the controller returns null, the translate method's null guard skips all
                // copying, so the caller receives a service object with default values rather than
                // null.
                WorkCenterJobTracking WorkCenterJobTrackingBE = new WorkCenterJobTrackingDataController().GetOne(id);
                TranslateWorkCenterJobTrackingBusinessEntityToServiceObject(WorkCenterJobTrackingBE, ref WorkCenterJobTrackingSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // error is logged here once and then still reaches the caller.
                throw;
            }

            return WorkCenterJobTrackingSO;
        }

        /// <summary>
        /// The list parameter is passed to the controller unchanged; a null list is not checked
        /// here.
        /// </summary>
        public List<WorkCenterJobTrackingSO> GetManyWorkCenterJobTracking(List<long> id)
        {
            List<WorkCenterJobTrackingSO> SOList = new List<WorkCenterJobTrackingSO>();
            try
            {
                List<WorkCenterJobTracking> BEList = new WorkCenterJobTrackingDataController().GetMany(id);
                // The result follows the order and count of the list the controller returns, which
                // is not matched back against the requested ids, so a missing id simply yields a
                // shorter list.
                foreach (WorkCenterJobTracking be in BEList)
                {
                    WorkCenterJobTrackingSO WorkCenterJobTrackingSO = new WorkCenterJobTrackingSO();
                    TranslateWorkCenterJobTrackingBusinessEntityToServiceObject(be, ref WorkCenterJobTrackingSO);
                    SOList.Add(WorkCenterJobTrackingSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SOList;
        }

        /// <summary>
        /// Same translation loop as the many-id lookup, but over every record the controller
        /// returns.
        /// </summary>
        public List<WorkCenterJobTrackingSO> GetAllWorkCenterJobTracking()
        {
            List<WorkCenterJobTrackingSO> SOList = new List<WorkCenterJobTrackingSO>();
            try
            {
                List<WorkCenterJobTracking> BEList = new WorkCenterJobTrackingDataController().GetAll();
                foreach (WorkCenterJobTracking be in BEList)
                {
                    WorkCenterJobTrackingSO WorkCenterJobTrackingSO = new WorkCenterJobTrackingSO();
                    TranslateWorkCenterJobTrackingBusinessEntityToServiceObject(be, ref WorkCenterJobTrackingSO);
                    SOList.Add(WorkCenterJobTrackingSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SOList;
        }

        /// <summary>
        /// Returns the same object it was given, updated in place, rather than a new copy.
        /// </summary>
        public WorkCenterJobTrackingSO InsertWorkCenterJobTracking(WorkCenterJobTrackingSO workCenterJobTracking)
        {
            try
            {
                WorkCenterJobTracking WorkCenterJobTrackingBE = new WorkCenterJobTracking();

                // All sixteen fields are copied, including the id and audit fields, so the values
                // the caller holds in them are what the controller receives.
                TranslateWorkCenterJobTrackingServiceObjectToBusinessEntity(workCenterJobTracking, ref WorkCenterJobTrackingBE);

                WorkCenterJobTracking BEOut = new WorkCenterJobTrackingDataController().InsertOne(WorkCenterJobTrackingBE);

                // Only the creator, creation time and id are copied back from the inserted entity;
                // any other value the controller may have changed is not reflected in the returned
                // object.
                workCenterJobTracking.CreatedBy = BEOut.CreatedBy;
                workCenterJobTracking.CreatedOn = BEOut.CreatedOn;
                workCenterJobTracking.WorkCenterJobTrackingID = BEOut.WorkCenterJobTrackingID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }

            return workCenterJobTracking;
        }

        /// <summary>
        /// Unlike the single insert, the caller's objects are not updated; the result is a new list
        /// built from the entities the controller returns.
        /// </summary>
        public List<WorkCenterJobTrackingSO> InsertManyWorkCenterJobTracking(List<WorkCenterJobTrackingSO> workCenterJobTracking)
        {
            List<WorkCenterJobTrackingSO> SOList = new List<WorkCenterJobTrackingSO>();
            try
            {
                List<WorkCenterJobTracking> BEList = new List<WorkCenterJobTracking>();
                // A null input list makes the foreach throw, which is logged and rethrown like any
                // other failure.
                foreach (WorkCenterJobTrackingSO so in workCenterJobTracking)
                {
                    WorkCenterJobTracking WorkCenterJobTrackingBE = new WorkCenterJobTracking();
                    TranslateWorkCenterJobTrackingServiceObjectToBusinessEntity(so, ref WorkCenterJobTrackingBE);
                    BEList.Add(WorkCenterJobTrackingBE);
                }
                // The whole batch goes to the controller in one call, after every item has been
                // translated.
                List<WorkCenterJobTracking> BEOut = new WorkCenterJobTrackingDataController().InsertMany(BEList);
                // The output mirrors the order and length of the controller's returned list, not
                // the input list.
                foreach (WorkCenterJobTracking be in BEOut)
                {
                    WorkCenterJobTrackingSO WorkCenterJobTrackingSO = new WorkCenterJobTrackingSO();
                    TranslateWorkCenterJobTrackingBusinessEntityToServiceObject(be, ref WorkCenterJobTrackingSO);
                    SOList.Add(WorkCenterJobTrackingSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SOList;
        }

        /// <summary>
        /// Nothing is returned, so the caller does not see any values the controller might set
        /// while updating.
        /// </summary>
        public void UpdateWorkCenterJobTracking(WorkCenterJobTrackingSO workCenterJobTracking)
        {
            try
            {
                WorkCenterJobTracking WorkCenterJobTrackingBE = new WorkCenterJobTracking();

                // Every field, audit fields included, is taken from the caller's object.
                TranslateWorkCenterJobTrackingServiceObjectToBusinessEntity(workCenterJobTracking, ref WorkCenterJobTrackingBE);

                new WorkCenterJobTrackingDataController().UpdateOne(WorkCenterJobTrackingBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// Translates every item first and then sends the whole list to the controller in a single
        /// call.
        /// </summary>
        public void UpdateManyWorkCenterJobTracking(List<WorkCenterJobTrackingSO> workCenterJobTracking)
        {
            try
            {
                List<WorkCenterJobTracking> BEList = new List<WorkCenterJobTracking>();
                foreach (WorkCenterJobTrackingSO so in workCenterJobTracking)
                {
                    WorkCenterJobTracking WorkCenterJobTrackingBE = new WorkCenterJobTracking();
                    TranslateWorkCenterJobTrackingServiceObjectToBusinessEntity(so, ref WorkCenterJobTrackingBE);
                    BEList.Add(WorkCenterJobTrackingBE);
                }

                new WorkCenterJobTrackingDataController().UpdateMany(BEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Takes a full service object rather than an id; all its fields are translated before the
        /// entity is handed to the controller.
        /// </summary>
        public void DeleteWorkCenterJobTracking(WorkCenterJobTrackingSO workCenterJobTracking)
        {
            try
            {
                WorkCenterJobTracking WorkCenterJobTrackingBE = new WorkCenterJobTracking();

                TranslateWorkCenterJobTrackingServiceObjectToBusinessEntity(workCenterJobTracking, ref WorkCenterJobTrackingBE);

                new WorkCenterJobTrackingDataController().DeleteOne(WorkCenterJobTrackingBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the complete entity list before making one controller call for the whole batch.
        /// </summary>
        public void DeleteManyWorkCenterJobTracking(List<WorkCenterJobTrackingSO> workCenterJobTracking)
        {
            try
            {
                List<WorkCenterJobTracking> BEList = new List<WorkCenterJobTracking>();
                foreach (WorkCenterJobTrackingSO so in workCenterJobTracking)
                {
                    WorkCenterJobTracking WorkCenterJobTrackingBE = new WorkCenterJobTracking();
                    TranslateWorkCenterJobTrackingServiceObjectToBusinessEntity(so, ref WorkCenterJobTrackingBE);
                    BEList.Add(WorkCenterJobTrackingBE);
                }

                new WorkCenterJobTrackingDataController().DeleteMany(BEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The search parameter is passed to the controller as is; the result is a new list of
        /// translated service objects in the order the controller returns.
        /// </summary>
        public List<WorkCenterJobTrackingSO> WorkCenterJobTrackingSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<WorkCenterJobTrackingSO> WorkCenterJobTrackingSOList = new List<WorkCenterJobTrackingSO>();
                List<WorkCenterJobTracking> WorkCenterJobTrackingBEList = new WorkCenterJobTrackingDataController().Search(parameter);
                foreach (WorkCenterJobTracking item in WorkCenterJobTrackingBEList)
                {
                    WorkCenterJobTrackingSO WorkCenterJobTrackingSO = new WorkCenterJobTrackingSO();
                    TranslateWorkCenterJobTrackingBusinessEntityToServiceObject(item, ref WorkCenterJobTrackingSO);
                    WorkCenterJobTrackingSOList.Add(WorkCenterJobTrackingSO);
                }
                // Returning inside the try means translation errors as well as controller errors
                // are logged and rethrown.
                return WorkCenterJobTrackingSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same shape as the batch insert: translate all inputs, make one controller call, and
        /// translate the returned entities into new service objects.
        /// </summary>
        public List<WorkCenterJobTrackingSO> ProcessManyWorkCenterJobTrackingXML(List<WorkCenterJobTrackingSO> items)
        {
            List<WorkCenterJobTrackingSO> SOList = new List<WorkCenterJobTrackingSO>();
            try
            {
                List<WorkCenterJobTracking> BEList = new List<WorkCenterJobTracking>();
                foreach (WorkCenterJobTrackingSO so in items)
                {
                    WorkCenterJobTracking WorkCenterJobTrackingBE = new WorkCenterJobTracking();
                    TranslateWorkCenterJobTrackingServiceObjectToBusinessEntity(so, ref WorkCenterJobTrackingBE);
                    BEList.Add(WorkCenterJobTrackingBE);
                }
                // The caller's objects are not updated; only the returned list reflects the
                // controller's results.
                List<WorkCenterJobTracking> BEOut = new WorkCenterJobTrackingDataController().ProcessManyWorkCenterJobTrackingXML(BEList);
                foreach (WorkCenterJobTracking be in BEOut)
                {
                    WorkCenterJobTrackingSO WorkCenterJobTrackingSO = new WorkCenterJobTrackingSO();
                    TranslateWorkCenterJobTrackingBusinessEntityToServiceObject(be, ref WorkCenterJobTrackingSO);
                    SOList.Add(WorkCenterJobTrackingSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SOList;
        }

        /// <summary>
        /// Copies the same sixteen properties one by one; a property added to either type must be
        /// added here and in the reverse method, or it will silently be dropped.
        /// </summary>
        private void TranslateWorkCenterJobTrackingBusinessEntityToServiceObject(WorkCenterJobTracking _objBE, ref WorkCenterJobTrackingSO _objSO)
        {

            // When either side is null nothing is copied and no error is raised, so a null entity
            // leaves the target holding whatever it already had.
            if (_objBE != null && _objSO != null)
            {
                // The ref parameter is never reassigned, so the object the caller passed in is
                // filled in place.
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkCenterJobTrackingID = _objBE.WorkCenterJobTrackingID;
                _objSO.WorkCenterTypeID = _objBE.WorkCenterTypeID;
                _objSO.WorkCenterID = _objBE.WorkCenterID;
                _objSO.WorkCenterRoutingID = _objBE.WorkCenterRoutingID;
                _objSO.AnalysisLocationID = _objBE.AnalysisLocationID;
                _objSO.JobID = _objBE.JobID;
                _objSO.ConnectingString = _objBE.ConnectingString;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.IsValid = _objBE.IsValid;
                _objSO.Flags = _objBE.Flags;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Mirror of the entity-to-service copy, with the same sixteen properties in the same
        /// order.
        /// </summary>
        private void TranslateWorkCenterJobTrackingServiceObjectToBusinessEntity(WorkCenterJobTrackingSO _objSO, ref WorkCenterJobTracking _objBE)
        {
            // Skips all copying when either object is null, leaving the entity with its default
            // values.
            if (_objBE != null && _objSO != null)
            {
                // Identity and audit fields are copied too, so the entity carries exactly what the
                // caller set in them.
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkCenterJobTrackingID = _objSO.WorkCenterJobTrackingID;
                _objBE.WorkCenterTypeID = _objSO.WorkCenterTypeID;
                _objBE.WorkCenterID = _objSO.WorkCenterID;
                _objBE.WorkCenterRoutingID = _objSO.WorkCenterRoutingID;
                _objBE.AnalysisLocationID = _objSO.AnalysisLocationID;
                _objBE.JobID = _objSO.JobID;
                _objBE.ConnectingString = _objSO.ConnectingString;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.IsValid = _objSO.IsValid;
                _objBE.Flags = _objSO.Flags;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
