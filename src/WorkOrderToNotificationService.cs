/*
 * Gives callers create, read, update, delete, search and batch XML processing for
 * work-order-to-notification records by mapping each WorkOrderToNotificationSO to a
 * WorkOrderToNotification entity and back around a WorkOrderToNotificationDataController call.
 * Each public method translates inputs with
 * TranslateWorkOrderToNotificationServiceObjectToBusinessEntity, creates a controller just for
 * that call, and turns returned entities back into service objects with
 * TranslateWorkOrderToNotificationBusinessEntityToServiceObject. The class keeps no fields, so
 * nothing carries over between calls and the methods need no calling order. Every method sends any
 * exception to BVLogger and then rethrows it as-is.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so a caller may keep one instance or create one per call without changing
    /// behaviour as far as this class is concerned.
    /// </summary>
    public class WorkOrderToNotificationService
    {
        /// <summary>
        /// Always returns an object: when GetOne yields null, the translator's guard skips every
        /// assignment and the caller receives a default-valued WorkOrderToNotificationSO, so a
        /// missing id cannot be detected by a null check.
        /// </summary>
        public WorkOrderToNotificationSO GetWorkOrderToNotificationByWorkOrderToNotificationID(int id)
        {
            // Declared outside the try so it is both the copy target and the value returned once
            // the try completes.
            WorkOrderToNotificationSO WorkOrderToNotification_SO = new WorkOrderToNotificationSO();
            try
            {
                WorkOrderToNotification beWorkOrderToNotification = new WorkOrderToNotificationDataController().GetOne(id);

                // The ref argument is the object created above; the translator fills it in place,
                // so the reference returned afterwards is that same object.
                TranslateWorkOrderToNotificationBusinessEntityToServiceObject(beWorkOrderToNotification, ref WorkOrderToNotification_SO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderToNotificationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // Logging happens before the rethrow, so each failure is recorded once here even
                // if a caller also catches and logs it; the bare throw keeps the original stack
                // trace.
                throw;
            }
            return WorkOrderToNotification_SO;
        }

        /// <summary>
        /// Builds one service object per entity in the order GetMany yields them; the id list is
        /// passed through untouched, and a null list or a controller failure surfaces as a logged
        /// and rethrown exception.
        /// </summary>
        public List<WorkOrderToNotificationSO> GetManyWorkOrderToNotification(List<int> id)
        {
            List<WorkOrderToNotificationSO> lstSOWorkOrderToNotification = new List<WorkOrderToNotificationSO>();
            try
            {
                foreach (WorkOrderToNotification beWorkOrderToNotification in new WorkOrderToNotificationDataController().GetMany(id))
                {
                    // Each iteration needs its own instance; adding one shared object would make
                    // every list entry the same reference holding the last row's values.
                    WorkOrderToNotificationSO soWorkOrderToNotification = new WorkOrderToNotificationSO();
                    TranslateWorkOrderToNotificationBusinessEntityToServiceObject(beWorkOrderToNotification, ref soWorkOrderToNotification);

                    lstSOWorkOrderToNotification.Add(soWorkOrderToNotification);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderToNotificationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSOWorkOrderToNotification;
        }

        /// <summary>
        /// Fetches every record through GetAll and converts all of them before returning, so the
        /// full set is held in memory as service objects at once; an empty sequence yields an empty
        /// list, not null.
        /// </summary>
        public List<WorkOrderToNotificationSO> GetAllWorkOrderToNotification()
        {
            List<WorkOrderToNotificationSO> lstSOWorkOrderToNotification = new List<WorkOrderToNotificationSO>();
            try
            {
                // A null entity in the controller's sequence is not skipped from the list: it
                // produces a default-valued service object because the translator does nothing for
                // null input.
                foreach (WorkOrderToNotification beWorkOrderToNotification in new WorkOrderToNotificationDataController().GetAll())
                {
                    WorkOrderToNotificationSO soWorkOrderToNotification = new WorkOrderToNotificationSO();
                    TranslateWorkOrderToNotificationBusinessEntityToServiceObject(beWorkOrderToNotification, ref soWorkOrderToNotification);

                    lstSOWorkOrderToNotification.Add(soWorkOrderToNotification);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderToNotificationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSOWorkOrderToNotification;
        }

        /// <summary>
        /// Returns the caller's own argument, updated in place, rather than a fresh object, so any
        /// reference the caller holds sees the new id immediately.
        /// </summary>
        public WorkOrderToNotificationSO InsertWorkOrderToNotification(WorkOrderToNotificationSO WorkOrderToNotification)
        {
            try
            {
                WorkOrderToNotification beWorkOrderToNotification = new WorkOrderToNotification();
                TranslateWorkOrderToNotificationServiceObjectToBusinessEntity(WorkOrderToNotification, ref beWorkOrderToNotification);

                // The local variable is replaced by InsertOne's result, so the three values copied
                // back below come from the entity the controller returned, not from the one sent
                // in.
                beWorkOrderToNotification = new WorkOrderToNotificationDataController().InsertOne(beWorkOrderToNotification);

                // Only CreatedBy, CreatedOn and the id are copied back. Example: sending
                // WorkOrderToNotificationID 0 with Detail set, and receiving an entity with id 7,
                // leaves the caller's object with id 7 and the returned creation fields, while
                // Detail, StatusID and the update fields stay as the caller sent them.
                WorkOrderToNotification.CreatedBy = beWorkOrderToNotification.CreatedBy;
                WorkOrderToNotification.CreatedOn = beWorkOrderToNotification.CreatedOn;
                WorkOrderToNotification.WorkOrderToNotificationID = beWorkOrderToNotification.WorkOrderToNotificationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderToNotificationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Execution reaches this return only when the try finished, since the catch always
            // rethrows.
            return WorkOrderToNotification;

        }

        /// <summary>
        /// Returns new service objects made from InsertMany's output rather than the caller's list,
        /// so callers must read the returned list to see assigned values. All items are translated
        /// before the single InsertMany call, so an exception during translation means InsertMany
        /// is never called.
        /// </summary>
        public List<WorkOrderToNotificationSO> InsertManyWorkOrderToNotification(List<WorkOrderToNotificationSO> WorkOrderToNotification)
        {
            List<WorkOrderToNotificationSO> lstSOWorkOrderToNotification = new List<WorkOrderToNotificationSO>();
            try
            {
                List<WorkOrderToNotification> lstBEWorkOrderToNotification = new List<WorkOrderToNotification>();
                foreach (WorkOrderToNotificationSO item in WorkOrderToNotification)
                {
                    // A null element in the input list is not rejected here: the translator skips
                    // it and a default-valued entity is added to the batch in its place.
                    WorkOrderToNotification beWorkOrderToNotification = new WorkOrderToNotification();
                    TranslateWorkOrderToNotificationServiceObjectToBusinessEntity(item, ref beWorkOrderToNotification);

                    lstBEWorkOrderToNotification.Add(beWorkOrderToNotification);
                }

                // The returned list's length and order follow InsertMany's result sequence, not
                // the input list.
                foreach (WorkOrderToNotification beWorkOrderToNotification in new WorkOrderToNotificationDataController().InsertMany(lstBEWorkOrderToNotification))
                {
                    WorkOrderToNotificationSO soWorkOrderToNotification = new WorkOrderToNotificationSO();
                    TranslateWorkOrderToNotificationBusinessEntityToServiceObject(beWorkOrderToNotification, ref soWorkOrderToNotification);

                    lstSOWorkOrderToNotification.Add(soWorkOrderToNotification);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderToNotificationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSOWorkOrderToNotification;
        }

        /// <summary>
        /// The full service object is mapped, audit fields included, so the entity handed to
        /// UpdateOne mirrors every mapped field of the caller's object; nothing is returned, so
        /// values the data layer sets are not passed back.
        /// </summary>
        public void UpdateWorkOrderToNotification(WorkOrderToNotificationSO WorkOrderToNotification)
        {
            try
            {
                WorkOrderToNotification beWorkOrderToNotification = new WorkOrderToNotification();
                TranslateWorkOrderToNotificationServiceObjectToBusinessEntity(WorkOrderToNotification, ref beWorkOrderToNotification);

                // The controller is the only place that decides how the record is matched and
                // written.
                new WorkOrderToNotificationDataController().UpdateOne(beWorkOrderToNotification);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderToNotificationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts the whole list first and then makes one UpdateMany call; a null list throws at
        /// the foreach and is logged and rethrown like any other failure.
        /// </summary>
        public void UpdateManyWorkOrderToNotification(List<WorkOrderToNotificationSO> WorkOrderToNotification)
        {
            try
            {
                List<WorkOrderToNotification> lstBEWorkOrderToNotification = new List<WorkOrderToNotification>();
                foreach (WorkOrderToNotificationSO item in WorkOrderToNotification)
                {
                    WorkOrderToNotification beWorkOrderToNotification = new WorkOrderToNotification();
                    TranslateWorkOrderToNotificationServiceObjectToBusinessEntity(item, ref beWorkOrderToNotification);

                    lstBEWorkOrderToNotification.Add(beWorkOrderToNotification);
                }
                // All entities go to UpdateMany together, in input order.
                new WorkOrderToNotificationDataController().UpdateMany(lstBEWorkOrderToNotification);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderToNotificationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Every mapped field is translated even though only the entity reaches DeleteOne; this
        /// method leaves it to the controller which fields identify the record.
        /// </summary>
        public void DeleteWorkOrderToNotification(WorkOrderToNotificationSO WorkOrderToNotification)
        {
            try
            {
                WorkOrderToNotification beWorkOrderToNotification = new WorkOrderToNotification();
                TranslateWorkOrderToNotificationServiceObjectToBusinessEntity(WorkOrderToNotification, ref beWorkOrderToNotification);

                // No result is returned, so callers get no count of rows affected from this
                // method.
                new WorkOrderToNotificationDataController().DeleteOne(beWorkOrderToNotification);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderToNotificationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same shape as UpdateManyWorkOrderToNotification: translate the whole list, then one
        /// DeleteMany call; null elements become default-valued entities in the batch.
        /// </summary>
        public void DeleteManyWorkOrderToNotification(List<WorkOrderToNotificationSO> WorkOrderToNotification)
        {
            try
            {
                List<WorkOrderToNotification> lstBEWorkOrderToNotification = new List<WorkOrderToNotification>();

                foreach (WorkOrderToNotificationSO item in WorkOrderToNotification)
                {
                    WorkOrderToNotification beWorkOrderToNotification = new WorkOrderToNotification();
                    TranslateWorkOrderToNotificationServiceObjectToBusinessEntity(item, ref beWorkOrderToNotification);

                    lstBEWorkOrderToNotification.Add(beWorkOrderToNotification);
                }
                // The batch is passed only after every item has been translated.
                new WorkOrderToNotificationDataController().DeleteMany(lstBEWorkOrderToNotification);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderToNotificationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller unchecked; the list is created and returned
        /// inside the try, so a failure never yields a partial result, only a logged rethrow.
        /// </summary>
        public List<WorkOrderToNotificationSO> WorkOrderToNotificationSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<WorkOrderToNotificationSO> lstWorkOrderToNotificationSO = new List<WorkOrderToNotificationSO>();

                foreach (BraveNor.LIMS.DAL.BusinessEntities.WorkOrderToNotification beWorkOrderToNotification in new WorkOrderToNotificationDataController().Search(parameter))
                {
                    WorkOrderToNotificationSO soWorkOrderToNotification = new WorkOrderToNotificationSO();

                    TranslateWorkOrderToNotificationBusinessEntityToServiceObject(beWorkOrderToNotification, ref soWorkOrderToNotification);

                    lstWorkOrderToNotificationSO.Add(soWorkOrderToNotification);
                }

                // Returning from within the try means no code after the catch is needed; the catch
                // always rethrows.
                return lstWorkOrderToNotificationSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderToNotificationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Round-trips a batch through the controller's ProcessManyWorkOrderToNotificationXML:
        /// inputs are all translated first, then the output list is built from the entities the
        /// controller returns, so its contents come from the data layer rather than from the items
        /// passed in.
        /// </summary>
        public List<WorkOrderToNotificationSO> ProcessManyWorkOrderToNotificationXML(List<WorkOrderToNotificationSO> items)
        {
            List<WorkOrderToNotificationSO> WOnSO = new List<WorkOrderToNotificationSO>();
            try
            {
                // Declared inside the try, so a failure while building it is logged and rethrown
                // before the controller is called.
                List<BraveNor.LIMS.DAL.BusinessEntities.WorkOrderToNotification> WOnBE = new List<WorkOrderToNotification>();

                foreach (WorkOrderToNotificationSO item in items)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.WorkOrderToNotification WOn = new WorkOrderToNotification();
                    TranslateWorkOrderToNotificationServiceObjectToBusinessEntity(item, ref WOn);

                    WOnBE.Add(WOn);
                }

                // Each returned entity gets its own new service object, in the order the
                // controller yields them.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.WorkOrderToNotification WOn in new WorkOrderToNotificationDataController().ProcessManyWorkOrderToNotificationXML(WOnBE))
                {
                    WorkOrderToNotificationSO soWOn = new WorkOrderToNotificationSO();
                    TranslateWorkOrderToNotificationBusinessEntityToServiceObject(WOn, ref soWOn);

                    WOnSO.Add(soWOn);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderToNotificationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WOnSO;
        }
        /// <summary>
        /// Copies the same 13 properties as the reverse translator, one assignment each; a property
        /// added to both types must be added in both translators, or its value is lost at this
        /// boundary. If either argument is null, nothing is copied, which is how null entities turn
        /// into default-valued service objects.
        /// </summary>
        private void TranslateWorkOrderToNotificationBusinessEntityToServiceObject(WorkOrderToNotification _objBE, ref WorkOrderToNotificationSO _objSO)
        {

            // The guard also covers a null target, so no assignment here can throw a null
            // reference.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkOrderToNotificationID = _objBE.WorkOrderToNotificationID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.Detail = _objBE.Detail;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.Active = _objBE.Active;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirrors the translator above, including the id and all audit fields, so whatever values
        /// the caller supplies for them are sent to the data layer unchanged.
        /// </summary>
        private void TranslateWorkOrderToNotificationServiceObjectToBusinessEntity(WorkOrderToNotificationSO _objSO, ref WorkOrderToNotification _objBE)
        {

            // A null service object leaves the new entity at its defaults instead of throwing; the
            // batch methods rely on this when an input list contains null entries.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkOrderToNotificationID = _objSO.WorkOrderToNotificationID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.Detail = _objSO.Detail;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.Active = _objSO.Active;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
