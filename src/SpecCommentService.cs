/*
 * Provides create, read, update, delete and search operations for SpecComment records by
 * converting between the SpecCommentSO service object and the SpecComment entity that
 * SpecCommentDataController persists. Each public method creates its own data controller and runs
 * its input through one of the two private copy methods at the bottom. It then makes a single
 * controller call and converts any entities that come back. No state is kept between calls, so the
 * methods can be called in any order. Every failure is passed to BVLogger.LogException and then
 * rethrown, so callers still receive the exception.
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
    /// SpecComment WCF service class for Service Operations
    /// </summary>
    public class SpecCommentService
    {
        #region GET

        /// <summary>
        /// Get One SpecComment record based on key column
        /// </summary>   
        /// <param name="id">Value of the key</param>
        /// <returns>Returns SpecComment service object</returns>
        public SpecCommentSO GetSpecCommentBySpecCommentID(int id)
        {
            // The result object is created before the lookup. If GetOne yields null, the
            // translator's null guard skips the copy and the caller gets this default-valued
            // object back, not null. A caller checking for a missing record must therefore inspect
            // SpecCommentID or other fields rather than test the result for null.
            SpecCommentSO objSpecComment = new SpecCommentSO();

            try
            {
                SpecComment specCommentBE = new SpecCommentDataController().GetOne(id);

                TranslateSpecCommentBusinessEntityToServiceObject(specCommentBE, ref objSpecComment);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The bare throw rethrows the caught exception unchanged with its original stack
                // trace, so logging here does not hide the failure. The same log-and-rethrow
                // pattern closes every public method in this class.
                throw;
            }

            return objSpecComment;
        }

        /// <summary>
        /// Get Many SpecComment records based on key column
        /// </summary>
        /// <param name="id">Value of the key</param>
        /// <returns>Returns a collection of SpecComment service objects</returns>
        public List<SpecCommentSO> GetManySpecComment(List<int> id)
        {
            // The list holds one service object per entity the controller returns, in the
            // controller's order. Nothing here matches results back to the requested ids, so its
            // length and order need not follow the id list.
            List<SpecCommentSO> lstSpecCommentSO = new List<SpecCommentSO>();

            try
            {
                SpecCommentDataController specCommentDataController = new SpecCommentDataController();

                List<SpecComment> lstSpecCommentBE = specCommentDataController.GetMany(id);
                foreach (SpecComment specCommentBE in lstSpecCommentBE)
                {
                    // A new service object is needed for each entity because the translator writes
                    // into the instance it is given. Reusing one instance would make every list
                    // entry the same object, holding the last record's values.
                    SpecCommentSO objSpecComment = new SpecCommentSO();

                    TranslateSpecCommentBusinessEntityToServiceObject(specCommentBE, ref objSpecComment);

                    lstSpecCommentSO.Add(objSpecComment);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSpecCommentSO;
        }

        /// <summary>
        /// Get All SpecComment records
        /// </summary>
        /// <returns>Returns a collection of SpecComment service objects</returns>
        public List<SpecCommentSO> GetAllSpecComment()
        {
            List<SpecCommentSO> lstSpecCommentSO = new List<SpecCommentSO>();

            try
            {
                SpecCommentDataController specCommentDataController = new SpecCommentDataController();

                // Everything GetAll returns is translated in one pass; this layer adds no
                // filtering or paging.
                List<SpecComment> lstSpecCommentBE = specCommentDataController.GetAll();
                foreach (SpecComment specCommentBE in lstSpecCommentBE)
                {
                    SpecCommentSO objSpecComment = new SpecCommentSO();

                    TranslateSpecCommentBusinessEntityToServiceObject(specCommentBE, ref objSpecComment);

                    lstSpecCommentSO.Add(objSpecComment);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSpecCommentSO;
        }

        #endregion

        #region INSERT

        /// <summary>
        /// Inserts new record in SpecComment
        /// </summary>
        /// <param name="SpecComment">Object that holds a new record</param>
        /// <returns>Returns new service object</returns>
        public SpecCommentSO InsertSpecComment(SpecCommentSO SpecComment)
        {
            try
            {
                // Only a translated copy is sent to the controller. The caller's SpecCommentSO is
                // kept and later updated from the stored result.
                BraveNor.LIMS.DAL.BusinessEntities.SpecComment specCommentBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecComment();

                TranslateSpecCommentServiceObjectToBusinessEntity(SpecComment, ref specCommentBE);

                // InsertOne's result replaces the local reference and is read straight after, so
                // this code depends on it returning the stored entity. A null return would throw
                // and land in the catch block.
                specCommentBE = new SpecCommentDataController().InsertOne(specCommentBE);

                // Only CreatedBy, CreatedOn and the new SpecCommentID are written back onto the
                // caller's object, which is then returned. Any other values on the stored entity
                // are not copied back.
                SpecComment.CreatedBy = specCommentBE.CreatedBy;
                SpecComment.CreatedOn = specCommentBE.CreatedOn;
                SpecComment.SpecCommentID = specCommentBE.SpecCommentID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SpecComment;
        }

        /// <summary>
        /// Inserts one or more object(s) that hold a new record
        /// </summary>  
        /// <param name="SpecComment">Objects that holds a new record</param>
        /// <returns>A list of the new service objects</returns>
        public List<SpecCommentSO> InsertManySpecComment(List<SpecCommentSO> SpecComment)
        {
            List<SpecCommentSO> lstSpecCommentSO = new List<SpecCommentSO>();

            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecComment> lstSpecCommentBE = new List<BraveNor.LIMS.DAL.BusinessEntities.SpecComment>();
                // A null list throws on enumeration, and the catch logs and rethrows it. An empty
                // list still reaches InsertMany, with zero items.
                foreach (SpecCommentSO specCommentSO in SpecComment)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SpecComment specCommentBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecComment();
                    TranslateSpecCommentServiceObjectToBusinessEntity(specCommentSO, ref specCommentBE);
                    lstSpecCommentBE.Add(specCommentBE);
                }

                SpecCommentDataController specCommentDataController = new SpecCommentDataController();
                // All entities are translated first and sent in one InsertMany call. The results
                // are built from the entities that call returns, not from the inputs. Unlike
                // InsertSpecComment, the caller's objects are left unchanged and new objects come
                // back.
                lstSpecCommentBE = specCommentDataController.InsertMany(lstSpecCommentBE);

                foreach (BraveNor.LIMS.DAL.BusinessEntities.SpecComment specCommentBE in lstSpecCommentBE)
                {
                    SpecCommentSO specCommentSO = new SpecCommentSO();
                    TranslateSpecCommentBusinessEntityToServiceObject(specCommentBE, ref specCommentSO);
                    lstSpecCommentSO.Add(specCommentSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSpecCommentSO;
        }
        #endregion

        #region UPDATE

        /// <summary>
        /// Updates existing record in SpecComment
        /// </summary>
        /// <param name="SpecComment">Object that holds an existing record</param>
        public void UpdateSpecComment(SpecCommentSO SpecComment)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.SpecComment specCommentBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecComment();

                // Every field is copied from the caller's object, including CreatedBy, CreatedOn
                // and RCount. The entity sent to UpdateOne therefore carries whatever the caller
                // supplied for those fields; nothing is filtered out here.
                TranslateSpecCommentServiceObjectToBusinessEntity(SpecComment, ref specCommentBE);

                new SpecCommentDataController().UpdateOne(specCommentBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates one or more object(s) that hold a modified record
        /// </summary>  
        /// <param name="SpecComment">Objects that holds modified record</param>
        public void UpdateManySpecComment(List<SpecCommentSO> SpecComment)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecComment> lstSpecCommentBE = new List<BraveNor.LIMS.DAL.BusinessEntities.SpecComment>();
                foreach (SpecCommentSO specCommentSO in SpecComment)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SpecComment specCommentBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecComment();
                    TranslateSpecCommentServiceObjectToBusinessEntity(specCommentSO, ref specCommentBE);
                    lstSpecCommentBE.Add(specCommentBE);
                }
                // A single UpdateMany call follows the translation of every item. Nothing is
                // returned, so callers keep their own objects and receive no refreshed audit
                // values.
                new SpecCommentDataController().UpdateMany(lstSpecCommentBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        } 
        #endregion

        #region DELETE

        /// <summary>
        /// Deletes a record in SpecComment
        /// </summary>
        /// <param name="SpecComment">Object that holds the existing record to be deleted</param>
        public void DeleteSpecComment(SpecCommentSO SpecComment)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.SpecComment specCommentBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecComment();

                // The whole record is translated even for a delete. Which of its fields DeleteOne
                // uses to find the row is left to the controller.
                TranslateSpecCommentServiceObjectToBusinessEntity(SpecComment, ref specCommentBE);

                new SpecCommentDataController().DeleteOne(specCommentBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes one or more object(s) that hold an existing record
        /// </summary>  
        /// <param name="SpecComment">Objects that holds an existing record to be deleted</param>
        public void DeleteManySpecComment(List<SpecCommentSO> SpecComment)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecComment> lstSpecCommentBE = new List<BraveNor.LIMS.DAL.BusinessEntities.SpecComment>();
                foreach (SpecCommentSO specCommentSO in SpecComment)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SpecComment specCommentBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecComment();
                    TranslateSpecCommentServiceObjectToBusinessEntity(specCommentSO, ref specCommentBE);
                    lstSpecCommentBE.Add(specCommentBE);
                }
                // The batch delete has the same shape as the batch update: translate all items,
                // then make one DeleteMany call.
                new SpecCommentDataController().DeleteMany(lstSpecCommentBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        } 

        #endregion SPC_SPECCOMMENT_SEARCH

        /// <summary>
        /// Search record(s) based on parameter
        /// </summary>  
        /// <param name="parameter">WCF search parameters</param>
        public List<SpecCommentSO> SpecCommentSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SpecCommentSO> lstSpecCommentSO = new List<SpecCommentSO>();
                List<SpecComment> lstSpecCommentBE = new List<SpecComment>();

                SpecCommentDataController specCommentDataController = new SpecCommentDataController();
                // The search parameter is passed to the controller as is. All filtering happens in
                // Search, and this method only converts the returned entities.
                lstSpecCommentBE = specCommentDataController.Search(parameter);

                foreach (SpecComment specCommentBE in lstSpecCommentBE)
                {
                    SpecCommentSO specCommentSO = new SpecCommentSO();

                    TranslateSpecCommentBusinessEntityToServiceObject(specCommentBE, ref specCommentSO);

                    lstSpecCommentSO.Add(specCommentSO);
                }

                return lstSpecCommentSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates SpecComment Business entity to a SpecComment Service object.
        /// </summary>
        /// <param name="_objBE">SpecComment Business Entity</param>
        /// <param name="_objSO">SpecComment Service Object</param>
        private void TranslateSpecCommentBusinessEntityToServiceObject(SpecComment _objBE, ref SpecCommentSO _objSO)
    {
        // Copies nine properties field for field. If either argument is null it returns without
        // doing anything, so a null entity leaves the target at its defaults. Any property added
        // to SpecCommentSO or SpecComment must be added here and in the reverse method below, or
        // it is silently lost in one direction of the round trip.
        if (_objBE != null && _objSO != null)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.SpecCommentID = _objBE.SpecCommentID;
            _objSO.SpecCommentCode = _objBE.SpecCommentCode;
            _objSO.SpecCommentText = _objBE.SpecCommentText;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }
    }

    /// <summary>
    /// Translates SpecComment Service object to a SpecComment Business entity.
    /// </summary>
    /// <param name="_objSO">SpecComment Service Object</param>
    /// <param name="_objBE">SpecComment Business Entity</param>
    private void TranslateSpecCommentServiceObjectToBusinessEntity(SpecCommentSO _objSO, ref SpecComment _objBE)
    {
        // Mirror of the method above, with the same nine properties and the same silent skip on
        // null. Every insert, update and delete passes its input through here, so a null caller
        // object becomes a default-valued entity that is still handed to the controller.
        if (_objBE != null && _objSO != null)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.SpecCommentID = _objSO.SpecCommentID;
            _objBE.SpecCommentCode = _objSO.SpecCommentCode;
            _objBE.SpecCommentText = _objSO.SpecCommentText;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        }
    }
    }
}
