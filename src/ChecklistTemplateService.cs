/*
 * Converts checklist template service objects to and from data-layer business entities and passes
 * each read, insert, update, delete, search and XML-process request to a
 * ChecklistTemplateDataController. Read paths take entities from the controller and copy each into
 * a new service object through the entity-to-service translator. Write paths copy each incoming
 * service object into a new entity through the reverse translator before handing it over. Each
 * public method builds its own controller, so no state carries between calls, and each logs any
 * exception through BVLogger with the same message before rethrowing it with `throw;`, which keeps
 * the original stack trace for the caller.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.BusinessLogic;
    using BraveNor.LIMS.ServiceObjects;
    using BraveNor.Utilities;
    using System;
    using System.Collections.Generic;
    using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Has no fields; every call creates its own controller and result objects, so one instance
    /// gives the same results whatever was called on it before.
    /// </summary>
    public class ChecklistTemplateService {
        /// <summary>
        /// The result object is created before the try block, so if GetOne returns null the
        /// translator skips copying and the caller gets a default-constructed ChecklistTemplateSO
        /// rather than null.
        /// </summary>
        public ChecklistTemplateSO GetChecklistTemplateByChecklistTemplateID(int id)
        {

            ChecklistTemplateSO objSO = new ChecklistTemplateSO();
            try
            {
                ChecklistTemplate objBE;
                ChecklistTemplateDataController objBC = new ChecklistTemplateDataController();
                objBE = objBC.GetOne(id);
                TranslateChecklistTemplateBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// The count and order of the result follow the list returned by GetMany, not the ids
        /// passed in, so duplicate or unmatched ids only affect the result as far as the controller
        /// reflects them. An empty returned list gives an empty result; a null one makes the
        /// foreach throw, which is logged and rethrown.
        /// </summary>
        public List<ChecklistTemplateSO> GetManyChecklistTemplate(List<int> id)
        {
            List<ChecklistTemplateSO> checklisttemplateSO = new List<ChecklistTemplateSO>();
            try
            {
                List<BusinessEntities.ChecklistTemplate> checklisttemplatelineBEList;
                ChecklistTemplateDataController checklisttemplateLineDataController = new ChecklistTemplateDataController();
                checklisttemplatelineBEList = checklisttemplateLineDataController.GetMany(id);
                // Each entity gets its own new ChecklistTemplateSO, so no two results share an
                // instance.
                foreach (ChecklistTemplate checkitem in checklisttemplatelineBEList)
                {
                    ChecklistTemplateSO checklisttemplateSOitem = new ChecklistTemplateSO();
                    TranslateChecklistTemplateBusinessEntityToServiceObject(checkitem, ref checklisttemplateSOitem);
                    checklisttemplateSO.Add(checklisttemplateSOitem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return checklisttemplateSO;
        }

        /// <summary>
        /// Same mapping loop as GetManyChecklistTemplate, but over every record the controller's
        /// GetAll returns.
        /// </summary>
        public List<ChecklistTemplateSO> GetAllChecklistTemplate()
        {
            List<ChecklistTemplateSO> checklisttemplateSO = new List<ChecklistTemplateSO>();
            try
            {
                List<BusinessEntities.ChecklistTemplate> checklisttemplatelineBEList;
                ChecklistTemplateDataController checklisttemplateLineDataController = new ChecklistTemplateDataController();
                checklisttemplatelineBEList = checklisttemplateLineDataController.GetAll();
                foreach (ChecklistTemplate checkitem in checklisttemplatelineBEList)
                {
                    ChecklistTemplateSO checklisttemplateSOitem = new ChecklistTemplateSO();
                    TranslateChecklistTemplateBusinessEntityToServiceObject(checkitem, ref checklisttemplateSOitem);
                    checklisttemplateSO.Add(checklisttemplateSOitem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return checklisttemplateSO;
        }

        /// <summary>
        /// Modifies and returns the same instance the caller passed in instead of building a new
        /// one.
        /// </summary>
        public ChecklistTemplateSO InsertChecklistTemplate(ChecklistTemplateSO ChecklistTemplate)
        {
            try
            {
                ChecklistTemplateDataController objBC;
                BusinessEntities.ChecklistTemplate objBE = new BusinessEntities.ChecklistTemplate();
                TranslateChecklistTemplateServiceObjectToBusinessEntity(ChecklistTemplate, ref objBE);

                objBC = new ChecklistTemplateDataController();
                // objBE is replaced by the entity InsertOne returns, so the values copied back
                // below are the controller's, not the ones sent in.
                objBE = objBC.InsertOne(objBE);
                //add new key value to SO                                                        
                ChecklistTemplate.CreatedBy = objBE.CreatedBy;
                ChecklistTemplate.CreatedOn = objBE.CreatedOn;
                ChecklistTemplate.ChecklistTemplateID = objBE.ChecklistTemplateID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ChecklistTemplate;
        }

        /// <summary>
        /// Unlike InsertChecklistTemplate, the input objects are left untouched and the result is a
        /// new list built from the entities InsertMany returns.
        /// </summary>
        public List<ChecklistTemplateSO> InsertManyChecklistTemplate(List<ChecklistTemplateSO> ChecklistTemplate)
        {
            List<ChecklistTemplateSO> checklisttemplateSO = new List<ChecklistTemplateSO>();
            try
            {
                List<BusinessEntities.ChecklistTemplate> checklisttemplateBEList = new List<BusinessEntities.ChecklistTemplate>();
                // A null element is not skipped: the translator leaves the new entity at its
                // defaults, so an input of three items whose second is null sends three entities,
                // the second with default values.
                foreach (ChecklistTemplateSO objSO in ChecklistTemplate)
                {
                    BusinessEntities.ChecklistTemplate objBE = new BusinessEntities.ChecklistTemplate();
                    TranslateChecklistTemplateServiceObjectToBusinessEntity(objSO, ref objBE);
                    checklisttemplateBEList.Add(objBE);
                }

                ChecklistTemplateDataController checklisttemplateLineDataController = new ChecklistTemplateDataController();
                // All entities go to the controller in a single InsertMany call, after every item
                // has been converted.
                List<BusinessEntities.ChecklistTemplate> checklisttemplatelineBEList = checklisttemplateLineDataController.InsertMany(checklisttemplateBEList);

                foreach (BusinessEntities.ChecklistTemplate checkitem in checklisttemplatelineBEList)
                {
                    ChecklistTemplateSO checklisttemplateSOitem = new ChecklistTemplateSO();
                    TranslateChecklistTemplateBusinessEntityToServiceObject(checkitem, ref checklisttemplateSOitem);
                    checklisttemplateSO.Add(checklisttemplateSOitem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return checklisttemplateSO;
        }

        /// <summary>
        /// The whole object is copied, including RCount, CreatedOn and CreatedBy, so the entity
        /// sent to UpdateOne carries whatever values the caller holds for those fields. Nothing is
        /// returned, so values the controller may set are not passed back.
        /// </summary>
        public void UpdateChecklistTemplate(ChecklistTemplateSO ChecklistTemplate)
        {
            try
            {
                ChecklistTemplateDataController objBC;
                BusinessEntities.ChecklistTemplate objBE = new BusinessEntities.ChecklistTemplate();
                TranslateChecklistTemplateServiceObjectToBusinessEntity(ChecklistTemplate, ref objBE);
                objBC = new ChecklistTemplateDataController();
                objBC.UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void UpdateManyChecklistTemplate(List<ChecklistTemplateSO> ChecklistTemplate)
        {
            try
            {
                List<BusinessEntities.ChecklistTemplate> checklisttemplateBEList = new List<BusinessEntities.ChecklistTemplate>();
                // Every item is converted before the controller is created; if a conversion
                // throws, UpdateMany is never called and nothing is sent.
                foreach (ChecklistTemplateSO objSO in ChecklistTemplate)
                {
                    BusinessEntities.ChecklistTemplate objBE = new BusinessEntities.ChecklistTemplate();
                    TranslateChecklistTemplateServiceObjectToBusinessEntity(objSO, ref objBE);
                    checklisttemplateBEList.Add(objBE);
                }
                ChecklistTemplateDataController checklisttemplateLineDataController = new ChecklistTemplateDataController();
                checklisttemplateLineDataController.UpdateMany(checklisttemplateBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The full entity built from the service object is passed to DeleteOne, not just its
        /// ChecklistTemplateID.
        /// </summary>
        public void DeleteChecklistTemplate(ChecklistTemplateSO ChecklistTemplate)
        {
            try
            {
                ChecklistTemplateDataController objBC;
                BusinessEntities.ChecklistTemplate objBE = new BusinessEntities.ChecklistTemplate();
                TranslateChecklistTemplateServiceObjectToBusinessEntity(ChecklistTemplate, ref objBE);
                objBC = new ChecklistTemplateDataController();
                objBC.DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts every item first and then makes one DeleteMany call, with the same null-element
        /// behaviour as InsertManyChecklistTemplate.
        /// </summary>
        public void DeleteManyChecklistTemplate(List<ChecklistTemplateSO> ChecklistTemplate)
        {
            try
            {
                List<BusinessEntities.ChecklistTemplate> checklisttemplateBEList = new List<BusinessEntities.ChecklistTemplate>();
                foreach (ChecklistTemplateSO objSO in ChecklistTemplate)
                {
                    BusinessEntities.ChecklistTemplate objBE = new BusinessEntities.ChecklistTemplate();
                    TranslateChecklistTemplateServiceObjectToBusinessEntity(objSO, ref objBE);
                    checklisttemplateBEList.Add(objBE);
                }
                ChecklistTemplateDataController checklisttemplateLineDataController = new ChecklistTemplateDataController();
                checklisttemplateLineDataController.DeleteMany(checklisttemplateBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed to the controller unchanged; filtering happens there, and
        /// this method only maps the returned entities.
        /// </summary>
        public List<ChecklistTemplateSO> ChecklistTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<BusinessEntities.ChecklistTemplate> checklisttemplateBEList;
                ChecklistTemplateDataController checklisttemplateLineDataController = new ChecklistTemplateDataController();
                checklisttemplateBEList = checklisttemplateLineDataController.Search(parameter);
                // The result list is created and returned inside the try block, so there is no
                // return path after the catch, which always rethrows.
                List<ChecklistTemplateSO> checklisttemplateSO = new List<ChecklistTemplateSO>();
                foreach (ChecklistTemplate checkitem in checklisttemplateBEList)
                {
                    ChecklistTemplateSO checklisttemplateSOitem = new ChecklistTemplateSO();
                    TranslateChecklistTemplateBusinessEntityToServiceObject(checkitem, ref checklisttemplateSOitem);
                    checklisttemplateSO.Add(checklisttemplateSOitem);
                }
                return checklisttemplateSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same steps as InsertManyChecklistTemplate: all items are converted, sent in
        /// one controller call, and the result is built from the returned entities, so its length
        /// can differ from the input's.
        /// </summary>
        public List<ChecklistTemplateSO> ProcessManyChecklistTemplateXML(List<ChecklistTemplateSO> items)
        {
            List<ChecklistTemplateSO> checklisttemplateSO = new List<ChecklistTemplateSO>();
            try
            {
                List<BusinessEntities.ChecklistTemplate> checklisttemplateBEList = new List<BusinessEntities.ChecklistTemplate>();
                foreach (var item in items)
                {
                    ChecklistTemplate objBE = new ChecklistTemplate();
                    TranslateChecklistTemplateServiceObjectToBusinessEntity(item, ref objBE);
                    checklisttemplateBEList.Add(objBE);
                }
                ChecklistTemplateDataController checklisttemplateLineDataController = new ChecklistTemplateDataController();
                List<BusinessEntities.ChecklistTemplate> checklisttemplatelineBEList = checklisttemplateLineDataController.ProcessManyChecklistTemplateXML(checklisttemplateBEList);
                foreach (ChecklistTemplate checkitem in checklisttemplatelineBEList)
                {
                    ChecklistTemplateSO checklisttemplateSOitem = new ChecklistTemplateSO();
                    TranslateChecklistTemplateBusinessEntityToServiceObject(checkitem, ref checklisttemplateSOitem);
                    checklisttemplateSO.Add(checklisttemplateSOitem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChecklistTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return checklisttemplateSO;
        }

        /// <summary>
        /// Copies eleven fields from entity to service object: RCount, ChecklistTemplateID, Name,
        /// Active, Flags, the four audit fields, DivisionID and ActionRequired. If either argument
        /// is null nothing is copied and the target keeps its current values.
        /// </summary>
        private void TranslateChecklistTemplateBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.ChecklistTemplate _objBE, ref ChecklistTemplateSO _objSO)
        {
            // The non-short-circuit `&` evaluates both comparisons, which is harmless here because
            // neither has side effects.
            if ((_objBE != null) & (_objSO != null))
            {
                _objSO.RCount = _objBE.RCount;
                //ChecklistTemplate
                _objSO.ChecklistTemplateID = _objBE.ChecklistTemplateID;
                _objSO.Name = _objBE.Name;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Mirrors the entity-to-service translator field for field; a field added to one
        /// translator must be added to the other, or it will be lost when data crosses the service
        /// layer in that direction.
        /// </summary>
        private void TranslateChecklistTemplateServiceObjectToBusinessEntity(ChecklistTemplateSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.ChecklistTemplate _objBE)
        {
            // When either argument is null the entity stays as constructed, which is how null
            // items in the list methods become default-valued entities.
            if ((_objBE != null) & (_objSO != null))
            {
                _objBE.RCount = _objSO.RCount;
                //ChecklistTemplate
                _objBE.ChecklistTemplateID = _objSO.ChecklistTemplateID;
                _objBE.Name = _objSO.Name;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

    }
}
