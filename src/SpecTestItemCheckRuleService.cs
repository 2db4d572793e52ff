/*
 * Maps spec test item check rules between service objects and data-layer business entities, and
 * hands them to a data controller for reading, inserting, updating, deleting, searching and XML
 * batch processing. Each public method creates its own data controller, converts its input with
 * one of the two private translators, makes one controller call and converts any result back. The
 * class has no fields, so calls share no state and need no particular order. One read method also
 * attaches rule details and test item variants, which it fetches in batches from two other
 * services. Every public method logs any exception through BVLogger and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServicesLibrary.Utilities;
// Both namespaces above hold a BVLogger (the same logger): this one is meant.
using BVLogger = BraveNor.Utilities.BVLogger;
using System.ServiceModel;
namespace BraveNor.LIMS.ServicesLibrary
{
    public class SpecTestItemCheckRuleService
    {
        #region Constructor(s)
        /// <summary>
        /// The constructor does nothing because every method creates the data controller it needs,
        /// so one instance can serve any number of calls.
        /// </summary>
        public SpecTestItemCheckRuleService()
        {
        }
        #endregion

        #region Public Methods

        public SpecTestItemCheckRuleSO GetSpecTestItemCheckRuleBySpecTestItemCheckRuleID(int id)
        {
            // The result is created before the try. If the data controller gives back null, the
            // translator's null guard copies nothing, and the caller receives an unfilled object
            // rather than null.
            SpecTestItemCheckRuleSO _obj = new SpecTestItemCheckRuleSO();
            try
            {
                SpecTestItemCheckRule _objBE = new SpecTestItemCheckRule();
                _objBE = new SpecTestItemCheckRuleDataController().GetOne(id);
                TranslateSpecTestItemCheckRuleBusinessEntityToServiceObject(_objBE, ref _obj);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                // A bare throw rethrows the logged exception with its stack trace intact, so
                // callers still see the failure. Every public method below uses this
                // log-and-rethrow shape.
                throw;
            }
            return _obj;
        }

        /// <summary>
        /// Fetches every requested rule in one controller call and translates each in the order the
        /// controller returns them. An empty controller result gives an empty list.
        /// </summary>
        public List<SpecTestItemCheckRuleSO> GetManySpecTestItemCheckRule(List<int> id)
        {
            List<SpecTestItemCheckRuleSO> _obj = new List<SpecTestItemCheckRuleSO>();
            try
            {
                foreach (SpecTestItemCheckRule _objBE in new SpecTestItemCheckRuleDataController().GetMany(id))
                {
                    SpecTestItemCheckRuleSO _obj1 = new SpecTestItemCheckRuleSO();
                    TranslateSpecTestItemCheckRuleBusinessEntityToServiceObject(_objBE, ref _obj1);
                    _obj.Add(_obj1);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return _obj;
        }
        public List<SpecTestItemCheckRuleSO> GetManySpecTestItemCheckRuleBySpecID(List<string> specIDs)
        {
            List<SpecTestItemCheckRuleSO> _list = new List<SpecTestItemCheckRuleSO>();
            try
            {   
                // The spec IDs are packed into one string by the helper, so the whole list is
                // resolved by a single controller call instead of one call per ID.
                List<SpecTestItemCheckRule> objBEs = new SpecTestItemCheckRuleDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("SpecTestItemCheckRule", "ID", specIDs));
                List<string> checkRuleIDs = new List<string>();
                foreach (SpecTestItemCheckRule _objBE in objBEs)
                {
                    SpecTestItemCheckRuleSO _obj = new SpecTestItemCheckRuleSO();
                    TranslateSpecTestItemCheckRuleBusinessEntityToServiceObject(_objBE, ref _obj);
                    // Rule IDs are collected as strings because the detail and variant services
                    // below take string lists. Both batched lookups use these IDs.
                    checkRuleIDs.Add(_objBE.SpecTestItemCheckRuleID.ToString());
                    _list.Add(_obj);
                }

                // get Spec Rule Details
                if (checkRuleIDs.Count > 0)
                {
                    // This point is reached only when at least one rule was found. With none,
                    // neither service is called and each object's detail and variant lists keep
                    // their default values. All details for all rules arrive in one call and are
                    // shared out in the loop below.
                    List<SpecTestItemCheckRuleDetailSO> ruleDetailObj = new SpecTestItemCheckRuleDetailService().GetManySpecTestItemCheckRuleDetailBySpecTestItemCheckRuleID(checkRuleIDs);

                    foreach (SpecTestItemCheckRuleSO checkRule in _list)
                    {
                        // Each rule takes the details whose rule ID equals its own. For example,
                        // rules 5 and 7 with details carrying IDs 5, 5 and 7 give rule 5 two
                        // details and rule 7 one. A detail that matches no rule is dropped. The
                        // filter relies on the translated SpecTestItemCheckRuleID, so translation
                        // must come first.
                        checkRule.SpecTestItemCheckRuleDetailSOs = ruleDetailObj.Where(obj => obj.SpecTestItemCheckRuleID == checkRule.SpecTestItemCheckRuleID).ToList();
                    }

                    // get Spec Test Item Variant
                    List<SpecTestItemVariantSO> testItemVariantObj = new SpecTestItemVariantService().GetManySpecTestItemVariantBySpecTestItemCheckRuleID(checkRuleIDs);

                    foreach (SpecTestItemCheckRuleSO checkRule in _list)
                    {
                        // Variants are shared out by the same ID match as the details. Each rule
                        // scans the whole variant list, so a variant whose rule ID matches no
                        // loaded rule is left out.
                        checkRule.SpecTestItemVariantSOs = testItemVariantObj.Where(obj => obj.SpecTestItemCheckRuleID == checkRule.SpecTestItemCheckRuleID).ToList();
                    }
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return _list;
        }
        public List<SpecTestItemCheckRuleSO> GetAllSpecTestItemCheckRule()
        {
            List<SpecTestItemCheckRuleSO> _obj = new List<SpecTestItemCheckRuleSO>();
            try
            {
                // Returns every rule the controller's GetAll yields, each translated into a new
                // service object.
                foreach (SpecTestItemCheckRule _objBE in new SpecTestItemCheckRuleDataController().GetAll())
                {
                    SpecTestItemCheckRuleSO _obj1 = new SpecTestItemCheckRuleSO();
                    TranslateSpecTestItemCheckRuleBusinessEntityToServiceObject(_objBE, ref _obj1);
                    _obj.Add(_obj1);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return _obj;
        }
        /// <summary>
        /// Returns the same instance it was given, not a new one. Only CreatedBy, CreatedOn and the
        /// new ID are copied back from the stored entity, and every other field keeps the value the
        /// caller set.
        /// </summary>
        public SpecTestItemCheckRuleSO InsertSpecTestItemCheckRule(SpecTestItemCheckRuleSO SpecTestItemCheckRule)
        {
            try
            {
                SpecTestItemCheckRule _objBE = new SpecTestItemCheckRule();
                TranslateSpecTestItemCheckRuleServiceObjectToBusinessEntity(SpecTestItemCheckRule, ref _objBE);
                _objBE = new SpecTestItemCheckRuleDataController().InsertOne(_objBE);
                SpecTestItemCheckRule.CreatedBy = _objBE.CreatedBy;
                SpecTestItemCheckRule.CreatedOn = _objBE.CreatedOn;
                // The ID copied here lets a caller use the returned object at once for later
                // updates or deletes.
                SpecTestItemCheckRule.SpecTestItemCheckRuleID = _objBE.SpecTestItemCheckRuleID;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return SpecTestItemCheckRule;
        }
        /// <summary>
        /// Unlike the single insert, this returns fresh objects built from the controller's result.
        /// The caller's list is left unchanged, and the result holds as many items as the
        /// controller returns.
        /// </summary>
        public List<SpecTestItemCheckRuleSO> InsertManySpecTestItemCheckRule(List<SpecTestItemCheckRuleSO> SpecTestItemCheckRule)
        {
            List<SpecTestItemCheckRuleSO> _obj = new List<SpecTestItemCheckRuleSO>();
            try
            {
                List<SpecTestItemCheckRule> _objBE = new List<SpecTestItemCheckRule>();
                foreach (SpecTestItemCheckRuleSO SpecTestItemCheckRuleSO in SpecTestItemCheckRule)
                {
                    SpecTestItemCheckRule SpecTestItemCheckRuleBE = new SpecTestItemCheckRule();
                    TranslateSpecTestItemCheckRuleServiceObjectToBusinessEntity(SpecTestItemCheckRuleSO, ref SpecTestItemCheckRuleBE);
                    _objBE.Add(SpecTestItemCheckRuleBE);
                }
                // All items are translated before the one InsertMany call, so the controller
                // receives the complete batch together.
                List<SpecTestItemCheckRule> objBE = new SpecTestItemCheckRuleDataController().InsertMany(_objBE);
                foreach (SpecTestItemCheckRule SpecTestItemCheckRuleBE in objBE)
                {
                    SpecTestItemCheckRuleSO _obj1 = new SpecTestItemCheckRuleSO();
                    TranslateSpecTestItemCheckRuleBusinessEntityToServiceObject(SpecTestItemCheckRuleBE, ref _obj1);
                    _obj.Add(_obj1);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return _obj;
        }
        /// <summary>
        /// The whole service object is translated, so every mapped field, including the creation
        /// fields, reaches the controller exactly as the caller set it.
        /// </summary>
        public void UpdateSpecTestItemCheckRule(SpecTestItemCheckRuleSO SpecTestItemCheckRule)
        {
            try
            {
                SpecTestItemCheckRule SpecTestItemCheckRuleBE = new SpecTestItemCheckRule();
                TranslateSpecTestItemCheckRuleServiceObjectToBusinessEntity(SpecTestItemCheckRule, ref SpecTestItemCheckRuleBE);
                new SpecTestItemCheckRuleDataController().UpdateOne(SpecTestItemCheckRuleBE);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        /// <summary>
        /// Translates every item first and then makes a single UpdateMany call with the whole list.
        /// </summary>
        public void UpdateManySpecTestItemCheckRule(List<SpecTestItemCheckRuleSO> SpecTestItemCheckRule)
        {
            try
            {
                List<SpecTestItemCheckRule> _objBE = new List<SpecTestItemCheckRule>();
                foreach (SpecTestItemCheckRuleSO SpecTestItemCheckRuleSO in SpecTestItemCheckRule)
                {
                    SpecTestItemCheckRule SpecTestItemCheckRuleBE = new SpecTestItemCheckRule();
                    TranslateSpecTestItemCheckRuleServiceObjectToBusinessEntity(SpecTestItemCheckRuleSO, ref SpecTestItemCheckRuleBE);
                    _objBE.Add(SpecTestItemCheckRuleBE);
                }
                new SpecTestItemCheckRuleDataController().UpdateMany(_objBE);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        /// <summary>
        /// The full translated entity is passed to DeleteOne, not just its ID.
        /// </summary>
        public void DeleteSpecTestItemCheckRule(SpecTestItemCheckRuleSO SpecTestItemCheckRule)
        {
            try
            {
                SpecTestItemCheckRule SpecTestItemCheckRuleBE = new SpecTestItemCheckRule();
                TranslateSpecTestItemCheckRuleServiceObjectToBusinessEntity(SpecTestItemCheckRule, ref SpecTestItemCheckRuleBE);
                new SpecTestItemCheckRuleDataController().DeleteOne(SpecTestItemCheckRuleBE);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        /// <summary>
        /// A null item in the list is not rejected. The translator's null guard leaves a blank
        /// entity, and that blank entity is still added to the batch passed to DeleteMany.
        /// </summary>
        public void DeleteManySpecTestItemCheckRule(List<SpecTestItemCheckRuleSO> SpecTestItemCheckRule)
        {
            try
            {
                List<SpecTestItemCheckRule> _objBE = new List<SpecTestItemCheckRule>();
                foreach (SpecTestItemCheckRuleSO SpecTestItemCheckRuleSO in SpecTestItemCheckRule)
                {
                    SpecTestItemCheckRule SpecTestItemCheckRuleBE = new SpecTestItemCheckRule();
                    TranslateSpecTestItemCheckRuleServiceObjectToBusinessEntity(SpecTestItemCheckRuleSO, ref SpecTestItemCheckRuleBE);
                    _objBE.Add(SpecTestItemCheckRuleBE);
                }
                new SpecTestItemCheckRuleDataController().DeleteMany(_objBE);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        /// <summary>
        /// The list is built and returned inside the try, so a failure in the search or in any
        /// translation is logged before it propagates.
        /// </summary>
        public List<SpecTestItemCheckRuleSO> SpecTestItemCheckRuleSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SpecTestItemCheckRuleSO> objSO = new List<SpecTestItemCheckRuleSO>();
                // The search parameter goes to the controller unchanged; this method only
                // translates what comes back.
                List<SpecTestItemCheckRule> objBE = new SpecTestItemCheckRuleDataController().Search(parameter);
                foreach (SpecTestItemCheckRule SpecTestItemCheckRuleBE in objBE)
                {
                    SpecTestItemCheckRuleSO SpecTestItemCheckRuleSO = new SpecTestItemCheckRuleSO();
                    TranslateSpecTestItemCheckRuleBusinessEntityToServiceObject(SpecTestItemCheckRuleBE, ref SpecTestItemCheckRuleSO);
                    objSO.Add(SpecTestItemCheckRuleSO);
                }
                return objSO;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Translates the incoming items, passes them to the controller's XML batch processing in
        /// one call, and returns new service objects built from the entities the controller gives
        /// back. The result may therefore differ in count or content from the input.
        /// </summary>
        public List<SpecTestItemCheckRuleSO> ProcessManySpecTestItemCheckRuleXML(List<SpecTestItemCheckRuleSO> items)
        {
            List<SpecTestItemCheckRuleSO> _objSOs = new List<SpecTestItemCheckRuleSO>();
            try
            {
                List<SpecTestItemCheckRule> checkRules = new List<SpecTestItemCheckRule>();
                foreach (SpecTestItemCheckRuleSO checkRuleSO in items)
                {
                    SpecTestItemCheckRule checkRuleBE = new SpecTestItemCheckRule();
                    TranslateSpecTestItemCheckRuleServiceObjectToBusinessEntity(checkRuleSO, ref checkRuleBE);
                    checkRules.Add(checkRuleBE);
                }
                List<SpecTestItemCheckRule> checkRuleBEs = new SpecTestItemCheckRuleDataController().ProcessManySpecTestItemCheckRuleXML(checkRules);
                foreach (SpecTestItemCheckRule checRuleBE in checkRuleBEs)
                {
                    SpecTestItemCheckRuleSO checkRuleSO = new SpecTestItemCheckRuleSO();
                    TranslateSpecTestItemCheckRuleBusinessEntityToServiceObject(checRuleBE, ref checkRuleSO);
                    _objSOs.Add(checkRuleSO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return _objSOs;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Copies the twelve mapped fields one by one into the object the caller supplied. If
        /// either argument is null, nothing is copied. Any field added to the entity or the service
        /// object must be added here and in the reverse translator, or its value is lost on that
        /// path.
        /// </summary>
        private void TranslateSpecTestItemCheckRuleBusinessEntityToServiceObject(SpecTestItemCheckRule _objBE, ref SpecTestItemCheckRuleSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount is carried across like the other fields.
                _objSO.RCount = _objBE.RCount;
                _objSO.SpecTestItemCheckRuleID = _objBE.SpecTestItemCheckRuleID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.DisplayOrder = _objBE.DisplayOrder;
                _objSO.Action = _objBE.Action;
                _objSO.ActionType = _objBE.ActionType;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the translator above: it fills the supplied entity from the service object.
        /// Both translators must list the same fields so that a round trip through the data
        /// controller keeps every value.
        /// </summary>
        private void TranslateSpecTestItemCheckRuleServiceObjectToBusinessEntity(SpecTestItemCheckRuleSO _objSO, ref SpecTestItemCheckRule _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SpecTestItemCheckRuleID = _objSO.SpecTestItemCheckRuleID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.DisplayOrder = _objSO.DisplayOrder;
                _objBE.Action = _objSO.Action;
                _objBE.ActionType = _objSO.ActionType;
                _objBE.Flags = _objSO.Flags;
                // The creation fields are copied too, so an update or delete sends back whatever
                // creation values the caller's object holds.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
