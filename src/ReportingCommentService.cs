/*
 * Exposes reporting comments to callers by converting between service objects and data-layer
 * business entities around a ReportingCommentDataController. Each read method asks a new
 * controller for entities and copies each one into a fresh service object through the private
 * business-entity-to-service-object translator. Each write method first copies the caller's
 * service objects into new entities through the reverse translator, then hands them to the
 * controller in one call. No state is kept between calls. Every public method logs any exception
 * with the same message and rethrows it, so callers still see the failure.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields and creates a new data controller inside every method, so instances hold
    /// nothing between calls and need no setup or call order.
    /// </summary>
    public class ReportingCommentService
    {

        /// <summary>
        /// Loads one comment by key. If the controller returns null, the translator skips copying,
        /// so the caller gets a default ReportingCommentSO rather than null and cannot tell a
        /// missing row from that value alone.
        /// </summary>
        public global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO GetReportingCommentByReportingCommentID(long id)
        {
            // Created before the try so that the same object, filled or still default, is what
            // gets returned after a successful lookup.
            global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO tmpSO = new global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO();
            try
            {
                global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment tmpBE = new global::BraveNor.LIMS.DAL.BusinessLogic.ReportingCommentDataController().GetOne(id);
                TranslateReportingCommentBusinessEntityToServiceObject(tmpBE, ref tmpSO);
            }
            catch (global::System.Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace kept, so
                // logging here does not hide the source of the failure from the caller.
                global::BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportingCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return tmpSO;

        }


        /// <summary>
        /// Passes the key list straight to the controller's GetMany. The result follows the
        /// controller's order and count, which need not match the keys given, for example when a
        /// key has no row.
        /// </summary>
        public global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO> GetManyReportingComment(global::System.Collections.Generic.List<long> id)
        {
            global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO> listBE = new global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO>();

            try
            {
                foreach (var itemBE in new global::BraveNor.LIMS.DAL.BusinessLogic.ReportingCommentDataController().GetMany(id))
                {
                    // A fresh service object is made for every entity. A null entity in the
                    // controller's result still adds a default object to the list, because the
                    // translator only skips the copy.
                    BraveNor.LIMS.ServiceObjects.ReportingCommentSO tmpSO = new global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO();
                    TranslateReportingCommentBusinessEntityToServiceObject(itemBE, ref tmpSO);
                    listBE.Add(tmpSO);
                }
            }
            catch (global::System.Exception ex)
            {
                global::BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportingCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return listBE;


        }

        /// <summary>
        /// Returns every comment the controller's GetAll yields, translated one by one. An empty
        /// store gives an empty list, not null.
        /// </summary>
        public global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO> GetAllReportingComment()
        {
            global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO> listBE = new global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO>();

            try
            {
                foreach (var itemBE in new global::BraveNor.LIMS.DAL.BusinessLogic.ReportingCommentDataController().GetAll())
                {
                    BraveNor.LIMS.ServiceObjects.ReportingCommentSO tmpSO = new global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO();
                    TranslateReportingCommentBusinessEntityToServiceObject(itemBE, ref tmpSO);
                    listBE.Add(tmpSO);
                }
            }
            catch (global::System.Exception ex)
            {
                global::BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportingCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return listBE;


        }


        /// <summary>
        /// Looks up comments whose searchField matches any of searchValues. The values are first
        /// packed into one XML string by HelperMethods.XMLStringBuilder under the
        /// "ReportingComment" name, and searchField and extraParameter are also passed on to the
        /// controller unchanged. extraParameter defaults to an empty string when the caller leaves
        /// it out.
        /// </summary>
        public global::System.Collections.Generic.List<global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO> GetManyReportingCommentsByField(global::System.Collections.Generic.List<string> searchValues, string searchField, string extraParameter = "")
        {

            try
            {
                // Built inside the try and returned from there, so a failure anywhere in the
                // lookup or translation ends in the logged rethrow and never returns a partial
                // list.
                global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO> tmpResult = new global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO>();

                foreach (var itemSO in new global::BraveNor.LIMS.DAL.BusinessLogic.ReportingCommentDataController().GetManyReportingCommentsByField(HelperMethods.XMLStringBuilder("ReportingComment", searchField, searchValues), searchField, extraParameter))
                {
                    BraveNor.LIMS.ServiceObjects.ReportingCommentSO tmpSO = new global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO();
                    TranslateReportingCommentBusinessEntityToServiceObject(itemSO, ref tmpSO);
                    tmpResult.Add(tmpSO);
                }

                return tmpResult;

            }
            catch (global::System.Exception ex)
            {
                global::BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportingCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Stores one comment and returns the same object the caller passed in, now carrying the
        /// values assigned on insert. The object is changed in place, so any reference the caller
        /// already holds sees the update too.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.ReportingCommentSO InsertReportingComment(global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO ReportingComment)
        {
            try
            {
                global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment tmpBE = new global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment();
                TranslateReportingCommentServiceObjectToBusinessEntity(ReportingComment, ref tmpBE);

                // The controller returns an entity, and the values read back below come from that
                // returned entity, not from the one that was sent.
                tmpBE = new global::BraveNor.LIMS.DAL.BusinessLogic.ReportingCommentDataController().InsertOne(tmpBE);

                // Only the creator, creation time and new key are copied back. Any other column
                // the data layer sets or changes on insert, such as the last-updated fields, keeps
                // the caller's value on the returned object.
                ReportingComment.CreatedBy = tmpBE.CreatedBy;
                ReportingComment.CreatedOn = tmpBE.CreatedOn;
                ReportingComment.ReportingCommentID = tmpBE.ReportingCommentID;
            }
            catch (global::System.Exception ex)
            {
                global::BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportingCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ReportingComment;
        }

        /// <summary>
        /// Inserts a batch in two passes: all items are translated before any data call, then one
        /// InsertMany call stores them. Unlike the single insert, the caller's objects are left
        /// unchanged and the result is a new list built from the entities the controller returns.
        /// </summary>
        public global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO> InsertManyReportingComment(global::System.Collections.Generic.List<global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO> ReportingComment)
        {
            global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO> tmpSO = new global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO>();
            try
            {
                global::System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.ReportingComment> tmpLst = new global::System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.ReportingComment>();
                // An exception while translating any item aborts the whole batch before the data
                // layer is reached, so nothing from this call is stored.
                foreach (BraveNor.LIMS.ServiceObjects.ReportingCommentSO item in ReportingComment)
                {
                    global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment tmpBE = new global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment();
                    TranslateReportingCommentServiceObjectToBusinessEntity(item, ref tmpBE);
                    tmpLst.Add(tmpBE);
                }

                // Result order and count follow the controller's returned list. Read new keys from
                // the result rather than from the input list.
                foreach (var itemSO in new global::BraveNor.LIMS.DAL.BusinessLogic.ReportingCommentDataController().InsertMany(tmpLst))
                {
                    BraveNor.LIMS.ServiceObjects.ReportingCommentSO tmp = new global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO();
                    TranslateReportingCommentBusinessEntityToServiceObject(itemSO, ref tmp);
                    tmpSO.Add(tmp);
                }
            }
            catch (global::System.Exception ex)
            {
                global::BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportingCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return tmpSO;
        }

        /// <summary>
        /// Sends every translated field of the caller's object to the controller in one UpdateOne
        /// call and reads nothing back. Fields the caller left at default values are passed along
        /// as they are.
        /// </summary>
        public void UpdateReportingComment(global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO ReportingComment)
        {
            try
            {
                global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment tmpBE = new global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment();
                TranslateReportingCommentServiceObjectToBusinessEntity(ReportingComment, ref tmpBE);

                new global::BraveNor.LIMS.DAL.BusinessLogic.ReportingCommentDataController().UpdateOne(tmpBE);

            }
            catch (global::System.Exception ex)
            {
                global::BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportingCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list first, then makes one UpdateMany call. An empty list still
        /// reaches the controller as an empty batch.
        /// </summary>
        public void UpdateManyReportingComment(global::System.Collections.Generic.List<global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO> ReportingComment)
        {
            try
            {
                global::System.Collections.Generic.List<global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment> tmpLst = new global::System.Collections.Generic.List<global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment>();
                foreach (BraveNor.LIMS.ServiceObjects.ReportingCommentSO item in ReportingComment)
                {
                    global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment tmpBE = new global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment();
                    TranslateReportingCommentServiceObjectToBusinessEntity(item, ref tmpBE);
                    tmpLst.Add(tmpBE);
                }

                new global::BraveNor.LIMS.DAL.BusinessLogic.ReportingCommentDataController().UpdateMany(tmpLst);


            }
            catch (global::System.Exception ex)
            {
                global::BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportingCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a full entity from the caller's object and passes it to DeleteOne. Which of its
        /// fields the controller uses to find the row is decided there.
        /// </summary>
        public void DeleteReportingComment(global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO ReportingComment)
        {
            try
            {
                global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment tmpBE = new global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment();
                TranslateReportingCommentServiceObjectToBusinessEntity(ReportingComment, ref tmpBE);

                new global::BraveNor.LIMS.DAL.BusinessLogic.ReportingCommentDataController().DeleteOne(tmpBE);

            }
            catch (global::System.Exception ex)
            {
                global::BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportingCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item, then removes them in one DeleteMany call. An exception during
        /// translation stops the call before anything is deleted.
        /// </summary>
        public void DeleteManyReportingComment(global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO> ReportingComment)
        {
            try
            {
                global::System.Collections.Generic.List<global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment> tmpLst = new global::System.Collections.Generic.List<global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment>();
                foreach (BraveNor.LIMS.ServiceObjects.ReportingCommentSO item in ReportingComment)
                {
                    global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment tmpBE = new global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment();
                    TranslateReportingCommentServiceObjectToBusinessEntity(item, ref tmpBE);
                    tmpLst.Add(tmpBE);
                }

                new global::BraveNor.LIMS.DAL.BusinessLogic.ReportingCommentDataController().DeleteMany(tmpLst);


            }
            catch (global::System.Exception ex)
            {
                global::BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportingCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter to the controller unchanged and translates each returned
        /// entity. An empty match gives an empty list.
        /// </summary>
        public global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO> ReportingCommentSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO> tmpResult = new global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO>();

                foreach (var itemBE in new global::BraveNor.LIMS.DAL.BusinessLogic.ReportingCommentDataController().Search(parameter))
                {
                    BraveNor.LIMS.ServiceObjects.ReportingCommentSO itemSO = new global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO();
                    TranslateReportingCommentBusinessEntityToServiceObject(itemBE, ref itemSO);
                    tmpResult.Add(itemSO);
                }

                return tmpResult;
            }
            catch (global::System.Exception ex)
            {
                global::BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportingCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Follows the same two-pass shape as the batch insert: all items are translated into
        /// entities, one controller call processes them, and each returned entity becomes a new
        /// service object. What the controller does with each item is decided in the data layer.
        /// </summary>
        public global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO> ProcessManyReportingCommentXML(global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO> items)
        {
            // Declared outside the try so it can be returned after the loop. If an exception is
            // thrown it is rethrown, so a partly filled list is never returned.
            global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO> resultSO = new global::System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.ReportingCommentSO>();

            try
            {
                global::System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.ReportingComment> tmpList = new global::System.Collections.Generic.List<global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment>();
                foreach (BraveNor.LIMS.ServiceObjects.ReportingCommentSO item in items)
                {
                    global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment itemBE = new global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment();
                    TranslateReportingCommentServiceObjectToBusinessEntity(item, ref itemBE);
                    tmpList.Add(itemBE);
                }

                foreach (var result in new global::BraveNor.LIMS.DAL.BusinessLogic.ReportingCommentDataController().ProcessManyReportingCommentXML(tmpList))
                {
                    BraveNor.LIMS.ServiceObjects.ReportingCommentSO itemSO = new BraveNor.LIMS.ServiceObjects.ReportingCommentSO();
                    TranslateReportingCommentBusinessEntityToServiceObject(result, ref itemSO);
                    resultSO.Add(itemSO);
                }
            }
            catch (global::System.Exception ex)
            {
                global::BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportingCommentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


            return resultSO;
        }


        #region Translate Business Entity To ServiceObject
        /// <summary>
        /// Copies the same twenty properties one to one from entity to service object, and does
        /// nothing if either side is null. A property added to both types must also be added here
        /// and in the reverse translator, or it will be dropped without any error on the way
        /// through.
        /// </summary>
        private void TranslateReportingCommentBusinessEntityToServiceObject(global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment _objBE, ref global::BraveNor.LIMS.ServiceObjects.ReportingCommentSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount is copied like any stored column, so whatever value the controller put on
                // each entity reaches the caller unchanged.
                _objSO.RCount = _objBE.RCount;
                _objSO.ReportingCommentID = _objBE.ReportingCommentID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.SecondRecordID = _objBE.SecondRecordID;
                _objSO.Efficiency = _objBE.Efficiency;
                _objSO.Evaluation = _objBE.Evaluation;
                _objSO.Comment = _objBE.Comment;
                _objSO.ItemOrder = _objBE.ItemOrder;
                _objSO.CommentTitle = _objBE.CommentTitle;
                _objSO.TranslatedComment = _objBE.TranslatedComment;
                _objSO.Flags = _objBE.Flags;
                // The audit fields are copied as stored, so the caller sees the data layer's
                // creator and timestamps on every read.
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.Condition = _objBE.Condition;
                _objSO.ConditionColour = _objBE.ConditionColour;
                _objSO.FinalConditionColour = _objBE.FinalConditionColour;
                _objSO.ActionRequired = _objBE.ActionRequired;

            }
        }
        #endregion

        #region Translate Service Object To Business Entity
        /// <summary>
        /// Mirrors the entity-to-object translator field for field, and likewise does nothing when
        /// either argument is null. Callers always pass a newly created entity, so every property
        /// of the entity is set from the service object.
        /// </summary>
        private void TranslateReportingCommentServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.ReportingCommentSO _objSO, ref global::BraveNor.LIMS.DAL.BusinessEntities.ReportingComment _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                // The key comes from the caller's object. On insert it is whatever the caller
                // sent; on update and delete it is what selects the row in the controller.
                _objBE.ReportingCommentID = _objSO.ReportingCommentID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.SecondRecordID = _objSO.SecondRecordID;
                _objBE.Efficiency = _objSO.Efficiency;
                _objBE.Evaluation = _objSO.Evaluation;
                _objBE.Comment = _objSO.Comment;
                _objBE.ItemOrder = _objSO.ItemOrder;
                _objBE.CommentTitle = _objSO.CommentTitle;
                _objBE.TranslatedComment = _objSO.TranslatedComment;
                _objBE.Flags = _objSO.Flags;
                // The audit fields are taken from the caller's object as well, so values a client
                // sends for creator or update time reach the data layer unless the controller sets
                // them itself.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.Condition = _objSO.Condition;
                _objBE.ConditionColour = _objSO.ConditionColour;
                _objBE.FinalConditionColour = _objSO.FinalConditionColour;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
