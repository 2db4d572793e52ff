/*
 * Maps SpecElementRule records between the service-facing SpecElementRuleSO shape and the DAL
 * SpecElementRule entity, and passes every read, insert, update, delete, search and batch call
 * through to the data controller. Each public method builds a fresh SpecElementRuleDataController
 * and converts inputs with TranslateSpecElementRuleServiceObjectToBusinessEntity. It then makes
 * one controller call and converts any results back with
 * TranslateSpecElementRuleBusinessEntityToServiceObject. The class has no fields, so calls share
 * no state and need no particular order. Each method logs an exception through BVLogger and
 * rethrows it with a bare throw, so callers still receive the original exception and stack trace.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no instance data, so one instance can serve any number of calls without carrying
    /// anything from one call to the next.
    /// </summary>
    public class SpecElementRuleService
    {

        /// <summary>
        /// Reads one rule by its integer key and maps it to a new service object. If the controller
        /// yields null, the translator's null guard skips the copy. The caller then gets the
        /// default-valued SpecElementRuleSO created below instead of null, so a null check cannot
        /// detect a missing row.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.SpecElementRuleSO GetSpecElementRuleBySpecElementRuleID(int id)
        {
            // Created before the lookup so the translator has a non-null target, because its guard
            // skips the copy when the target is null.
            BraveNor.LIMS.ServiceObjects.SpecElementRuleSO _objSO = new LIMS.ServiceObjects.SpecElementRuleSO();
            try
            {

                BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _objBE = (new BraveNor.LIMS.DAL.BusinessLogic.SpecElementRuleDataController()).GetOne(id);
                TranslateSpecElementRuleBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (System.Exception exp)
            {
                // The log call runs before the rethrow. The bare throw keeps the original stack
                // trace, which rethrowing the variable would reset.
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Fetches rules for a list of integer keys in one controller call. The result holds one
        /// new SO per entity returned, in the controller's order, not one per requested key.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> GetManySpecElementRule(List<int> id)
        {
            List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> _itemSpecElementRuleSOList = new List<LIMS.ServiceObjects.SpecElementRuleSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule> _itemSpecElementRuleBEList = (new BraveNor.LIMS.DAL.BusinessLogic.SpecElementRuleDataController()).GetMany(id);
                // If the controller returns null, this foreach throws NullReferenceException,
                // which is logged and rethrown like any other failure.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _itemSpecElementRuleBE in _itemSpecElementRuleBEList)
                {
                    BraveNor.LIMS.ServiceObjects.SpecElementRuleSO _itemSpecElementRuleSO = new LIMS.ServiceObjects.SpecElementRuleSO();
                    TranslateSpecElementRuleBusinessEntityToServiceObject(_itemSpecElementRuleBE, ref _itemSpecElementRuleSO);
                    _itemSpecElementRuleSOList.Add(_itemSpecElementRuleSO);
                }

            }
            catch (System.Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

            return _itemSpecElementRuleSOList;
        }

        /// <summary>
        /// Same mapping loop as GetManySpecElementRule, but over every entity GetAll returns, with
        /// no filter or paging applied at this layer.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> GetAllSpecElementRule()
        {
            List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> _itemSpecElementRuleSOList = new List<LIMS.ServiceObjects.SpecElementRuleSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule> _itemSpecElementRuleBEList = (new BraveNor.LIMS.DAL.BusinessLogic.SpecElementRuleDataController()).GetAll();
                foreach (BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _itemSpecElementRuleBE in _itemSpecElementRuleBEList)
                {
                    BraveNor.LIMS.ServiceObjects.SpecElementRuleSO _itemSpecElementRuleSO = new LIMS.ServiceObjects.SpecElementRuleSO();
                    TranslateSpecElementRuleBusinessEntityToServiceObject(_itemSpecElementRuleBE, ref _itemSpecElementRuleSO);
                    _itemSpecElementRuleSOList.Add(_itemSpecElementRuleSO);
                }

            }
            catch (System.Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

            return _itemSpecElementRuleSOList;
        }
        /// <summary>
        /// Looks up rules by a list of string ids that are sent to the controller as one XML string
        /// rather than as a list.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> GetManySpecElementRuleBySpecGroupRuleID(List<string> specGroupRuleIDs)
        {
            List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> _itemSpecElementRuleSOList = new List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO>();
            try
            {
                // HelperMethods.XMLStringBuilder serializes all ids into a single string, with
                // "SpecElementRule" and "ID" as the names passed in. The whole set therefore
                // reaches the controller in one argument.
                var xml = HelperMethods.XMLStringBuilder("SpecElementRule", "ID", specGroupRuleIDs);
                // The GetManyBySpecGrpRuleIDs selector tells GetManyByIDs which lookup to run on
                // the XML, so the same string would mean something else under another selector.
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule> _itemSpecElementRuleBEList = (new BraveNor.LIMS.DAL.BusinessLogic.SpecElementRuleDataController()).GetManyByIDs(xml,
                                                                                                                                          DAL.BusinessLogic.SpecElementRuleGetMany.GetManyBySpecGrpRuleIDs);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _itemSpecElementRuleBE in _itemSpecElementRuleBEList)
                {
                    BraveNor.LIMS.ServiceObjects.SpecElementRuleSO _itemSpecElementRuleSO = new BraveNor.LIMS.ServiceObjects.SpecElementRuleSO();
                    TranslateSpecElementRuleBusinessEntityToServiceObject(_itemSpecElementRuleBE, ref _itemSpecElementRuleSO);
                    _itemSpecElementRuleSOList.Add(_itemSpecElementRuleSO);
                }

            }
            catch (System.Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", exp);
                throw;
            }
            return _itemSpecElementRuleSOList;
        }

        /// <summary>
        /// Follows the same flow as GetManySpecElementRuleBySpecGroupRuleID and builds the XML with
        /// the same names. Only the selector passed to GetManyByIDs differs, and that selector
        /// decides that the ids are matched as spec ids.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> GetManySpecElementRuleBySpecID(List<string> specIDs)
        {
            List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> _itemSpecElementRuleSOList = new List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO>();
            try
            {
                var xml = HelperMethods.XMLStringBuilder("SpecElementRule", "ID", specIDs);
                // GetManyBySpecIDs is the only difference from the group-rule lookup, so the
                // choice of selector alone sets which key the ids are matched against.
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule> _itemSpecElementRuleBEList = (new BraveNor.LIMS.DAL.BusinessLogic.SpecElementRuleDataController()).GetManyByIDs(xml,
                                                                                                                                          DAL.BusinessLogic.SpecElementRuleGetMany.GetManyBySpecIDs);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _itemSpecElementRuleBE in _itemSpecElementRuleBEList)
                {
                    BraveNor.LIMS.ServiceObjects.SpecElementRuleSO _itemSpecElementRuleSO = new BraveNor.LIMS.ServiceObjects.SpecElementRuleSO();
                    TranslateSpecElementRuleBusinessEntityToServiceObject(_itemSpecElementRuleBE, ref _itemSpecElementRuleSO);
                    _itemSpecElementRuleSOList.Add(_itemSpecElementRuleSO);
                }

            }
            catch (System.Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", exp);
                throw;
            }
            return _itemSpecElementRuleSOList;
        }

        
        /// <summary>
        /// Inserts one rule and returns the same instance the caller passed in, not a new object.
        /// For example, an SO sent with DisplayOrder 3 comes back as that same object with
        /// DisplayOrder still 3. It now carries the key and creation fields from the entity
        /// InsertOne returned.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.SpecElementRuleSO InsertSpecElementRule(BraveNor.LIMS.ServiceObjects.SpecElementRuleSO SpecElementRule)
        {
            try
            {

                BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _objBE =
                    new LIMS.DAL.BusinessEntities.SpecElementRule();
                // A null SpecElementRule is not rejected here: the translator leaves _objBE at its
                // defaults and that entity is inserted. The write-back below then throws on the
                // null argument.
                TranslateSpecElementRuleServiceObjectToBusinessEntity(SpecElementRule, ref _objBE);
                BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _returnVal = (new BraveNor.LIMS.DAL.BusinessLogic.SpecElementRuleDataController()).InsertOne(_objBE);
                // Only CreatedBy, CreatedOn and SpecElementRuleID are copied back; every other
                // field keeps what the caller sent. If InsertOne returns null, this line throws
                // after the insert call has already run.
                SpecElementRule.CreatedBy = _returnVal.CreatedBy;
                SpecElementRule.CreatedOn = _returnVal.CreatedOn;
                SpecElementRule.SpecElementRuleID = _returnVal.SpecElementRuleID;
            }
            catch (System.Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

            return SpecElementRule;
        }

        /// <summary>
        /// Unlike InsertSpecElementRule, this builds new SO instances from the entities InsertMany
        /// returns instead of updating the input objects. Every field in the result therefore comes
        /// from the controller, and the caller's objects are not modified.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> InsertManySpecElementRule(List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> SpecElementRule)
        {
            List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> _itemSpecElementRuleSOList = new List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule> _SpecElementRule = new List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule>();
                foreach (BraveNor.LIMS.ServiceObjects.SpecElementRuleSO item in SpecElementRule)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _objBE = new LIMS.DAL.BusinessEntities.SpecElementRule();
                    // A null element in the list reaches the translator, which leaves this entity
                    // at its defaults. A default-valued entity is still added to the batch.
                    TranslateSpecElementRuleServiceObjectToBusinessEntity(item, ref _objBE);
                    _SpecElementRule.Add(_objBE);
                }

                // All items are translated first and sent in a single InsertMany call. The
                // returned list, not the input list, decides how many SOs come back and in what
                // order.
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule> _returnVal = (new BraveNor.LIMS.DAL.BusinessLogic.SpecElementRuleDataController()).InsertMany(_SpecElementRule);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule item in _returnVal)
                {
                    BraveNor.LIMS.ServiceObjects.SpecElementRuleSO _itemSpecElementRuleSO = new LIMS.ServiceObjects.SpecElementRuleSO();
                    TranslateSpecElementRuleBusinessEntityToServiceObject(item, ref _itemSpecElementRuleSO);
                    _itemSpecElementRuleSOList.Add(_itemSpecElementRuleSO);
                }
            }
            catch (System.Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

            return _itemSpecElementRuleSOList;
        }

        /// <summary>
        /// Sends every mapped field to UpdateOne, including RCount and the Created and LastUpdated
        /// fields exactly as the caller holds them. The method returns nothing, so the caller's
        /// object is not refreshed after the update.
        /// </summary>
        public void UpdateSpecElementRule(BraveNor.LIMS.ServiceObjects.SpecElementRuleSO SpecElementRule)
        {
            try
            {

                BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _objBE =
                    new LIMS.DAL.BusinessEntities.SpecElementRule();
                // Whatever values the caller set on the audit fields travel to the controller
                // unchanged, because the translator copies them like any other property.
                TranslateSpecElementRuleServiceObjectToBusinessEntity(SpecElementRule, ref _objBE);
                (new BraveNor.LIMS.DAL.BusinessLogic.SpecElementRuleDataController()).UpdateOne(_objBE);
            }
            catch (System.Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

        }

        /// <summary>
        /// Batch form of UpdateSpecElementRule. All items are translated first, then the whole list
        /// goes to one UpdateMany call, and nothing is returned.
        /// </summary>
        public void UpdateManySpecElementRule(List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> SpecElementRule)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule> _SpecElementRule = new List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule>();
                foreach (BraveNor.LIMS.ServiceObjects.SpecElementRuleSO item in SpecElementRule)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _objBE = new LIMS.DAL.BusinessEntities.SpecElementRule();
                    TranslateSpecElementRuleServiceObjectToBusinessEntity(item, ref _objBE);
                    _SpecElementRule.Add(_objBE);
                }

                (new BraveNor.LIMS.DAL.BusinessLogic.SpecElementRuleDataController()).UpdateMany(_SpecElementRule);
            }
            catch (System.Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Takes a whole SO rather than just a key. Every mapped field goes to DeleteOne, not only
        /// SpecElementRuleID.
        /// </summary>
        public void DeleteSpecElementRule(BraveNor.LIMS.ServiceObjects.SpecElementRuleSO SpecElementRule)
        {
            try
            {

                BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _objBE =
                    new LIMS.DAL.BusinessEntities.SpecElementRule();
                TranslateSpecElementRuleServiceObjectToBusinessEntity(SpecElementRule, ref _objBE);
                (new BraveNor.LIMS.DAL.BusinessLogic.SpecElementRuleDataController()).DeleteOne(_objBE);
            }
            catch (System.Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

        }

        /// <summary>
        /// Batch form of DeleteSpecElementRule. All items are translated first, then one DeleteMany
        /// call receives the full list, and a null element becomes a default-valued entity in that
        /// list.
        /// </summary>
        public void DeleteManySpecElementRule(List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> SpecElementRule)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule> _SpecElementRule = new List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule>();
                foreach (BraveNor.LIMS.ServiceObjects.SpecElementRuleSO item in SpecElementRule)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _objBE = new LIMS.DAL.BusinessEntities.SpecElementRule();
                    TranslateSpecElementRuleServiceObjectToBusinessEntity(item, ref _objBE);
                    _SpecElementRule.Add(_objBE);
                }

                (new BraveNor.LIMS.DAL.BusinessLogic.SpecElementRuleDataController()).DeleteMany(_SpecElementRule);
            }
            catch (System.Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

        }

        /// <summary>
        /// Passes the WCFSearchParameter unchanged to the controller's Search, which does all
        /// filtering. This layer only maps each returned entity to a new SO.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> SpecElementRuleSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
        {
            List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> _itemSpecElementRuleSOList = new List<LIMS.ServiceObjects.SpecElementRuleSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule> SpecElementRuleBEList = (new BraveNor.LIMS.DAL.BusinessLogic.SpecElementRuleDataController()).Search(parameter);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _itemSpecElementRuleBE in SpecElementRuleBEList)
                {
                    BraveNor.LIMS.ServiceObjects.SpecElementRuleSO _itemSpecElementRuleSO = new LIMS.ServiceObjects.SpecElementRuleSO();
                    TranslateSpecElementRuleBusinessEntityToServiceObject(_itemSpecElementRuleBE, ref _itemSpecElementRuleSO);
                    _itemSpecElementRuleSOList.Add(_itemSpecElementRuleSO);
                }
                // The list is returned from inside the try; an exception raised before this point
                // is still logged and rethrown by the catch below.
                return _itemSpecElementRuleSOList;

            }
            catch (System.Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

        }

        /// <summary>
        /// Converts all items to entities and hands them to the controller method of the same name
        /// in one call. It then maps whatever that call returns to new SO instances, so the
        /// result's length and order follow the returned list, not items.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> ProcessManySpecElementRuleXML(List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> items)
        {
            List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO> _itemSpecElementRuleSOList = new List<BraveNor.LIMS.ServiceObjects.SpecElementRuleSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule> SpecElementRules = new List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule>();
                foreach (BraveNor.LIMS.ServiceObjects.SpecElementRuleSO item in items)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _objBE = new LIMS.DAL.BusinessEntities.SpecElementRule();
                    TranslateSpecElementRuleServiceObjectToBusinessEntity(item, ref _objBE);
                    SpecElementRules.Add(_objBE);
                }

                // The controller receives the full translated list at once, so it works on the
                // whole batch in a single call.
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule> _SpecElementRuleBEList = (new BraveNor.LIMS.DAL.BusinessLogic.SpecElementRuleDataController()).
                                                                                                                    ProcessManySpecElementRuleXML(SpecElementRules);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _itemSpecElementRuleBE in _SpecElementRuleBEList)
                {
                    BraveNor.LIMS.ServiceObjects.SpecElementRuleSO _itemSpecElementRuleSO = new LIMS.ServiceObjects.SpecElementRuleSO();
                    TranslateSpecElementRuleBusinessEntityToServiceObject(_itemSpecElementRuleBE, ref _itemSpecElementRuleSO);
                    _itemSpecElementRuleSOList.Add(_itemSpecElementRuleSO);
                }

            }
            catch (System.Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return _itemSpecElementRuleSOList;
        }

        //private Methods And functions
        private void TranslateSpecElementRuleBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _objBE, ref BraveNor.LIMS.ServiceObjects.SpecElementRuleSO _objSO)
        {
            // Copies fourteen properties from the entity onto the existing SO. When either
            // argument is null it does nothing, so the target keeps whatever values it already
            // had. The ref target is written through and never reassigned, which means the
            // caller's own object receives the values. A property added to both types but not
            // listed here is silently dropped when reading from the controller.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SpecElementRuleID = _objBE.SpecElementRuleID;
                _objSO.SpecGroupRuleID = _objBE.SpecGroupRuleID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.SpecElementID = _objBE.SpecElementID;
                _objSO.DisplayOrder = _objBE.DisplayOrder;
                _objSO.UpdateCondition = _objBE.UpdateCondition;
                _objSO.UpdateComment = _objBE.UpdateComment;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the entity-to-SO copy, over the same fourteen properties. A null SO leaves the
        /// entity at its defaults, which is how a null list element becomes a default entity in the
        /// batch methods. A property must be added in both translators to survive a full round
        /// trip.
        /// </summary>
        private void TranslateSpecElementRuleServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.SpecElementRuleSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.SpecElementRule _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SpecElementRuleID = _objSO.SpecElementRuleID;
                _objBE.SpecGroupRuleID = _objSO.SpecGroupRuleID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.SpecElementID = _objSO.SpecElementID;
                _objBE.DisplayOrder = _objSO.DisplayOrder;
                _objBE.UpdateCondition = _objSO.UpdateCondition;
                _objBE.UpdateComment = _objSO.UpdateComment;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
