/*
 * Moves reporting template records between ReportingTemplateSO service objects and
 * ReportingTemplate business entities, and hands persistence to ReportingTemplateDataController.
 * Each public method follows the same path: translate the input to entities, call one controller
 * method, then translate any returned entities back into new service objects. Insert and single
 * update also write child ReportingTemplateDetail rows. They do this through
 * ReportingTemplateDetailService's translator and ReportingTemplateDetailDataController, after the
 * parent row is handled. Every failure is logged through BVLogger and rethrown with a bare throw,
 * so callers still receive the original exception and stack trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Declares no fields, so an instance carries no state between calls and the controllers it
    /// uses are created inside each method.
    /// </summary>
    public class ReportingTemplateService
    {
        /// <summary>
        /// Fetches one template by key and translates it into a new service object. If GetOne
        /// yields null, the translator copies nothing, and the caller gets a ReportingTemplateSO
        /// with only default values rather than null.
        /// </summary>
        public ReportingTemplateSO GetReportingTemplateByReportingTemplateID(int id)
        {
            ReportingTemplateSO objSO = new ReportingTemplateSO();
            try
            {
                ReportingTemplateDataController controller = new ReportingTemplateDataController();

                ReportingTemplate objBE = controller.GetOne(id);

                TranslateReportingTemplateBusinessEntityToServiceObject(objBE, ref objSO);

                return objSO;
            }
            catch (Exception ex)
            {
                // Logs with a fixed context message and then rethrows; the bare throw keeps the
                // original stack trace, unlike throw ex.
                BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the id list to GetMany unchanged and returns one translated service object per
        /// entity, in the order the controller returns them.
        /// </summary>
        public List<ReportingTemplateSO> GetManyReportingTemplate(List<int> id)
        {
            List<ReportingTemplateSO> objSOList = new List<ReportingTemplateSO>();
            try
            {
                ReportingTemplateDataController controller = new ReportingTemplateDataController();

                List<ReportingTemplate> objBEList = controller.GetMany(id);
                foreach (ReportingTemplate objBE in objBEList)
                {
                    ReportingTemplateSO objSO = new ReportingTemplateSO();
                    TranslateReportingTemplateBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Reached only on success, because the catch block always rethrows; an empty entity
            // list gives an empty result list.
            return objSOList;
        }

        /// <summary>
        /// Loads every template through GetAll and translates each one; the result has the same
        /// length and order as the controller's list.
        /// </summary>
        public List<ReportingTemplateSO> GetAllReportingTemplate()
        {
            List<ReportingTemplateSO> objSOList = new List<ReportingTemplateSO>();
            try
            {
                ReportingTemplateDataController controller = new ReportingTemplateDataController();

                List<ReportingTemplate> objBEList = controller.GetAll();
                foreach (ReportingTemplate objBE in objBEList)
                {
                    ReportingTemplateSO objSO = new ReportingTemplateSO();
                    TranslateReportingTemplateBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOList;
        }

        /// <summary>
        /// Inserts the template header first, because the key the controller returns is needed as
        /// the parent key for each detail row. The service object passed in is updated and
        /// returned, not a new one. Only CreatedBy, CreatedOn and ReportingTemplateID are copied
        /// back from the inserted entity; every other property stays as the caller sent it.
        /// </summary>
        public ReportingTemplateSO InsertReportingTemplate(ReportingTemplateSO ReportingTemplate)
        {
            try
            {
                ReportingTemplate objBE = new ReportingTemplate();
                TranslateReportingTemplateServiceObjectToBusinessEntity(ReportingTemplate, ref objBE);
                ReportingTemplateDataController controller = new ReportingTemplateDataController();

                // objRptBE is the entity returned by InsertOne, and it is the source of the
                // generated key and audit values used below.
                var objRptBE = controller.InsertOne(objBE);

                // A null detail list writes no details at all. An empty list still reaches
                // InsertMany, with no rows in it.
                if (ReportingTemplate.ReportingTemplateDetails != null)
                {
                    var rptTemplateDetailService = new ReportingTemplateDetailService();
                    List<ReportingTemplateDetail> refReportingTemplateDetailList = new List<ReportingTemplateDetail>();
                    foreach (var refReportingTemplateDetail in ReportingTemplate.ReportingTemplateDetails)
                    {
                        var refReportingTemplateDetailBE = new ReportingTemplateDetail();
                        rptTemplateDetailService.TranslateReportingTemplateDetailServiceObjectToBusinessEntity(refReportingTemplateDetail, ref refReportingTemplateDetailBE);
                        // Overwrites whatever parent key the incoming detail carried, so every
                        // detail is tied to the header just inserted.
                        refReportingTemplateDetailBE.ReportingTemplateID = objRptBE.ReportingTemplateID;
                        refReportingTemplateDetailList.Add(refReportingTemplateDetailBE);
                    }
                    // Details are inserted in one batch only after all of them have been
                    // translated; a translation failure therefore stops the batch before any
                    // detail is written.
                    new ReportingTemplateDetailDataController().InsertMany(refReportingTemplateDetailList);
                }


                // Copies the stored values onto the caller's object so the caller can see the new
                // key and creation audit data without another fetch.
                ReportingTemplate.CreatedBy = objRptBE.CreatedBy;
                ReportingTemplate.CreatedOn = objRptBE.CreatedOn;
                ReportingTemplate.ReportingTemplateID = objRptBE.ReportingTemplateID;
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ReportingTemplate;
        }

        /// <summary>
        /// Inserts a batch of headers only; any ReportingTemplateDetails on the items are ignored.
        /// The result is built from the controller's returned list, so its values come from
        /// InsertMany and not from the input objects.
        /// </summary>
        public List<ReportingTemplateSO> InsertManyReportingTemplate(List<ReportingTemplateSO> ReportingTemplate)
        {
            List<ReportingTemplateSO> objSOList = new List<ReportingTemplateSO>();
            try
            {
                List<ReportingTemplate> objBEList = new List<ReportingTemplate>();
                foreach (ReportingTemplateSO objSO in ReportingTemplate)
                {
                    ReportingTemplate objBE = new ReportingTemplate();
                    TranslateReportingTemplateServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                ReportingTemplateDataController controller = new ReportingTemplateDataController();
                List<ReportingTemplate> returnedBEList = controller.InsertMany(objBEList);
                foreach (ReportingTemplate objBE in returnedBEList)
                {
                    ReportingTemplateSO objSO = new ReportingTemplateSO();
                    TranslateReportingTemplateBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOList;
        }

        /// <summary>
        /// Updates the header, then, when a detail list is present, replaces all details of that
        /// template. For example, if template 7 holds details A and B and the update carries [C],
        /// then A and B are deleted and C is inserted with ReportingTemplateID 7. A null list
        /// leaves the stored details as they are, while an empty list deletes them all.
        /// </summary>
        public void UpdateReportingTemplate(ReportingTemplateSO ReportingTemplate)
        {
            try
            {
                ReportingTemplate objBE = new ReportingTemplate();
                TranslateReportingTemplateServiceObjectToBusinessEntity(ReportingTemplate, ref objBE);
                ReportingTemplateDataController controller = new ReportingTemplateDataController();

                controller.UpdateOne(objBE);

                //begin for rptDetail
                if (ReportingTemplate.ReportingTemplateDetails != null)
                {
                    ReportingTemplateDetailService rptDetailSvc = new ReportingTemplateDetailService();
                    List<ReportingTemplateDetail> refReportingTemplateDetailList = new List<ReportingTemplateDetail>();
                    // The parent key comes from the service object itself, so the caller must send
                    // the key of an existing template; it is not read back from UpdateOne.
                    int parentReportTemplateID = ReportingTemplate.ReportingTemplateID;
                    foreach (var refReportingTemplateDetail in ReportingTemplate.ReportingTemplateDetails)
                    {
                        var refReportingTemplateDetailBE = new ReportingTemplateDetail();
                        rptDetailSvc.TranslateReportingTemplateDetailServiceObjectToBusinessEntity(refReportingTemplateDetail, ref refReportingTemplateDetailBE);
                        refReportingTemplateDetailBE.ReportingTemplateID = parentReportTemplateID;
                        refReportingTemplateDetailList.Add(refReportingTemplateDetailBE);
                    }
                    var rptDetailCtrl = new ReportingTemplateDetailDataController();

                    // Deletes before inserting so the stored set matches the incoming list
                    // exactly; with the steps reversed, the new rows would be removed along with
                    // the old ones.
                    rptDetailCtrl.DeleteByRepoprtTemplateID(parentReportTemplateID);
                    rptDetailCtrl.InsertMany(refReportingTemplateDetailList);

                }

                //end for rptDetail
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item and updates the headers in one controller call. Detail lists on
        /// the items are not read, so stored details stay unchanged.
        /// </summary>
        public void UpdateManyReportingTemplate(List<ReportingTemplateSO> ReportingTemplate)
        {
            try
            {
                List<ReportingTemplate> objBEList = new List<ReportingTemplate>();
                foreach (ReportingTemplateSO objSO in ReportingTemplate)
                {
                    ReportingTemplate objBE = new ReportingTemplate();
                    TranslateReportingTemplateServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                ReportingTemplateDataController controller = new ReportingTemplateDataController();

                controller.UpdateMany(objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole service object, not just its key, and hands the entity to
        /// DeleteOne. This method itself issues no delete for detail rows.
        /// </summary>
        public void DeleteReportingTemplate(ReportingTemplateSO ReportingTemplate)
        {
            try
            {
                ReportingTemplate objBE = new ReportingTemplate();
                TranslateReportingTemplateServiceObjectToBusinessEntity(ReportingTemplate, ref objBE);
                ReportingTemplateDataController controller = new ReportingTemplateDataController();

                controller.DeleteOne(objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


        }

        /// <summary>
        /// Translates every item and passes the whole batch to DeleteMany in one call; like the
        /// single delete, it does not touch details.
        /// </summary>
        public void DeleteManyReportingTemplate(List<ReportingTemplateSO> ReportingTemplate)
        {
            try
            {
                List<ReportingTemplate> objBEList = new List<ReportingTemplate>();
                foreach (ReportingTemplateSO objSO in ReportingTemplate)
                {
                    ReportingTemplate objBE = new ReportingTemplate();
                    TranslateReportingTemplateServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                ReportingTemplateDataController controller = new ReportingTemplateDataController();

                controller.DeleteMany(objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Passes the search parameter to the controller unchanged and translates each returned
        /// entity into a new service object. How the slots in the parameter are read is decided by
        /// the controller's Search.
        /// </summary>
        public List<ReportingTemplateSO> ReportingTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {
                var objectList = new List<ReportingTemplateSO>();
                var ctrl = new ReportingTemplateDataController();
                var returnedDAList = ctrl.Search(parameter);
                foreach (var rr in returnedDAList)
                {
                    var sObj = new ReportingTemplateSO();
                    TranslateReportingTemplateBusinessEntityToServiceObject(rr, ref sObj);
                    objectList.Add(sObj);
                }
                // Returned from inside the try; no results gives an empty list, not null.
                return objectList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Translates the items to entities, passes them to the controller method of the same name,
        /// and returns translations of the entities the controller returns. The output can
        /// therefore differ from the input in count and in values.
        /// </summary>
        public List<ReportingTemplateSO> ProcessManyReportingTemplateXML(List<ReportingTemplateSO> items)
        {
            List<ReportingTemplateSO> objSOList = new List<ReportingTemplateSO>();
            try
            {
                List<ReportingTemplate> objBEList = new List<ReportingTemplate>();
                foreach (ReportingTemplateSO objSO in items)
                {
                    ReportingTemplate objBE = new ReportingTemplate();
                    TranslateReportingTemplateServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                ReportingTemplateDataController controller = new ReportingTemplateDataController();
                List<ReportingTemplate> returnedBEList = controller.ProcessManyReportingTemplateXML(objBEList);
                foreach (ReportingTemplate objBE in returnedBEList)
                {
                    ReportingTemplateSO objSO = new ReportingTemplateSO();
                    TranslateReportingTemplateBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows like the other methods; only the context text of the message
                // differs.
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOList;
        }


        /// <summary>
        /// Builds a positional WCFSearchParameter and runs it through ReportingTemplateSearch.
        /// SearchObjects slot 0 is set to true. SearchInts slot 1 holds the division, and the other
        /// sixteen of its seventeen slots are null. SearchStrings slot 4 holds the location list.
        /// Which filter each slot drives depends on the controller's Search, so the positions must
        /// not shift.
        /// </summary>
        public List<ReportingTemplateSO> SearchReportingTemplateByDivisionIdAndLocationIds(short divisionId, IList<int> locationIds)
        {
            try
            {
                // Joins the ids with commas, with no spaces and no brackets; for example,
                // locationIds [3, 8, 12] becomes "3,8,12". A null list makes string.Join throw
                // ArgumentNullException, which is logged and rethrown below.
                string locationIdString = string.Join(",", locationIds);
                // The slots are positional, so the nulls act as placeholders that keep the
                // division at index 1 and the location string at index 4.
                var parameter = new WCFSearchParameter
                {
                    SearchObjects = new object[]
                    {
                        true
                    },
                    SearchInts = new int?[]
                    {
                        default(int?),
                        (int) divisionId,
                        default(int?),
                        default(int?),
                        default(int?),
                        default(int?),
                        default(int?),
                        default(int?),
                        default(int?),
                        default(int?),
                        default(int?),
                        default(int?),
                        default(int?),
                        default(int?),
                        default(int?),
                        default(int?),
                        default(int?)
                    },
                    SearchStrings = new string[]
                    {
                        null, null, null, null, locationIdString
                    }
                };
                // Delegates to ReportingTemplateSearch, which logs and rethrows on its own; a
                // failure there is therefore logged again by this method's catch.
                return ReportingTemplateSearch(parameter);
             }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region Helper Methods
        /// <summary>
        /// Fills the given service object in place by copying 24 properties one to one from the
        /// entity, including the key, RCount, Flags, JSONData and the audit fields. It does nothing
        /// when either argument is null, so the target keeps whatever values it had. A property
        /// added to both types must be added here and in the reverse translator, or it will be lost
        /// in one direction.
        /// </summary>
        void TranslateReportingTemplateBusinessEntityToServiceObject(ReportingTemplate _objBE, ref ReportingTemplateSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ReportingTemplateID = _objBE.ReportingTemplateID;
                _objSO.ReportTemplateName = _objBE.ReportTemplateName;
                _objSO.ReportTemplateDescription = _objBE.ReportTemplateDescription;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.ClientID = _objBE.ClientID;
                _objSO.ProductID = _objBE.ProductID;
                _objSO.GradeID = _objBE.GradeID;
                _objSO.LayoutID = _objBE.LayoutID;
                _objSO.LanguageID = _objBE.LanguageID;
                _objSO.Active = _objBE.Active;
                _objSO.DefaultTitle = _objBE.DefaultTitle;
                _objSO.TermConditionID = _objBE.TermConditionID;
                _objSO.AccreditationID = _objBE.AccreditationID;
                _objSO.EmailTemplateID = _objBE.EmailTemplateID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.SignatureLabel = _objBE.SignatureLabel;
                _objSO.JSONData = _objBE.JSONData;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Mirrors the forward translator, copying the same 24 properties onto the entity in place,
        /// and returns silently when either argument is null. It also copies ReportingTemplateID
        /// and the CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy values, so whatever the
        /// caller puts in those fields reaches the controller unchanged on insert, update and
        /// delete.
        /// </summary>
        void TranslateReportingTemplateServiceObjectToBusinessEntity(ReportingTemplateSO _objSO, ref ReportingTemplate _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ReportingTemplateID = _objSO.ReportingTemplateID;
                _objBE.ReportTemplateName = _objSO.ReportTemplateName;
                _objBE.ReportTemplateDescription = _objSO.ReportTemplateDescription;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.ClientID = _objSO.ClientID;
                _objBE.ProductID = _objSO.ProductID;
                _objBE.GradeID = _objSO.GradeID;
                _objBE.LayoutID = _objSO.LayoutID;
                _objBE.LanguageID = _objSO.LanguageID;
                _objBE.Active = _objSO.Active;
                _objBE.DefaultTitle = _objSO.DefaultTitle;
                _objBE.TermConditionID = _objSO.TermConditionID;
                _objBE.AccreditationID = _objSO.AccreditationID;
                _objBE.EmailTemplateID = _objSO.EmailTemplateID;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.SignatureLabel = _objSO.SignatureLabel;
                _objBE.JSONData = _objSO.JSONData;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion Helper Methods
    }
}
