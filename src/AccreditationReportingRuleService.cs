/*
 * Exposes create, read, update, delete, search and batch-processing operations for accreditation
 * reporting rules by converting between the service object AccreditationReportingRuleSO and the
 * data-layer entity AccreditationReportingRule. Each method creates its own
 * AccreditationReportingRuleDataController, so no state is shared between calls. Write operations
 * translate each service object into an entity with the private SO-to-entity copier and hand the
 * entity or list to the controller. Returned entities are translated back with the entity-to-SO
 * copier. Failures inside each method's try block are logged through BVLogger and rethrown with
 * `throw;`, which keeps the original stack trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.BusinessLogic;
    using BraveNor.LIMS.ServiceObjects;
    using BraveNor.Utilities;

    /// <summary>
    /// Accreditation reporting rule service class
    /// </summary>
    public class AccreditationReportingRuleService
    {
        #region Public Method

        /// <summary>
        /// Returns a service object for the given rule ID. If GetOne returns null, the translator
        /// skips its copy, so the caller receives a new AccreditationReportingRuleSO with default
        /// field values rather than null.
        /// </summary>
        public AccreditationReportingRuleSO GetAccreditationReportingRuleByAccreditationReportingRuleID(int id)
        {
            AccreditationReportingRuleDataController action = null;
            AccreditationReportingRule dbItem = null;
            AccreditationReportingRuleSO retItem = new AccreditationReportingRuleSO();

            try
            {
                action = new AccreditationReportingRuleDataController();
                dbItem = action.GetOne(id);
                this.TranslateAccreditationReportingRuleBusinessEntityToServiceObject(dbItem, ref retItem);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationReportingRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // `throw;` rethrows the same exception object, so callers see the original stack
                // trace after it has been logged.
                throw;
            }

            return retItem;
        }

        /// <summary>
        /// Fetches the rules for the listed IDs in one controller call and converts each returned
        /// entity into a new service object, in the order the controller returns them.
        /// </summary>
        public List<AccreditationReportingRuleSO> GetManyAccreditationReportingRule(List<int> id)
        {
            AccreditationReportingRuleDataController action = null;
            List<AccreditationReportingRule> dbItems = null;
            List<AccreditationReportingRuleSO> retItems = new List<AccreditationReportingRuleSO>();
            AccreditationReportingRuleSO retItem;

            try
            {
                action = new AccreditationReportingRuleDataController();
                dbItems = action.GetMany(id);

                foreach (AccreditationReportingRule dbItem in dbItems)
                {
                    // A fresh object is needed for each row because the translator fills the
                    // instance it is given; reusing one instance would make every list entry the
                    // same object holding the last row.
                    retItem = new AccreditationReportingRuleSO();
                    TranslateAccreditationReportingRuleBusinessEntityToServiceObject(dbItem, ref retItem);
                    retItems.Add(retItem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationReportingRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return retItems;
        }
        /// <summary>
        /// Uses the same conversion loop as GetManyAccreditationReportingRule over every entity
        /// GetAll returns; no filtering happens here.
        /// </summary>
        public List<AccreditationReportingRuleSO> GetAllAccreditationReportingRule()
        {
            AccreditationReportingRuleDataController action = null;
            List<AccreditationReportingRule> dbItems = null;
            List<AccreditationReportingRuleSO> retItems = new List<AccreditationReportingRuleSO>();
            AccreditationReportingRuleSO retItem;

            try
            {
                action = new AccreditationReportingRuleDataController();
                dbItems = action.GetAll();

                foreach (AccreditationReportingRule dbItem in dbItems)
                {
                    retItem = new AccreditationReportingRuleSO();
                    TranslateAccreditationReportingRuleBusinessEntityToServiceObject(dbItem, ref retItem);
                    retItems.Add(retItem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationReportingRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return retItems;
        }

        /// <summary>
        /// Copies the incoming service object into a new entity and inserts it. Only CreatedBy,
        /// CreatedOn and the new AccreditationReportingRuleID are then written back onto the
        /// caller's object. The same instance that was passed in is returned, and its other fields
        /// keep the values the caller supplied.
        /// </summary>
        public AccreditationReportingRuleSO InsertAccreditationReportingRule(AccreditationReportingRuleSO AccreditationReportingRule)
        {
            AccreditationReportingRuleDataController action = null;
            BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule entity = null;

            try
            {
                action = new AccreditationReportingRuleDataController();

                entity = new BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule();
                this.TranslateAccreditationReportingRuleServiceObjectToBusinessEntity(AccreditationReportingRule, ref entity);
                // The entity variable is replaced by what InsertOne returns, so the copy-back
                // below reads the stored values rather than the ones just translated.
                entity = action.InsertOne(entity);

                AccreditationReportingRule.CreatedBy = entity.CreatedBy;
                AccreditationReportingRule.CreatedOn = entity.CreatedOn;
                AccreditationReportingRule.AccreditationReportingRuleID = entity.AccreditationReportingRuleID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationReportingRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return AccreditationReportingRule;
        }

        /// <summary>
        /// Unlike the single insert, this builds new service objects from the entities InsertMany
        /// returns and leaves the caller's objects untouched. The items in the input list therefore
        /// keep their pre-insert IDs and audit fields.
        /// </summary>
        public List<AccreditationReportingRuleSO> InsertManyAccreditationReportingRule(List<AccreditationReportingRuleSO> AccreditationReportingRule)
        {
            List<AccreditationReportingRuleSO> returnItems = new List<AccreditationReportingRuleSO>();
            AccreditationReportingRuleDataController action = null;
            List<BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule> entities = null;
            AccreditationReportingRuleSO retItem;
            List<BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule> dbItems = null;

            try
            {
                // A null input list throws in this loop before any storage call. A null item does
                // not throw, because the translator skips null sources, so it goes to the
                // controller as an entity with default values.
                entities = new List<BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule>();
                foreach (AccreditationReportingRuleSO item in AccreditationReportingRule)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule entity = new BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule();
                    this.TranslateAccreditationReportingRuleServiceObjectToBusinessEntity(item, ref entity);
                    entities.Add(entity);
                }

                action = new AccreditationReportingRuleDataController();
                dbItems = action.InsertMany(entities);

                foreach (BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule item in dbItems)
                {
                    retItem = new AccreditationReportingRuleSO();
                    TranslateAccreditationReportingRuleBusinessEntityToServiceObject(item, ref retItem);
                    returnItems.Add(retItem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationReportingRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return returnItems;
        }

        /// <summary>
        /// Builds a full entity from every field of the service object, including the created and
        /// last-updated audit fields, and passes it to UpdateOne. Any field the caller left unset
        /// reaches the controller as its default value. Nothing is returned to the caller.
        /// </summary>
        public void UpdateAccreditationReportingRule(AccreditationReportingRuleSO AccreditationReportingRule)
        {
            AccreditationReportingRuleDataController action = null;
            BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule entity = null;

            try
            {
                action = new AccreditationReportingRuleDataController();

                entity = new BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule();
                this.TranslateAccreditationReportingRuleServiceObjectToBusinessEntity(AccreditationReportingRule, ref entity);
                action.UpdateOne(entity);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationReportingRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list first, then sends it to UpdateMany in a single call. A null
        /// item becomes a default-valued entity because the translator skips null sources.
        /// </summary>
        public void UpdateManyAccreditationReportingRule(List<AccreditationReportingRuleSO> AccreditationReportingRule)
        {
            AccreditationReportingRuleDataController action = null;
            List<BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule> entities = null;

            try
            {
                entities = new List<BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule>();
                foreach (AccreditationReportingRuleSO item in AccreditationReportingRule)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule entity = new BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule();
                    this.TranslateAccreditationReportingRuleServiceObjectToBusinessEntity(item, ref entity);
                    entities.Add(entity);
                }

                action = new AccreditationReportingRuleDataController();
                action.UpdateMany(entities);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationReportingRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletion is requested with a fully translated entity rather than with the ID alone.
        /// DeleteOne decides which fields it uses to find the row.
        /// </summary>
        public void DeleteAccreditationReportingRule(AccreditationReportingRuleSO AccreditationReportingRule)
        {
            AccreditationReportingRuleDataController action = null;
            BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule entity = null;

            try
            {
                action = new AccreditationReportingRuleDataController();

                entity = new BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule();
                this.TranslateAccreditationReportingRuleServiceObjectToBusinessEntity(AccreditationReportingRule, ref entity);
                action.DeleteOne(entity);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationReportingRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same batch pattern as UpdateManyAccreditationReportingRule and ends in one
        /// DeleteMany call.
        /// </summary>
        public void DeleteManyAccreditationReportingRule(List<AccreditationReportingRuleSO> AccreditationReportingRule)
        {
            AccreditationReportingRuleDataController action = null;
            List<BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule> entities = null;

            try
            {
                entities = new List<BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule>();
                foreach (AccreditationReportingRuleSO item in AccreditationReportingRule)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule entity = new BraveNor.LIMS.DAL.BusinessEntities.AccreditationReportingRule();
                    this.TranslateAccreditationReportingRuleServiceObjectToBusinessEntity(item, ref entity);
                    entities.Add(entity);
                }

                action = new AccreditationReportingRuleDataController();
                action.DeleteMany(entities);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationReportingRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region Search
        /// <summary>
        /// Searches the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        /// <exception cref="Exception">
        /// </exception>
        public List<AccreditationReportingRuleSO> AccreditationReportingRuleSearch(WCFSearchParameter parameter)
        {
            List<AccreditationReportingRuleSO> returnItems = new List<AccreditationReportingRuleSO>();
            AccreditationReportingRuleSO retItem;
            // The controller is created before the try block, so an exception from its constructor
            // reaches the caller without being logged here.
            AccreditationReportingRuleDataController controller = new AccreditationReportingRuleDataController();
            try
            {
                // The search parameter is passed through unchanged; the controller's Search
                // decides what each position in its arrays means.
                List<AccreditationReportingRule> dbItems = controller.Search(parameter);

                foreach (AccreditationReportingRule item in dbItems)
                {
                    retItem = new AccreditationReportingRuleSO();
                    this.TranslateAccreditationReportingRuleBusinessEntityToServiceObject(item, ref retItem);
                    returnItems.Add(retItem);
                }

                return returnItems;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationReportingRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion Search


        #region On Initialization
        /// <summary>
        /// Processes the many accreditation reporting rule XML.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns></returns>
        public List<AccreditationReportingRuleSO> ProcessManyAccreditationReportingRuleXML(List<AccreditationReportingRuleSO> items)
        {
            List<AccreditationReportingRuleSO> returnItems = new List<AccreditationReportingRuleSO>();
            AccreditationReportingRuleDataController action = null;
            List<AccreditationReportingRule> entities = null;
            AccreditationReportingRuleSO retItem;
            List<AccreditationReportingRule> dbItems = null;

            try
            {
                // Follows the translate, single controller call and translate-back pattern of
                // InsertManyAccreditationReportingRule. Here the batch goes to the controller's
                // ProcessManyAccreditationReportingRuleXML, and the result list is built only from
                // the entities that call returns.
                entities = new List<AccreditationReportingRule>();
                foreach (AccreditationReportingRuleSO item in items)
                {
                    AccreditationReportingRule entity = new AccreditationReportingRule();
                    this.TranslateAccreditationReportingRuleServiceObjectToBusinessEntity(item, ref entity);
                    entities.Add(entity);
                }

                action = new AccreditationReportingRuleDataController();
                dbItems = action.ProcessManyAccreditationReportingRuleXML(entities);

                foreach (AccreditationReportingRule item in dbItems)
                {
                    retItem = new AccreditationReportingRuleSO();
                    TranslateAccreditationReportingRuleBusinessEntityToServiceObject(item, ref retItem);
                    returnItems.Add(retItem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return returnItems;
        }

        /// <summary>
        /// Builds a positional WCFSearchParameter and runs it through
        /// AccreditationReportingRuleSearch. Only three slots are set: the second SearchObjects
        /// entry to true, the third SearchInts entry to the division ID widened from short to int,
        /// and the third SearchStrings entry to the location IDs. Every other slot stays null.
        /// </summary>
        public List<AccreditationReportingRuleSO> SearchAccreditationReportingRuleByDivisionIdAndLocationIDs(short divisionID, IList<int> locationIDs)
        {
            try
            {
                // Location IDs are sent as one comma-separated string, so [3, 7, 12] becomes
                // "3,7,12". A null or empty list leaves IDs as string.Empty rather than null.
                string IDs = string.Empty;
                if (locationIDs != null && locationIDs.Count > 0)
                {
                    IDs = string.Join(",", locationIDs);
                }

                WCFSearchParameter wcfSearchParameter = new WCFSearchParameter()
                {
                    SearchObjects = new object[] { null, true },
                    SearchInts = new int?[] { null, null, (int)divisionID, null, null, null, null, null },
                    SearchStrings = new string[] { null, null, IDs }
                };

                // AccreditationReportingRuleSearch logs and rethrows its own failures, so an error
                // raised in it is logged there and logged again by the catch below.
                return AccreditationReportingRuleSearch(wcfSearchParameter);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        #endregion Public Method

        #region Private Method


        /// <summary>
        /// Translates the accreditation reporting rule business entity to the accreditation reporting rule service object.
        /// </summary>
        /// <param name="_objBE">The _obj be.</param>
        /// <param name="_objSO">The _obj so.</param>
        private void TranslateAccreditationReportingRuleBusinessEntityToServiceObject(AccreditationReportingRule _objBE, ref AccreditationReportingRuleSO _objSO)
        {
            // Fills the given service object in place, field by field; the ref is not used to swap
            // in a new instance. If either argument is null, nothing is copied and no error is
            // raised, which is why a missing row yields an empty object in the single-ID getter. A
            // field added to both types must be added here and in the reverse translator, or it
            // drops out of round trips.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.AccreditationReportingRuleID = _objBE.AccreditationReportingRuleID;
                _objSO.RuleName = _objBE.RuleName;
                _objSO.AccreditationBodyID = _objBE.AccreditationBodyID;
                _objSO.MinReportThreshold = _objBE.MinReportThreshold;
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
        /// Translates the accreditation reporting rule service object to the accreditation reporting rule business entity.
        /// </summary>
        /// <param name="_objSO">The _obj so.</param>
        /// <param name="_objBE">The _obj be.</param>
        private void TranslateAccreditationReportingRuleServiceObjectToBusinessEntity(AccreditationReportingRuleSO _objSO, ref AccreditationReportingRule _objBE)
        {
            // Mirrors the entity-to-service copy, with the same silent no-op when either argument
            // is null. The two methods must list the same fields, or values are lost between the
            // service and data layers.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.AccreditationReportingRuleID = _objSO.AccreditationReportingRuleID;
                _objBE.RuleName = _objSO.RuleName;
                _objBE.AccreditationBodyID = _objSO.AccreditationBodyID;
                _objBE.MinReportThreshold = _objSO.MinReportThreshold;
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

        #endregion Private Method

    }
}
