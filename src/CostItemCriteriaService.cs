/*
 * Provides lookup, insert, update, delete and search operations for cost item criteria rows. It
 * converts between CostItemCriteriaSO service objects and CostItemCriteria data entities. Each
 * public method creates its own CostItemCriteriaDataController, copies inputs with one private
 * translator, lets the controller do the storage work, and copies returned entities back with the
 * other. No fields are shared, so calls can be made in any order. The two translators have no null
 * checks, so a null object on either side surfaces as a NullReferenceException, which is logged
 * through BVLogger and rethrown.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
#endregion
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields; keys in this service are Int32.
    /// </summary>
    public class CostItemCriteriaService
    {
        #region GetData
        #region GetOne
        /// <summary>
        /// Fetches one criteria row by Int32 key. Because the translator does not check for null, a
        /// null entity from GetOne raises NullReferenceException instead of returning an empty
        /// object. That exception is caught below, logged and rethrown.
        /// </summary>
        public CostItemCriteriaSO GetCostItemCriteriaByCostItemCriteriaID(Int32 id)
        {
            CostItemCriteriaSO result = new CostItemCriteriaSO();
            try
            {
                CostItemCriteriaDataController dataController = new CostItemCriteriaDataController();
                CostItemCriteria objBE = dataController.GetOne(id);
                TranslateCostItemCriteriaBusinessEntityToServiceObject(objBE, ref result);
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
            return result;
        }
        #endregion
        #region GetMany
        /// <summary>
        /// Passes the key list to the controller unchanged and builds one new service object per
        /// returned entity, in the controller's order.
        /// </summary>
        public List<CostItemCriteriaSO> GetManyCostItemCriteria(List<Int32> id)
        {
            List<CostItemCriteriaSO> result = new List<CostItemCriteriaSO>();
            try
            {
                CostItemCriteriaDataController dataController = new CostItemCriteriaDataController();
                List<CostItemCriteria> resultBE = dataController.GetMany(id);
                // A fresh CostItemCriteriaSO per row is required; sharing one would leave every
                // list entry referring to the last row copied.
                foreach (CostItemCriteria itemBE in resultBE)
                {
                    CostItemCriteriaSO itemSO = new CostItemCriteriaSO();
                    TranslateCostItemCriteriaBusinessEntityToServiceObject(itemBE, ref itemSO);
                    result.Add(itemSO);
                }
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
            return result;
        }
        #endregion
        #region GetAll
        /// <summary>
        /// Returns all rows. The list is created before the try, so an empty table yields an empty
        /// list.
        /// </summary>
        public List<CostItemCriteriaSO> GetAllCostItemCriteria()
        {
            List<CostItemCriteriaSO> result = new List<CostItemCriteriaSO>();
            try
            {
                CostItemCriteriaDataController dataController = new CostItemCriteriaDataController();
                List<CostItemCriteria> resultBE = dataController.GetAll();
                foreach (CostItemCriteria itemBE in resultBE)
                {
                    CostItemCriteriaSO itemSO = new CostItemCriteriaSO();
                    TranslateCostItemCriteriaBusinessEntityToServiceObject(itemBE, ref itemSO);
                    result.Add(itemSO);
                }
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
            return result;
        }
        #endregion
        #endregion
        #region DML
        #region InsertOne
        /// <summary>
        /// Inserts one row and returns the caller's own instance. CreatedBy, CreatedOn and
        /// CostItemCriteriaID are copied back from the entity the controller returns; no other
        /// field is refreshed.
        /// </summary>
        public CostItemCriteriaSO InsertCostItemCriteria(CostItemCriteriaSO CostItemCriteria)
        {
            try
            {
                CostItemCriteria costItemCriteria = new CostItemCriteria();
                TranslateCostItemCriteriaServiceObjectToBusinessEntity(CostItemCriteria, ref costItemCriteria);
                CostItemCriteriaDataController dataController = new CostItemCriteriaDataController();
                CostItemCriteria objBE = dataController.InsertOne(costItemCriteria);
                CostItemCriteria.CreatedBy = objBE.CreatedBy;
                CostItemCriteria.CreatedOn = objBE.CreatedOn;
                CostItemCriteria.CostItemCriteriaID = objBE.CostItemCriteriaID;
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
            return CostItemCriteria;
        }
        #endregion
        #region InsertMany
        /// <summary>
        /// Batch insert through a single InsertMany call. The result is built as new objects from
        /// the returned entities, so the caller's input list and its items are not modified, in
        /// contrast to the single insert.
        /// </summary>
        public List<CostItemCriteriaSO> InsertManyCostItemCriteria(List<CostItemCriteriaSO> CostItemCriteria)
        {
            List<CostItemCriteriaSO> resultSO = new List<CostItemCriteriaSO>();
            try
            {
                List<CostItemCriteria> costItemCriteria = new List<CostItemCriteria>();
                // A null list throws here and passes through the logging catch; an empty list
                // produces an InsertMany call with no items.
                foreach (CostItemCriteriaSO costItemCriteriaSO in CostItemCriteria)
                {
                    CostItemCriteria costItemCriteriaBE = new CostItemCriteria();
                    TranslateCostItemCriteriaServiceObjectToBusinessEntity(costItemCriteriaSO, ref costItemCriteriaBE);
                    costItemCriteria.Add(costItemCriteriaBE);
                }
                CostItemCriteriaDataController dataController = new CostItemCriteriaDataController();
                List<CostItemCriteria> resultBE = dataController.InsertMany(costItemCriteria);
                foreach (CostItemCriteria itemBE in resultBE)
                {
                    CostItemCriteriaSO itemSO = new CostItemCriteriaSO();
                    TranslateCostItemCriteriaBusinessEntityToServiceObject(itemBE, ref itemSO);
                    resultSO.Add(itemSO);
                }
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
            return resultSO;
        }
        #endregion
        #region UpdateOne
        /// <summary>
        /// Copies all eight mapped fields, key included, onto a new entity and delegates to
        /// UpdateOne. The caller's object is not refreshed afterwards.
        /// </summary>
        public void UpdateCostItemCriteria(CostItemCriteriaSO CostItemCriteria)
        {
            try
            {
                CostItemCriteria costItemCriteria = new CostItemCriteria();
                TranslateCostItemCriteriaServiceObjectToBusinessEntity(CostItemCriteria, ref costItemCriteria);
                CostItemCriteriaDataController dataController = new CostItemCriteriaDataController();
                dataController.UpdateOne(costItemCriteria);
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
        }
        #endregion
        #region UpdateMany
        /// <summary>
        /// The whole batch is translated before the controller is touched. A null element fails in
        /// the translator, so UpdateMany is never called for any item.
        /// </summary>
        public void UpdateManyCostItemCriteria(List<CostItemCriteriaSO> CostItemCriteria)
        {

            try
            {
                List<CostItemCriteria> costItemCriteria = new List<CostItemCriteria>();
                foreach (CostItemCriteriaSO costItemCriteriaSO in CostItemCriteria)
                {
                    CostItemCriteria costItemCriteriaBE = new CostItemCriteria();
                    TranslateCostItemCriteriaServiceObjectToBusinessEntity(costItemCriteriaSO, ref costItemCriteriaBE);
                    costItemCriteria.Add(costItemCriteriaBE);
                }
                CostItemCriteriaDataController dataController = new CostItemCriteriaDataController();
                dataController.UpdateMany(costItemCriteria);
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
        }
        #endregion
        #region DeleteOne
        /// <summary>
        /// Deletes using a full service object. All mapped fields are copied, and the controller
        /// decides which of them identify the row.
        /// </summary>
        public void DeleteCostItemCriteria(CostItemCriteriaSO CostItemCriteria)
        {
            try
            {
                CostItemCriteria costItemCriteria = new CostItemCriteria();
                TranslateCostItemCriteriaServiceObjectToBusinessEntity(CostItemCriteria, ref costItemCriteria);
                CostItemCriteriaDataController dataController = new CostItemCriteriaDataController();
                dataController.DeleteOne(costItemCriteria);
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
        }
        #endregion
        #region DeleteMany
        /// <summary>
        /// Batch delete in one DeleteMany call. As with the batch update, a null element fails
        /// during translation before the controller is reached.
        /// </summary>
        public void DeleteManyCostItemCriteria(List<CostItemCriteriaSO> CostItemCriteria)
        {
            try
            {
                List<CostItemCriteria> costItemCriteria = new List<CostItemCriteria>();
                foreach (CostItemCriteriaSO costItemCriteriaSO in CostItemCriteria)
                {
                    CostItemCriteria costItemCriteriaBE = new CostItemCriteria();
                    TranslateCostItemCriteriaServiceObjectToBusinessEntity(costItemCriteriaSO, ref costItemCriteriaBE);
                    costItemCriteria.Add(costItemCriteriaBE);
                }
                CostItemCriteriaDataController dataController = new CostItemCriteriaDataController();
                dataController.DeleteMany(costItemCriteria);
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
        }
        #endregion
        #endregion
        #region Search
        /// <summary>
        /// Runs a WCFSearchParameter search and translates each result; the parameter is passed
        /// through untouched. A null entry in the controller's result list throws in the translator
        /// and goes through the logging catch.
        /// </summary>
        public List<CostItemCriteriaSO> CostItemCriteriaSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<CostItemCriteriaSO> result = new List<CostItemCriteriaSO>();
                CostItemCriteriaDataController dataController = new CostItemCriteriaDataController();
                List<CostItemCriteria> resultBE = dataController.Search(parameter);
                foreach (CostItemCriteria itemBE in resultBE)
                {
                    CostItemCriteriaSO itemSO = new CostItemCriteriaSO();
                    TranslateCostItemCriteriaBusinessEntityToServiceObject(itemBE, ref itemSO);
                    result.Add(itemSO);
                }
                return result;
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
        }
        #endregion
        #region Translate functions
        /// <summary>
        /// Copies eight fields from entity to service object with no null guard. The mapping
        /// includes no last-updated values, so only creation audit data crosses this boundary.
        /// </summary>
        void TranslateCostItemCriteriaBusinessEntityToServiceObject(CostItemCriteria _objBE, ref CostItemCriteriaSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.CostItemCriteriaID = _objBE.CostItemCriteriaID;
            _objSO.CostItemID = _objBE.CostItemID;
            _objSO.TableName = _objBE.TableName;
            _objSO.FieldName = _objBE.FieldName;
            _objSO.Value = _objBE.Value;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
        }
        /// <summary>
        /// Reverse copy over the same eight fields. Every write path uses it, so the CreatedBy and
        /// CreatedOn sent to the controller are whatever the caller set. A new property must be
        /// added here and in the copy above, or it is dropped.
        /// </summary>
        void TranslateCostItemCriteriaServiceObjectToBusinessEntity(CostItemCriteriaSO _objSO, ref CostItemCriteria _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.CostItemCriteriaID = _objSO.CostItemCriteriaID;
            _objBE.CostItemID = _objSO.CostItemID;
            _objBE.TableName = _objSO.TableName;
            _objBE.FieldName = _objSO.FieldName;
            _objBE.Value = _objSO.Value;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
        }
        #endregion

    }
}
