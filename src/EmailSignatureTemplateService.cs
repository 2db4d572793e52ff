/*
 * Maps email signature templates between the service-layer EmailSignatureTemplateSO objects and
 * the data-layer EmailSignatureTemplate entities, and hands the reads and writes to
 * EmailSignatureTemplateDataController. Each public method creates its own controller, makes one
 * controller call, and uses the two private translate methods to copy fields in whichever
 * direction it needs. Write methods translate their input objects into entities first. Read and
 * batch methods translate the returned entities back into new service objects. The class has no
 * fields, so calls share no state and need no set order; every failure is logged through BVLogger
 * and then rethrown to the caller.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class EmailSignatureTemplateService
    {
        /// <summary>
        /// Loads one template by ID. The result is never null: if GetOne gives back null, the
        /// translate step copies nothing and the caller gets a fresh object holding default values.
        /// Callers must check a field such as the ID to tell whether a template was found.
        /// </summary>
        public EmailSignatureTemplateSO GetEmailSignatureTemplateByEmailSignatureTemplateID(int id)
        {
            EmailSignatureTemplateSO _retVal = new EmailSignatureTemplateSO();
            try
            {
                EmailSignatureTemplate _EmailSignatureTemplate = new EmailSignatureTemplateDataController().GetOne(id);
                TranslateEmailSignatureTemplateBusinessEntityToServiceObject(_EmailSignatureTemplate, ref _retVal);
            }
            catch (Exception ex)
            {
                // Logs with a fixed message that names the class but not the method. The bare
                // throw below then rethrows the same exception with its stack trace intact, so
                // logging does not swallow the error.
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSignatureTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _retVal;
        }
        /// <summary>
        /// The count and order of the result follow the list that GetMany returns, not the ID list
        /// passed in. Duplicate or unknown IDs yield whatever the controller returns for them.
        /// </summary>
        public List<EmailSignatureTemplateSO> GetManyEmailSignatureTemplate(List<int> id)
        {
            List<EmailSignatureTemplateSO> _retVal = new List<EmailSignatureTemplateSO>();
            try
            {
                List<EmailSignatureTemplate> _EmailSignatureTemplate = new EmailSignatureTemplateDataController().GetMany(id);
                foreach (EmailSignatureTemplate item in _EmailSignatureTemplate)
                {
                    EmailSignatureTemplateSO _temp = new EmailSignatureTemplateSO();
                    // Each entity gets its own new service object, so the returned objects share
                    // no references with the entities.
                    TranslateEmailSignatureTemplateBusinessEntityToServiceObject(item, ref _temp);
                    _retVal.Add(_temp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSignatureTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _retVal;
        }
        /// <summary>
        /// Same translate loop as GetManyEmailSignatureTemplate, but with no filter, so the result
        /// holds every template GetAll returns.
        /// </summary>
        public List<EmailSignatureTemplateSO> GetAllEmailSignatureTemplate()
        {
            List<EmailSignatureTemplateSO> _retVal = new List<EmailSignatureTemplateSO>();
            try
            {
                List<EmailSignatureTemplate> _EmailSignatureTemplate = new EmailSignatureTemplateDataController().GetAll();
                foreach (EmailSignatureTemplate item in _EmailSignatureTemplate)
                {
                    EmailSignatureTemplateSO _temp = new EmailSignatureTemplateSO();
                    TranslateEmailSignatureTemplateBusinessEntityToServiceObject(item, ref _temp);
                    _retVal.Add(_temp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSignatureTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _retVal;
        }
        /// <summary>
        /// Inserts one template and returns the caller's own object, not a new one. After the
        /// insert, only CreatedBy, CreatedOn and EmailSignatureTemplateID are refreshed from the
        /// stored entity; every other field keeps the value the caller sent.
        /// </summary>
        public EmailSignatureTemplateSO InsertEmailSignatureTemplate(EmailSignatureTemplateSO EmailSignatureTemplate)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate _objBE = new BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate();
                TranslateEmailSignatureTemplateServiceObjectToBusinessEntity(EmailSignatureTemplate, ref _objBE);
                // InsertOne returns the entity as stored, which is where the ID and creation
                // stamps come from. The order matters: the copy-back below has to run after this
                // call.
                var objBE = new EmailSignatureTemplateDataController().InsertOne(_objBE);
                EmailSignatureTemplate.CreatedBy = objBE.CreatedBy;
                EmailSignatureTemplate.CreatedOn = objBE.CreatedOn;
                EmailSignatureTemplate.EmailSignatureTemplateID = objBE.EmailSignatureTemplateID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSignatureTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return EmailSignatureTemplate;
        }
        /// <summary>
        /// Unlike the single insert, this returns newly built service objects translated from what
        /// InsertMany returns. The caller's input objects are never updated, so a caller that needs
        /// the new IDs must read them from the returned list.
        /// </summary>
        public List<EmailSignatureTemplateSO> InsertManyEmailSignatureTemplate(List<EmailSignatureTemplateSO> EmailSignatureTemplate)
        {
            List<EmailSignatureTemplateSO> retList = new List<EmailSignatureTemplateSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate> _objBE = new List<BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate>();
                foreach (EmailSignatureTemplateSO item in EmailSignatureTemplate)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate _AssetClientContactToReport = new BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate();
                    TranslateEmailSignatureTemplateServiceObjectToBusinessEntity(item, ref _AssetClientContactToReport);
                    _objBE.Add(_AssetClientContactToReport);
                }

                // The whole batch goes to the controller in one call rather than one insert per
                // item. An exception from here leaves retList unreturned, because it is rethrown.
                var _objBETemp = new EmailSignatureTemplateDataController().InsertMany(_objBE);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate item in _objBETemp)
                {
                    EmailSignatureTemplateSO _temp = new EmailSignatureTemplateSO();
                    TranslateEmailSignatureTemplateBusinessEntityToServiceObject(item, ref _temp);
                    retList.Add(_temp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSignatureTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retList;
        }
        /// <summary>
        /// All thirteen fields of the service object are copied onto a new entity, including the
        /// creation fields, so the entity holds exactly what the caller supplied. Nothing is
        /// returned, so any values set during the update are not copied back to the caller.
        /// </summary>
        public void UpdateEmailSignatureTemplate(EmailSignatureTemplateSO EmailSignatureTemplate)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate _objBE = new BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate();
                TranslateEmailSignatureTemplateServiceObjectToBusinessEntity(EmailSignatureTemplate, ref _objBE);
                new EmailSignatureTemplateDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSignatureTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds the complete entity list first and then makes a single UpdateMany call. An empty
        /// input list still reaches the controller, as an empty list.
        /// </summary>
        public void UpdateManyEmailSignatureTemplate(List<EmailSignatureTemplateSO> EmailSignatureTemplate)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate> _objBE = new List<BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate>();
                foreach (EmailSignatureTemplateSO item in EmailSignatureTemplate)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate _AssetClientContactToReport = new BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate();
                    TranslateEmailSignatureTemplateServiceObjectToBusinessEntity(item, ref _AssetClientContactToReport);
                    _objBE.Add(_AssetClientContactToReport);
                }
                new EmailSignatureTemplateDataController().UpdateMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSignatureTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The whole service object is translated, not just its ID, before DeleteOne gets the
        /// entity.
        /// </summary>
        public void DeleteEmailSignatureTemplate(EmailSignatureTemplateSO EmailSignatureTemplate)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate _objBE = new BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate();
                TranslateEmailSignatureTemplateServiceObjectToBusinessEntity(EmailSignatureTemplate, ref _objBE);
                new EmailSignatureTemplateDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSignatureTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Same list-building pattern as UpdateManyEmailSignatureTemplate, ending in one DeleteMany
        /// call for the batch.
        /// </summary>
        public void DeleteManyEmailSignatureTemplate(List<EmailSignatureTemplateSO> EmailSignatureTemplate)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate> _objBE = new List<BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate>();
                foreach (EmailSignatureTemplateSO item in EmailSignatureTemplate)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate _AssetClientContactToReport = new BraveNor.LIMS.DAL.BusinessEntities.EmailSignatureTemplate();
                    TranslateEmailSignatureTemplateServiceObjectToBusinessEntity(item, ref _AssetClientContactToReport);
                    _objBE.Add(_AssetClientContactToReport);
                }
                new EmailSignatureTemplateDataController().DeleteMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSignatureTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The search parameter goes to the controller unchanged, and each matching entity is
        /// translated into a new service object. The return sits inside the try, so the method
        /// either returns the list or rethrows.
        /// </summary>
        public List<EmailSignatureTemplateSO> EmailSignatureTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<EmailSignatureTemplateSO> _retVal = new List<EmailSignatureTemplateSO>();
                List<EmailSignatureTemplate> _objBE = new EmailSignatureTemplateDataController().Search(parameter);
                foreach (EmailSignatureTemplate item in _objBE)
                {
                    EmailSignatureTemplateSO _temp = new EmailSignatureTemplateSO();
                    TranslateEmailSignatureTemplateBusinessEntityToServiceObject(item, ref _temp);
                    _retVal.Add(_temp);
                }
                return _retVal;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSignatureTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Same shape as InsertManyEmailSignatureTemplate: translate the inputs, make one
        /// controller call, translate the results. Here the controller method is
        /// ProcessManyEmailSignatureTemplateXML. The result is built only from what that call
        /// returns, not from the input list.
        /// </summary>
        public List<EmailSignatureTemplateSO> ProcessManyEmailSignatureTemplateXML(List<EmailSignatureTemplateSO> items)
        {
            List<EmailSignatureTemplateSO> retList = new List<EmailSignatureTemplateSO>();
            try
            {
                List<EmailSignatureTemplate> _objBE = new List<EmailSignatureTemplate>();
                foreach (EmailSignatureTemplateSO item in items)
                {
                    EmailSignatureTemplate _AssetClientContactToReport = new EmailSignatureTemplate();
                    TranslateEmailSignatureTemplateServiceObjectToBusinessEntity(item, ref _AssetClientContactToReport);
                    _objBE.Add(_AssetClientContactToReport);
                }

                var _objBETemp = new EmailSignatureTemplateDataController().ProcessManyEmailSignatureTemplateXML(_objBE);
                foreach (EmailSignatureTemplate item in _objBETemp)
                {
                    EmailSignatureTemplateSO _temp = new EmailSignatureTemplateSO();
                    TranslateEmailSignatureTemplateBusinessEntityToServiceObject(item, ref _temp);
                    retList.Add(_temp);
                }
            }
            catch (Exception ex)
            {
                // Failures in this method are logged under a message naming
                // AssetClientContactToReportService rather than this class, so searching the logs
                // for this class's message will not find them.
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retList;
        }        
        /// <summary>
        /// Copies all thirteen properties from the entity onto the given service object in place.
        /// The ref parameter is never reassigned, so the caller's object is the one changed. If
        /// either argument is null, nothing is copied and no error is raised. This is why
        /// GetEmailSignatureTemplateByEmailSignatureTemplateID returns an empty object for a
        /// missing entity.
        /// </summary>
        private void TranslateEmailSignatureTemplateBusinessEntityToServiceObject(EmailSignatureTemplate _objBE, ref EmailSignatureTemplateSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.EmailSignatureTemplateID = _objBE.EmailSignatureTemplateID;
                _objSO.SignatureName = _objBE.SignatureName;
                _objSO.SignatureBody = _objBE.SignatureBody;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.BelongTo = _objBE.BelongTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Mirror of the method above, copying the same thirteen properties in the opposite
        /// direction. The two lists must stay in step: a property added to only one of them would
        /// be dropped on every round trip through this service. A null argument again leaves the
        /// target untouched.
        /// </summary>
        private void TranslateEmailSignatureTemplateServiceObjectToBusinessEntity(EmailSignatureTemplateSO _objSO, ref EmailSignatureTemplate _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.EmailSignatureTemplateID = _objSO.EmailSignatureTemplateID;
                _objBE.SignatureName = _objSO.SignatureName;
                _objBE.SignatureBody = _objSO.SignatureBody;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.BelongTo = _objSO.BelongTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
