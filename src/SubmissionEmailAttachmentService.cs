/*
 * Sits between callers that use SubmissionEmailAttachmentSO service objects and a data layer that
 * works with SubmissionEmailAttachment entities. Each public method creates its own
 * SubmissionEmailAttachmentDataController, so no state is kept between calls. Read methods fetch
 * entities and copy each one into a new service object through
 * TranslateSubmissionEmailAttachmentBusinessEntityToServiceObject. Write methods copy service
 * objects into new entities through the reverse translator before handing them to the controller.
 * Every public method logs a failure with BVLogger and rethrows it, and one read also attaches
 * email events to each attachment.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, so instances can be created per call or shared, and no call depends
    /// on an earlier one.
    /// </summary>
    public class SubmissionEmailAttachmentService
    {
        /// <summary>
        /// Gets the submission email attachment by submission email attachment identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public SubmissionEmailAttachmentSO GetSubmissionEmailAttachmentBySubmissionEmailAttachmentID(int id)
        {
            // The service object is created before the fetch. If GetOne returns null, the
            // translator returns early and the caller receives a service object with default
            // values rather than null.
            SubmissionEmailAttachmentSO _objSO = new SubmissionEmailAttachmentSO();
            try
            {
                SubmissionEmailAttachment _objBE = new SubmissionEmailAttachmentDataController().GetOne(id);
                TranslateSubmissionEmailAttachmentBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // The failure is logged and then rethrown with a bare throw, which keeps the
                // original stack trace. Callers always see the exception, and no partial result is
                // returned.
                BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailAttachmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Gets the many submission email attachment.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public List<SubmissionEmailAttachmentSO> GetManySubmissionEmailAttachment(List<int> id)
        {
            List<SubmissionEmailAttachmentSO> _objList = new List<SubmissionEmailAttachmentSO>();
            try
            {
                // The count and order of the result follow whatever GetMany returns. An id with no
                // matching row leaves no placeholder in the returned list.
                List<SubmissionEmailAttachment> _list = new SubmissionEmailAttachmentDataController().GetMany(id);
                foreach (SubmissionEmailAttachment item in _list)
                {
                    SubmissionEmailAttachmentSO _objSO = new SubmissionEmailAttachmentSO();
                    TranslateSubmissionEmailAttachmentBusinessEntityToServiceObject(item, ref _objSO);
                    _objList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailAttachmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }

        /// <summary>
        /// Gets the submission email attachments by submission email identifier.
        /// </summary>
        /// <param name="submissionEmailID">The submission email identifier.</param>
        /// <returns></returns>
        public List<SubmissionEmailAttachmentSO> GetSubmissionEmailAttachmentsBySubmissionEmailID(int submissionEmailID)
        {
            // Events are attached in two passes. First every attachment is translated and given an
            // empty event list. Then one event query for the whole email is grouped by attachment
            // and spread over that list.
            List<SubmissionEmailAttachmentSO> lstSubmissionEmailAttachments = new List<SubmissionEmailAttachmentSO>();
            try
            {
                List<SubmissionEmailAttachment> lstSubmissionEmailAttachment = new SubmissionEmailAttachmentDataController().GetSubmissionEmailAttachmentsBySubmissionEmailID(submissionEmailID);
                foreach (SubmissionEmailAttachment item in lstSubmissionEmailAttachment)
                {
                    SubmissionEmailAttachmentSO objSO = new SubmissionEmailAttachmentSO();
                    TranslateSubmissionEmailAttachmentBusinessEntityToServiceObject(item, ref objSO);
                    // The empty list is set here and not by the translator. Attachments without
                    // events therefore expose an empty list rather than null, and the Add further
                    // down always has a target.
                    objSO.SubmissionEmailEvents = new List<SubmissionEmailEventSO>();
                    lstSubmissionEmailAttachments.Add(objSO);
                }

                // One event service instance is reused for every event translation in the loop
                // below.
                var submissionEmailEventService = new SubmissionEmailEventService();

                // Events are loaded once for the whole submission email, not once per attachment.
                // The grouping below decides which attachment each event belongs to.
                var lstEmailEvents = new SubmissionEmailEventDataController().SearchBySubmissionEmailID(submissionEmailID);

                // For events whose SubmissionEmailEventAttachmentID values are 7, 7 and 9, this
                // yields two groups. Group 7 holds two events and group 9 holds one.
                foreach (var emailEventgroup in lstEmailEvents.GroupBy(x => x.SubmissionEmailEventAttachmentID))
                {
                    // This is a linear search of the translated list for each group. A group whose
                    // key matches no attachment ID in the list is skipped, so its events appear
                    // nowhere in the result.
                    SubmissionEmailAttachmentSO objSO = lstSubmissionEmailAttachments.FirstOrDefault(x => x.SubmissionEmailAttachmentID == emailEventgroup.Key);
                    if (objSO != null)
                    {
                        foreach (var item in emailEventgroup)
                        {
                            var objEventSO = new SubmissionEmailEventSO();
                            submissionEmailEventService.TranslateSubmissionEmailEventBusinessEntityToServiceObject(item, ref objEventSO);
                            objSO.SubmissionEmailEvents.Add(objEventSO);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailAttachmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSubmissionEmailAttachments;
        }

        /// <summary>
        /// Gets all submission email attachment.
        /// </summary>
        /// <returns></returns>
        public List<SubmissionEmailAttachmentSO> GetAllSubmissionEmailAttachment()
        {
            // Every row from GetAll is translated with all mapped fields, including Content.
            List<SubmissionEmailAttachmentSO> _objList = new List<SubmissionEmailAttachmentSO>();
            try
            {
                List<SubmissionEmailAttachment> _list = new SubmissionEmailAttachmentDataController().GetAll();
                foreach (SubmissionEmailAttachment item in _list)
                {
                    SubmissionEmailAttachmentSO _objSO = new SubmissionEmailAttachmentSO();
                    TranslateSubmissionEmailAttachmentBusinessEntityToServiceObject(item, ref _objSO);
                    _objList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailAttachmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }

        /// <summary>
        /// Inserts the submission email attachment.
        /// </summary>
        /// <param name="SubmissionEmailAttachment">The submission email attachment.</param>
        /// <returns></returns>
        public SubmissionEmailAttachmentSO InsertSubmissionEmailAttachment(SubmissionEmailAttachmentSO submissionEmailAttachment)
        {
            try
            {
                SubmissionEmailAttachment _objBE = new SubmissionEmailAttachment();
                TranslateSubmissionEmailAttachmentServiceObjectToBusinessEntity(submissionEmailAttachment, ref _objBE);
                SubmissionEmailAttachment _obj = new SubmissionEmailAttachmentDataController().InsertOne(_objBE);
                // Only CreatedBy, CreatedOn and the new ID are copied back from the inserted
                // entity. Any other value the controller may have set on it does not reach the
                // returned object.
                submissionEmailAttachment.CreatedBy = _obj.CreatedBy;
                submissionEmailAttachment.CreatedOn = _obj.CreatedOn;
                submissionEmailAttachment.SubmissionEmailAttachmentID = _obj.SubmissionEmailAttachmentID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailAttachmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The returned object is the caller's own instance, now changed in place, not a fresh
            // copy.
            return submissionEmailAttachment;
        }

        /// <summary>
        /// Inserts the many submission email attachment.
        /// </summary>
        /// <param name="SubmissionEmailAttachment">The submission email attachment.</param>
        /// <returns></returns>
        public List<SubmissionEmailAttachmentSO> InsertManySubmissionEmailAttachment(List<SubmissionEmailAttachmentSO> submissionEmailAttachment)
        {
            // Unlike the single insert, the results are new service objects built from what
            // InsertMany returns. The caller's input objects are not updated.
            List<SubmissionEmailAttachmentSO> _objList = new List<SubmissionEmailAttachmentSO>();
            try
            {
                List<SubmissionEmailAttachment> _listBE = new List<SubmissionEmailAttachment>();
                // A null element in the input makes the translator return early, so a
                // default-valued entity is added to the batch in its place.
                foreach (SubmissionEmailAttachmentSO _objSO in submissionEmailAttachment)
                {
                    SubmissionEmailAttachment _objBE = new SubmissionEmailAttachment();
                    TranslateSubmissionEmailAttachmentServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _listBE.Add(_objBE);
                }
                // All entities are translated before this one call, so the controller receives the
                // whole batch at once.
                List<SubmissionEmailAttachment> _list = new SubmissionEmailAttachmentDataController().InsertMany(_listBE);
                foreach (SubmissionEmailAttachment item in _list)
                {
                    SubmissionEmailAttachmentSO _objSO = new SubmissionEmailAttachmentSO();
                    TranslateSubmissionEmailAttachmentBusinessEntityToServiceObject(item, ref _objSO);
                    _objList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailAttachmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }

        /// <summary>
        /// Updates the submission email attachment.
        /// </summary>
        /// <param name="SubmissionEmailAttachment">The submission email attachment.</param>
        public void UpdateSubmissionEmailAttachment(SubmissionEmailAttachmentSO submissionEmailAttachment)
        {
            try
            {
                // The entity starts empty and receives every mapped field from the caller's
                // object, not only the changed ones. That includes CreatedOn, CreatedBy and
                // Content.
                SubmissionEmailAttachment _objBE = new SubmissionEmailAttachment();
                // SubmissionEmailEvents is not mapped, so any events on the service object are not
                // passed to UpdateOne.
                TranslateSubmissionEmailAttachmentServiceObjectToBusinessEntity(submissionEmailAttachment, ref _objBE);
                SubmissionEmailAttachmentDataController _ctrl = new SubmissionEmailAttachmentDataController();
                _ctrl.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailAttachmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the many submission email attachment.
        /// </summary>
        /// <param name="SubmissionEmailAttachment">The submission email attachment.</param>
        public void UpdateManySubmissionEmailAttachment(List<SubmissionEmailAttachmentSO> submissionEmailAttachment)
        {
            try
            {
                // As in the batch insert, a null element becomes a default-valued entity, and the
                // whole list is passed to UpdateMany in one call.
                List<SubmissionEmailAttachment> _listBE = new List<SubmissionEmailAttachment>();
                foreach (SubmissionEmailAttachmentSO _objSO in submissionEmailAttachment)
                {
                    SubmissionEmailAttachment _objBE = new SubmissionEmailAttachment();
                    TranslateSubmissionEmailAttachmentServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _listBE.Add(_objBE);
                }
                SubmissionEmailAttachmentDataController _ctrl = new SubmissionEmailAttachmentDataController();
                _ctrl.UpdateMany(_listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailAttachmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the submission email attachment.
        /// </summary>
        /// <param name="SubmissionEmailAttachment">The submission email attachment.</param>
        public void DeleteSubmissionEmailAttachment(SubmissionEmailAttachmentSO submissionEmailAttachment)
        {
            try
            {
                // The full object is translated, even though deletion may rely only on the key.
                // Which fields DeleteOne uses is decided inside the controller.
                SubmissionEmailAttachment _objBE = new SubmissionEmailAttachment();
                TranslateSubmissionEmailAttachmentServiceObjectToBusinessEntity(submissionEmailAttachment, ref _objBE);
                SubmissionEmailAttachmentDataController _ctrl = new SubmissionEmailAttachmentDataController();
                _ctrl.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailAttachmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the many submission email attachment.
        /// </summary>
        /// <param name="SubmissionEmailAttachment">The submission email attachment.</param>
        public void DeleteManySubmissionEmailAttachment(List<SubmissionEmailAttachmentSO> submissionEmailAttachment)
        {
            try
            {
                // A null element in the list becomes a default-valued entity in the delete batch,
                // because the translator leaves the new entity untouched.
                List<SubmissionEmailAttachment> _listBE = new List<SubmissionEmailAttachment>();
                foreach (SubmissionEmailAttachmentSO _objSO in submissionEmailAttachment)
                {
                    SubmissionEmailAttachment _objBE = new SubmissionEmailAttachment();
                    TranslateSubmissionEmailAttachmentServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _listBE.Add(_objBE);
                }
                SubmissionEmailAttachmentDataController _ctrl = new SubmissionEmailAttachmentDataController();
                _ctrl.DeleteMany(_listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailAttachmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Submissions the email attachment search.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        public List<SubmissionEmailAttachmentSO> SubmissionEmailAttachmentSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The search parameter is passed through unchanged. The result is returned from
                // inside the try block, so a translation failure is still logged and rethrown.
                List<SubmissionEmailAttachment> _list = new SubmissionEmailAttachmentDataController().Search(parameter);
                List<SubmissionEmailAttachmentSO> _objList = new List<SubmissionEmailAttachmentSO>();
                foreach (SubmissionEmailAttachment item in _list)
                {
                    SubmissionEmailAttachmentSO _objSO = new SubmissionEmailAttachmentSO();
                    TranslateSubmissionEmailAttachmentBusinessEntityToServiceObject(item, ref _objSO);
                    _objList.Add(_objSO);
                }
                return _objList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailAttachmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the submission email attachment business entity to service object.
        /// </summary>
        /// <param name="_objBE">The object be.</param>
        /// <param name="_objSO">The object so.</param>
        private void TranslateSubmissionEmailAttachmentBusinessEntityToServiceObject(SubmissionEmailAttachment _objBE, ref SubmissionEmailAttachmentSO _objSO)
        {
            // If either argument is null, the target keeps its current values. The callers in this
            // class always pass a freshly created target, so in practice only a null source
            // triggers this guard. The reference is never reassigned, so the caller's object is
            // filled in place.
            if (_objBE == null || _objSO == null)
                return;
            // This is a field-for-field copy of 17 properties, and the reverse method copies the
            // same set. A property added to one type must be added to both translators, or it will
            // be silently lost in that direction.
            _objSO.RCount = _objBE.RCount;
            _objSO.SubmissionEmailAttachmentID = _objBE.SubmissionEmailAttachmentID;
            _objSO.FileName = _objBE.FileName;
            _objSO.FileType = _objBE.FileType;
            _objSO.Content = _objBE.Content;
            _objSO.StatusID = _objBE.StatusID;
            _objSO.FormID = _objBE.FormID;
            _objSO.SubmissionEmailID = _objBE.SubmissionEmailID;
            _objSO.JobID = _objBE.JobID;
            _objSO.JobName = _objBE.JobName;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.FormSubTypeName = _objBE.FormSubTypeName;
            // SubmissionEmailEvents is not copied here. Events exist only on objects built by
            // GetSubmissionEmailAttachmentsBySubmissionEmailID, which fills them separately.
            _objSO.HasContent = _objBE.HasContent;
        }

        /// <summary>
        /// Translates the submission email attachment service object to business entity.
        /// </summary>
        /// <param name="_objSO">The object so.</param>
        /// <param name="_objBE">The object be.</param>
        private void TranslateSubmissionEmailAttachmentServiceObjectToBusinessEntity(SubmissionEmailAttachmentSO _objSO, ref SubmissionEmailAttachment _objBE)
        {
            // This guard mirrors the one in the forward translator. A null source leaves the new
            // entity at its defaults, which is how null list elements turn into default entities
            // in the batch methods.
            if (_objBE == null || _objSO == null)
                return;
            // The order and set of assignments mirror the forward translator, so a round trip
            // returns the same 17 values and drops SubmissionEmailEvents.
            _objBE.RCount = _objSO.RCount;
            _objBE.SubmissionEmailAttachmentID = _objSO.SubmissionEmailAttachmentID;
            _objBE.FileName = _objSO.FileName;
            _objBE.FileType = _objSO.FileType;
            _objBE.Content = _objSO.Content;
            _objBE.StatusID = _objSO.StatusID;
            _objBE.FormID = _objSO.FormID;
            _objBE.SubmissionEmailID = _objSO.SubmissionEmailID;
            _objBE.JobID = _objSO.JobID;
            _objBE.JobName = _objSO.JobName;
            _objBE.Flags = _objSO.Flags;
            // The created fields are taken from the caller's object. On insert, the values the
            // controller returns are the ones copied back.
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.FormSubTypeName = _objSO.FormSubTypeName;
            _objBE.HasContent = _objSO.HasContent;
        }
    }
}
