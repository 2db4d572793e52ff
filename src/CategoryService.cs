/*
 * Converts categories between the data layer's Category entities and the CategorySO service
 * objects handed to callers, for single and bulk reads, inserts, updates, deletes, search and an
 * XML-migration batch call. Each public method creates a new CategoryDataController and calls
 * exactly one of its methods. Inputs are first copied into entities with
 * TranslateCategoryServiceObjectToBusinessEntity, and any entities that come back are copied into
 * fresh CategorySO objects with TranslateCategoryBusinessEntityToServiceObject. No fields are
 * kept, so the methods share no state and need no call order. Every public method catches any
 * exception, logs it through BVLogger and rethrows it.
 */
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields: every method builds its own data controller, so one instance carries nothing
    /// from one call to the next.
    /// </summary>
    public class CategoryService
    {

        /// <summary>
        /// Gets the category by category ID.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public CategorySO GetCategoryByCategoryID(int id)
        {
            // Created before the try so the caller never gets null from this method. If GetOne
            // yields null, the translate step copies nothing and the caller receives a CategorySO
            // with default property values, so a CategoryID of 0 is the only sign that nothing was
            // found.
            CategorySO _objSO = new CategorySO();
            try
            {
                DAL.BusinessEntities.Category _objBE = new DAL.BusinessLogic.CategoryDataController().GetOne(id);
                TranslateCategoryBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception er)
            {
                // Bare throw rethrows the original exception with its stack trace intact. The
                // caller still sees the failure, and the return below is never reached.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CategoryService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
            return _objSO;
        }


        /// <summary>
        /// Gets the many category.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public List<CategorySO> GetManyCategory(List<int> id)
        {
            // The id list goes to GetMany as given, so result order and the handling of missing or
            // repeated ids come from the data layer. Each returned entity becomes one new
            // CategorySO, in the same order.
            List<CategorySO> _objCategoryList = new List<CategorySO>();
            try
            {
                foreach (DAL.BusinessEntities.Category _objBE in new DAL.BusinessLogic.CategoryDataController().GetMany(id))
                {
                    CategorySO _objSO = new CategorySO();
                    TranslateCategoryBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objCategoryList.Add(_objSO);
                }

            }
            catch (Exception er)
            {
                // The list built so far is dropped; callers get the exception, never a partial
                // list.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CategoryService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
            return _objCategoryList;
        }


        /// <summary>
        /// Gets all category.
        /// </summary>
        public List<CategorySO> GetAllCategory()
        {
            // An empty result from GetAll gives an empty list, not null, because the list exists
            // before the loop.
            List<CategorySO> _objCategoryList = new List<CategorySO>();
            try
            {
                foreach (DAL.BusinessEntities.Category _objBE in new DAL.BusinessLogic.CategoryDataController().GetAll())
                {
                    CategorySO _objSO = new CategorySO();
                    TranslateCategoryBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objCategoryList.Add(_objSO);
                }

            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CategoryService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
            return _objCategoryList;
        }


        /// <summary>
        /// Inserts the category.
        /// </summary>
        /// <param name="Category">The category.</param>
        public CategorySO InsertCategory(CategorySO Category)
        {
            try
            {
                // A blank entity is filled from the caller's object. RCount and the audit fields
                // are copied too, so whatever the caller set there reaches InsertOne.
                DAL.BusinessEntities.Category _objBE = new DAL.BusinessEntities.Category();
                TranslateCategoryServiceObjectToBusinessEntity(Category, ref _objBE);
                // InsertOne returns a separate entity, which is read without a null check. Below,
                // only its CreatedBy, CreatedOn and CategoryID are written back onto the caller's
                // own Category, which is then returned. Any other value the data layer sets on
                // insert is not seen by the caller.
                DAL.BusinessEntities.Category _objBE1 = new DAL.BusinessLogic.CategoryDataController().InsertOne(_objBE);

                //send back to create event the user data
                Category.CreatedBy = _objBE1.CreatedBy;
                Category.CreatedOn = _objBE1.CreatedOn;
                Category.CategoryID = _objBE1.CategoryID;
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CategoryService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }

            return Category;

        }


        /// <summary>
        /// Inserts the many category.
        /// </summary>
        /// <param name="Category">The category.</param>
        public List<CategorySO> InsertManyCategory(List<CategorySO> Category)
        {
            // Unlike InsertCategory, the caller's objects are not updated. The result is a list of
            // new CategorySO objects built from the entities that InsertMany returns, in that
            // list's order.
            List<CategorySO> _objleReturn = new List<CategorySO>();

            try
            {
                List<DAL.BusinessEntities.Category> _objParas = new List<DAL.BusinessEntities.Category>();

                // A null list makes foreach throw, which is logged and rethrown. An empty list
                // still calls InsertMany with an empty list. A null item is not skipped: it
                // produces a default entity.
                foreach (CategorySO _objSO in Category)
                {
                    DAL.BusinessEntities.Category _objBE = new DAL.BusinessEntities.Category();
                    TranslateCategoryServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objParas.Add(_objBE);
                }
                // All entities go to the data layer in one call, so how a failure part way through
                // the batch is handled depends on InsertMany.
                List<DAL.BusinessEntities.Category> _objInsertedBE = new DAL.BusinessLogic.CategoryDataController().InsertMany(_objParas);

                foreach (DAL.BusinessEntities.Category _objBE in _objInsertedBE)
                {
                    CategorySO _objSO = new CategorySO();
                    TranslateCategoryBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objleReturn.Add(_objSO);
                }
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CategoryService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }

            return _objleReturn;
        }

        /// <summary>
        /// Updates the category.
        /// </summary>
        /// <param name="Category">The category.</param>
        public void UpdateCategory(CategorySO Category)
        {
            try
            {
                // All eleven copied properties are sent to UpdateOne, not only changed ones. Which
                // of them are written is decided by the data layer. A null Category is not
                // rejected here: the translate step skips and UpdateOne receives a default entity.
                DAL.BusinessEntities.Category _objParas = new DAL.BusinessEntities.Category();
                TranslateCategoryServiceObjectToBusinessEntity(Category, ref _objParas);
                new DAL.BusinessLogic.CategoryDataController().UpdateOne(_objParas);

            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CategoryService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
        }


        /// <summary>
        /// Updates the many category.
        /// </summary>
        /// <param name="Category">The category.</param>
        public void UpdateManyCategory(List<CategorySO> Category)
        {
            try
            {
                List<DAL.BusinessEntities.Category> _objParas = new List<DAL.BusinessEntities.Category>();

                // Entities are built in input order and handed over in one UpdateMany call.
                // Nothing is returned, so values the data layer changes do not flow back to the
                // caller.
                foreach (CategorySO _objSO in Category)
                {
                    DAL.BusinessEntities.Category _objBE = new DAL.BusinessEntities.Category();
                    TranslateCategoryServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objParas.Add(_objBE);
                }
                new DAL.BusinessLogic.CategoryDataController().UpdateMany(_objParas);
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CategoryService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
        }


        /// <summary>
        /// Deletes the category.
        /// </summary>
        /// <param name="Category">The category.</param>
        public void DeleteCategory(CategorySO Category)
        {
            try
            {
                // DeleteOne receives the full entity built from Category, not just CategoryID.
                DAL.BusinessEntities.Category _objParas = new DAL.BusinessEntities.Category();
                TranslateCategoryServiceObjectToBusinessEntity(Category, ref _objParas);
                new DAL.BusinessLogic.CategoryDataController().DeleteOne(_objParas);
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CategoryService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
        }

        /// <summary>
        /// Deletes the many category.
        /// </summary>
        /// <param name="Category">The category.</param>
        public void DeleteManyCategory(List<CategorySO> Category)
        {
            try
            {
                List<DAL.BusinessEntities.Category> _objParas = new List<DAL.BusinessEntities.Category>();

                // Each item becomes one entity, and all go to DeleteMany in a single call. A null
                // list throws at foreach and is logged and rethrown.
                foreach (CategorySO _objSO in Category)
                {
                    DAL.BusinessEntities.Category _objBE = new DAL.BusinessEntities.Category();
                    TranslateCategoryServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objParas.Add(_objBE);
                }
                new DAL.BusinessLogic.CategoryDataController().DeleteMany(_objParas);
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CategoryService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
        }

        public List<CategorySO> CategorySearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is built and returned inside the try. A failure while translating
                // discards the items already converted, and the exception reaches the caller. The
                // parameter is passed to Search unchanged.
                List<CategorySO> _objCategoryList = new List<CategorySO>();
                foreach (DAL.BusinessEntities.Category _objBE in new DAL.BusinessLogic.CategoryDataController().Search(parameter))
                {
                    CategorySO _objSO = new CategorySO();
                    TranslateCategoryBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objCategoryList.Add(_objSO);
                }

                return _objCategoryList;
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CategoryService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
            
        }

        #region XML Data Migrate

        /// <summary>
        /// Processes the many category XML.
        /// </summary>
        /// <param name="items">The categories.</param>
        public List<CategorySO> ProcessManyCategoryXML(List<CategorySO> items)
        {
            // Follows the same steps as InsertManyCategory but calls the data layer's
            // ProcessManyCategoryXML. The returned entities, not the inputs, are translated back,
            // so the result count follows what that call returns.
            List<CategorySO> _objleReturn = new List<CategorySO>();

            try
            {
                List<DAL.BusinessEntities.Category> _objParas = new List<DAL.BusinessEntities.Category>();

                foreach (CategorySO _objSO in items)
                {
                    DAL.BusinessEntities.Category _objBE = new DAL.BusinessEntities.Category();
                    TranslateCategoryServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objParas.Add(_objBE);
                }
                List<DAL.BusinessEntities.Category> _objInsertedBE = new DAL.BusinessLogic.CategoryDataController().ProcessManyCategoryXML(_objParas);

                foreach (DAL.BusinessEntities.Category _objBE in _objInsertedBE)
                {
                    CategorySO _objSO = new CategorySO();
                    TranslateCategoryBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objleReturn.Add(_objSO);
                }
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }

            return _objleReturn;
        }
        #endregion XML Data Migrate

        /// <summary>
        /// Copies eleven properties one to one. If either argument is null, nothing is copied and
        /// no error is raised. The ref modifier is never used to replace the object; only its
        /// properties are set, so the caller's instance is filled in place.
        /// </summary>
        private void TranslateCategoryBusinessEntityToServiceObject(DAL.BusinessEntities.Category _objBE, ref CategorySO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.CategoryID = _objBE.CategoryID;
                _objSO.CategoryName = _objBE.CategoryName;
                _objSO.BelongTo = _objBE.BelongTo;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
                _objSO.Description = _objBE.Description;
            }
        }

        /// <summary>
        /// Mirror of the method above, used by every write path. A property copied in only one of
        /// the two methods is silently dropped in the other direction, so both must be changed
        /// together.
        /// </summary>
        private void TranslateCategoryServiceObjectToBusinessEntity(CategorySO _objSO, ref DAL.BusinessEntities.Category _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.CategoryID = _objSO.CategoryID;
                _objBE.CategoryName = _objSO.CategoryName;
                _objBE.BelongTo = _objSO.BelongTo;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
                _objBE.Description = _objSO.Description;
            }
        }
    }
}
