/*
 * Maps product grade records between the service-facing ProductGradeSO and the data layer's
 * ProductGrade entity, and leaves all storage to ProductGradeDataController. Each public method
 * creates a fresh controller and copies any input through the service-to-entity translator. It
 * then makes one controller call and copies any returned entities back through the
 * entity-to-service translator. The class holds no fields, so calls share no state and may come in
 * any order. Every failure is logged through BVLogger and then rethrown to the caller.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class ProductGradeService
    {
        /// <summary>
        /// Returns a new ProductGradeSO rather than null. If GetOne yields null, the translator
        /// skips the copy, so the caller gets an object that still holds its constructor values.
        /// </summary>
        public ProductGradeSO GetProductGradeByProductGradeID(int id)
        {
            ProductGradeSO _ObjSO = new ProductGradeSO();
            try
            {
                DAL.BusinessEntities.ProductGrade _ObjBE = new ProductGradeDataController().GetOne(id);
                TranslateProductGradeBusinessEntityToServiceObject(_ObjBE, ref _ObjSO);
            }
            catch (Exception ex)
            {
                // The exception is logged first, then the bare throw rethrows it with its original
                // stack trace. Every public method here ends with the same log-then-rethrow step.
                BVLogger.LogException("Error in OblavanServiceLibrary ProductGradeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _ObjSO;
        }

        /// <summary>
        /// Builds one service object for each entity that GetMany returns, in the controller's
        /// order, so the result's length and order follow the controller rather than the id list. A
        /// null entity in that result becomes a default-valued object instead of being dropped.
        /// </summary>
        public List<ProductGradeSO> GetManyProductGrade(List<int> id)
        {
            List<ProductGradeSO> _ObjSO = new List<ProductGradeSO>();
            try
            {
                foreach (var item in new ProductGradeDataController().GetMany(id))
                {
                    ProductGradeSO _ObjSOSingle = new ProductGradeSO();
                    TranslateProductGradeBusinessEntityToServiceObject(item, ref _ObjSOSingle);
                    _ObjSO.Add(_ObjSOSingle);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductGradeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _ObjSO;
        }

        /// <summary>
        /// Uses the same translation loop as GetManyProductGrade over the entities from GetAll. If
        /// GetAll returns no entities, the result is an empty list rather than null.
        /// </summary>
        public List<ProductGradeSO> GetAllProductGrade()
        {
            List<ProductGradeSO> _ObjSO = new List<ProductGradeSO>();
            try
            {
                foreach (var item in new ProductGradeDataController().GetAll())
                {
                    ProductGradeSO _ObjSOSingle = new ProductGradeSO();
                    TranslateProductGradeBusinessEntityToServiceObject(item, ref _ObjSOSingle);
                    _ObjSO.Add(_ObjSOSingle);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductGradeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _ObjSO;
        }

        /// <summary>
        /// Returns the very object it was given, changed in place. Only ProductGradeID, CreatedBy
        /// and CreatedOn are copied back from the entity that InsertOne returns, so no other value
        /// the controller sets on insert reaches the caller.
        /// </summary>
        public ProductGradeSO InsertProductGrade(ProductGradeSO ProductGrade)
        {
            try
            {
                DAL.BusinessEntities.ProductGrade _ObjBE = new DAL.BusinessEntities.ProductGrade();
                TranslateProductGradeServiceObjectToBusinessEntity(ProductGrade, ref _ObjBE);
                DAL.BusinessEntities.ProductGrade createdGrade = new ProductGradeDataController().InsertOne(_ObjBE);
                ProductGrade.CreatedBy = createdGrade.CreatedBy;
                ProductGrade.CreatedOn = createdGrade.CreatedOn;
                ProductGrade.ProductGradeID = createdGrade.ProductGradeID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductGradeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ProductGrade;
        }

        /// <summary>
        /// Unlike InsertProductGrade, this leaves the input objects untouched and returns new
        /// objects built from what InsertMany reports. A null item in the input still yields a
        /// blank entity, because the translator skips it and the new entity is added as it is.
        /// </summary>
        public List<ProductGradeSO> InsertManyProductGrade(List<ProductGradeSO> ProductGrade)
        {
            List<ProductGradeSO> _ObjSOList = new List<ProductGradeSO>();
            try
            {
                // All items are translated before the single InsertMany call, so the controller
                // receives the whole batch at once, in input order.
                List<DAL.BusinessEntities.ProductGrade> _ObjBEList = new List<DAL.BusinessEntities.ProductGrade>();
                foreach (var item in ProductGrade)
                {
                    DAL.BusinessEntities.ProductGrade _ObjBE = new DAL.BusinessEntities.ProductGrade();
                    TranslateProductGradeServiceObjectToBusinessEntity(item, ref _ObjBE);
                    _ObjBEList.Add(_ObjBE);
                }
                foreach (var item in new ProductGradeDataController().InsertMany(_ObjBEList))
                {
                    ProductGradeSO _ObjSOSingle = new ProductGradeSO();
                    TranslateProductGradeBusinessEntityToServiceObject(item, ref _ObjSOSingle);
                    _ObjSOList.Add(_ObjSOSingle);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductGradeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _ObjSOList;
        }

        /// <summary>
        /// Every field of the service object, including RCount and the audit fields, is copied into
        /// the entity handed to UpdateOne. Default values left in any field go to the controller as
        /// they are, so the caller should pass a fully populated object.
        /// </summary>
        public void UpdateProductGrade(ProductGradeSO ProductGrade)
        {
            try
            {
                DAL.BusinessEntities.ProductGrade _ObjBE = new DAL.BusinessEntities.ProductGrade();
                TranslateProductGradeServiceObjectToBusinessEntity(ProductGrade, ref _ObjBE);
                new ProductGradeDataController().UpdateOne(_ObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductGradeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list first, then makes one UpdateMany call. A null list throws at
        /// the foreach inside the try, where it is logged and rethrown.
        /// </summary>
        public void UpdateManyProductGrade(List<ProductGradeSO> ProductGrade)
        {
            try
            {
                List<DAL.BusinessEntities.ProductGrade> _ObjBEList = new List<DAL.BusinessEntities.ProductGrade>();
                foreach (var item in ProductGrade)
                {
                    DAL.BusinessEntities.ProductGrade _ObjBE = new DAL.BusinessEntities.ProductGrade();
                    TranslateProductGradeServiceObjectToBusinessEntity(item, ref _ObjBE);
                    _ObjBEList.Add(_ObjBE);
                }
                new ProductGradeDataController().UpdateMany(_ObjBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductGradeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The controller gets a full entity rather than just an id, so DeleteOne sees every field
        /// the caller supplied.
        /// </summary>
        public void DeleteProductGrade(ProductGradeSO ProductGrade)
        {
            try
            {
                DAL.BusinessEntities.ProductGrade _ObjBE = new DAL.BusinessEntities.ProductGrade();
                TranslateProductGradeServiceObjectToBusinessEntity(ProductGrade, ref _ObjBE);
                new ProductGradeDataController().DeleteOne(_ObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductGradeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch form of DeleteProductGrade: one DeleteMany call for the whole translated list.
        /// </summary>
        public void DeleteManyProductGrade(List<ProductGradeSO> ProductGrade)
        {
            try
            {
                List<DAL.BusinessEntities.ProductGrade> _ObjBEList = new List<DAL.BusinessEntities.ProductGrade>();
                foreach (var item in ProductGrade)
                {
                    DAL.BusinessEntities.ProductGrade _ObjBE = new DAL.BusinessEntities.ProductGrade();
                    TranslateProductGradeServiceObjectToBusinessEntity(item, ref _ObjBE);
                    _ObjBEList.Add(_ObjBE);
                }
                new ProductGradeDataController().DeleteMany(_ObjBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductGradeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter reaches the controller's Search unchanged. Each matching entity is
        /// translated in turn, and the list is returned from inside the try.
        /// </summary>
        public List<ProductGradeSO> ProductGradeSearch(WCFSearchParameter parameter)
        {


            try
            {
                List<ProductGradeSO> _ObjSOList = new List<ProductGradeSO>();
                foreach (var item in new ProductGradeDataController().Search(parameter))
                {
                    ProductGradeSO _ObjSOSingle = new ProductGradeSO();
                    TranslateProductGradeBusinessEntityToServiceObject(item, ref _ObjSOSingle);
                    _ObjSOList.Add(_ObjSOSingle);
                }
                return _ObjSOList;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductGradeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the InsertManyProductGrade pattern, but the batch goes to the controller's
        /// ProcessManyProductGradeXML. The result is built from the entities that call returns, not
        /// from the inputs.
        /// </summary>
        public List<ProductGradeSO> ProcessManyProductGradeXML(List<ProductGradeSO> items)
        {
            List<ProductGradeSO> _ObjSO = new List<ProductGradeSO>();

            try
            {

                List<DAL.BusinessEntities.ProductGrade> _ObjBEList = new List<DAL.BusinessEntities.ProductGrade>();
                foreach (var item in items)
                {
                    DAL.BusinessEntities.ProductGrade _ObjBE = new DAL.BusinessEntities.ProductGrade();
                    TranslateProductGradeServiceObjectToBusinessEntity(item, ref _ObjBE);
                    _ObjBEList.Add(_ObjBE);
                }
                foreach (var item in new ProductGradeDataController().ProcessManyProductGradeXML(_ObjBEList))
                {
                    ProductGradeSO _ObjSOSingle = new ProductGradeSO();
                    TranslateProductGradeBusinessEntityToServiceObject(item, ref _ObjSOSingle);
                    _ObjSO.Add(_ObjSOSingle);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _ObjSO;
        }

        #region PRIVATE METHODS
        /// <summary>
        /// Copies the same sixteen fields as the reverse translator, so a field added to both types
        /// must be added to both methods or it is lost in one direction. The ref parameter is never
        /// reassigned, so values are written into the object the caller created.
        /// </summary>
        private void TranslateProductGradeBusinessEntityToServiceObject(DAL.BusinessEntities.ProductGrade _objBE, ref ProductGradeSO _objSO)
        {

            // A null on either side makes the call a silent no-op rather than an error, which is
            // why lookups that find nothing yield default-valued objects.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ProductGradeID = _objBE.ProductGradeID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.ProductID = _objBE.ProductID;
                _objSO.GradeID = _objBE.GradeID;
                _objSO.OrderNo = _objBE.OrderNo;
                _objSO.UNNumber = _objBE.UNNumber;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.PackingGroup = _objBE.PackingGroup;
                _objSO.ProductClass = _objBE.ProductClass;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }

        }
        /// <summary>
        /// Mirrors the entity-to-service copy, RCount and audit fields included. Every write and
        /// delete path relies on it to build the entity sent to the controller.
        /// </summary>
        private void TranslateProductGradeServiceObjectToBusinessEntity(ProductGradeSO _objSO, ref DAL.BusinessEntities.ProductGrade _objBE)
        {

            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ProductGradeID = _objSO.ProductGradeID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.ProductID = _objSO.ProductID;
                _objBE.GradeID = _objSO.GradeID;
                _objBE.OrderNo = _objSO.OrderNo;
                _objBE.UNNumber = _objSO.UNNumber;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.PackingGroup = _objSO.PackingGroup;
                _objBE.ProductClass = _objSO.ProductClass;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }

        }
        #endregion
    }
}
