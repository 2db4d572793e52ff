/*
 * Exposes spec element rule comment records to callers as service objects, passing every request
 * through a data controller from the data access layer. Each public method creates its own
 * controller and converts between the service object and the business entity using the two private
 * translators at the bottom. Reads go entity to service object, writes go service object to
 * entity, and batch writes that return rows translate back again. Every catch logs the exception
 * and rethrows the original. The class holds no fields, so calls share no state and may come in
 * any order.
 */
using System;
using System.Collections.Generic;
using Utility = BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessEntities;
using serviceobjects = BraveNor.LIMS.ServiceObjects;
using dalbl = BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class SpecElementRuleCommentService
    {
        #region GET

        /// <summary>
        /// Looks up one record by its key and returns a service object filled from it. If the
        /// controller hands back null, the translator skips the copy. The caller then gets a
        /// freshly constructed object with no copied values rather than null.
        /// </summary>
        public serviceobjects.SpecElementRuleCommentSO GetSpecElementRuleCommentBySpecElementRuleCommentID(int id)
        {
            // Created before the try so there is always an instance to fill; the translator sets
            // its properties in place.
            serviceobjects.SpecElementRuleCommentSO specElementRuleComment = new serviceobjects.SpecElementRuleCommentSO();
            try
            {
                dalbl.SpecElementRuleCommentDataController cnt = new dalbl.SpecElementRuleCommentDataController();
                SpecElementRuleComment objSpecElementRuleComment = cnt.GetOne(id);
                TranslateSpecElementRuleCommentBusinessEntityToServiceObject(objSpecElementRuleComment, ref specElementRuleComment);
            }
            catch (Exception ex)
            {
                // The message is the same literal in every method of this class; the exception
                // argument carries the stack trace that shows which method failed. A bare throw
                // rethrows the same exception without resetting that trace.
                Utility.BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return specElementRuleComment;
        }

        /// <summary>
        /// Fetches the records for the given keys in one controller call and translates each into a
        /// new service object. The result has one entry per entity the controller returns, not per
        /// key passed in, and keeps the controller's order. An empty return yields an empty list.
        /// </summary>
        public List<serviceobjects.SpecElementRuleCommentSO> GetManySpecElementRuleComment(List<int> id)
        {
            List<serviceobjects.SpecElementRuleCommentSO> specElementRuleCommentCollection = new List<serviceobjects.SpecElementRuleCommentSO>();
            try
            {
                dalbl.SpecElementRuleCommentDataController cnt = new dalbl.SpecElementRuleCommentDataController();
                List<SpecElementRuleComment> objSpecElementRuleCommentCollection = cnt.GetMany(id);

                //Business Entity Translation to Service Object
                foreach (SpecElementRuleComment objSpecElementRuleComment in objSpecElementRuleCommentCollection)
                {
                    // A new service object per row, so no two results share an instance.
                    serviceobjects.SpecElementRuleCommentSO tobjSpecElementRuleComment = new serviceobjects.SpecElementRuleCommentSO();
                    TranslateSpecElementRuleCommentBusinessEntityToServiceObject(objSpecElementRuleComment, ref tobjSpecElementRuleComment);
                    specElementRuleCommentCollection.Add(tobjSpecElementRuleComment);
                }
            }
            catch (Exception ex)
            {
                Utility.BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return specElementRuleCommentCollection;
        }

        /// <summary>
        /// Same translation loop as the keyed fetch, run over every entity the controller's GetAll
        /// returns.
        /// </summary>
        public List<serviceobjects.SpecElementRuleCommentSO> GetAllSpecElementRuleComment()
        {
            List<serviceobjects.SpecElementRuleCommentSO> specElementRuleCommentCollection = new List<serviceobjects.SpecElementRuleCommentSO>();
            try
            {
                dalbl.SpecElementRuleCommentDataController cnt = new dalbl.SpecElementRuleCommentDataController();
                List<SpecElementRuleComment> objSpecElementRuleCommentCollection = cnt.GetAll();

                //Business Entity Translation to Service Object
                foreach (SpecElementRuleComment objSpecElementRuleComment in objSpecElementRuleCommentCollection)
                {
                    serviceobjects.SpecElementRuleCommentSO tobjSpecElementRuleComment = new serviceobjects.SpecElementRuleCommentSO();
                    TranslateSpecElementRuleCommentBusinessEntityToServiceObject(objSpecElementRuleComment, ref tobjSpecElementRuleComment);
                    specElementRuleCommentCollection.Add(tobjSpecElementRuleComment);
                }
            }
            catch (Exception ex)
            {
                Utility.BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return specElementRuleCommentCollection;
        }

        #endregion

        #region CUSTOM METHODS

        /// <summary>
        /// Takes spec group rule IDs as strings because they are packed into an XML string for the
        /// data layer rather than passed as a list. The enum value given to GetManyByIDs selects
        /// which lookup the controller runs against that XML.
        /// </summary>
        public List<serviceobjects.SpecElementRuleCommentSO> GetManySpecElementRuleCommentBySpecGroupRuleID(List<string> specGroupRuleIDs)
        {
            List<serviceobjects.SpecElementRuleCommentSO> specElementRuleCommentCollection = new List<serviceobjects.SpecElementRuleCommentSO>();
            try
            {
                // The element and attribute names are the same ones the spec ID variant below
                // uses. The controller tells the two lookups apart only by the enum argument, so a
                // wrong selector would silently match on the other column.
                string xml = HelperMethods.XMLStringBuilder("SpecElementRuleComment", "ID", specGroupRuleIDs);
                dalbl.SpecElementRuleCommentDataController cnt = new dalbl.SpecElementRuleCommentDataController();
                List<SpecElementRuleComment> objSpecElementRuleCommentCollection = cnt.GetManyByIDs(xml, dalbl.SpecElementRuleCommentGetMany.GetManyBySpecGroupRuleID);

                //Business Entity Translation to Service Object
                foreach (SpecElementRuleComment objSpecElementRuleComment in objSpecElementRuleCommentCollection)
                {
                    serviceobjects.SpecElementRuleCommentSO tobjSpecElementRuleComment = new serviceobjects.SpecElementRuleCommentSO();
                    TranslateSpecElementRuleCommentBusinessEntityToServiceObject(objSpecElementRuleComment, ref tobjSpecElementRuleComment);
                    specElementRuleCommentCollection.Add(tobjSpecElementRuleComment);
                }
            }
            catch (Exception ex)
            {
                Utility.BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return specElementRuleCommentCollection;
        }
        /// <summary>
        /// Same flow as the group rule lookup above, with spec IDs and the GetManyBySpecID
        /// selector.
        /// </summary>
        public List<serviceobjects.SpecElementRuleCommentSO> GetManySpecElementRuleCommentBySpecID(List<string> specIDs)
        {
            List<serviceobjects.SpecElementRuleCommentSO> specElementRuleCommentCollection = new List<serviceobjects.SpecElementRuleCommentSO>();
            try
            {
                string xml = HelperMethods.XMLStringBuilder("SpecElementRuleComment", "ID", specIDs);
                dalbl.SpecElementRuleCommentDataController cnt = new dalbl.SpecElementRuleCommentDataController();
                List<SpecElementRuleComment> objSpecElementRuleCommentCollection = cnt.GetManyByIDs(xml, dalbl.SpecElementRuleCommentGetMany.GetManyBySpecID);

                //Business Entity Translation to Service Object
                foreach (SpecElementRuleComment objSpecElementRuleComment in objSpecElementRuleCommentCollection)
                {
                    serviceobjects.SpecElementRuleCommentSO tobjSpecElementRuleComment = new serviceobjects.SpecElementRuleCommentSO();
                    TranslateSpecElementRuleCommentBusinessEntityToServiceObject(objSpecElementRuleComment, ref tobjSpecElementRuleComment);
                    specElementRuleCommentCollection.Add(tobjSpecElementRuleComment);
                }
            }
            catch (Exception ex)
            {
                Utility.BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return specElementRuleCommentCollection;
        }

        #endregion

        #region INSERT UPDATE DELETE & SEARCH

        /// <summary>
        /// Inserts one record and returns the caller's own object, updated in place, rather than a
        /// new one. Only CreatedBy, CreatedOn and the key are copied back from what the controller
        /// returns. Any other value the data layer sets on insert is not reflected in the returned
        /// object.
        /// </summary>
        public serviceobjects.SpecElementRuleCommentSO InsertSpecElementRuleComment(serviceobjects.SpecElementRuleCommentSO SpecElementRuleComment)
        {
            try
            {
                //Service Object Translation to Business Entity
                SpecElementRuleComment objSpecElementRuleComment = new SpecElementRuleComment();
                // The entity is a separate instance. Values the controller writes onto its
                // properties reach the caller only through the three assignments below.
                TranslateSpecElementRuleCommentServiceObjectToBusinessEntity(SpecElementRuleComment, ref objSpecElementRuleComment);

                dalbl.SpecElementRuleCommentDataController cnt = new dalbl.SpecElementRuleCommentDataController();
                SpecElementRuleComment objSpecElementRuleCommentRet = cnt.InsertOne(objSpecElementRuleComment);
                // These assignments change the object the caller passed in, so the caller sees the
                // new key and creation audit values even if it ignores the return value.
                SpecElementRuleComment.CreatedBy = objSpecElementRuleCommentRet.CreatedBy;
                SpecElementRuleComment.CreatedOn = objSpecElementRuleCommentRet.CreatedOn;

                SpecElementRuleComment.SpecElementRuleCommentID = objSpecElementRuleCommentRet.SpecElementRuleCommentID;
            }
            catch (Exception ex)
            {
                Utility.BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SpecElementRuleComment;
        }

        /// <summary>
        /// Batch insert that, unlike the single insert, returns new service objects built from the
        /// entities the controller returns. Every field therefore reflects what the data layer
        /// handed back rather than the caller's input. The caller's objects are only read, never
        /// modified.
        /// </summary>
        public List<serviceobjects.SpecElementRuleCommentSO> InsertManySpecElementRuleComment(List<serviceobjects.SpecElementRuleCommentSO> SpecElementRuleComment)
        {
            List<serviceobjects.SpecElementRuleCommentSO> specElementRuleCommentCollection = new List<serviceobjects.SpecElementRuleCommentSO>();
            try
            {
                // All inputs are translated before the controller is called. A failure during
                // translation means nothing is sent to the data layer.
                List<SpecElementRuleComment> objSpecElementRuleCommentInCollection = new List<SpecElementRuleComment>();
                //Service Object Translation to Business Entity
                foreach (serviceobjects.SpecElementRuleCommentSO tSpecElementRuleComment in SpecElementRuleComment)
                {
                    SpecElementRuleComment objSpecElementRuleComment = new SpecElementRuleComment();
                    TranslateSpecElementRuleCommentServiceObjectToBusinessEntity(tSpecElementRuleComment, ref objSpecElementRuleComment);
                    objSpecElementRuleCommentInCollection.Add(objSpecElementRuleComment);
                }
                dalbl.SpecElementRuleCommentDataController cnt = new dalbl.SpecElementRuleCommentDataController();
                // The returned list, not the input list, drives the translation below, so the
                // result's length and order follow the controller.
                List<SpecElementRuleComment> objSpecElementRuleCommentRetCollection = cnt.InsertMany(objSpecElementRuleCommentInCollection);
                foreach (SpecElementRuleComment objSpecElementRuleCommentRet in objSpecElementRuleCommentRetCollection)
                {
                    //Business Entity Translation to Service Object
                    serviceobjects.SpecElementRuleCommentSO tobjSpecElementRuleComment = new serviceobjects.SpecElementRuleCommentSO();
                    TranslateSpecElementRuleCommentBusinessEntityToServiceObject(objSpecElementRuleCommentRet, ref tobjSpecElementRuleComment);
                    specElementRuleCommentCollection.Add(tobjSpecElementRuleComment);
                }
            }
            catch (Exception ex)
            {
                Utility.BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return specElementRuleCommentCollection;
        }

        /// <summary>
        /// Sends every translated field, audit ones included, to the controller and returns
        /// nothing. The caller's object keeps whatever LastUpdatedBy and LastUpdatedOn it already
        /// had.
        /// </summary>
        public void UpdateSpecElementRuleComment(serviceobjects.SpecElementRuleCommentSO SpecElementRuleComment)
        {
            try
            {
                //Service Object Translation to Business Entity
                SpecElementRuleComment objSpecElementRuleComment = new SpecElementRuleComment();
                TranslateSpecElementRuleCommentServiceObjectToBusinessEntity(SpecElementRuleComment, ref objSpecElementRuleComment);

                dalbl.SpecElementRuleCommentDataController cnt = new dalbl.SpecElementRuleCommentDataController();
                cnt.UpdateOne(objSpecElementRuleComment);
            }
            catch (Exception ex)
            {
                Utility.BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All objects are translated first and then passed in a single UpdateMany call. An empty
        /// input list still reaches the controller as an empty batch.
        /// </summary>
        public void UpdateManySpecElementRuleComment(List<serviceobjects.SpecElementRuleCommentSO> SpecElementRuleComment)
        {
            try
            {
                List<SpecElementRuleComment> objSpecElementRuleCommentCollection = new List<SpecElementRuleComment>();
                foreach (serviceobjects.SpecElementRuleCommentSO tSpecElementRuleComment in SpecElementRuleComment)
                {
                    //Service Object Translation to Business Entity
                    SpecElementRuleComment objSpecElementRuleComment = new SpecElementRuleComment();
                    TranslateSpecElementRuleCommentServiceObjectToBusinessEntity(tSpecElementRuleComment, ref objSpecElementRuleComment);
                    objSpecElementRuleCommentCollection.Add(objSpecElementRuleComment);
                }
                dalbl.SpecElementRuleCommentDataController cnt = new dalbl.SpecElementRuleCommentDataController();
                cnt.UpdateMany(objSpecElementRuleCommentCollection);
            }
            catch (Exception ex)
            {
                Utility.BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every field of the service object, not just its key. The controller receives
        /// the full entity and decides which fields identify the row.
        /// </summary>
        public void DeleteSpecElementRuleComment(serviceobjects.SpecElementRuleCommentSO SpecElementRuleComment)
        {
            try
            {
                //Service Object Translation to Business Entity
                SpecElementRuleComment objSpecElementRuleComment = new SpecElementRuleComment();
                TranslateSpecElementRuleCommentServiceObjectToBusinessEntity(SpecElementRuleComment, ref objSpecElementRuleComment);

                dalbl.SpecElementRuleCommentDataController cnt = new dalbl.SpecElementRuleCommentDataController();
                cnt.DeleteOne(objSpecElementRuleComment);
            }
            catch (Exception ex)
            {
                Utility.BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same translate-then-send pattern as the batch update, ending in one DeleteMany call with
        /// no result returned.
        /// </summary>
        public void DeleteManySpecElementRuleComment(List<serviceobjects.SpecElementRuleCommentSO> SpecElementRuleComment)
        {
            try
            {
                List<SpecElementRuleComment> objSpecElementRuleCommentCollection = new List<SpecElementRuleComment>();
                foreach (serviceobjects.SpecElementRuleCommentSO tSpecElementRuleComment in SpecElementRuleComment)
                {
                    //Service Object Translation to Business Entity
                    SpecElementRuleComment objSpecElementRuleComment = new SpecElementRuleComment();
                    TranslateSpecElementRuleCommentServiceObjectToBusinessEntity(tSpecElementRuleComment, ref objSpecElementRuleComment);
                    objSpecElementRuleCommentCollection.Add(objSpecElementRuleComment);
                }
                dalbl.SpecElementRuleCommentDataController cnt = new dalbl.SpecElementRuleCommentDataController();
                cnt.DeleteMany(objSpecElementRuleCommentCollection);
            }
            catch (Exception ex)
            {
                Utility.BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter to the controller without inspecting it and translates each
        /// match. Here the list is built and returned inside the try. Because the catch always
        /// rethrows, this behaves the same as returning after the block.
        /// </summary>
        public List<serviceobjects.SpecElementRuleCommentSO> SpecElementRuleCommentSearch(serviceobjects.WCFSearchParameter parameter)
        {
            try
            {
                List<serviceobjects.SpecElementRuleCommentSO> specElementRuleCommentCollection = new List<serviceobjects.SpecElementRuleCommentSO>();
                dalbl.SpecElementRuleCommentDataController cnt = new dalbl.SpecElementRuleCommentDataController();
                List<SpecElementRuleComment> objSpecElementRuleCommentCollection = cnt.Search(parameter);

                //Business Entity Translation to Service Object
                foreach (SpecElementRuleComment objSpecElementRuleComment in objSpecElementRuleCommentCollection)
                {
                    serviceobjects.SpecElementRuleCommentSO tobjSpecElementRuleComment = new serviceobjects.SpecElementRuleCommentSO();
                    TranslateSpecElementRuleCommentBusinessEntityToServiceObject(objSpecElementRuleComment, ref tobjSpecElementRuleComment);
                    specElementRuleCommentCollection.Add(tobjSpecElementRuleComment);
                }

                return specElementRuleCommentCollection;
            }
            catch (Exception ex)
            {
                Utility.BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the inputs and hands the whole batch to the controller's XML processing call.
        /// It then translates whatever entities come back into new service objects. The result is
        /// built only from the controller's output, so its length and order need not match the
        /// input.
        /// </summary>
        public List<serviceobjects.SpecElementRuleCommentSO> ProcessManySpecElementRuleCommentXML(List<serviceobjects.SpecElementRuleCommentSO> items)
        {
            List<serviceobjects.SpecElementRuleCommentSO> specElementRuleCommentCollection = new List<serviceobjects.SpecElementRuleCommentSO>();
            try
            {
                List<SpecElementRuleComment> objSpecElementRuleCommentInCollection = new List<SpecElementRuleComment>();
                foreach (serviceobjects.SpecElementRuleCommentSO tSpecElementRuleComment in items)
                {
                    //Service Object Translation to Business Entity
                    SpecElementRuleComment objSpecElementRuleComment = new SpecElementRuleComment();
                    TranslateSpecElementRuleCommentServiceObjectToBusinessEntity(tSpecElementRuleComment, ref objSpecElementRuleComment);
                    objSpecElementRuleCommentInCollection.Add(objSpecElementRuleComment);
                }

                dalbl.SpecElementRuleCommentDataController cnt = new dalbl.SpecElementRuleCommentDataController();
                List<SpecElementRuleComment> objSpecElementRuleCommentCollection = cnt.ProcessManySpecElementRuleCommentXML(objSpecElementRuleCommentInCollection);

                //Business Entity Translation to Service Object
                foreach (SpecElementRuleComment objSpecElementRuleComment in objSpecElementRuleCommentCollection)
                {
                    serviceobjects.SpecElementRuleCommentSO tobjSpecElementRuleComment = new serviceobjects.SpecElementRuleCommentSO();
                    TranslateSpecElementRuleCommentBusinessEntityToServiceObject(objSpecElementRuleComment, ref tobjSpecElementRuleComment);
                    specElementRuleCommentCollection.Add(tobjSpecElementRuleComment);
                }
            }
            catch (Exception ex)
            {
                Utility.BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return specElementRuleCommentCollection;
        }

        #endregion

        #region CUSTOM METHODS

        /// <summary>
        /// Copies the sixteen stored properties from entity to service object. When either argument
        /// is null, nothing is copied and no error is raised, so a null entity leaves the target
        /// untouched. A property added to both types must be added here and in the reverse
        /// translator, or it is lost in one direction.
        /// </summary>
        private void TranslateSpecElementRuleCommentBusinessEntityToServiceObject(SpecElementRuleComment _objBE, ref serviceobjects.SpecElementRuleCommentSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SpecElementRuleCommentID = _objBE.SpecElementRuleCommentID;
                _objSO.SpecSubGroupRuleID = _objBE.SpecSubGroupRuleID;
                _objSO.SpecGroupRuleID = _objBE.SpecGroupRuleID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.SpecElementRuleID = _objBE.SpecElementRuleID;
                _objSO.DisplayOrder = _objBE.DisplayOrder;
                _objSO.Condition = _objBE.Condition;
                _objSO.Comment = _objBE.Comment;
                _objSO.ConditionColour = _objBE.ConditionColour;
                _objSO.Flags = _objBE.Flags;
                // Audit fields travel in both directions, so writes also send the caller's
                // CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn values to the controller.
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the translator above, copying the same sixteen properties from service object
        /// to entity. The ref parameter is never reassigned, only its properties set, so each
        /// caller constructs the entity before calling.
        /// </summary>
        private void TranslateSpecElementRuleCommentServiceObjectToBusinessEntity(serviceobjects.SpecElementRuleCommentSO _objSO, ref SpecElementRuleComment _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                // The key is copied on inserts too, so whatever ID the caller set is passed to
                // InsertOne. The single insert then overwrites the caller's key with the one from
                // the controller's result.
                _objBE.SpecElementRuleCommentID = _objSO.SpecElementRuleCommentID;
                _objBE.SpecSubGroupRuleID = _objSO.SpecSubGroupRuleID;
                _objBE.SpecGroupRuleID = _objSO.SpecGroupRuleID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.SpecElementRuleID = _objSO.SpecElementRuleID;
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

        #endregion CUSTOM METHODS

    }
}
