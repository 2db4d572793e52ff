/*
 * Exposes reads, inserts, updates, deletes, search and a bulk ProcessManySQCActionRuleXML pass for
 * SQC action rules, converting between ServiceObjects.SQCActionRuleSO and
 * DAL.BusinessEntities.SQCActionRule and handing every data operation to a new
 * SQCActionRuleDataController. Incoming objects go through
 * TranslateSQCActionRuleServiceObjectToBusinessEntity before they reach the controller. Entities
 * coming back go through TranslateSQCActionRuleBusinessEntityToServiceObject, so these two private
 * mappers alone decide which thirteen properties cross the boundary. The class has no fields, so
 * calls share no state and need no set-up order. Every public method logs any exception through
 * Utilities.BVLogger and rethrows it, so callers still see the failure.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The service keeps nothing between calls; each method builds its own data controller, so one
    /// instance can serve any number of calls in any order.
    /// </summary>
    public class SQCActionRuleService
    {
        /// <summary>
        /// Starts from a new SQCActionRuleSO and fills it from the fetched entity. The mapper
        /// ignores a null entity, so a lookup that yields null returns a default-valued object
        /// instead of null. A caller checking for a missing rule therefore has to inspect the
        /// returned values, for example SQCActionRuleID, rather than test the reference.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.SQCActionRuleSO GetSQCActionRuleBySQCActionRuleID(int id)
        {
            ServiceObjects.SQCActionRuleSO objSO = new ServiceObjects.SQCActionRuleSO();
            try
            {
                DAL.BusinessEntities.SQCActionRule objBE = new DAL.BusinessLogic.SQCActionRuleDataController().GetOne(id);
                this.TranslateSQCActionRuleBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // A bare throw after logging keeps the original stack trace, which throw ex would
                // reset.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Maps each entity the controller returns for the given IDs into its own new service
        /// object, keeping the controller's order. An empty result gives an empty list. The id list
        /// is passed on untouched, so its handling of duplicates or nulls is whatever GetMany does.
        /// </summary>
        public List<ServiceObjects.SQCActionRuleSO> GetManySQCActionRule(List<int> id)
        {
            List<ServiceObjects.SQCActionRuleSO> lstSO = new List<ServiceObjects.SQCActionRuleSO>();
            try
            {
                List<DAL.BusinessEntities.SQCActionRule> lstBE = new DAL.BusinessLogic.SQCActionRuleDataController().GetMany(id);
                foreach (DAL.BusinessEntities.SQCActionRule objBE in lstBE)
                {
                    ServiceObjects.SQCActionRuleSO objSO = new ServiceObjects.SQCActionRuleSO();
                    this.TranslateSQCActionRuleBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Uses the same mapping loop as GetManySQCActionRule over every row the controller
        /// returns. The list is created before the try, so an empty table yields an empty list,
        /// never null.
        /// </summary>
        public List<ServiceObjects.SQCActionRuleSO> GetAllSQCActionRule()
        {
            List<ServiceObjects.SQCActionRuleSO> lstSO = new List<ServiceObjects.SQCActionRuleSO>();
            try
            {
                List<DAL.BusinessEntities.SQCActionRule> lstBE = new DAL.BusinessLogic.SQCActionRuleDataController().GetAll();
                foreach (DAL.BusinessEntities.SQCActionRule objBE in lstBE)
                {
                    ServiceObjects.SQCActionRuleSO objSO = new ServiceObjects.SQCActionRuleSO();
                    this.TranslateSQCActionRuleBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSO;
        }

        /// <summary>
        /// Mutates and returns the caller's own object rather than a copy. After the insert, only
        /// CreatedBy, CreatedOn and SQCActionRuleID are copied back from the returned entity. Any
        /// other value the insert changes does not appear in the result.
        /// </summary>
        public ServiceObjects.SQCActionRuleSO InsertSQCActionRule(ServiceObjects.SQCActionRuleSO SQCActionRule)
        {
            try
            {
                DAL.BusinessEntities.SQCActionRule objBE = new DAL.BusinessEntities.SQCActionRule();
                this.TranslateSQCActionRuleServiceObjectToBusinessEntity(SQCActionRule, ref objBE);

                DAL.BusinessEntities.SQCActionRule objBEUpdated = new DAL.BusinessLogic.SQCActionRuleDataController().InsertOne(objBE);
                // objBEUpdated is dereferenced here, so if InsertOne returns null the resulting
                // NullReferenceException is logged and rethrown.
                SQCActionRule.CreatedBy = objBEUpdated.CreatedBy;
                SQCActionRule.CreatedOn = objBEUpdated.CreatedOn;
                SQCActionRule.SQCActionRuleID = objBEUpdated.SQCActionRuleID;

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SQCActionRule;
        }

        /// <summary>
        /// Unlike InsertSQCActionRule, this leaves the input objects unchanged. It returns a new
        /// list built from whatever InsertMany returns, with all thirteen properties mapped, so the
        /// count and order of the output follow the controller rather than the input.
        /// </summary>
        public List<ServiceObjects.SQCActionRuleSO> InsertManySQCActionRule(List<ServiceObjects.SQCActionRuleSO> SQCActionRule)
        {
            List<ServiceObjects.SQCActionRuleSO> lstSO = new List<ServiceObjects.SQCActionRuleSO>();
            try
            {
                List<DAL.BusinessEntities.SQCActionRule> lstBE = new List<DAL.BusinessEntities.SQCActionRule>();

                // A null list makes this foreach throw, and the catch logs and rethrows it. An
                // empty list still reaches InsertMany, with no items.
                foreach (ServiceObjects.SQCActionRuleSO objSO in SQCActionRule)
                {
                    DAL.BusinessEntities.SQCActionRule objBE = new DAL.BusinessEntities.SQCActionRule();

                    // A null element is not rejected: the mapper skips it and leaves objBE at its
                    // defaults, and that default entity is still added to the batch.
                    this.TranslateSQCActionRuleServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }

                List<DAL.BusinessEntities.SQCActionRule> lstBEUpdated = new DAL.BusinessLogic.SQCActionRuleDataController().InsertMany(lstBE);
                foreach (DAL.BusinessEntities.SQCActionRule objBEUpdated in lstBEUpdated)
                {
                    ServiceObjects.SQCActionRuleSO objSO = new ServiceObjects.SQCActionRuleSO();
                    this.TranslateSQCActionRuleBusinessEntityToServiceObject(objBEUpdated, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
                
            return lstSO;
        }
        

        /// <summary>
        /// Builds a fresh entity from every property of the argument, including SQCActionRuleID and
        /// the created and updated audit fields, and passes it to UpdateOne. Nothing is returned,
        /// so values the controller sets never reach the caller.
        /// </summary>
        public void UpdateSQCActionRule(ServiceObjects.SQCActionRuleSO SQCActionRule)
        {
            try
            {
                DAL.BusinessEntities.SQCActionRule objBE = new DAL.BusinessEntities.SQCActionRule();
                this.TranslateSQCActionRuleServiceObjectToBusinessEntity(SQCActionRule, ref objBE);
                new DAL.BusinessLogic.SQCActionRuleDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list first and then makes a single UpdateMany call. A null list
        /// fails before the controller is reached.
        /// </summary>
        public void UpdateManySQCActionRule(List<ServiceObjects.SQCActionRuleSO> SQCActionRule)
        {
            try
            {
                List<DAL.BusinessEntities.SQCActionRule> lstBE = new List<DAL.BusinessEntities.SQCActionRule>();

                foreach (ServiceObjects.SQCActionRuleSO objSO in SQCActionRule)
                {
                    DAL.BusinessEntities.SQCActionRule objBE = new DAL.BusinessEntities.SQCActionRule();

                    this.TranslateSQCActionRuleServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                new DAL.BusinessLogic.SQCActionRuleDataController().UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Hands DeleteOne the complete translated entity, not just its ID.
        /// </summary>
        public void DeleteSQCActionRule(ServiceObjects.SQCActionRuleSO SQCActionRule)
        {
            try
            {
                DAL.BusinessEntities.SQCActionRule objBE = new DAL.BusinessEntities.SQCActionRule();

                this.TranslateSQCActionRuleServiceObjectToBusinessEntity(SQCActionRule, ref objBE);
                new DAL.BusinessLogic.SQCActionRuleDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same translate-then-one-call pattern as UpdateManySQCActionRule, with the
        /// same treatment of null lists and null elements.
        /// </summary>
        public void DeleteManySQCActionRule(List<ServiceObjects.SQCActionRuleSO> SQCActionRule)
        {
            try
            {
                List<DAL.BusinessEntities.SQCActionRule> lstBE = new List<DAL.BusinessEntities.SQCActionRule>();

                foreach (ServiceObjects.SQCActionRuleSO objSO in SQCActionRule)
                {
                    DAL.BusinessEntities.SQCActionRule objBE = new DAL.BusinessEntities.SQCActionRule();

                    this.TranslateSQCActionRuleServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                new DAL.BusinessLogic.SQCActionRuleDataController().DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The result list is built and returned inside the try. The search parameter is forwarded
        /// to the controller unchanged.
        /// </summary>
        public List<ServiceObjects.SQCActionRuleSO> SQCActionRuleSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<ServiceObjects.SQCActionRuleSO> lstSO = new List<ServiceObjects.SQCActionRuleSO>();
                List<DAL.BusinessEntities.SQCActionRule> lstBE = new DAL.BusinessLogic.SQCActionRuleDataController().Search(parameter);
                foreach (DAL.BusinessEntities.SQCActionRule objBE in lstBE)
                {
                    ServiceObjects.SQCActionRuleSO objSO = new ServiceObjects.SQCActionRuleSO();
                    this.TranslateSQCActionRuleBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
                return lstSO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Has the same shape as InsertManySQCActionRule. All items are translated and sent in one
        /// call to the controller's ProcessManySQCActionRuleXML, and the returned entities are
        /// mapped into new objects, so the output reflects the controller's result rather than the
        /// input.
        /// </summary>
        public List<ServiceObjects.SQCActionRuleSO> ProcessManySQCActionRuleXML(List<ServiceObjects.SQCActionRuleSO> items)
        {
            List<ServiceObjects.SQCActionRuleSO> lstSO = new List<ServiceObjects.SQCActionRuleSO>();
            try
            {
                List<DAL.BusinessEntities.SQCActionRule> lstBE = new List<DAL.BusinessEntities.SQCActionRule>();
                foreach (ServiceObjects.SQCActionRuleSO objSO in items)
                {
                    DAL.BusinessEntities.SQCActionRule objBE = new DAL.BusinessEntities.SQCActionRule();
                    this.TranslateSQCActionRuleServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }

                List<DAL.BusinessEntities.SQCActionRule> lstBEUpdated = new DAL.BusinessLogic.SQCActionRuleDataController().ProcessManySQCActionRuleXML(lstBE);
                foreach (DAL.BusinessEntities.SQCActionRule objBEUpdated in lstBEUpdated)
                {
                    ServiceObjects.SQCActionRuleSO objSO = new ServiceObjects.SQCActionRuleSO();
                    this.TranslateSQCActionRuleBusinessEntityToServiceObject(objBEUpdated, ref objSO);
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
        /// Copies the thirteen properties one by one and does nothing when either argument is null,
        /// leaving the target as it was. A property added to the entity or the service object has
        /// to be added here and in the reverse mapper, or it is dropped in that direction.
        /// </summary>
        private void TranslateSQCActionRuleBusinessEntityToServiceObject(DAL.BusinessEntities.SQCActionRule _objBE, ref ServiceObjects.SQCActionRuleSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SQCActionRuleID = _objBE.SQCActionRuleID;
                _objSO.StageID = _objBE.StageID;
                _objSO.Name = _objBE.Name;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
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
        /// Mirrors the mapper above, assigning the same properties. SQCActionRuleID and the audit
        /// fields are copied exactly as the caller supplied them, so those values reach the
        /// controller unchecked by this class.
        /// </summary>
        private void TranslateSQCActionRuleServiceObjectToBusinessEntity(ServiceObjects.SQCActionRuleSO _objSO, ref DAL.BusinessEntities.SQCActionRule _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SQCActionRuleID = _objSO.SQCActionRuleID;
                _objBE.StageID = _objSO.StageID;
                _objBE.Name = _objSO.Name;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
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
