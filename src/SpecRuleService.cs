/*
 * Provides the same create, read, update, delete and search operations for spec rule records. Each
 * public method builds its own SpecRuleDataController and maps between SpecRuleSO and SpecRule
 * through the two private translators at the bottom. Reads flow from controller to entity to
 * translator to service object, and writes flow the other way. There is no instance state, so the
 * methods can be called in any order, and each one logs a failure through BVLogger before
 * rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class SpecRuleService
    {
        /// <summary>
        /// The SpecRuleSO is created before the lookup and the translator ignores a null entity, so
        /// a null result from GetOne comes back as a SpecRuleSO holding default values rather than
        /// null.
        /// </summary>
        public SpecRuleSO GetSpecRuleBySpecRuleID(int id)
        {
            SpecRuleSO _objSO = new SpecRuleSO();
            try
            {
                SpecRuleDataController _objDC = new SpecRuleDataController();
                SpecRule _objBE = _objDC.GetOne(id);
                TranslateSpecRuleBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception i_Exception)
            {
                // The bare throw rethrows the same exception object, so callers still see the
                // controller's original error and stack trace.
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Turns each entity from GetMany into its own new SpecRuleSO and appends it in the
        /// controller's order.
        /// </summary>
        public List<SpecRuleSO> GetManySpecRule(List<int> id)
        {
            List<SpecRuleSO> _objSO = new List<SpecRuleSO>();
            try
            {
                SpecRuleDataController _objDC = new SpecRuleDataController();
                List<SpecRule> _objBE = _objDC.GetMany(id);
                foreach (var item in _objBE)
                {
                    SpecRuleSO _tempobj = new SpecRuleSO();
                    TranslateSpecRuleBusinessEntityToServiceObject(item, ref _tempobj);
                    _objSO.Add(_tempobj);
                }
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Converts every rule that GetAll yields. While this runs, the whole set is held twice,
        /// once as entities and once as service objects.
        /// </summary>
        public List<SpecRuleSO> GetAllSpecRule()
        {
            List<SpecRuleSO> _objSO = new List<SpecRuleSO>();
            try
            {
                SpecRuleDataController _objDC = new SpecRuleDataController();
                List<SpecRule> _objBE = _objDC.GetAll();
                foreach (var item in _objBE)
                {
                    SpecRuleSO _tempobj = new SpecRuleSO();
                    TranslateSpecRuleBusinessEntityToServiceObject(item, ref _tempobj);
                    _objSO.Add(_tempobj);
                }
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Serializes the spec ids into one XML string, with "SpecRule" and "ID" as the names given
        /// to XMLStringBuilder. GetManyByIDs then receives that string with
        /// SpecRuleGetMany.BySpecID as its selector.
        /// </summary>
        public List<SpecRuleSO> GetManySpecRuleBySpecID(List<string> specIDs)
        {
            List<SpecRuleSO> _objSO = new List<SpecRuleSO>();
            try
            {
                SpecRuleDataController _objDC = new SpecRuleDataController();
                string xmlString = HelperMethods.XMLStringBuilder("SpecRule", "ID", specIDs);
                List<SpecRule> _objBE = _objDC.GetManyByIDs(xmlString, SpecRuleGetMany.BySpecID);
                foreach (var item in _objBE)
                {
                    SpecRuleSO _tempobj = new SpecRuleSO();
                    TranslateSpecRuleBusinessEntityToServiceObject(item, ref _tempobj);
                    _objSO.Add(_tempobj);
                }
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Only CreatedBy, CreatedOn and SpecRuleID flow back from the inserted entity into the
        /// caller's SpecRule, which is then returned. For example, a caller that sent SpecRuleID 0
        /// gets back the same object, now holding whatever id the entity from InsertOne carries.
        /// </summary>
        public SpecRuleSO InsertSpecRule(SpecRuleSO SpecRule)
        {
            try
            {
                SpecRule _obj = new SpecRule();
                TranslateSpecRuleServiceObjectToBusinessEntity(SpecRule, ref _obj);

                SpecRuleDataController _objDC = new SpecRuleDataController();
                _obj = _objDC.InsertOne(_obj);

                SpecRule.CreatedBy = _obj.CreatedBy; 
                SpecRule.CreatedOn = _obj.CreatedOn; 
                SpecRule.SpecRuleID = _obj.SpecRuleID;
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
            return SpecRule;
        }

        /// <summary>
        /// Returns new SpecRuleSO objects made from the output of InsertMany instead of updating
        /// the ones passed in, so callers must read the ids from the returned list.
        /// </summary>
        public List<SpecRuleSO> InsertManySpecRule(List<SpecRuleSO> SpecRule)
        {
            List<SpecRuleSO> _objResultSO = new List<SpecRuleSO>();
            try
            {
                List<SpecRule> _objList = new List<SpecRule>();
                foreach (var item in SpecRule)
                {
                    SpecRule _obj = new SpecRule();
                    TranslateSpecRuleServiceObjectToBusinessEntity(item, ref _obj);
                    _objList.Add(_obj);
                }
                SpecRuleDataController _objDC = new SpecRuleDataController();
                List<SpecRule> _objBE = _objDC.InsertMany(_objList);
                foreach (var item in _objBE)
                {
                    SpecRuleSO _tempobj = new SpecRuleSO();
                    TranslateSpecRuleBusinessEntityToServiceObject(item, ref _tempobj);
                    _objResultSO.Add(_tempobj);
                }

            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
            return _objResultSO;
        }

        /// <summary>
        /// Gives UpdateOne an entity with every mapped field, including Equation, Occurance and the
        /// audit stamps exactly as the caller set them.
        /// </summary>
        public void UpdateSpecRule(SpecRuleSO SpecRule)
        {
            try
            {
                SpecRule _obj = new SpecRule();
                TranslateSpecRuleServiceObjectToBusinessEntity(SpecRule, ref _obj);

                SpecRuleDataController _objDC = new SpecRuleDataController();
                _objDC.UpdateOne(_obj);
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
        }

        /// <summary>
        /// Makes one batched UpdateMany call after all items are translated. A null list throws at
        /// the foreach before the controller is reached.
        /// </summary>
        public void UpdateManySpecRule(List<SpecRuleSO> SpecRule)
        {
            try
            {
                List<SpecRule> _objList = new List<SpecRule>();
                foreach (var item in SpecRule)
                {
                    SpecRule _obj = new SpecRule();
                    TranslateSpecRuleServiceObjectToBusinessEntity(item, ref _obj);
                    _objList.Add(_obj);
                }
                SpecRuleDataController _objDC = new SpecRuleDataController();
                _objDC.UpdateMany(_objList);
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
        }

        /// <summary>
        /// Passes DeleteOne the whole translated entity, not only SpecRuleID.
        /// </summary>
        public void DeleteSpecRule(SpecRuleSO SpecRule)
        {
            try
            {
                SpecRule _obj = new SpecRule();
                TranslateSpecRuleServiceObjectToBusinessEntity(SpecRule, ref _obj);

                SpecRuleDataController _objDC = new SpecRuleDataController();
                _objDC.DeleteOne(_obj);
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
        }

        /// <summary>
        /// Collects all translated entities and removes them with a single DeleteMany call.
        /// </summary>
        public void DeleteManySpecRule(List<SpecRuleSO> SpecRule)
        {
            try
            {
                List<SpecRule> _objList = new List<SpecRule>();
                foreach (var item in SpecRule)
                {
                    SpecRule _obj = new SpecRule();
                    TranslateSpecRuleServiceObjectToBusinessEntity(item, ref _obj);
                    _objList.Add(_obj);
                }
                SpecRuleDataController _objDC = new SpecRuleDataController();
                _objDC.DeleteMany(_objList);
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
        }

        /// <summary>
        /// Converts the search results one by one and returns from inside the try, so a failure in
        /// either the search or the conversion is logged and rethrown.
        /// </summary>
        public List<SpecRuleSO> SpecRuleSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SpecRuleSO> _objSO = new List<SpecRuleSO>();
                SpecRuleDataController _objDC = new SpecRuleDataController();
                List<SpecRule> _objBE = _objDC.Search(parameter);
                foreach (var item in _objBE)
                {
                    SpecRuleSO _tempobj = new SpecRuleSO();
                    TranslateSpecRuleBusinessEntityToServiceObject(item, ref _tempobj);
                    _objSO.Add(_tempobj);
                }
                return _objSO;
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
        }

        /// <summary>
        /// Copies each field from the entity to the service object, skipping the copy entirely when
        /// either reference is null. The target is changed in place and never reassigned. Any field
        /// added to both SpecRule and SpecRuleSO needs a line here and one in the reverse method.
        /// </summary>
        private void TranslateSpecRuleBusinessEntityToServiceObject(SpecRule _objBE, ref SpecRuleSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SpecRuleID = _objBE.SpecRuleID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.DisplayOrder = _objBE.DisplayOrder;
                _objSO.Occurance = _objBE.Occurance;
                _objSO.FieldName = _objBE.FieldName;
                _objSO.Operator = _objBE.Operator;
                _objSO.Operand = _objBE.Operand;
                _objSO.Condition = _objBE.Condition;
                _objSO.Comment = _objBE.Comment;
                _objSO.Equation = _objBE.Equation;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy; 
                _objSO.CreatedOn = _objBE.CreatedOn; 
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy; 
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn; 
            }
        }
        /// <summary>
        /// Mirrors the method above and is used by every insert, update and delete in this class.
        /// It passes the caller's CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn to the
        /// entity unchanged.
        /// </summary>
        private void TranslateSpecRuleServiceObjectToBusinessEntity(SpecRuleSO _objSO, ref SpecRule _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SpecRuleID = _objSO.SpecRuleID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.DisplayOrder = _objSO.DisplayOrder;
                _objBE.Occurance = _objSO.Occurance;
                _objBE.FieldName = _objSO.FieldName;
                _objBE.Operator = _objSO.Operator;
                _objBE.Operand = _objSO.Operand;
                _objBE.Condition = _objSO.Condition;
                _objBE.Comment = _objSO.Comment;
                _objBE.Equation = _objSO.Equation;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy; 
                _objBE.CreatedOn = _objSO.CreatedOn; 
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy; 
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn; 
            }
        }
    }
}
