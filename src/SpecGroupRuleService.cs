/*
 * Maps spec group rules between the data-layer entity SpecGroupRule and the service object
 * SpecGroupRuleSO, and exposes get, insert, update, delete, search and batch XML-process
 * operations over them. Every public method builds a fresh SpecGroupRuleDataController, translates
 * its input into entities through the private translator, calls one controller operation, and
 * translates any returned entities back into service objects. Failures are logged through
 * Utilities.BVLogger and rethrown, so callers still see the original exception. The extended
 * search also calls the sibling sub-group, element, expression and comment services once per
 * requested kind. It then attaches their results to the matching rules by SpecGroupRuleID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so each call is independent and creates its own controller; nothing is
    /// cached between calls.
    /// </summary>
    public class SpecGroupRuleService
    {
        #region GetSpecGroupRule

        /// <summary>
        /// Get One SpecGroupRule object
        /// </summary>
        /// <param name="id">int</param>
        /// <returns>SpecGroupRuleSO object</returns>
        public SpecGroupRuleSO GetSpecGroupRuleBySpecGroupRuleID(int id)
        {
            // The result object exists before the lookup, so if GetOne yields null the translator
            // copies nothing and the caller gets a default-valued object instead of null.
            SpecGroupRuleSO _objSO = new SpecGroupRuleSO();
            try
            {
                SpecGroupRuleDataController _objController = new SpecGroupRuleDataController();
                // The translator only sets fields on the object it is given; the ref does not
                // replace the instance created above.
                SpecGroupRule _objBE = _objController.GetOne(id);
                TranslateSpecGroupRuleBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
            // Reached only when no exception was thrown; on failure the exception is logged and
            // rethrown with its original stack trace.
            return _objSO;
        }

        /// <summary>
        /// Get many SpecGroupRule objects depending on the input parameter list
        /// </summary>
        /// <param name="id">List<int></param>
        /// <returns>List<SpecGroupRuleSO> object</returns>
        public List<SpecGroupRuleSO> GetManySpecGroupRule(List<int> id)
        {
            // An empty list from the controller yields an empty list here, not null.
            List<SpecGroupRuleSO> _objSOs = new List<SpecGroupRuleSO>();
            try
            {
                SpecGroupRuleDataController _objController = new SpecGroupRuleDataController();
                // The integer IDs are passed to the controller unchanged; which rows match, and in
                // what order, is decided there.
                List<SpecGroupRule> _objBEs = _objController.GetMany(id);
                // One new service object per entity keeps the output order equal to the
                // controller's result order.
                foreach (SpecGroupRule item in _objBEs)
                {
                    SpecGroupRuleSO _objSO = new SpecGroupRuleSO();
                    TranslateSpecGroupRuleBusinessEntityToServiceObject(item, ref _objSO);
                    _objSOs.Add(_objSO);
                }
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
            return _objSOs;
        }

        /// <summary>
        /// Get many SpecGroupRule objects depending on the input spec ID parameter list
        /// </summary>
        /// <param name="specIDs">List<string></param>
        /// <returns>List<SpecGroupRuleSO> object</returns>
        public List<SpecGroupRuleSO> GetManySpecGroupRuleBySpecID(List<string> specIDs)
        {
            // Returns an empty list when no rule matches any of the given spec IDs.
            List<SpecGroupRuleSO> _objSOs = new List<SpecGroupRuleSO>();
            try
            {
                SpecGroupRuleDataController _objController = new SpecGroupRuleDataController();
                // The string IDs are passed through HelperMethods.XMLStringBuilder with
                // "SpecGroupRule" and "ID", and the BySpecID selector tells the controller which
                // column the IDs match.
                List<SpecGroupRule> _objBEs = _objController.GetManyByIDs(HelperMethods.XMLStringBuilder("SpecGroupRule", "ID", specIDs), SpecGroupRuleGetMany.BySpecID);
                foreach (SpecGroupRule item in _objBEs)
                {
                    SpecGroupRuleSO _objSO = new SpecGroupRuleSO();
                    TranslateSpecGroupRuleBusinessEntityToServiceObject(item, ref _objSO);
                    _objSOs.Add(_objSO);
                }
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", _objException);
                throw;
            }
            return _objSOs;
        }

        /// <summary>
        /// Get many SpecGroupRule objects depending on the input SpecGroupRule ID parameter list
        /// </summary>
        /// <param name="specGroupRuleIDs">List<string></param>
        /// <returns>List<SpecGroupRuleSO> object</returns>
        public List<SpecGroupRuleSO> GetManySpecGroupRuleBySpecGroupRuleID(List<string> specGroupRuleIDs)
        {
            List<SpecGroupRuleSO> _objSOs = new List<SpecGroupRuleSO>();
            try
            {
                SpecGroupRuleDataController _objController = new SpecGroupRuleDataController();
                // Same XMLStringBuilder call as the spec-ID lookup; only the BySpecGroupRuleID
                // selector differs, so the IDs are matched against the rule's own key.
                List<SpecGroupRule> _objBEs = _objController.GetManyByIDs(HelperMethods.XMLStringBuilder("SpecGroupRule", "ID", specGroupRuleIDs), SpecGroupRuleGetMany.BySpecGroupRuleID);
                foreach (SpecGroupRule item in _objBEs)
                {
                    SpecGroupRuleSO _objSO = new SpecGroupRuleSO();
                    TranslateSpecGroupRuleBusinessEntityToServiceObject(item, ref _objSO);
                    _objSOs.Add(_objSO);
                }
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", _objException);
                throw;
            }
            return _objSOs;
        }


        /// <summary>
        /// Get all SpecGroupRules
        /// </summary>
        /// <returns>List<SpecGroupRuleSO> object</returns>
        public List<SpecGroupRuleSO> GetAllSpecGroupRule()
        {
            // Loads every rule the controller returns, with no paging, and translates each one.
            List<SpecGroupRuleSO> _objSOs = new List<SpecGroupRuleSO>();
            try
            {
                SpecGroupRuleDataController _objController = new SpecGroupRuleDataController();
                // The full table result is held in memory before translation starts.
                List<SpecGroupRule> _objBEs = _objController.GetAll();
                foreach (SpecGroupRule item in _objBEs)
                {
                    SpecGroupRuleSO _objSO = new SpecGroupRuleSO();
                    TranslateSpecGroupRuleBusinessEntityToServiceObject(item, ref _objSO);
                    _objSOs.Add(_objSO);
                }
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
            return _objSOs;
        }
        #endregion

        #region InsertSpecGroupRule
        /// <summary>
        /// Insert a SpecGroupRule object
        /// </summary>
        /// <param name="SpecGroupRule">SpecGroupRuleSO</param>
        /// <returns>SpecGroupRuleSO object</returns>
        public SpecGroupRuleSO InsertSpecGroupRule(SpecGroupRuleSO SpecGroupRule)
        {
            try
            {
                SpecGroupRuleDataController _objController = new SpecGroupRuleDataController();
                // A fresh entity receives all fields from the service object, including
                // SpecGroupRuleID and the audit fields the caller supplied.
                SpecGroupRule _objBE = new SpecGroupRule();
                TranslateSpecGroupRuleServiceObjectToBusinessEntity(SpecGroupRule, ref _objBE);
                // The controller returns the stored entity, which is the source of the values set
                // by the data layer.
                SpecGroupRule result = _objController.InsertOne(_objBE);
                // Only CreatedBy, CreatedOn and SpecGroupRuleID are copied back onto the caller's
                // object; any other fields on that object keep the values the caller sent.
                SpecGroupRule.CreatedBy = result.CreatedBy;
                SpecGroupRule.CreatedOn = result.CreatedOn;
                SpecGroupRule.SpecGroupRuleID = result.SpecGroupRuleID;
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
            // Returns the same instance that was passed in, now carrying the new ID, so a caller
            // holding that reference sees the change.
            return SpecGroupRule;
        }

        /// <summary>
        /// Insert many SpecGroupRule objects
        /// </summary>
        /// <param name="SpecGroupRule">List<SpecGroupRuleSO> objects</param>
        /// <returns>List<SpecGroupRuleSO> objects</returns>
        public List<SpecGroupRuleSO> InsertManySpecGroupRule(List<SpecGroupRuleSO> SpecGroupRule)
        {
            // Unlike the single insert, this returns new service objects built from the
            // controller's results, not the caller's instances updated in place.
            List<SpecGroupRuleSO> retval = new List<SpecGroupRuleSO>();
            try
            {
                // All items are translated before the controller is called, so one batched
                // InsertMany call handles the whole list.
                List<SpecGroupRule> _objBEs = new List<SpecGroupRule>();
                foreach (SpecGroupRuleSO item in SpecGroupRule)
                {
                    SpecGroupRule _objBE = new SpecGroupRule();
                    TranslateSpecGroupRuleServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEs.Add(_objBE);
                }
                SpecGroupRuleDataController _objController = new SpecGroupRuleDataController();
                // The returned entities carry the values the data layer set; how they line up with
                // the input order is decided by the controller.
                List<SpecGroupRule> _objBEResult = _objController.InsertMany(_objBEs);
                // Each stored entity is translated into a new service object so its generated ID
                // and audit fields reach the caller.
                foreach (SpecGroupRule item in _objBEResult)
                {
                    SpecGroupRuleSO _objSO = new SpecGroupRuleSO();
                    TranslateSpecGroupRuleBusinessEntityToServiceObject(item, ref _objSO);
                    retval.Add(_objSO);
                }
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
            return retval;
        }
        #endregion

        #region UpdateSpecGroupRule
        /// <summary>
        /// Update a SpecGroupRule object
        /// </summary>
        /// <param name="SpecGroupRule">SpecGroupRuleSO</param>
        public void UpdateSpecGroupRule(SpecGroupRuleSO SpecGroupRule)
        {
            try
            {
                SpecGroupRuleDataController _objController = new SpecGroupRuleDataController();
                SpecGroupRule _objBE = new SpecGroupRule();
                // Every field is copied, so the controller receives the full object, not just
                // changed values.
                TranslateSpecGroupRuleServiceObjectToBusinessEntity(SpecGroupRule, ref _objBE);
                // No result is returned; the caller's object is not refreshed with any values the
                // update sets.
                _objController.UpdateOne(_objBE);
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
        }

        /// <summary>
        /// Update many SpecGroupRule objects
        /// </summary>
        /// <param name="SpecGroupRule">List<SpecGroupRuleSO> objects</param>
        public void UpdateManySpecGroupRule(List<SpecGroupRuleSO> SpecGroupRule)
        {
            try
            {
                // All items are translated first so a single UpdateMany call receives the whole
                // batch.
                List<SpecGroupRule> _objBEs = new List<SpecGroupRule>();
                foreach (SpecGroupRuleSO item in SpecGroupRule)
                {
                    SpecGroupRule _objBE = new SpecGroupRule();
                    TranslateSpecGroupRuleServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEs.Add(_objBE);
                }
                SpecGroupRuleDataController _objController = new SpecGroupRuleDataController();
                // An empty input list still reaches the controller as an empty batch; what that
                // does is up to the controller.
                _objController.UpdateMany(_objBEs);
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
        }
        #endregion

        #region DeleteSpecGroupRule
        /// <summary>
        /// Delete a SpecGroupRule object
        /// </summary>
        /// <param name="SpecGroupRule">SpecGroupRuleSO</param>
        public void DeleteSpecGroupRule(SpecGroupRuleSO SpecGroupRule)
        {
            try
            {
                SpecGroupRuleDataController _objController = new SpecGroupRuleDataController();
                SpecGroupRule _objBE = new SpecGroupRule();
                // The whole service object is translated, so the controller gets every field even
                // though a delete may need only the key.
                TranslateSpecGroupRuleServiceObjectToBusinessEntity(SpecGroupRule, ref _objBE);
                // Nothing is returned or changed on the caller's object after the delete.
                _objController.DeleteOne(_objBE);
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
        }

        /// <summary>
        /// Delete many SpecGroupRule objects
        /// </summary>
        /// <param name="SpecGroupRule">List<SpecGroupRuleSO> objects</param>
        public void DeleteManySpecGroupRule(List<SpecGroupRuleSO> SpecGroupRule)
        {
            try
            {
                // Builds the full entity list first so that DeleteMany is called once for the
                // batch.
                List<SpecGroupRule> _objBEs = new List<SpecGroupRule>();
                foreach (SpecGroupRuleSO item in SpecGroupRule)
                {
                    SpecGroupRule _objBE = new SpecGroupRule();
                    TranslateSpecGroupRuleServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEs.Add(_objBE);
                }
                SpecGroupRuleDataController _objController = new SpecGroupRuleDataController();
                // Items are passed to the controller in the same order the caller gave them.
                _objController.DeleteMany(_objBEs);
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
        }
        #endregion

        #region SpecGroupRuleSearch
        /// <summary>
        /// Search SpecGroupRules
        /// </summary>
        /// <param name="parameter">WCFSearchParameter object</param>
        /// <returns>List<SpecGroupRuleSO> object</returns>
        public List<SpecGroupRuleSO> SpecGroupRuleSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The out dictionary must be declared to satisfy the call but is ignored here.
                Dictionary<string, List<string>> keyValues;
                // Passing null for the ID list turns off ID collection in the search function, so
                // only the translated rules come back.
                return SpecGroupRuleSearchFunction(parameter, null, out keyValues);
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
        }
        /// <summary>
        /// Search SpecGroupRules
        /// </summary>
        /// <param name="parameter">WCFSearchParameter object</param>
        /// <param name="extendedItems">List<string> object</param>
        /// <returns>List<SpecGroupRuleSO> object</returns>
        public List<SpecGroupRuleSO> SpecGroupRuleSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                // Collects the key columns the child lookups will need; each recognised child kind
                // needs only SpecGroupRuleID.
                List<string> IDsRequired = new List<string>();
                foreach (string item in extendedItems)
                {
                    // Names not matched by any case are skipped silently, here and in the attach
                    // loop below.
                    switch (item)
                    {
                        case "SpecSubGroupRule":
                        case "SpecElementRule":
                        case "SpecElementRuleExpression":
                        case "SpecElementRuleComment":
                            // The Contains check keeps one entry even when several child kinds are
                            // requested; for example ["SpecElementRule","SpecElementRuleComment"]
                            // still yields ["SpecGroupRuleID"].
                            if (!IDsRequired.Contains("SpecGroupRuleID"))
                                IDsRequired.Add("SpecGroupRuleID");
                            break;
                    }
                }
                // This empty dictionary is replaced by the out argument of the next call; the
                // assignment only gives the variable a starting value.
                Dictionary<string, List<string>> keyValues = new Dictionary<string, List<string>>();
                // keyValues comes back with one list per requested key, filled with that key's
                // value from each found rule in result order; for example rules 5 and 7 give
                // keyValues["SpecGroupRuleID"] = ["5","7"].
                List<SpecGroupRuleSO> SpecGroupRuleSOs = SpecGroupRuleSearchFunction(parameter, IDsRequired, out keyValues);
                // Shared by every attach loop; each FindIndex result is checked before use, so the
                // previous value never carries over.
                int idx = -1;
                // IDsRequired was created above and is never reassigned, so this block runs on
                // every call; with no recognised extended items it finds nothing to attach.
                if (IDsRequired != null)
                {
                    // One list per child kind, filled by a single batched call so the child
                    // services are not called once per rule.
                    List<SpecSubGroupRuleSO> SpecSubGroupRuleSOs = null;
                    List<SpecElementRuleSO> SpecElementRuleSOs = null;
                    List<SpecElementRuleExpressionSO> SpecElementRuleExpressionSOs = null;
                    List<SpecElementRuleCommentSO> SpecElementRuleCommentSOs = null;
                    foreach (string item in extendedItems)
                    {
                        switch (item)
                        {
                            case "SpecSubGroupRule":
                                // keyValues holds this key because the first loop added
                                // SpecGroupRuleID for the same item names.
                                if (keyValues["SpecGroupRuleID"] != null)
                                    SpecSubGroupRuleSOs = new SpecSubGroupRuleService().GetManySpecSubGroupRuleBySpecGroupRuleID(keyValues["SpecGroupRuleID"]);
                                // Each child is matched to its parent by SpecGroupRuleID; for
                                // example a sub-group rule with SpecGroupRuleID 7, when results
                                // are [5,7], lands on the rule at index 1.
                                foreach (SpecSubGroupRuleSO SpecSubGroupRuleSO in SpecSubGroupRuleSOs)
                                {
                                    // FindIndex does a linear scan and takes the first match, so
                                    // the cost grows with children times rules.
                                    idx = SpecGroupRuleSOs.FindIndex(delegate(SpecGroupRuleSO p)
                                    {
                                        return p.SpecGroupRuleID == SpecSubGroupRuleSO.SpecGroupRuleID;
                                    });
                                    // A child whose parent is not in this search result is dropped
                                    // instead of raising an error.
                                    if (idx >= 0)
                                    {
                                        // The child list is created only when the first child
                                        // arrives, so rules without children keep whatever value
                                        // the property already had.
                                        if (SpecGroupRuleSOs[idx].SpecSubGroupRuleSOs == null)
                                            SpecGroupRuleSOs[idx].SpecSubGroupRuleSOs = new List<SpecSubGroupRuleSO>();
                                        SpecGroupRuleSOs[idx].SpecSubGroupRuleSOs.Add(SpecSubGroupRuleSO);
                                    }
                                }
                                break;
                            // Same batch fetch and attach steps as for sub-group rules, using the
                            // element rule service and SpecElementRuleSOs.
                            case "SpecElementRule":
                                if (keyValues["SpecGroupRuleID"] != null)
                                    SpecElementRuleSOs = new SpecElementRuleService().GetManySpecElementRuleBySpecGroupRuleID(keyValues["SpecGroupRuleID"]);
                                foreach (SpecElementRuleSO SpecElementRuleSO in SpecElementRuleSOs)
                                {
                                    idx = SpecGroupRuleSOs.FindIndex(delegate(SpecGroupRuleSO p)
                                    {
                                        return p.SpecGroupRuleID == SpecElementRuleSO.SpecGroupRuleID;
                                    });
                                    if (idx >= 0)
                                    {
                                        if (SpecGroupRuleSOs[idx].SpecElementRuleSOs == null)
                                            SpecGroupRuleSOs[idx].SpecElementRuleSOs = new List<SpecElementRuleSO>();
                                        SpecGroupRuleSOs[idx].SpecElementRuleSOs.Add(SpecElementRuleSO);
                                    }
                                }
                                break;
                            // Expressions are fetched by parent rule ID and attached to
                            // SpecElementRuleExpressionSOs on the matching rule.
                            case "SpecElementRuleExpression":
                                if (keyValues["SpecGroupRuleID"] != null)
                                    SpecElementRuleExpressionSOs = new SpecElementRuleExpressionService().GetManySpecElementRuleExpressionBySpecGroupRuleID(keyValues["SpecGroupRuleID"]);
                                foreach (SpecElementRuleExpressionSO SpecElementRuleExpressionSO in SpecElementRuleExpressionSOs)
                                {
                                    idx = SpecGroupRuleSOs.FindIndex(delegate(SpecGroupRuleSO p)
                                    {
                                        return p.SpecGroupRuleID == SpecElementRuleExpressionSO.SpecGroupRuleID;
                                    });
                                    if (idx >= 0)
                                    {
                                        if (SpecGroupRuleSOs[idx].SpecElementRuleExpressionSOs == null)
                                            SpecGroupRuleSOs[idx].SpecElementRuleExpressionSOs = new List<SpecElementRuleExpressionSO>();
                                        SpecGroupRuleSOs[idx].SpecElementRuleExpressionSOs.Add(SpecElementRuleExpressionSO);
                                    }
                                }
                                break;
                            // Comments follow the same pattern, landing in
                            // SpecElementRuleCommentSOs on the rule whose ID they carry.
                            case "SpecElementRuleComment":
                                if (keyValues["SpecGroupRuleID"] != null)
                                    SpecElementRuleCommentSOs = new SpecElementRuleCommentService().GetManySpecElementRuleCommentBySpecGroupRuleID(keyValues["SpecGroupRuleID"]);
                                foreach (SpecElementRuleCommentSO SpecElementRuleCommentSO in SpecElementRuleCommentSOs)
                                {
                                    idx = SpecGroupRuleSOs.FindIndex(delegate(SpecGroupRuleSO p)
                                    {
                                        return p.SpecGroupRuleID == SpecElementRuleCommentSO.SpecGroupRuleID;
                                    });
                                    if (idx >= 0)
                                    {
                                        if (SpecGroupRuleSOs[idx].SpecElementRuleCommentSOs == null)
                                            SpecGroupRuleSOs[idx].SpecElementRuleCommentSOs = new List<SpecElementRuleCommentSO>();
                                        SpecGroupRuleSOs[idx].SpecElementRuleCommentSOs.Add(SpecElementRuleCommentSO);
                                    }
                                }
                                break;
                        }
                    }
                }
                // The returned rules are the same instances the search function built, now
                // carrying the attached child lists.
                return SpecGroupRuleSOs;
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", _objException);
                throw;
            }
        }
        /// <summary>
        /// Search SpecGroupRules
        /// </summary>
        /// <param name="parameter">WCFSearchParameter object</param>
        /// <param name="IDsRequired">List<string></param>
        /// <param name="items">Dictionary<string, List<string>> object</param>
        /// <returns>List<SpecGroupRuleSO> object</returns>
        private List<SpecGroupRuleSO> SpecGroupRuleSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // The out parameter is assigned first, so callers get a non-null dictionary
                // whenever the method returns normally.
                items = new Dictionary<string, List<string>>();
                // True whenever a list of keys is supplied, even an empty one; with an empty list
                // the per-rule loop simply has no keys to record.
                bool retrieveValues = false;
                // A null list means the caller wants only the rules, so no ID collection takes
                // place.
                if (IDsRequired != null)
                {
                    retrieveValues = true;
                    foreach (string item in IDsRequired)
                    {
                        // Duplicate key names in IDsRequired map to one shared list, so each value
                        // is added once per key name given.
                        if (!items.ContainsKey(item))
                            items.Add(item, new List<string>());
                    }
                }

                List<SpecGroupRuleSO> SpecGroupRuleSOs = new List<SpecGroupRuleSO>();
                SpecGroupRuleDataController _objController = new SpecGroupRuleDataController();
                // Filtering, paging and ordering are all done by the controller from the search
                // parameter; this method only maps the results.
                List<SpecGroupRule> _objBEs = _objController.Search(parameter);
                foreach (SpecGroupRule item in _objBEs)
                {
                    SpecGroupRuleSO _objSO = new SpecGroupRuleSO();
                    TranslateSpecGroupRuleBusinessEntityToServiceObject(item, ref _objSO);
                    SpecGroupRuleSOs.Add(_objSO);

                    // Values are recorded per rule as it is translated, so each key's list stays
                    // parallel to the result list.
                    if (retrieveValues)
                    {
                        foreach (string key in IDsRequired)
                        {
                            // Only SpecID and SpecGroupRuleID are recognised; other key names get
                            // an empty list and receive no values.
                            switch (key)
                            {
                                // Values are stored as strings so they can be passed directly to
                                // the child services' string-ID lookups.
                                case "SpecID":
                                    items[key].Add(_objSO.SpecID.ToString());
                                    break;
                                case "SpecGroupRuleID":
                                    items[key].Add(_objSO.SpecGroupRuleID.ToString());
                                    break;
                            }
                        }
                    }
                }
                // Rule order follows the controller's search result order.
                return SpecGroupRuleSOs;
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.SInspect.ServicesLibrary", _objException);
                throw;
            }
        }
        #endregion
        #region ProcessManySpecGroupRuleXML
        /// <summary>
        /// Process many SpecGroupRule objects
        /// </summary>
        /// <param name="items">List<SpecGroupRuleSO> objects</param>
        /// <returns>List<SpecGroupRuleSO> objects</returns>
        public List<SpecGroupRuleSO> ProcessManySpecGroupRuleXML(List<SpecGroupRuleSO> items)
        {
            List<SpecGroupRuleSO> results = new List<SpecGroupRuleSO>();
            try
            {
                // The batch is translated up front, including each item's ActionRequired value,
                // and handed to the controller in one call.
                List<SpecGroupRule> _objBEs = new List<SpecGroupRule>();
                foreach (SpecGroupRuleSO item in items)
                {
                    SpecGroupRule _objBE = new SpecGroupRule();
                    TranslateSpecGroupRuleServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEs.Add(_objBE);
                }
                SpecGroupRuleDataController _objController = new SpecGroupRuleDataController();
                // The controller processes the whole list and returns the resulting entities; how
                // each item is handled is decided there.
                List<SpecGroupRule> _objBEResults = _objController.ProcessManySpecGroupRuleXML(_objBEs);
                // Results are rebuilt as new service objects, so the caller gets the processed
                // values instead of its own instances.
                foreach (SpecGroupRule item in _objBEResults)
                {
                    SpecGroupRuleSO _objSO = new SpecGroupRuleSO();
                    TranslateSpecGroupRuleBusinessEntityToServiceObject(item, ref _objSO);
                    results.Add(_objSO);
                }
            }
            catch (Exception _objException)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
            return results;
        }
        #endregion
        #region TranslateEntity
        /// <summary>
        /// Translate SpecGroupRule Business entity to service object
        /// </summary>
        /// <param name="_objBE">SpecGroupRule</param>
        /// <param name="_objSO">SpecGroupRuleSO</param>
        private void TranslateSpecGroupRuleBusinessEntityToServiceObject(SpecGroupRule _objBE, ref SpecGroupRuleSO _objSO)
        {
            // When either argument is null nothing is copied, leaving the target unchanged.
            if (_objBE != null && _objSO != null)
            {
                // All eleven fields are copied one-to-one; a field added to both types must be
                // added here as well or it will not reach callers.
                _objSO.RCount = _objBE.RCount;
                _objSO.SpecGroupRuleID = _objBE.SpecGroupRuleID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.Name = _objBE.Name;
                _objSO.DisplayOrder = _objBE.DisplayOrder;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Translate SpecGroupRule Service object to business entity
        /// </summary>
        /// <param name="_objSO">SpecGroupRuleSO</param>
        /// <param name="_objBE">SpecGroupRule</param>
        private void TranslateSpecGroupRuleServiceObjectToBusinessEntity(SpecGroupRuleSO _objSO, ref SpecGroupRule _objBE)
        {
            // When either side is null the entity keeps its default field values, which are then
            // sent to the controller as they are.
            if (_objBE != null && _objSO != null)
            {
                // Mirrors the entity-to-service mapping field by field, so a round trip keeps
                // every mapped value, audit fields included.
                _objBE.RCount = _objSO.RCount;
                _objBE.SpecGroupRuleID = _objSO.SpecGroupRuleID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.Name = _objSO.Name;
                _objBE.DisplayOrder = _objSO.DisplayOrder;
                _objBE.Flags = _objSO.Flags;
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
