/*
 * Provides the same service layer for SQC actions, with reads, inserts, updates, deletes, search
 * and a bulk ProcessManySQCActionXML pass. It translates ServiceObjects.SQCActionSO to
 * DAL.BusinessEntities.SQCAction, hands the work to a new SQCActionDataController, and maps
 * returned entities back into service objects. Two private mappers carry eleven properties in each
 * direction; unlike the rule entity, these have no StageID or Active. The class has no fields, and
 * each public method logs failures through Utilities.BVLogger and then rethrows them.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class keeps no state; every method makes its own data controller, so calls are
    /// independent and may come in any order.
    /// </summary>
    public class SQCActionService
    {
        /// <summary>
        /// Returns a fresh SQCActionSO that stays at its default values when the controller returns
        /// null, because the mapper skips a null entity. Absence therefore shows as an unset
        /// SQCActionID, not as a null reference.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.SQCActionSO GetSQCActionBySQCActionID(int id)
        {
            ServiceObjects.SQCActionSO objSO = new ServiceObjects.SQCActionSO();
            try
            {
                DAL.BusinessEntities.SQCAction objBE = new DAL.BusinessLogic.SQCActionDataController().GetOne(id);
                this.TranslateSQCActionBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // The rethrow after logging preserves the original stack trace for the caller.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Builds one new service object per entity returned for the requested IDs, in the
        /// controller's order. An empty result returns an empty list.
        /// </summary>
        public List<ServiceObjects.SQCActionSO> GetManySQCAction(List<int> id)
        {
            List<ServiceObjects.SQCActionSO> lstSO = new List<ServiceObjects.SQCActionSO>();
            try
            {
                List<DAL.BusinessEntities.SQCAction> lstBE = new DAL.BusinessLogic.SQCActionDataController().GetMany(id);
                foreach (DAL.BusinessEntities.SQCAction objBE in lstBE)
                {
                    ServiceObjects.SQCActionSO objSO = new ServiceObjects.SQCActionSO();
                    this.TranslateSQCActionBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Maps every action the controller returns. Because the list exists before the try, an
        /// empty store yields an empty list rather than null.
        /// </summary>
        public List<ServiceObjects.SQCActionSO> GetAllSQCAction()
        {
            List<ServiceObjects.SQCActionSO> lstSO = new List<ServiceObjects.SQCActionSO>();
            try
            {
                List<DAL.BusinessEntities.SQCAction> lstBE = new DAL.BusinessLogic.SQCActionDataController().GetAll();
                foreach (DAL.BusinessEntities.SQCAction objBE in lstBE)
                {
                    ServiceObjects.SQCActionSO objSO = new ServiceObjects.SQCActionSO();
                    this.TranslateSQCActionBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSO;
        }

        /// <summary>
        /// Inserts a translated copy, then writes only CreatedBy, CreatedOn and SQCActionID from
        /// the returned entity back onto the argument. It returns that same instance, so the
        /// caller's object is changed in place.
        /// </summary>
        public ServiceObjects.SQCActionSO InsertSQCAction(ServiceObjects.SQCActionSO SQCAction)
        {
            try
            {
                DAL.BusinessEntities.SQCAction objBE = new DAL.BusinessEntities.SQCAction();
                this.TranslateSQCActionServiceObjectToBusinessEntity(SQCAction, ref objBE);

                DAL.BusinessEntities.SQCAction objBEUpdated = new DAL.BusinessLogic.SQCActionDataController().InsertOne(objBE);
                // A null return from InsertOne fails on this dereference, and the exception is
                // logged and rethrown like any other.
                SQCAction.CreatedBy = objBEUpdated.CreatedBy;
                SQCAction.CreatedOn = objBEUpdated.CreatedOn;
                SQCAction.SQCActionID = objBEUpdated.SQCActionID;

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SQCAction;
        }

        /// <summary>
        /// Leaves the inputs untouched and returns new objects mapped from InsertMany's result. If
        /// the controller returns three entities for two inputs, the caller gets three objects.
        /// </summary>
        public List<ServiceObjects.SQCActionSO> InsertManySQCAction(List<ServiceObjects.SQCActionSO> SQCAction)
        {
            List<ServiceObjects.SQCActionSO> lstSO = new List<ServiceObjects.SQCActionSO>();
            try
            {
                List<DAL.BusinessEntities.SQCAction> lstBE = new List<DAL.BusinessEntities.SQCAction>();

                // Iterating a null list throws here and is logged and rethrown. An empty list is
                // still sent to InsertMany.
                foreach (ServiceObjects.SQCActionSO objSO in SQCAction)
                {
                    DAL.BusinessEntities.SQCAction objBE = new DAL.BusinessEntities.SQCAction();

                    this.TranslateSQCActionServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }

                List<DAL.BusinessEntities.SQCAction> lstBEUpdated = new DAL.BusinessLogic.SQCActionDataController().InsertMany(lstBE);
                foreach (DAL.BusinessEntities.SQCAction objBEUpdated in lstBEUpdated)
                {
                    ServiceObjects.SQCActionSO objSO = new ServiceObjects.SQCActionSO();
                    this.TranslateSQCActionBusinessEntityToServiceObject(objBEUpdated, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Sends UpdateOne an entity built from every field of the argument, including SQCActionID
        /// and the audit fields. No value from the update comes back to the caller.
        /// </summary>
        public void UpdateSQCAction(ServiceObjects.SQCActionSO SQCAction)
        {
            try
            {
                DAL.BusinessEntities.SQCAction objBE = new DAL.BusinessEntities.SQCAction();
                this.TranslateSQCActionServiceObjectToBusinessEntity(SQCAction, ref objBE);
                new DAL.BusinessLogic.SQCActionDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts all items first and then issues one UpdateMany call for the whole batch.
        /// </summary>
        public void UpdateManySQCAction(List<ServiceObjects.SQCActionSO> SQCAction)
        {
            try
            {
                List<DAL.BusinessEntities.SQCAction> lstBE = new List<DAL.BusinessEntities.SQCAction>();

                foreach (ServiceObjects.SQCActionSO objSO in SQCAction)
                {
                    DAL.BusinessEntities.SQCAction objBE = new DAL.BusinessEntities.SQCAction();

                    // A null element passes through the mapper untouched, so a default-valued
                    // entity enters the batch in its place.
                    this.TranslateSQCActionServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                new DAL.BusinessLogic.SQCActionDataController().UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteOne receives the whole translated entity, not only SQCActionID.
        /// </summary>
        public void DeleteSQCAction(ServiceObjects.SQCActionSO SQCAction)
        {
            try
            {
                DAL.BusinessEntities.SQCAction objBE = new DAL.BusinessEntities.SQCAction();

                this.TranslateSQCActionServiceObjectToBusinessEntity(SQCAction, ref objBE);
                new DAL.BusinessLogic.SQCActionDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same translate-all-then-one-call pattern as UpdateManySQCAction, with the same
        /// handling of null lists and null elements.
        /// </summary>
        public void DeleteManySQCAction(List<ServiceObjects.SQCActionSO> SQCAction)
        {
            try
            {
                List<DAL.BusinessEntities.SQCAction> lstBE = new List<DAL.BusinessEntities.SQCAction>();

                foreach (ServiceObjects.SQCActionSO objSO in SQCAction)
                {
                    DAL.BusinessEntities.SQCAction objBE = new DAL.BusinessEntities.SQCAction();

                    this.TranslateSQCActionServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                new DAL.BusinessLogic.SQCActionDataController().DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Forwards the search parameter unchanged and maps each returned entity into a new service
        /// object. The list is returned from inside the try.
        /// </summary>
        public List<ServiceObjects.SQCActionSO> SQCActionSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<ServiceObjects.SQCActionSO> lstSO = new List<ServiceObjects.SQCActionSO>();
                List<DAL.BusinessEntities.SQCAction> lstBE = new DAL.BusinessLogic.SQCActionDataController().Search(parameter);
                foreach (DAL.BusinessEntities.SQCAction objBE in lstBE)
                {
                    ServiceObjects.SQCActionSO objSO = new ServiceObjects.SQCActionSO();
                    this.TranslateSQCActionBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
                return lstSO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates all items, passes them in one call to the controller's
        /// ProcessManySQCActionXML, and maps its result into new objects. The output count and
        /// order follow the controller, not the input list.
        /// </summary>
        public List<ServiceObjects.SQCActionSO> ProcessManySQCActionXML(List<ServiceObjects.SQCActionSO> items)
        {
            List<ServiceObjects.SQCActionSO> lstSO = new List<ServiceObjects.SQCActionSO>();
            try
            {
                List<DAL.BusinessEntities.SQCAction> lstBE = new List<DAL.BusinessEntities.SQCAction>();
                foreach (ServiceObjects.SQCActionSO objSO in items)
                {
                    DAL.BusinessEntities.SQCAction objBE = new DAL.BusinessEntities.SQCAction();
                    this.TranslateSQCActionServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }

                List<DAL.BusinessEntities.SQCAction> lstBEUpdated = new DAL.BusinessLogic.SQCActionDataController().ProcessManySQCActionXML(lstBE);
                foreach (DAL.BusinessEntities.SQCAction objBEUpdated in lstBEUpdated)
                {
                    ServiceObjects.SQCActionSO objSO = new ServiceObjects.SQCActionSO();
                    this.TranslateSQCActionBusinessEntityToServiceObject(objBEUpdated, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }
        /// <summary>
        /// Copies the eleven action properties and makes no change when either side is null. A
        /// property added to the entity or the service object must be added here and in the reverse
        /// mapper, or it is lost in that direction.
        /// </summary>
        private void TranslateSQCActionBusinessEntityToServiceObject(DAL.BusinessEntities.SQCAction _objBE, ref ServiceObjects.SQCActionSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SQCActionID = _objBE.SQCActionID;
                _objSO.Name = _objBE.Name;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Reverse of the mapper above. It copies SQCActionID and the audit fields exactly as
        /// supplied, so whatever the caller places there is what the controller receives.
        /// </summary>
        private void TranslateSQCActionServiceObjectToBusinessEntity(ServiceObjects.SQCActionSO _objSO, ref DAL.BusinessEntities.SQCAction _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SQCActionID = _objSO.SQCActionID;
                _objBE.Name = _objSO.Name;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
