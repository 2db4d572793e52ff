/*
 * Exposes control-limit records to callers as ControlLimitSO objects while the data controller
 * works with ControlLimit entities. Every public method follows one path: translate incoming
 * service objects into entities, hand them to a fresh ControlLimitDataController, then translate
 * returned entities back into new service objects. The two private translators copy the same
 * thirteen properties in opposite directions, so a property added to one side must be added to
 * both. Failures are logged and rethrown, so callers still see the original exception. The class
 * has no fields, so calls share no state and can be made in any order.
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
    /// Holds no fields; each method builds its own controller, so separate calls never share a
    /// connection or cache through this class.
    /// </summary>
    public class ControlLimitService
    {
        /// <summary>
        /// Returns a new ControlLimitSO rather than null: if the controller yields null for an
        /// unknown id, the translator skips copying and the caller gets an object with default
        /// property values.
        /// </summary>
        public ControlLimitSO GetControlLimitByControlLimitID(Int64 id)
        {
            ControlLimitSO oSO = new ControlLimitSO();
            try
            {
                ControlLimit oBE = new ControlLimitDataController().GetOne(id);
                TranslateControlLimitBusinessEntityToServiceObject(oBE, ref oSO);
            }
            catch (Exception ex)
            {
                // Logs with the runtime namespace appended, then rethrows.
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitService Class -> " + GetType().Namespace, ex);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
            return oSO;
        }
        /// <summary>
        /// Results follow the order and count of the list the controller returns, not of the id
        /// list passed in.
        /// </summary>
        public List<ControlLimitSO> GetManyControlLimit(List<Int64> id)
        {
            List<ControlLimitSO> lstSO = new List<ControlLimitSO>();
            try
            {
                List<ControlLimit> lstBE = new ControlLimitDataController().GetMany(id);
                foreach (var oBE in lstBE)
                {
                    ControlLimitSO oSO = new ControlLimitSO();
                    TranslateControlLimitBusinessEntityToServiceObject(oBE, ref oSO);
                    lstSO.Add(oSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitService Class -> " + GetType().Namespace, ex);
                throw;
            }
            return lstSO;
        }
        /// <summary>
        /// Each entity the controller returns is wrapped in a new ControlLimitSO; an empty result
        /// gives an empty list, never null.
        /// </summary>
        public List<ControlLimitSO> GetAllControlLimit()
        {
            List<ControlLimitSO> lstSO = new List<ControlLimitSO>();
            try
            {
                List<ControlLimit> lstBE = new ControlLimitDataController().GetAll();
                foreach (var oBE in lstBE)
                {
                    ControlLimitSO oSO = new ControlLimitSO();
                    TranslateControlLimitBusinessEntityToServiceObject(oBE, ref oSO);
                    lstSO.Add(oSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitService Class -> " + GetType().Namespace, ex);
                throw;
            }
            return lstSO;
        }
        /// <summary>
        /// Changes and returns the caller's own object instead of a copy, so references the caller
        /// already holds see the new values.
        /// </summary>
        public ControlLimitSO InsertControlLimit(ControlLimitSO ControlLimit)
        {
            try
            {
                DAL.BusinessEntities.ControlLimit oBE = new DAL.BusinessEntities.ControlLimit();
                TranslateControlLimitServiceObjectToBusinessEntity(ControlLimit, ref oBE);
                oBE = new ControlLimitDataController().InsertOne(oBE);
                // Only CreatedBy, CreatedOn and ControlLimitID are copied back from the inserted
                // entity; any other value the controller sets is not reflected in the returned
                // object.
                ControlLimit.CreatedBy = oBE.CreatedBy;
                ControlLimit.CreatedOn = oBE.CreatedOn;
                ControlLimit.ControlLimitID = oBE.ControlLimitID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitService Class -> " + GetType().Namespace, ex);
                throw;
            }
            return ControlLimit;
        }
        /// <summary>
        /// Unlike the single insert, this returns new ControlLimitSO objects built from the
        /// controller's results, so the caller's input objects are left unchanged.
        /// </summary>
        public List<ControlLimitSO> InsertManyControlLimit(List<ControlLimitSO> ControlLimit)
        {
            List<ControlLimitSO> lstSO = new List<ControlLimitSO>();
            try
            {
                List<DAL.BusinessEntities.ControlLimit> lstBE = new List<DAL.BusinessEntities.ControlLimit>();
                // A null item still adds an entity, because the translator's null guard leaves the
                // new entity at its defaults; for example, [a, null] sends two entities, the
                // second empty.
                foreach (var item in ControlLimit)
                {
                    DAL.BusinessEntities.ControlLimit oBE = new DAL.BusinessEntities.ControlLimit();
                    TranslateControlLimitServiceObjectToBusinessEntity(item, ref oBE);
                    lstBE.Add(oBE);
                }
                // The whole batch goes to the controller in one call, and only what it returns is
                // translated back.
                foreach (var oBE in new ControlLimitDataController().InsertMany(lstBE))
                {
                    ControlLimitSO oSO = new ControlLimitSO();
                    TranslateControlLimitBusinessEntityToServiceObject(oBE, ref oSO);
                    lstSO.Add(oSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitService Class -> " + GetType().Namespace, ex);
                throw;
            }
            return lstSO;
        }
        /// <summary>
        /// Every mapped property, including CreatedOn and CreatedBy, is sent as the caller supplied
        /// it; nothing is read back, so the caller's object is not refreshed.
        /// </summary>
        public void UpdateControlLimit(ControlLimitSO ControlLimit)
        {
            try
            {
                DAL.BusinessEntities.ControlLimit oBE = new DAL.BusinessEntities.ControlLimit();
                TranslateControlLimitServiceObjectToBusinessEntity(ControlLimit, ref oBE);
                new ControlLimitDataController().UpdateOne(oBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitService Class -> " + GetType().Namespace, ex);
                throw;
            }
        }
        /// <summary>
        /// Builds all entities first, then makes a single UpdateMany call; a null list throws
        /// inside the loop and is logged and rethrown like any other failure.
        /// </summary>
        public void UpdateManyControlLimit(List<ControlLimitSO> ControlLimit)
        {
            try
            {
                List<DAL.BusinessEntities.ControlLimit> lstBE = new List<DAL.BusinessEntities.ControlLimit>();
                foreach (var item in ControlLimit)
                {
                    DAL.BusinessEntities.ControlLimit oBE = new DAL.BusinessEntities.ControlLimit();
                    TranslateControlLimitServiceObjectToBusinessEntity(item, ref oBE);
                    lstBE.Add(oBE);
                }
                new ControlLimitDataController().UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitService Class -> " + GetType().Namespace, ex);
                throw;
            }
        }
        /// <summary>
        /// The whole service object is translated, not just its id, before being passed to
        /// DeleteOne.
        /// </summary>
        public void DeleteControlLimit(ControlLimitSO ControlLimit)
        {
            try
            {
                DAL.BusinessEntities.ControlLimit oBE = new DAL.BusinessEntities.ControlLimit();
                TranslateControlLimitServiceObjectToBusinessEntity(ControlLimit, ref oBE);
                new ControlLimitDataController().DeleteOne(oBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitService Class -> " + GetType().Namespace, ex);
                throw;
            }
        }
        /// <summary>
        /// Same shape as UpdateManyControlLimit: translate every item, then one DeleteMany call
        /// with the full list, even when it is empty.
        /// </summary>
        public void DeleteManyControlLimit(List<ControlLimitSO> ControlLimit)
        {
            try
            {
                List<DAL.BusinessEntities.ControlLimit> lstBE = new List<DAL.BusinessEntities.ControlLimit>();
                foreach (var item in ControlLimit)
                {
                    DAL.BusinessEntities.ControlLimit oBE = new DAL.BusinessEntities.ControlLimit();
                    TranslateControlLimitServiceObjectToBusinessEntity(item, ref oBE);
                    lstBE.Add(oBE);
                }
                new ControlLimitDataController().DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitService Class -> " + GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed through unchanged; filtering is left entirely to the
        /// controller's Search.
        /// </summary>
        public List<ControlLimitSO> ControlLimitSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ControlLimitSO> lstSO = new List<ControlLimitSO>();
                List<ControlLimit> lstBE = new ControlLimitDataController().Search(parameter);
                foreach (var oBE in lstBE)
                {
                    ControlLimitSO oSO = new ControlLimitSO();
                    TranslateControlLimitBusinessEntityToServiceObject(oBE, ref oSO);
                    lstSO.Add(oSO);
                }
                // Returning from inside the try means a failure during translation is also logged
                // before it propagates.
                return lstSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitService Class -> " + GetType().Namespace, ex);
                throw;
            }
        }
        /// <summary>
        /// Same translate, call, translate-back shape as InsertManyControlLimit, but routed to the
        /// controller's ProcessManyControlLimitXML; the returned list mirrors whatever entities
        /// that call gives back.
        /// </summary>
        public List<ControlLimitSO> ProcessManyControlLimitXML(List<ControlLimitSO> items)
        {
            List<ControlLimitSO> lstSO = new List<ControlLimitSO>();
            try
            {
                List<ControlLimit> lstBE = new List<ControlLimit>();
                foreach (var item in items)
                {
                    ControlLimit oBE = new ControlLimit();
                    TranslateControlLimitServiceObjectToBusinessEntity(item, ref oBE);
                    lstBE.Add(oBE);
                }
                // Each returned entity becomes a new ControlLimitSO, so output length follows the
                // controller's result, not the input count.
                foreach (var oBE in new ControlLimitDataController().ProcessManyControlLimitXML(lstBE))
                {
                    ControlLimitSO oSO = new ControlLimitSO();
                    TranslateControlLimitBusinessEntityToServiceObject(oBE, ref oSO);
                    lstSO.Add(oSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> " + GetType().Namespace, ex);
                throw;
            }
            return lstSO;
        }


        /// <summary>
        /// Copies into the object the caller supplied instead of creating one, which is why every
        /// caller allocates a ControlLimitSO first; the ref is never reassigned here.
        /// </summary>
        void TranslateControlLimitBusinessEntityToServiceObject(DAL.BusinessEntities.ControlLimit _objBE, ref ServiceObjects.ControlLimitSO _objSO)
        {
            // If either side is null nothing is copied and no exception is raised, leaving the
            // target at whatever values it already had.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ControlLimitID = _objBE.ControlLimitID;
                _objSO.ControlLimitSetID = _objBE.ControlLimitSetID;
                _objSO.Name = _objBE.Name;
                _objSO.LimitTypeID = _objBE.LimitTypeID;
                _objSO.Value = _objBE.Value;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Mirror of the entity-to-service translator over the same thirteen properties; keep the
        /// two lists in step when a field changes.
        /// </summary>
        void TranslateControlLimitServiceObjectToBusinessEntity(ServiceObjects.ControlLimitSO _objSO, ref DAL.BusinessEntities.ControlLimit _objBE)
        {
            // A null source leaves the new entity at its default values, which is how a null list
            // item reaches the controller as an empty entity.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ControlLimitID = _objSO.ControlLimitID;
                _objBE.ControlLimitSetID = _objSO.ControlLimitSetID;
                _objBE.Name = _objSO.Name;
                _objBE.LimitTypeID = _objSO.LimitTypeID;
                _objBE.Value = _objSO.Value;
                _objBE.Active = _objSO.Active;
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
