/*
 * Exposes SpecSubGroupRule records to callers as SpecSubGroupRuleSO objects, passing reads,
 * inserts, updates, deletes, searches and a batch process through to a
 * SpecSubGroupRuleDataController. Each public method creates its own controller, so the class
 * holds no fields and no state carries between calls. Data moves through the two private
 * translators: incoming SpecSubGroupRuleSO values are copied onto freshly built entities before
 * they reach the controller, and entities the controller returns are copied onto new
 * SpecSubGroupRuleSO objects. Every public method wraps its work in the same try/catch that logs
 * through BVLogger and rethrows, so failures still reach the caller.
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
    /// Has no constructor or fields; every method builds what it needs locally.
    /// </summary>
    public class SpecSubGroupRuleService
    {
        #region API Methods

        /// <summary>
        /// The result object is created before the lookup, so when GetOne yields null the
        /// translator skips copying and the caller receives a SpecSubGroupRuleSO holding only its
        /// default values rather than null.
        /// </summary>
        public SpecSubGroupRuleSO GetSpecSubGroupRuleBySpecSubGroupRuleID(int id)
        {
            SpecSubGroupRuleSO item = new SpecSubGroupRuleSO();

            try
            {
                SpecSubGroupRule objBE = new SpecSubGroupRuleDataController().GetOne(id);
                TranslateSpecSubGroupRuleBusinessEntityToServiceObject(objBE, ref item);
            }
            catch (Exception ex)
            {
                // Logs with a fixed context string, then the bare throw rethrows the same
                // exception with its original stack trace, so callers still see the failure; the
                // same log-then-rethrow pattern closes every public method below.
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSubGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return item;
        }

        /// <summary>
        /// Matching and ordering are left to GetMany; results are translated in the order the
        /// controller returns them, so the output length follows the controller's result, not the
        /// input count.
        /// </summary>
        public List<SpecSubGroupRuleSO> GetManySpecSubGroupRule(List<int> id)
        {
            List<SpecSubGroupRuleSO> specSubGroupRuleSOCollection = new List<SpecSubGroupRuleSO>();

            try
            {
                List<SpecSubGroupRule> objBECollection = new SpecSubGroupRuleDataController().GetMany(id);
                foreach (SpecSubGroupRule objBE in objBECollection)
                {
                    SpecSubGroupRuleSO item = new SpecSubGroupRuleSO();
                    TranslateSpecSubGroupRuleBusinessEntityToServiceObject(objBE, ref item);
                    specSubGroupRuleSOCollection.Add(item);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSubGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return specSubGroupRuleSOCollection;
        }

        /// <summary>
        /// One new SpecSubGroupRuleSO is built per entity GetAll yields; an empty result gives an
        /// empty list rather than null.
        /// </summary>
        public List<SpecSubGroupRuleSO> GetAllSpecSubGroupRule()
        {
            List<SpecSubGroupRuleSO> specSubGroupRuleSOCollection = new List<SpecSubGroupRuleSO>();

            try
            {
                List<SpecSubGroupRule> objBECollection = new SpecSubGroupRuleDataController().GetAll();
                foreach (SpecSubGroupRule objBE in objBECollection)
                {
                    SpecSubGroupRuleSO item = new SpecSubGroupRuleSO();
                    TranslateSpecSubGroupRuleBusinessEntityToServiceObject(objBE, ref item);
                    specSubGroupRuleSOCollection.Add(item);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSubGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return specSubGroupRuleSOCollection;
        }

        /// <summary>
        /// Takes string IDs rather than ints; apart from the SpecSubGroupRuleGetMany value, this
        /// method is identical to GetManySpecSubGroupRuleBySpecID.
        /// </summary>
        public List<SpecSubGroupRuleSO> GetManySpecSubGroupRuleBySpecGroupRuleID(List<string> specGroupRuleIDs)
        {
            List<SpecSubGroupRuleSO> specSubGroupRuleSOCollection = new List<SpecSubGroupRuleSO>();
            try
            {
                // The IDs are packed into one argument by HelperMethods.XMLStringBuilder with
                // "SpecSubGroupRule" and "ID", and SpecSubGroupRuleGetMany.BySpecGroupRuleID alone
                // tells GetManyByIDs how to interpret them.
                List<SpecSubGroupRule> specSubGroupRuleDataCollection = new SpecSubGroupRuleDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("SpecSubGroupRule", "ID", specGroupRuleIDs), SpecSubGroupRuleGetMany.BySpecGroupRuleID);

                foreach (SpecSubGroupRule objBE in specSubGroupRuleDataCollection)
                {
                    SpecSubGroupRuleSO specSubGroupRuleSO = new SpecSubGroupRuleSO();
                    TranslateSpecSubGroupRuleBusinessEntityToServiceObject(objBE, ref specSubGroupRuleSO);
                    specSubGroupRuleSOCollection.Add(specSubGroupRuleSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSubGroupRuleService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
            return specSubGroupRuleSOCollection;
        }

        public List<SpecSubGroupRuleSO> GetManySpecSubGroupRuleBySpecID(List<string> specIDs)
        {
            List<SpecSubGroupRuleSO> specSubGroupRuleSOCollection = new List<SpecSubGroupRuleSO>();
            try
            {
                // Same packing call and same "SpecSubGroupRule"/"ID" arguments as above even
                // though these are spec IDs; only SpecSubGroupRuleGetMany.BySpecID changes the
                // lookup.
                List<SpecSubGroupRule> specSubGroupRuleDataCollection = new SpecSubGroupRuleDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("SpecSubGroupRule", "ID", specIDs), SpecSubGroupRuleGetMany.BySpecID);

                foreach (SpecSubGroupRule objBE in specSubGroupRuleDataCollection)
                {
                    SpecSubGroupRuleSO specSubGroupRuleSO = new SpecSubGroupRuleSO();
                    TranslateSpecSubGroupRuleBusinessEntityToServiceObject(objBE, ref specSubGroupRuleSO);
                    specSubGroupRuleSOCollection.Add(specSubGroupRuleSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSubGroupRuleService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
            return specSubGroupRuleSOCollection;
        }

        /// <summary>
        /// Returns the very object passed in, not a copy. Only CreatedBy, CreatedOn and
        /// SpecSubGroupRuleID are written back from the inserted entity; any other value the data
        /// layer sets is not reflected in the returned object.
        /// </summary>
        public SpecSubGroupRuleSO InsertSpecSubGroupRule(SpecSubGroupRuleSO SpecSubGroupRule)
        {
            try
            {
                SpecSubGroupRule objBE = new SpecSubGroupRule();
                TranslateSpecSubGroupRuleServiceObjectToBusinessEntity(SpecSubGroupRule, ref objBE);
                SpecSubGroupRule objentity = new SpecSubGroupRuleDataController().InsertOne(objBE);

                // InsertOne's result is dereferenced directly, so it must return an entity; a null
                // would surface as an exception that the catch logs and rethrows.
                SpecSubGroupRule.CreatedBy = objentity.CreatedBy;
                SpecSubGroupRule.CreatedOn = objentity.CreatedOn;
                SpecSubGroupRule.SpecSubGroupRuleID = objentity.SpecSubGroupRuleID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSubGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SpecSubGroupRule;
        }

        /// <summary>
        /// Unlike InsertSpecSubGroupRule, this builds new SpecSubGroupRuleSO objects from the
        /// entities InsertMany returns, so the caller's inputs stay unchanged and values assigned
        /// by the insert reach the caller only through the returned list. A null list fails at the
        /// foreach and is logged and rethrown.
        /// </summary>
        public List<SpecSubGroupRuleSO> InsertManySpecSubGroupRule(List<SpecSubGroupRuleSO> SpecSubGroupRule)
        {
            List<SpecSubGroupRuleSO> specSubGroupRuleSOCollection = new List<SpecSubGroupRuleSO>();
            try
            {
                List<SpecSubGroupRule> objBECollection = new List<SpecSubGroupRule>();
                foreach (SpecSubGroupRuleSO _SpecSubGroupRule in SpecSubGroupRule)
                {
                    SpecSubGroupRule objBE = new SpecSubGroupRule();
                    // A null element is not rejected: the translator skips it and a default
                    // SpecSubGroupRule is still added to the batch.
                    TranslateSpecSubGroupRuleServiceObjectToBusinessEntity(_SpecSubGroupRule, ref objBE);
                    objBECollection.Add(objBE);
                }
                // Every item is translated first, then the whole list goes to the controller in
                // one call; an empty input still reaches InsertMany as an empty list.
                List<SpecSubGroupRule> objentityCollection = new SpecSubGroupRuleDataController().InsertMany(objBECollection);

                foreach (SpecSubGroupRule objBE in objentityCollection)
                {
                    SpecSubGroupRuleSO item = new SpecSubGroupRuleSO();
                    TranslateSpecSubGroupRuleBusinessEntityToServiceObject(objBE, ref item);
                    specSubGroupRuleSOCollection.Add(item);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSubGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return specSubGroupRuleSOCollection;
        }

        /// <summary>
        /// Sends a full copy of every mapped field, including CreatedBy and CreatedOn, so whatever
        /// the caller holds there is what UpdateOne receives; nothing is read back and the caller's
        /// object is not changed.
        /// </summary>
        public void UpdateSpecSubGroupRule(SpecSubGroupRuleSO SpecSubGroupRule)
        {
            try
            {
                SpecSubGroupRule objBE = new SpecSubGroupRule();
                TranslateSpecSubGroupRuleServiceObjectToBusinessEntity(SpecSubGroupRule, ref objBE);
                new SpecSubGroupRuleDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSubGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All items are translated before UpdateMany is called once with the whole list; an empty
        /// list still results in a call, and null elements become default entities.
        /// </summary>
        public void UpdateManySpecSubGroupRule(List<SpecSubGroupRuleSO> SpecSubGroupRule)
        {
            try
            {
                List<SpecSubGroupRule> objBECollection = new List<SpecSubGroupRule>();
                foreach (SpecSubGroupRuleSO _SpecSubGroupRule in SpecSubGroupRule)
                {
                    SpecSubGroupRule objBE = new SpecSubGroupRule();
                    TranslateSpecSubGroupRuleServiceObjectToBusinessEntity(_SpecSubGroupRule, ref objBE);
                    objBECollection.Add(objBE);
                }
                new SpecSubGroupRuleDataController().UpdateMany(objBECollection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSubGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteOne receives an entity populated from every field of the SpecSubGroupRuleSO, not
        /// just its ID; which fields it uses is up to the controller.
        /// </summary>
        public void DeleteSpecSubGroupRule(SpecSubGroupRuleSO SpecSubGroupRule)
        {
            try
            {
                SpecSubGroupRule objBE = new SpecSubGroupRule();
                TranslateSpecSubGroupRuleServiceObjectToBusinessEntity(SpecSubGroupRule, ref objBE);
                new SpecSubGroupRuleDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSubGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Mirrors UpdateManySpecSubGroupRule: translate each item, then make one DeleteMany call
        /// with the whole list.
        /// </summary>
        public void DeleteManySpecSubGroupRule(List<SpecSubGroupRuleSO> SpecSubGroupRule)
        {
            try
            {
                List<SpecSubGroupRule> objBECollection = new List<SpecSubGroupRule>();
                foreach (SpecSubGroupRuleSO _SpecSubGroupRule in SpecSubGroupRule)
                {
                    SpecSubGroupRule objBE = new SpecSubGroupRule();
                    TranslateSpecSubGroupRuleServiceObjectToBusinessEntity(_SpecSubGroupRule, ref objBE);
                    objBECollection.Add(objBE);
                }
                new SpecSubGroupRuleDataController().DeleteMany(objBECollection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSubGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the WCFSearchParameter through untouched, leaving filtering to the controller's
        /// Search. The list is declared and returned inside the try here, but the outcome matches
        /// the other methods: a translated list on success, a logged rethrow on failure.
        /// </summary>
        public List<SpecSubGroupRuleSO> SpecSubGroupRuleSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SpecSubGroupRuleSO> specSubGroupRuleSOCollection = new List<SpecSubGroupRuleSO>();
                List<SpecSubGroupRule> objBECollectionrm = new SpecSubGroupRuleDataController().Search(parameter);
                foreach (SpecSubGroupRule objBE in objBECollectionrm)
                {
                    SpecSubGroupRuleSO item = new SpecSubGroupRuleSO();
                    TranslateSpecSubGroupRuleBusinessEntityToServiceObject(objBE, ref item);
                    specSubGroupRuleSOCollection.Add(item);
                }
                return specSubGroupRuleSOCollection;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSubGroupRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Sends all translated items to the controller's ProcessManySpecSubGroupRuleXML in one
        /// call and returns fresh SpecSubGroupRuleSO objects built from its result, so the output
        /// may differ from the input in count, order and values.
        /// </summary>
        public List<SpecSubGroupRuleSO> ProcessManySpecSubGroupRuleXML(List<SpecSubGroupRuleSO> items)
        {
            List<SpecSubGroupRuleSO> specSubGroupRuleSOCollection = new List<SpecSubGroupRuleSO>();
            try
            {
                List<SpecSubGroupRule> objBECollection = new List<SpecSubGroupRule>();
                foreach (SpecSubGroupRuleSO SpecSubGroupRule in items)
                {
                    SpecSubGroupRule objBE = new SpecSubGroupRule();
                    TranslateSpecSubGroupRuleServiceObjectToBusinessEntity(SpecSubGroupRule, ref objBE);
                    objBECollection.Add(objBE);
                }
                List<SpecSubGroupRule> objentityCollection = new SpecSubGroupRuleDataController().ProcessManySpecSubGroupRuleXML(objBECollection);

                foreach (SpecSubGroupRule objBE in objentityCollection)
                {
                    SpecSubGroupRuleSO item = new SpecSubGroupRuleSO();
                    TranslateSpecSubGroupRuleBusinessEntityToServiceObject(objBE, ref item);
                    specSubGroupRuleSOCollection.Add(item);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return specSubGroupRuleSOCollection;
        }
        #endregion



        #region Private Methods
        /// <summary>
        /// Copies the same fifteen properties as the reverse translator below, field for field; a
        /// property added to either type must be added to both methods or it is dropped without
        /// error. If either argument is null nothing is copied. The ref is never reassigned, so the
        /// caller's instance is filled in place.
        /// </summary>
        private void TranslateSpecSubGroupRuleBusinessEntityToServiceObject(SpecSubGroupRule _objBE, ref SpecSubGroupRuleSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SpecSubGroupRuleID = _objBE.SpecSubGroupRuleID;
                _objSO.SpecGroupRuleID = _objBE.SpecGroupRuleID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.Name = _objBE.Name;
                _objSO.DisplayOrder = _objBE.DisplayOrder;
                _objSO.Condition = _objBE.Condition;
                _objSO.Comment = _objBE.Comment;
                _objSO.ConditionColour = _objBE.ConditionColour;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Every caller passes a freshly constructed SpecSubGroupRule, so the entity holds only
        /// what the SpecSubGroupRuleSO supplies; with a null SpecSubGroupRuleSO it stays at its
        /// constructed defaults.
        /// </summary>
        private void TranslateSpecSubGroupRuleServiceObjectToBusinessEntity(SpecSubGroupRuleSO _objSO, ref SpecSubGroupRule _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                // Copying the ID is what gives UpdateOne and DeleteOne the record's identity; on
                // insert the caller's value is sent too, while the ID handed back comes from the
                // inserted entity.
                _objBE.SpecSubGroupRuleID = _objSO.SpecSubGroupRuleID;
                _objBE.SpecGroupRuleID = _objSO.SpecGroupRuleID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.Name = _objSO.Name;
                _objBE.DisplayOrder = _objSO.DisplayOrder;
                _objBE.Condition = _objSO.Condition;
                _objBE.Comment = _objSO.Comment;
                _objBE.ConditionColour = _objSO.ConditionColour;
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
