/*
 * Handles loading, searching, inserting, updating and deleting email templates by translating
 * between EmailTemplateSO service objects and EmailTemplate data entities around calls to
 * EmailTemplateDataController. Incoming service objects pass through
 * TranslateEmailTemplateServiceObjectToBusinessEntity, and every entity the controller returns is
 * mapped back with TranslateEmailTemplateBusinessEntityToServiceObject into a fresh service
 * object. Only the single-template insert and update also write the template's distribution list
 * detail rows, which are linked to the template by its ID stored as a string RecordID. Each public
 * method logs any exception through BVLogger and rethrows it. The class holds no fields, and each
 * call builds its own controller instances, so nothing is shared between calls.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary

{
    /// <summary>
    /// Stateless service with no fields, so one instance can serve any number of calls in any
    /// order.
    /// </summary>
    public class EmailTemplateService
    {
        
        /// <summary>
        /// Builds the result object before the lookup, so if GetOne returns null the translator
        /// copies nothing and the caller receives an EmailTemplateSO with default values instead of
        /// null.
        /// </summary>
        public EmailTemplateSO GetEmailTemplateByEmailTemplateID(int id)
        {
            EmailTemplateSO _objSO = new EmailTemplateSO();
            
            try
            {
                               
                EmailTemplate _objBE = new EmailTemplateDataController().GetOne(id);
                TranslateEmailTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace after
                // logging, so callers still see the data-layer failure.
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// The id list goes to GetMany unchanged; the result holds one service object per entity
        /// the controller returns, in the controller's order, so missing IDs simply produce fewer
        /// items.
        /// </summary>
        public List<EmailTemplateSO> GetManyEmailTemplate(List<int> id)
        {
            List<EmailTemplateSO> _listSO = new List<EmailTemplateSO>();

            try
            {
                
                List<EmailTemplate> _listBE = new EmailTemplateDataController().GetMany(id);

                foreach (EmailTemplate item in _listBE)
                {
                    EmailTemplateSO _objSO = new EmailTemplateSO();
                    TranslateEmailTemplateBusinessEntityToServiceObject(item, ref _objSO);
                    _listSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _listSO;
        }

        /// <summary>
        /// Returns one service object per entity from GetAll; an empty table gives an empty list,
        /// not null.
        /// </summary>
        public List<EmailTemplateSO> GetAllEmailTemplate()
        {
            List<EmailTemplateSO> _listSO = new List<EmailTemplateSO>();
            
            try
            {
                
                List<EmailTemplate> _listBE = new EmailTemplateDataController().GetAll();

                foreach (EmailTemplate item in _listBE)
                {
                    EmailTemplateSO _objSO = new EmailTemplateSO();
                    TranslateEmailTemplateBusinessEntityToServiceObject(item, ref _objSO);
                    _listSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _listSO;
        }

        /// <summary>
        /// Inserts the template before its detail rows because the detail rows need the
        /// database-assigned EmailTemplateID, and it returns the same instance the caller passed in
        /// after writing the new ID and creation fields onto it. The two inserts are separate
        /// controller calls, so a failure in the detail insert does not remove the template row
        /// this method already inserted.
        /// </summary>
        public EmailTemplateSO InsertEmailTemplate(EmailTemplateSO EmailTemplate)
        {
            try
            { 
                // The type is fully qualified because the parameter named EmailTemplate hides the
                // EmailTemplate type name inside this method.
                BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate _objBE = new BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate();
                TranslateEmailTemplateServiceObjectToBusinessEntity(EmailTemplate, ref _objBE);
                BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate objNewBE = new EmailTemplateDataController().InsertOne(_objBE);
                // Detail rows are written only when the list is non-null and has at least one
                // item; otherwise the template is saved alone.
                if (EmailTemplate.EmailTemplateAndDistributionListDetails != null && EmailTemplate.EmailTemplateAndDistributionListDetails.Count > 0)
                {
                    List<EmailTemplateAndDistributionListDetail> _listBE = new List<EmailTemplateAndDistributionListDetail>();
                    EmailTemplateAndDistributionListDetailService _objService = new EmailTemplateAndDistributionListDetailService();
                    // Computed once outside the loop because RecordID is a string; a new ID of 42
                    // becomes "42" on every detail row.
                    string _recordID = objNewBE.EmailTemplateID.ToString();
                    foreach (EmailTemplateAndDistributionListDetailSO _objSO in EmailTemplate.EmailTemplateAndDistributionListDetails)
                    {
                        EmailTemplateAndDistributionListDetail _objNewBE = new EmailTemplateAndDistributionListDetail();
                        // The RecordID set by the translator is overwritten on the next line, so
                        // any RecordID the caller put on a detail is ignored.
                        _objService.TranslateEmailTemplateAndDistributionListDetailServiceObjectToBusinessEntity(_objSO, ref _objNewBE);
                        _objNewBE.RecordID = _recordID;
                        _listBE.Add(_objNewBE);
                    }
                    // All detail rows go to the data layer in one InsertMany call after every
                    // translation has succeeded, so a translation failure writes no details.
                    new EmailTemplateAndDistributionListDetailDataController().InsertMany(_listBE);
                }
                // Copied from the inserted entity so the caller's object reflects values assigned
                // by the data layer rather than whatever it sent in.
                EmailTemplate.CreatedBy = objNewBE.CreatedBy;
                EmailTemplate.CreatedOn = objNewBE.CreatedOn;
                EmailTemplate.EmailTemplateID = objNewBE.EmailTemplateID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return EmailTemplate;
        }

        /// <summary>
        /// Inserts only the templates in one call; distribution list details on the inputs are not
        /// written, and the input objects are not updated. The returned list is built from the
        /// entities the controller returns, so new IDs must be read from it.
        /// </summary>
        public List<EmailTemplateSO> InsertManyEmailTemplate(List<EmailTemplateSO> EmailTemplate)
        {
            List<EmailTemplateSO> _listSO = new List<EmailTemplateSO>();
            try
            {         
                List<BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate> _listBE = new List<BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate>();
                foreach (var item in EmailTemplate)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate _objBE = new BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate();
                    TranslateEmailTemplateServiceObjectToBusinessEntity(item, ref _objBE);
                    _listBE.Add(_objBE);
                }
                List<BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate> _newListBE = new EmailTemplateDataController().InsertMany(_listBE);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate item in _newListBE)
                {
                    EmailTemplateSO _objSO = new EmailTemplateSO();
                    TranslateEmailTemplateBusinessEntityToServiceObject(item, ref _objSO);
                    _listSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _listSO;
        }

        /// <summary>
        /// Updates the template row first, then replaces its detail rows, but only when the
        /// supplied detail list is non-empty; a null or empty list leaves existing detail rows
        /// unchanged.
        /// </summary>
        public void UpdateEmailTemplate(EmailTemplateSO EmailTemplate)
        {
            try
            {               
                BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate _objBE = new BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate();
                TranslateEmailTemplateServiceObjectToBusinessEntity(EmailTemplate, ref _objBE);              
                new EmailTemplateDataController().UpdateOne(_objBE);
                if (EmailTemplate.EmailTemplateAndDistributionListDetails != null && EmailTemplate.EmailTemplateAndDistributionListDetails.Count > 0)
                {
                    List<EmailTemplateAndDistributionListDetail> _listBE = new List<EmailTemplateAndDistributionListDetail>();
                    EmailTemplateAndDistributionListDetailService _objService = new EmailTemplateAndDistributionListDetailService();                    
                    // As in InsertEmailTemplate, every detail row gets this template's ID as its
                    // RecordID, so the inserted rows match the delete key used below.
                    foreach (EmailTemplateAndDistributionListDetailSO _objSO in EmailTemplate.EmailTemplateAndDistributionListDetails)
                    {
                        EmailTemplateAndDistributionListDetail _objNewBE = new EmailTemplateAndDistributionListDetail();
                        _objService.TranslateEmailTemplateAndDistributionListDetailServiceObjectToBusinessEntity(_objSO, ref _objNewBE);
                        _objNewBE.RecordID = EmailTemplate.EmailTemplateID.ToString();
                        _listBE.Add(_objNewBE);
                    }
                    EmailTemplateAndDistributionListDetailDataController _prodClientGradeServSpecDataCont = new EmailTemplateAndDistributionListDetailDataController();
                    // First() cannot throw here because _listBE has one entry per detail and the
                    // Count > 0 check above guarantees at least one. Only the first row's
                    // BelongsTo is used as the delete key, so if details carry different BelongsTo
                    // values, old rows under the other values are not deleted before the new ones
                    // are inserted.
                    string currentBelongsTo= _listBE.First().BelongsTo;
                    // Deleting before inserting keeps the rows from doubling up; saving the same
                    // three details twice still leaves three rows for this BelongsTo and template
                    // ID rather than six.
                    _prodClientGradeServSpecDataCont.DeleteByBelongToAndRecordID(currentBelongsTo, EmailTemplate.EmailTemplateID.ToString());
                    // Inserted on the same controller instance used for the delete, after the
                    // delete has finished.
                    _prodClientGradeServSpecDataCont.InsertMany(_listBE);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every input and sends them in a single UpdateMany call; detail rows are not
        /// touched.
        /// </summary>
        public void UpdateManyEmailTemplate(List<EmailTemplateSO> EmailTemplate)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate> _listBE = new List<BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate>();
                foreach (var item in EmailTemplate)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate _objBE = new BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate();
                    TranslateEmailTemplateServiceObjectToBusinessEntity(item, ref _objBE);
                    _listBE.Add(_objBE);
                }
                new EmailTemplateDataController().UpdateMany(_listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole service object is translated before DeleteOne, so the entity carries every
        /// copied field, not only the ID; this method does not delete detail rows.
        /// </summary>
        public void DeleteEmailTemplate(EmailTemplateSO EmailTemplate)
        {
            try
            {
                
                BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate _objBE = new BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate();
                TranslateEmailTemplateServiceObjectToBusinessEntity(EmailTemplate, ref _objBE); 
                new EmailTemplateDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds one entity per input and deletes them in one DeleteMany call; an empty input list
        /// sends an empty list to the controller.
        /// </summary>
        public void DeleteManyEmailTemplate(List<EmailTemplateSO> EmailTemplate)
        {
            try
            {               
                List<BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate> _listBE = new List<BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate>();
                foreach (var item in EmailTemplate)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate _objBE = new BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate();
                    TranslateEmailTemplateServiceObjectToBusinessEntity(item, ref _objBE);
                    _listBE.Add(_objBE);
                }
                new EmailTemplateDataController().DeleteMany(_listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed to the controller unchanged, and each matching entity is
        /// mapped to a new service object.
        /// </summary>
        public List<EmailTemplateSO> EmailTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<EmailTemplateSO> _listSO = new List<EmailTemplateSO>();
                
                List<EmailTemplate> _listBE = new EmailTemplateDataController().Search(parameter);

                foreach (EmailTemplate item in _listBE)
                {
                    EmailTemplateSO _objSO = new EmailTemplateSO();
                    TranslateEmailTemplateBusinessEntityToServiceObject(item, ref _objSO);
                    _listSO.Add(_objSO);
                }
                return _listSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            
        }

        /// <summary>
        /// Translates every input and hands the whole list to the controller's
        /// ProcessManyEmailTemplateXML in one call. The result is built from the entities the
        /// controller returns, not from the inputs, so its count and order follow the controller.
        /// </summary>
        public List<EmailTemplateSO> ProcessManyEmailTemplateXML(List<EmailTemplateSO> items)
        {
            List<EmailTemplateSO> _listSO = new List<EmailTemplateSO>();
            try
            {
                List<EmailTemplate> _listBE = new List<EmailTemplate>();
                foreach (var item in items)
                {
                    EmailTemplate _objBE = new EmailTemplate();
                    TranslateEmailTemplateServiceObjectToBusinessEntity(item, ref _objBE);
                    _listBE.Add(_objBE);
                }
                List<EmailTemplate> _newListBE = new EmailTemplateDataController().ProcessManyEmailTemplateXML(_listBE);       
                foreach (EmailTemplate item in _newListBE)
                {
                    EmailTemplateSO _objSO = new EmailTemplateSO();
                    TranslateEmailTemplateBusinessEntityToServiceObject(item, ref _objSO);
                    _listSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _listSO;
        }

        public List<EmailTemplateSO> SearchReportingTemplateByDivisionIdAndLocationIds(short divisionId, IList<int> locationIds)
        {
            try
            {
                List<EmailTemplateSO> _listSO = new List<EmailTemplateSO>();

                var dataController = new BraveNor.LIMS.DAL.BusinessLogic.EmailTemplateDataController();
                // The location IDs travel to the data layer as one JSON array string; for example,
                // IDs 3 and 7 become "[3,7]", and Json.NET turns a null list into "null".
                var locationIdsJSON = JsonConvert.SerializeObject(locationIds);
                List<EmailTemplate> _listBE = dataController.SearchReportingTemplateByDivisionIdAndLocationIds((short)divisionId, locationIdsJSON);

                foreach (EmailTemplate item in _listBE)
                {
                    EmailTemplateSO _objSO = new EmailTemplateSO();
                    TranslateEmailTemplateBusinessEntityToServiceObject(item, ref _objSO);
                    _listSO.Add(_objSO);
                }

                return _listSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region Translators BE -> SO & SO -> BE
        /// <summary>
        /// Private method for Translating Entity Business Object To Service Object
        /// </summary>
        private void TranslateEmailTemplateBusinessEntityToServiceObject(EmailTemplate _objBE, ref EmailTemplateSO _objSO)
        {
            // If either argument is null, nothing is copied and no exception is thrown, so callers
            // see default values rather than a failure. The ref parameter is never reassigned;
            // only the existing object's properties change.
            if (_objBE != null && _objSO != null)
            {
                // Each property is copied across one-to-one with no conversion, so the two types
                // must keep matching property types for this to compile.
                _objSO.RCount = _objBE.RCount;
                _objSO.EmailTemplateID = _objBE.EmailTemplateID;
                _objSO.TemplateName = _objBE.TemplateName;
                _objSO.TemplateDescription = _objBE.TemplateDescription;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.ClientID = _objBE.ClientID;
                _objSO.ProductID = _objBE.ProductID;
                _objSO.GradeID = _objBE.GradeID;
                _objSO.LayoutID = _objBE.LayoutID;
                _objSO.Subject = _objBE.Subject;
                _objSO.Body = _objBE.Body;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Private method for Translating Service Object To Entity Business Object
        /// </summary>
        private void TranslateEmailTemplateServiceObjectToBusinessEntity(EmailTemplateSO _objSO, ref EmailTemplate _objBE)
        {
            // Mirrors the entity-to-service mapping field by field. The creation and update audit
            // fields come from whatever the caller supplies, and the distribution list details are
            // not part of this mapping.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                // Insert, update and delete methods all use this ID taken from the service object,
                // so an update or delete with an unset ID sends the type's default ID value to the
                // controller.
                _objBE.EmailTemplateID = _objSO.EmailTemplateID;
                _objBE.TemplateName = _objSO.TemplateName;
                _objBE.TemplateDescription = _objSO.TemplateDescription;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.ClientID = _objSO.ClientID;
                _objBE.ProductID = _objSO.ProductID;
                _objBE.GradeID = _objSO.GradeID;
                _objBE.LayoutID = _objSO.LayoutID;
                _objBE.Subject = _objSO.Subject;
                _objBE.Body = _objSO.Body;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion

    }
}
