/*
 * Exposes reading, inserting, updating, deleting, searching and XML batch processing of control
 * limit rules keyed by long ids, converting ControlLimitRuleSO objects to ControlLimitRule
 * entities and back around calls to ControlLimitRuleDataController. Inputs pass through
 * TranslateControlLimitRuleServiceObjectToBusinessEntity, go through a single controller call, and
 * any results return through TranslateControlLimitRuleBusinessEntityToServiceObject. The class
 * holds no state; each method builds its own controller, so methods can be called independently in
 * any order. Failures are logged with BVLogger and rethrown.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using BraveNor.LIMS.RemoteServices;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.LIMSDataPersistence;
using BraveNor.LIMS.BusinessLogic;
using BraveNor.LIMS.BusinessRules;
using BraveNor.Utilities;
using Microsoft.Reporting.WinForms;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so nothing set by one call can affect the next, and a single instance can be
    /// reused freely.
    /// </summary>
    public class ControlLimitRuleService
    {
        /// <summary>
        /// Always returns a non-null ControlLimitRuleSO. When GetOne yields null, the helper copies
        /// nothing and the caller receives a default-valued object, so an empty result has to be
        /// recognised from its field values, not from a null check.
        /// </summary>
        public ControlLimitRuleSO GetControlLimitRuleByControlLimitRuleID(long id)
        {
            ControlLimitRuleSO objSO = new ControlLimitRuleSO();
            try
            {
                ControlLimitRule objBE = new ControlLimitRuleDataController().GetOne(id);
                TranslateControlLimitRuleBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // Recorded before rethrowing so the error is logged even if a caller handles it;
                // the fixed message does not carry the requested id.
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The bare throw keeps the original exception and stack trace, so callers see
                // exactly what the controller raised.
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Result order and length follow the controller: asking for ids [10, 20, 30] when only two
        /// rules come back returns two objects.
        /// </summary>
        public List<ControlLimitRuleSO> GetManyControlLimitRule(List<long> id)
        {
            List<ControlLimitRuleSO> items = new List<ControlLimitRuleSO>();
            try
            {
                List<ControlLimitRule> objBEs = new ControlLimitRuleDataController().GetMany(id);
                // Each element is translated separately; a null element still produces a
                // default-valued ControlLimitRuleSO in the output, and a null objBEs makes this
                // loop throw NullReferenceException.
                foreach (ControlLimitRule objBE in objBEs)
                {
                    ControlLimitRuleSO objSO = new ControlLimitRuleSO();
                    TranslateControlLimitRuleBusinessEntityToServiceObject(objBE, ref objSO);
                    items.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return items;
        }

        /// <summary>
        /// Translates every rule that GetAll returns; with no rules stored the method returns an
        /// empty list rather than null.
        /// </summary>
        public List<ControlLimitRuleSO> GetAllControlLimitRule()
        {
            List<ControlLimitRuleSO> items = new List<ControlLimitRuleSO>();
            try
            {
                List<ControlLimitRule> objBEs = new ControlLimitRuleDataController().GetAll();
                foreach (ControlLimitRule objBE in objBEs)
                {
                    ControlLimitRuleSO objSO = new ControlLimitRuleSO();
                    TranslateControlLimitRuleBusinessEntityToServiceObject(objBE, ref objSO);
                    items.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return items;

        }

        /// <summary>
        /// Updates the caller's own ControlLimitRuleSO in place and returns that same instance, not
        /// a new copy.
        /// </summary>
        public ControlLimitRuleSO InsertControlLimitRule(ControlLimitRuleSO ControlLimitRule)
        {
            try
            {
                ControlLimitRule objBE = new ControlLimitRule();
                TranslateControlLimitRuleServiceObjectToBusinessEntity(ControlLimitRule, ref objBE);

                // A null ControlLimitRule argument leaves objBE at its defaults, and that blank
                // entity is still passed to InsertOne before the assignment below throws
                // NullReferenceException.
                ControlLimitRule objBEResult = new ControlLimitRuleDataController().InsertOne(objBE);

                // Only CreatedBy, CreatedOn and ControlLimitRuleID are taken from the inserted
                // entity, so any other value the controller changes is not reflected back; a null
                // objBEResult throws here.
                ControlLimitRule.CreatedBy = objBEResult.CreatedBy;
                ControlLimitRule.CreatedOn = objBEResult.CreatedOn;
                ControlLimitRule.ControlLimitRuleID = objBEResult.ControlLimitRuleID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ControlLimitRule;
        }

        /// <summary>
        /// Returns new ControlLimitRuleSO objects built from the controller's results, carrying
        /// every mapped field, instead of editing the caller's items as InsertControlLimitRule
        /// does.
        /// </summary>
        public List<ControlLimitRuleSO> InsertManyControlLimitRule(List<ControlLimitRuleSO> ControlLimitRule)
        {
            List<ControlLimitRuleSO> items = new List<ControlLimitRuleSO>();
            try
            {
                List<ControlLimitRule> objBEs = new List<ControlLimitRule>();
                // The whole batch is translated before InsertMany runs, so a null list fails
                // before any controller call, while a null element is sent as a default-valued
                // entity.
                foreach (ControlLimitRuleSO objSO in ControlLimitRule)
                {
                    ControlLimitRule objBE = new ControlLimitRule();
                    TranslateControlLimitRuleServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEs.Add(objBE);
                }

                List<ControlLimitRule> objBEResults = new ControlLimitRuleDataController().InsertMany(objBEs);
                foreach (var item in objBEResults)
                {
                    ControlLimitRuleSO objSO = new ControlLimitRuleSO();
                    TranslateControlLimitRuleBusinessEntityToServiceObject(item, ref objSO);
                    items.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return items;

        }

        /// <summary>
        /// Sends every mapped field to UpdateOne, including Active, the Value1 and Value2 pair and
        /// the creation fields, exactly as the caller set them; nothing is returned.
        /// </summary>
        public void UpdateControlLimitRule(ControlLimitRuleSO ControlLimitRule)
        {
            try
            {
                ControlLimitRule objBE = new ControlLimitRule();
                TranslateControlLimitRuleServiceObjectToBusinessEntity(ControlLimitRule, ref objBE);

                new ControlLimitRuleDataController().UpdateOne(objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// One UpdateMany call covers the whole translated batch; an empty input is still passed on
        /// as an empty list.
        /// </summary>
        public void UpdateManyControlLimitRule(List<ControlLimitRuleSO> ControlLimitRule)
        {
            try
            {
                List<ControlLimitRule> objBEs = new List<ControlLimitRule>();
                foreach (ControlLimitRuleSO objSO in ControlLimitRule)
                {
                    ControlLimitRule objBE = new ControlLimitRule();
                    TranslateControlLimitRuleServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEs.Add(objBE);
                }

                new ControlLimitRuleDataController().UpdateMany(objBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }


        /// <summary>
        /// Translates the complete object and hands it to DeleteOne; no result reports whether a
        /// rule was removed.
        /// </summary>
        public void DeleteControlLimitRule(ControlLimitRuleSO ControlLimitRule)
        {
            try
            {
                ControlLimitRule objBE = new ControlLimitRule();
                TranslateControlLimitRuleServiceObjectToBusinessEntity(ControlLimitRule, ref objBE);

                new ControlLimitRuleDataController().DeleteOne(objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Batch form of DeleteControlLimitRule, translating every item before the single
        /// DeleteMany call.
        /// </summary>
        public void DeleteManyControlLimitRule(List<ControlLimitRuleSO> ControlLimitRule)
        {
            try
            {
                List<ControlLimitRule> objBEs = new List<ControlLimitRule>();
                foreach (ControlLimitRuleSO objSO in ControlLimitRule)
                {
                    ControlLimitRule objBE = new ControlLimitRule();
                    TranslateControlLimitRuleServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEs.Add(objBE);
                }

                new ControlLimitRuleDataController().DeleteMany(objBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }


        /// <summary>
        /// The WCFSearchParameter goes to the controller's Search without being inspected, and each
        /// match is translated in the order returned.
        /// </summary>
        public List<ControlLimitRuleSO> ControlLimitRuleSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ControlLimitRuleSO> items = new List<ControlLimitRuleSO>();

                List<ControlLimitRule> objBEs = new ControlLimitRuleDataController().Search(parameter);
                foreach (ControlLimitRule objBE in objBEs)
                {
                    ControlLimitRuleSO objSO = new ControlLimitRuleSO();
                    TranslateControlLimitRuleBusinessEntityToServiceObject(objBE, ref objSO);
                    items.Add(objSO);
                }
                return items;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Mirrors InsertManyControlLimitRule but calls ProcessManyControlLimitRuleXML. The output
        /// list is built from that call's returned entities, so its size follows the controller,
        /// not the size of items.
        /// </summary>
        public List<ControlLimitRuleSO> ProcessManyControlLimitRuleXML(List<ControlLimitRuleSO> items)
        {
            List<ControlLimitRuleSO> objSOs = new List<ControlLimitRuleSO>();
            try
            {
                List<ControlLimitRule> objBEs = new List<ControlLimitRule>();
                foreach (ControlLimitRuleSO objSO in items)
                {
                    ControlLimitRule objBE = new ControlLimitRule();
                    TranslateControlLimitRuleServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEs.Add(objBE);
                }

                List<ControlLimitRule> objBEResults = new ControlLimitRuleDataController().ProcessManyControlLimitRuleXML(objBEs);
                foreach (var item in objBEResults)
                {
                    ControlLimitRuleSO objSO = new ControlLimitRuleSO();
                    TranslateControlLimitRuleBusinessEntityToServiceObject(item, ref objSO);
                    objSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOs;
        }


        /// <summary>
        /// Copies each mapped property from entity to service object as is, including Operator,
        /// Operand, Value1, Value2 and EvaluartionOrder, with no conversion or checking. A null on
        /// either side makes the method return without copying or raising an error. It only sets
        /// properties on the given object, so the ref argument still refers to the same instance
        /// afterwards. Any new property must be added here and in the reverse helper, or it is lost
        /// on the way through.
        /// </summary>
        private static void TranslateControlLimitRuleBusinessEntityToServiceObject(ControlLimitRule _objBE, ref ControlLimitRuleSO _objSO)
        {
            if (_objBE != null
                &&
                _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ControlLimitRuleID = _objBE.ControlLimitRuleID;
                _objSO.ControlLimitID = _objBE.ControlLimitID;
                _objSO.EvaluartionOrder = _objBE.EvaluartionOrder;
                _objSO.LimitTypeID = _objBE.LimitTypeID;
                _objSO.Operator = _objBE.Operator;
                _objSO.Operand = _objBE.Operand;
                _objSO.Value1 = _objBE.Value1;
                _objSO.Value2 = _objBE.Value2;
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
        /// Reverse of the helper above, assigning the same properties the other way. RCount, Flags,
        /// ActionRequired and the created and last-updated fields pass through unchanged, so
        /// whatever the caller sends for them reaches the controller.
        /// </summary>
        private static void TranslateControlLimitRuleServiceObjectToBusinessEntity(ControlLimitRuleSO _objSO, ref ControlLimitRule _objBE)
        {
            if (_objBE != null
                &&
                _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ControlLimitRuleID = _objSO.ControlLimitRuleID;
                _objBE.ControlLimitID = _objSO.ControlLimitID;
                _objBE.EvaluartionOrder = _objSO.EvaluartionOrder;
                _objBE.LimitTypeID = _objSO.LimitTypeID;
                _objBE.Operator = _objSO.Operator;
                _objBE.Operand = _objSO.Operand;
                _objBE.Value1 = _objSO.Value1;
                _objBE.Value2 = _objSO.Value2;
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
