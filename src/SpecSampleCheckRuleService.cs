/*
 * Wraps a data controller for spec sample check rule records in service-level calls that fetch,
 * search, insert, update, delete and batch-process rules. Each public method converts
 * SpecSampleCheckRuleSO objects to SpecSampleCheckRule entities or back through the two private
 * translate methods at the end of the class, using the same twenty property copies in each
 * direction. Each call creates its own SpecSampleCheckRuleDataController, and the service keeps no
 * fields, so calls share no state. Every public method wraps its work in a try block that logs any
 * exception through BVLogger and then rethrows it to the caller.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{

    /// <summary>
    /// Has no fields and no constructor, so one instance can serve any number of calls; each method
    /// does its own conversion and creates its own data controller.
    /// </summary>
    public class SpecSampleCheckRuleService
    {

        /// <summary>
        /// Fethc single record of SpecSampleCheckRule
        /// </summary>
        /// <param name="id">ID for get record</param >
        /// <returns>it is a SpecSampleCheckRuleSO objcet</returns>
        public SpecSampleCheckRuleSO GetSpecSampleCheckRuleBySpecSampleCheckRuleID(int id)
        {
            // The result object is created before the lookup, so if GetOne returns null the
            // translate step copies nothing and the caller gets a default SpecSampleCheckRuleSO
            // rather than null.
            SpecSampleCheckRuleSO objSpecSampleCheckRuleSO = new SpecSampleCheckRuleSO();
            try
            {
                SpecSampleCheckRuleDataController dal = new SpecSampleCheckRuleDataController();
                SpecSampleCheckRule objBE = dal.GetOne(id);
                // The translate method fills objSpecSampleCheckRuleSO in place and does not
                // replace it with another object, so the instance made above is the one returned.
                TranslateSpecSampleCheckRuleBusinessEntityToServiceObject(objBE, ref objSpecSampleCheckRuleSO);
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the same exception with its stack trace kept, so callers
                // still see the failure after it has been logged.
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSampleCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // On success this is the filled object; on any exception this line is never reached.
            return objSpecSampleCheckRuleSO;
        }


        /// <summary>
        /// Fethc Multiple record of SpecSampleCheckRule
        /// </summary>
        /// <param name="id">IDs for get records</param >
        /// <returns>it is a list of SpecSampleCheckRuleSO objcet</returns>
        public List<SpecSampleCheckRuleSO> GetManySpecSampleCheckRule(List<int> id)
        {
            // The list is created before the try block, but it is returned only on success, so
            // callers never get a partly filled list.
            List<SpecSampleCheckRuleSO> resultData = new List<SpecSampleCheckRuleSO>();

            try
            {
                SpecSampleCheckRuleDataController dal = new SpecSampleCheckRuleDataController();
                // The ids list goes to the controller unchanged; this method does not check for an
                // empty list, duplicates or null.
                List<SpecSampleCheckRule> resultSet = dal.GetMany(id);

                // Keeps one output object per returned entity, in the controller's order. For
                // three entities where the second is null, the result holds three objects and the
                // second has only default values, because translate skips the copy on null.
                foreach (SpecSampleCheckRule objBE in resultSet)
                {
                    SpecSampleCheckRuleSO objSpecSampleCheckRuleSO = new SpecSampleCheckRuleSO();
                    TranslateSpecSampleCheckRuleBusinessEntityToServiceObject(objBE, ref objSpecSampleCheckRuleSO);
                    resultData.Add(objSpecSampleCheckRuleSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSampleCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return resultData;
        }



        /// <summary>
        /// Fetch all record from SpecSampleCheckRule
        /// </summary>
        /// <returns>it is a list of SpecSampleCheckRuleSO objcet</returns>
        public List<SpecSampleCheckRuleSO> GetAllSpecSampleCheckRule()
        {
            // Same shape as GetManySpecSampleCheckRule, but without an id filter.
            List<SpecSampleCheckRuleSO> resultData = new List<SpecSampleCheckRuleSO>();

            try
            {
                SpecSampleCheckRuleDataController dal = new SpecSampleCheckRuleDataController();
                // Loads every row the controller returns in one list; this method sets no limit on
                // how many are converted.
                List<SpecSampleCheckRule> resultSet = dal.GetAll();

                foreach (SpecSampleCheckRule objBE in resultSet)
                {
                    SpecSampleCheckRuleSO objSpecSampleCheckRuleSO = new SpecSampleCheckRuleSO();
                    TranslateSpecSampleCheckRuleBusinessEntityToServiceObject(objBE, ref objSpecSampleCheckRuleSO);
                    resultData.Add(objSpecSampleCheckRuleSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSampleCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return resultData;
        }

        /// <summary>
        /// Insert a recod in SpecSampleCheckRule
        /// </summary>
        /// <param name="SpecSampleCheckRule">SpecSampleCheckRule type paramiter</param >
        /// <returns>it is SpecSampleCheckRuleSO type object</returns>
        public SpecSampleCheckRuleSO InsertSpecSampleCheckRule(SpecSampleCheckRuleSO specSampleCheckRule)
        {
            try
            {
                // A fresh entity is filled from the caller's object, so the caller's object is not
                // handed to the data layer.
                SpecSampleCheckRule objBE = new SpecSampleCheckRule();
                TranslateSpecSampleCheckRuleServiceObjectToBusinessEntity(specSampleCheckRule, ref objBE);
                SpecSampleCheckRuleDataController dal = new SpecSampleCheckRuleDataController();
                // If InsertOne returns null, the next line throws a NullReferenceException, which
                // is logged and rethrown like any other failure.
                SpecSampleCheckRule returnSet = dal.InsertOne(objBE);
                // Only CreatedBy, CreatedOn and SpecSampleCheckRuleID are copied back from the
                // inserted entity; any other value the controller returns is dropped.
                specSampleCheckRule.CreatedBy = returnSet.CreatedBy;
                specSampleCheckRule.CreatedOn = returnSet.CreatedOn;
                specSampleCheckRule.SpecSampleCheckRuleID = returnSet.SpecSampleCheckRuleID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSampleCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Returns the caller's own object, now changed in place. For example, if it held
            // SpecSampleCheckRuleID 0 and the insert returned an entity with ID 57, the caller's
            // object now has ID 57 and the same reference comes back.
            return specSampleCheckRule;

        }

        /// <summary>
        /// Insert  records in SpecSampleCheckRule
        /// </summary>
        /// <param name="SpecSampleCheckRule">SpecSampleCheckRule list type paramiter</param >
        /// <returns>it is a list of SpecSampleCheckRuleSO type object</returns>
        public List<SpecSampleCheckRuleSO> InsertManySpecSampleCheckRule(List<SpecSampleCheckRuleSO> specSampleCheckRule)
        {
            // Unlike InsertSpecSampleCheckRule, this returns new objects built from the
            // controller's results, not the caller's input objects.
            List<SpecSampleCheckRuleSO> resultData = new List<SpecSampleCheckRuleSO>();

            try
            {
                List<SpecSampleCheckRule> items = new List<SpecSampleCheckRule>();
                // A null input list makes this foreach throw, which is logged and rethrown; an
                // empty list passes an empty list to the controller.
                foreach (SpecSampleCheckRuleSO objeto in specSampleCheckRule)
                {
                    SpecSampleCheckRule objBE = new SpecSampleCheckRule();
                    TranslateSpecSampleCheckRuleServiceObjectToBusinessEntity(objeto, ref objBE);
                    items.Add(objBE);
                }

                SpecSampleCheckRuleDataController dal = new SpecSampleCheckRuleDataController();
                // All entities go to the controller in one InsertMany call, so the inserts are
                // done as one batch rather than one call per item.
                List<SpecSampleCheckRule> resultSet = dal.InsertMany(items);

                // Output order and count follow the controller's result list, not the input list.
                foreach (SpecSampleCheckRule objBE in resultSet)
                {
                    SpecSampleCheckRuleSO objSpecSampleCheckRuleSO = new SpecSampleCheckRuleSO();
                    TranslateSpecSampleCheckRuleBusinessEntityToServiceObject(objBE, ref objSpecSampleCheckRuleSO);
                    resultData.Add(objSpecSampleCheckRuleSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSampleCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return resultData;
        }

        /// <summary>
        /// Update a recod in SpecSampleCheckRule
        /// </summary>
        /// <param name="SpecSampleCheckRule">SpecSampleCheckRule type paramiter</param >
        public void UpdateSpecSampleCheckRule(SpecSampleCheckRuleSO specSampleCheckRule)
        {
            try
            {
                // The whole entity is built from the caller's object, so every one of the twenty
                // copied fields goes to UpdateOne, including the audit fields.
                SpecSampleCheckRule objBE = new SpecSampleCheckRule();
                TranslateSpecSampleCheckRuleServiceObjectToBusinessEntity(specSampleCheckRule, ref objBE);
                SpecSampleCheckRuleDataController dal = new SpecSampleCheckRuleDataController();

                // Nothing comes back from UpdateOne, so the caller's object is not refreshed with
                // any value the update may set.
                dal.UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSampleCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update Multiple recods in SpecSampleCheckRule
        /// </summary>
        /// <param name="SpecSampleCheckRule">SpecSampleCheckRule list type paramiter</param >
        public void UpdateManySpecSampleCheckRule(List<SpecSampleCheckRuleSO> specSampleCheckRule)
        {
            try
            {
                // Every item is translated before the controller is created, so a failure during
                // conversion happens before any update is sent.
                List<SpecSampleCheckRule> lstSpecSampleCheckRule = new List<SpecSampleCheckRule>();
                foreach (SpecSampleCheckRuleSO objeto in specSampleCheckRule)
                {
                    SpecSampleCheckRule objBE = new SpecSampleCheckRule();
                    TranslateSpecSampleCheckRuleServiceObjectToBusinessEntity(objeto, ref objBE);
                    lstSpecSampleCheckRule.Add(objBE);
                }

                SpecSampleCheckRuleDataController dal = new SpecSampleCheckRuleDataController();

                // The whole list is sent in one UpdateMany call, and this method returns nothing
                // to the caller.
                dal.UpdateMany(lstSpecSampleCheckRule);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSampleCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete a recod in SpecSampleCheckRule
        /// </summary>
        /// <param name="SpecSampleCheckRule">SpecSampleCheckRule type paramiter</param >
        public void DeleteSpecSampleCheckRule(SpecSampleCheckRuleSO specSampleCheckRule)
        {
            try
            {
                // Builds a full entity from the caller's object even for a delete; the controller
                // receives all twenty copied fields.
                SpecSampleCheckRule objBE = new SpecSampleCheckRule();
                TranslateSpecSampleCheckRuleServiceObjectToBusinessEntity(specSampleCheckRule, ref objBE);
                SpecSampleCheckRuleDataController dal = new SpecSampleCheckRuleDataController();

                // DeleteOne's outcome is not returned, so a caller only learns of a failure
                // through an exception.
                dal.DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSampleCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete Multiple recods in SpecSampleCheckRule
        /// </summary>
        /// <param name="SpecSampleCheckRule">SpecSampleCheckRule list type paramiter</param >
        public void DeleteManySpecSampleCheckRule(List<SpecSampleCheckRuleSO> specSampleCheckRule)
        {
            try
            {
                // A null entry in the list does not stop the loop; translate skips it and a
                // default entity is added in its place.
                List<SpecSampleCheckRule> lstSpecSampleCheckRule = new List<SpecSampleCheckRule>();
                foreach (SpecSampleCheckRuleSO objeto in specSampleCheckRule)
                {
                    SpecSampleCheckRule objBE = new SpecSampleCheckRule();
                    TranslateSpecSampleCheckRuleServiceObjectToBusinessEntity(objeto, ref objBE);
                    lstSpecSampleCheckRule.Add(objBE);
                }

                SpecSampleCheckRuleDataController dal = new SpecSampleCheckRuleDataController();
                // All entities are deleted through one DeleteMany call after conversion has
                // finished.
                dal.DeleteMany(lstSpecSampleCheckRule);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSampleCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Get list of records in SpecSampleCheckRule
        /// </summary>
        /// <param name="parameter">Multiple search paramiters</param >
        /// <returns>list of SpecSampleCheckRuleSO type object</returns>
        public List<SpecSampleCheckRuleSO> SpecSampleCheckRuleSearch(WCFSearchParameter parameter)
        {

            try
            {
                // The list is built inside the try block and returned from it, so the result is
                // the same as in the other list methods.
                List<SpecSampleCheckRuleSO> lstSpecSampleCheckRuleSO = new List<SpecSampleCheckRuleSO>();

                SpecSampleCheckRuleDataController dal = new SpecSampleCheckRuleDataController();
                // The search parameter is passed straight to the controller; this method neither
                // reads nor checks it.
                List<SpecSampleCheckRule> resultSet = dal.Search(parameter);

                foreach (SpecSampleCheckRule objBE in resultSet)
                {
                    SpecSampleCheckRuleSO objSpecSampleCheckRuleSO = new SpecSampleCheckRuleSO();
                    TranslateSpecSampleCheckRuleBusinessEntityToServiceObject(objBE, ref objSpecSampleCheckRuleSO);
                    lstSpecSampleCheckRuleSO.Add(objSpecSampleCheckRuleSO);
                }
                return lstSpecSampleCheckRuleSO;
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows it the same way as every other method here.
                BVLogger.LogException("Error in OblavanServiceLibrary SpecSampleCheckRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Process many records of SpecSampleCheckRule through the database XML command.
        /// </summary>
        /// <param name="items">SpecSampleCheckRule list type paramiter</param>
        /// <returns>List of SpecSampleCheckRuleSO containg returned values.</returns>                     
        public List<SpecSampleCheckRuleSO> ProcessManySpecSampleCheckRuleXML(List<SpecSampleCheckRuleSO> items)
        {
            // Follows the same route as InsertManySpecSampleCheckRule but calls the controller's
            // XML processing method, whose result list becomes the returned list.
            List<SpecSampleCheckRuleSO> resultData = new List<SpecSampleCheckRuleSO>();

            try
            {
                List<SpecSampleCheckRule> specSampleCheckRules = new List<SpecSampleCheckRule>();

                foreach (SpecSampleCheckRuleSO objeto in items)
                {
                    SpecSampleCheckRule objBE = new SpecSampleCheckRule();
                    TranslateSpecSampleCheckRuleServiceObjectToBusinessEntity(objeto, ref objBE);
                    specSampleCheckRules.Add(objBE);
                }

                SpecSampleCheckRuleDataController dal = new SpecSampleCheckRuleDataController();
                // The controller decides which rows come back; the output holds one object per
                // returned entity, in the returned order.
                List<SpecSampleCheckRule> resultSet = dal.ProcessManySpecSampleCheckRuleXML(specSampleCheckRules);

                foreach (SpecSampleCheckRule objBE in resultSet)
                {
                    SpecSampleCheckRuleSO objSO = new SpecSampleCheckRuleSO();
                    TranslateSpecSampleCheckRuleBusinessEntityToServiceObject(objBE, ref objSO);
                    resultData.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                // Any failure during conversion or processing is logged and then rethrown
                // unchanged.
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return resultData;
        }


        /// <summary>
        /// Looks up rules by spec ids given as strings. The ids are packed into one XML string and
        /// passed together with a lookup selector, so the query happens in one call.
        /// </summary>
        public List<SpecSampleCheckRuleSO> GetManySampleCheckRuleBySpecID(List<string> specIDs)
        {
            List<SpecSampleCheckRuleSO> resultData = new List<SpecSampleCheckRuleSO>();

            try
            {
                SpecSampleCheckRuleDataController dal = new SpecSampleCheckRuleDataController();
                // XMLStringBuilder gets the names "SpecSampleCheckRule" and "ID" together with the
                // id list, and SpecSampleCheckRuleGetMany.BySpecID tells GetManyByIDs to match
                // those ids against the spec id.
                List<SpecSampleCheckRule> resultSet = dal.GetManyByIDs(HelperMethods.XMLStringBuilder("SpecSampleCheckRule", "ID", specIDs), SpecSampleCheckRuleGetMany.BySpecID);

                foreach (SpecSampleCheckRule objBE in resultSet)
                {
                    SpecSampleCheckRuleSO objSpecRuleSO = new SpecSampleCheckRuleSO();
                    // As in the other list methods, a null entity here would produce a default
                    // object in the result rather than being skipped.
                    TranslateSpecSampleCheckRuleBusinessEntityToServiceObject(objBE, ref objSpecRuleSO);
                    resultData.Add(objSpecRuleSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return resultData;
        }

        #region#Traslate Buiseinees Entity to Service Object and Vice-Versa

        /// <summary>
        /// Convert a BE in SO
        /// </summary>
        /// <param name="_objBE">BE to be converted</param >
        /// <param name="_objSO">SO that contain the BE converted</param >
        private void TranslateSpecSampleCheckRuleBusinessEntityToServiceObject(SpecSampleCheckRule _objBE, ref SpecSampleCheckRuleSO _objSO)
        {
            //Validation
            if (_objBE != null && _objSO != null)
            {
                // Runs only when both objects are non-null; otherwise the method returns without
                // changing anything, and callers that made a fresh object keep its defaults.
                _objSO.RCount = _objBE.RCount;
                // Every field copied here has the same name on both types, and the reverse method
                // copies the same twenty fields, so a new field must be added in both methods to
                // travel both ways.
                _objSO.SpecSampleCheckRuleID = _objBE.SpecSampleCheckRuleID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.DisplayOrder = _objBE.DisplayOrder;
                _objSO.Occurance = _objBE.Occurance;
                _objSO.FieldName = _objBE.FieldName;
                _objSO.Operator = _objBE.Operator;
                _objSO.Operand = _objBE.Operand;
                _objSO.Condition = _objBE.Condition;
                _objSO.Comment = _objBE.Comment;
                _objSO.Action = _objBE.Action;
                _objSO.ActionType = _objBE.ActionType;
                _objSO.Equation = _objBE.Equation;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.Active = _objBE.Active;
                // ActionRequired is the last of the twenty copied fields; no other property of
                // either type is touched.
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Convert a SO in BE
        /// </summary>
        /// <param name="_objSO">SO to be converted</param >
        /// <param name="_objBE">BE that contain the SO converted</param >
        private void TranslateSpecSampleCheckRuleServiceObjectToBusinessEntity(SpecSampleCheckRuleSO _objSO, ref SpecSampleCheckRule _objBE)
        {
            //Validation
            if (_objBE != null && _objSO != null)
            {
                // Runs only when both objects are non-null; a null source leaves the fresh entity
                // with its default values, and it is still sent to the controller.
                _objBE.RCount = _objSO.RCount;
                // The id is copied as given, so an update or delete acts on whatever
                // SpecSampleCheckRuleID the caller's object holds, and an insert sends it too.
                _objBE.SpecSampleCheckRuleID = _objSO.SpecSampleCheckRuleID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.DisplayOrder = _objSO.DisplayOrder;
                _objBE.Occurance = _objSO.Occurance;
                _objBE.FieldName = _objSO.FieldName;
                _objBE.Operator = _objSO.Operator;
                _objBE.Operand = _objSO.Operand;
                _objBE.Condition = _objSO.Condition;
                _objBE.Comment = _objSO.Comment;
                _objBE.Action = _objSO.Action;
                _objBE.ActionType = _objSO.ActionType;
                _objBE.Equation = _objSO.Equation;
                _objBE.Flags = _objSO.Flags;
                // Audit fields are copied from the caller's object rather than set here, so their
                // values depend on what the caller or the data layer supplies.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.Active = _objSO.Active;
                // Mirrors the last copy in the other direction, so an entity translated to an SO
                // and back keeps all twenty fields.
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion

    }

}
