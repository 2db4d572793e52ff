/*
 * Converts between the MasterConfigMappingSO service objects that callers use and the
 * MasterConfigMapping business entities that MasterConfigMappingDataController works on. Every
 * public operation follows the same path. It creates a new data controller, translates each input
 * object into an entity, makes a single controller call, and translates any returned entities back
 * into service objects. The class has no fields, so calls share no state and can run in any order.
 * Each operation catches any exception, logs it through BVLogger and rethrows it with a bare
 * throw, which keeps the original stack trace.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// There are no fields or constructor, so any instance serves any request, and each method
    /// builds its own controller and result.
    /// </summary>
    public class MasterConfigMappingService
    {
        /// <summary>
        /// Method to get one MasterConfigMapping request
        /// </summary>
        /// <param name="id">id parameter</param>
        /// <returns>returns MasterConfigMapping information</returns>
        public MasterConfigMappingSO GetMasterConfigMappingBySource(string id)
        {
            // The result is created before the lookup. If GetOne returns null, the translator
            // copies nothing and the caller gets a service object holding only default values, not
            // null.
            MasterConfigMappingSO returnObject = new MasterConfigMappingSO();
            try
            {
                MasterConfigMappingDataController objDC = new MasterConfigMappingDataController();
                // The id string goes unchanged to GetOne. This method does no check or formatting
                // of its own.
                MasterConfigMapping objBE = objDC.GetOne(id);
                TranslateMasterConfigMappingBusinessEntityToServiceObject(objBE, ref returnObject);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the caught exception unchanged after logging. On failure
                // the return below is never reached and the caller never sees a partly filled
                // object.
                throw;
            }
            return returnObject;
        }

        /// <summary>
        /// Method to get many MasterConfigMapping request
        /// </summary>
        /// <param name="id">ids</param>
        /// <returns>returns MasterConfigMapping information</returns>
        public List<MasterConfigMappingSO> GetManyMasterConfigMapping(List<string> id)
        {
            // Because the list is created up front, an empty controller result gives the caller an
            // empty list, not null.
            List<MasterConfigMappingSO> returnManyObject = new List<MasterConfigMappingSO>();
            try
            {
                MasterConfigMappingDataController objDC = new MasterConfigMappingDataController();
                // The id list is handed to GetMany as one call, so all ids are resolved in a
                // single controller request.
                List<MasterConfigMapping> objBE = objDC.GetMany(id);
                // Each entity gets its own new service object, and the output keeps the
                // controller's order. A null entry in the list would give a default-valued service
                // object, since the translator skips null sources.
                foreach (MasterConfigMapping ReportDetailObjectBE in objBE)
                {
                    MasterConfigMappingSO ReportDetailObject = new MasterConfigMappingSO();
                    TranslateMasterConfigMappingBusinessEntityToServiceObject(ReportDetailObjectBE, ref ReportDetailObject);
                    returnManyObject.Add(ReportDetailObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnManyObject;
        }

        /// <summary>
        /// Get all many MasterConfigMapping
        /// </summary>
        /// <returns>Returns All MasterConfigMapping </returns>
        public List<MasterConfigMappingSO> GetAllMasterConfigMapping()
        {
            List<MasterConfigMappingSO> returnManyObject = new List<MasterConfigMappingSO>();
            try
            {
                // GetAll takes no filter, so every entity the controller returns becomes one
                // service object in the result.
                MasterConfigMappingDataController objDC = new MasterConfigMappingDataController();
                List<MasterConfigMapping> objBE = objDC.GetAll();
                foreach (MasterConfigMapping ReportDetailObjectBE in objBE)
                {
                    MasterConfigMappingSO ReportDetailObject = new MasterConfigMappingSO();
                    TranslateMasterConfigMappingBusinessEntityToServiceObject(ReportDetailObjectBE, ref ReportDetailObject);
                    returnManyObject.Add(ReportDetailObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnManyObject;
        }

        /// <summary>
        /// Get many MasterConfigMapping by ids for a field
        /// </summary>
        /// <returns>Returns matching MasterConfigMapping </returns>
        public List<MasterConfigMappingSO> GetManyMasterConfigMappingByIDs(List<string> ids, string fieldName)
        {
            List<MasterConfigMappingSO> returnManyObject = new List<MasterConfigMappingSO>();
            try
            {
                MasterConfigMappingDataController objDC = new MasterConfigMappingDataController();
                // The ids are packed into one string by HelperMethods.XMLStringBuilder, using the
                // element names passed here. That string and fieldName go to GetManyByIDs in a
                // single call, and this method adds no id matching of its own.
                string xmlString = HelperMethods.XMLStringBuilder("MasterConfigMapping", "ID", ids);
                // fieldName is passed through unchanged. Which column the ids are compared against
                // is up to the controller.
                List<MasterConfigMapping> objBE = objDC.GetManyByIDs(xmlString, fieldName);
                foreach (MasterConfigMapping ReportDetailObjectBE in objBE)
                {
                    MasterConfigMappingSO ReportDetailObject = new MasterConfigMappingSO();
                    TranslateMasterConfigMappingBusinessEntityToServiceObject(ReportDetailObjectBE, ref ReportDetailObject);
                    returnManyObject.Add(ReportDetailObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnManyObject;
        }

        /// <summary>
        /// Method to insert one MasterConfigMapping request
        /// </summary>
        /// <param name="MasterConfigMapping">MasterConfigMapping parameter</param>
        /// <returns>returns updated MasterConfigMapping information</returns>
        public MasterConfigMappingSO InsertMasterConfigMapping(MasterConfigMappingSO MasterConfigMapping)
        {
            try
            {
                //Set Business Entity Object
                MasterConfigMapping _objBE = new MasterConfigMapping();
                // The incoming service object is copied into a fresh entity, so the controller
                // works on its own object and not on the caller's.
                TranslateMasterConfigMappingServiceObjectToBusinessEntity(MasterConfigMapping, ref _objBE);

                //InsertOne Object
                MasterConfigMappingDataController objDC = new MasterConfigMappingDataController();
                // InsertOne returns an entity, and only part of it is read back below.
                MasterConfigMapping returnObject = objDC.InsertOne(_objBE);

                //Set Response Service Object
                MasterConfigMapping.CreatedBy = returnObject.CreatedBy;
                MasterConfigMapping.CreatedOn = returnObject.CreatedOn;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return MasterConfigMapping;
        }

        /// <summary>
        /// Method to insert many MasterConfigMapping request
        /// </summary>
        /// <param name="MasterConfigMapping">MasterConfigMapping parameter</param>
        /// <returns>returns updated MasterConfigMapping information</returns>
        public List<MasterConfigMappingSO> InsertManyMasterConfigMapping(List<MasterConfigMappingSO> MasterConfigMapping)
        {
            List<MasterConfigMappingSO> returnManyObject = new List<MasterConfigMappingSO>();
            try
            {
                //Set Business Entity Object
                List<MasterConfigMapping> _objBE = new List<MasterConfigMapping>();
                // All inputs are translated before the controller is called, so a failure here
                // happens before any insert is attempted.
                foreach (MasterConfigMappingSO ReportDetailObject in MasterConfigMapping)
                {
                    MasterConfigMapping ReportDetailObjectBE = new MasterConfigMapping();
                    TranslateMasterConfigMappingServiceObjectToBusinessEntity(ReportDetailObject, ref ReportDetailObjectBE);
                    _objBE.Add(ReportDetailObjectBE);
                }

                //InsertMany Objects
                MasterConfigMappingDataController objDC = new MasterConfigMappingDataController();
                // InsertMany gets the whole list at once. The entities it returns become the
                // source of the response.
                List<MasterConfigMapping> returnObjectBE = objDC.InsertMany(_objBE);

                //Set Response Service Object
                foreach (MasterConfigMapping ReportDetailObjectBE in returnObjectBE)
                {
                    MasterConfigMappingSO ReportDetailObject = new MasterConfigMappingSO();
                    TranslateMasterConfigMappingBusinessEntityToServiceObject(ReportDetailObjectBE, ref ReportDetailObject);
                    returnManyObject.Add(ReportDetailObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnManyObject;
        }

        /// <summary>
        /// Method to update one MasterConfigMapping request
        /// </summary>
        /// <param name="MasterConfigMapping">MasterConfigMapping parameter</param>
        public void UpdateMasterConfigMapping(MasterConfigMappingSO MasterConfigMapping)
        {
            try
            {
                // All twelve properties, including the audit fields, are copied into the entity
                // that UpdateOne receives.
                MasterConfigMapping _objBE = new MasterConfigMapping();
                TranslateMasterConfigMappingServiceObjectToBusinessEntity(MasterConfigMapping, ref _objBE);

                MasterConfigMappingDataController objDC = new MasterConfigMappingDataController();
                // Nothing comes back from UpdateOne, so the caller's object is not refreshed with
                // any values set during the update.
                objDC.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to update many MasterConfigMapping request
        /// </summary>
        /// <param name="MasterConfigMapping">MasterConfigMapping parameter</param>
        public void UpdateManyMasterConfigMapping(List<MasterConfigMappingSO> MasterConfigMapping)
        {
            try
            {
                //Set Business Entity Object
                List<MasterConfigMapping> _objBE = new List<MasterConfigMapping>();
                // Every item is translated first, so UpdateMany gets one list holding every
                // change.
                foreach (MasterConfigMappingSO ReportDetailObject in MasterConfigMapping)
                {
                    MasterConfigMapping ReportDetailObjectBE = new MasterConfigMapping();
                    TranslateMasterConfigMappingServiceObjectToBusinessEntity(ReportDetailObject, ref ReportDetailObjectBE);
                    _objBE.Add(ReportDetailObjectBE);
                }

                MasterConfigMappingDataController objDC = new MasterConfigMappingDataController();
                // The update is one controller call. This method does not split the list or retry.
                objDC.UpdateMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to delete one MasterConfigMapping request
        /// </summary>
        /// <param name="MasterConfigMapping">MasterConfigMapping parameter</param>
        public void DeleteMasterConfigMapping(MasterConfigMappingSO MasterConfigMapping)
        {
            try
            {
                // The whole service object is translated, not just a key, so DeleteOne gets every
                // property the caller set.
                MasterConfigMapping _objBE = new MasterConfigMapping();
                TranslateMasterConfigMappingServiceObjectToBusinessEntity(MasterConfigMapping, ref _objBE);

                MasterConfigMappingDataController objDC = new MasterConfigMappingDataController();
                // There is no return value. Success is shown only by the absence of an exception.
                objDC.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to delete many MasterConfigMapping request
        /// </summary>
        /// <param name="MasterConfigMapping">MasterConfigMapping parameter</param>
        public void DeleteManyMasterConfigMapping(List<MasterConfigMappingSO> MasterConfigMapping)
        {
            try
            {
                //Set Business Entity Object
                List<MasterConfigMapping> _objBE = new List<MasterConfigMapping>();
                // The same translation as the many-update builds the list for DeleteMany, one
                // entity per input item, in input order.
                foreach (MasterConfigMappingSO ReportDetailObject in MasterConfigMapping)
                {
                    MasterConfigMapping ReportDetailObjectBE = new MasterConfigMapping();
                    TranslateMasterConfigMappingServiceObjectToBusinessEntity(ReportDetailObject, ref ReportDetailObjectBE);
                    _objBE.Add(ReportDetailObjectBE);
                }

                MasterConfigMappingDataController objDC = new MasterConfigMappingDataController();
                // All deletions go through one DeleteMany call.
                objDC.DeleteMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to search MasterConfigMapping for a parameter
        /// </summary>
        /// <param name="parameter">Object containing parameters with comparison operator and logical 
        /// next operator to be used in search stored procedure as where conditions</param>
        /// <returns>matching MasterConfigMapping</returns>
        public List<MasterConfigMappingSO> MasterConfigMappingSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Here the controller and the result list are created inside the try block, and
                // the return also happens inside it. A failure in the search or in translation
                // still goes to the shared log-and-rethrow handler.
                MasterConfigMappingDataController objDC = new MasterConfigMappingDataController();
                List<MasterConfigMappingSO> returnManyObject = new List<MasterConfigMappingSO>();
                // The search parameter goes unchanged to Search, which applies its comparison and
                // logical operators. No filtering is done here.
                List<MasterConfigMapping> objBE = objDC.Search(parameter);
                foreach (MasterConfigMapping ReportDetailObjectBE in objBE)
                {
                    MasterConfigMappingSO ReportDetailObject = new MasterConfigMappingSO();
                    TranslateMasterConfigMappingBusinessEntityToServiceObject(ReportDetailObjectBE, ref ReportDetailObject);
                    returnManyObject.Add(ReportDetailObject);
                }
                return returnManyObject;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to insert xml string data
        /// </summary>
        /// <param name="items">items</param>
        public List<MasterConfigMappingSO> ProcessManyMasterConfigMappingXML(List<MasterConfigMappingSO> items)
        {
            List<MasterConfigMappingSO> returnManyObject = new List<MasterConfigMappingSO>();
            try
            {
                List<MasterConfigMapping> objBEMany = new List<MasterConfigMapping>();
                // The same per-item translation as the insert and update paths builds the entity
                // list for the controller.
                foreach (MasterConfigMappingSO item in items)
                {
                    MasterConfigMapping objBE = new MasterConfigMapping();
                    TranslateMasterConfigMappingServiceObjectToBusinessEntity(item, ref objBE);
                    objBEMany.Add(objBE);
                }

                //Process Many Objects
                MasterConfigMappingDataController objDC = new MasterConfigMappingDataController();
                // The controller gets the full entity list. The entities it returns, which may
                // differ in number or content from the input, alone make up the response.
                List<MasterConfigMapping> objBEManyReturn = objDC.ProcessManyMasterConfigMappingXML(objBEMany);

                //Set Response Service Object
                foreach (MasterConfigMapping ReportDetailObjectBE in objBEManyReturn)
                {
                    MasterConfigMappingSO ReportDetailObject = new MasterConfigMappingSO();
                    TranslateMasterConfigMappingBusinessEntityToServiceObject(ReportDetailObjectBE, ref ReportDetailObject);
                    returnManyObject.Add(ReportDetailObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnManyObject;
        }

        /// <summary>
        /// Method to translate MasterConfigMapping Bussiness Entity to Service Object
        /// </summary>
        /// <param name="_objBE">MasterConfigMapping Business Entity</param>
        /// <param name="_objSO">MasterConfigMapping Service Object</param>
        public void TranslateMasterConfigMappingBusinessEntityToServiceObject(MasterConfigMapping _objBE, ref MasterConfigMappingSO _objSO)
        {
            // If either argument is null, nothing is copied and the target keeps its existing
            // values. Every caller passes a freshly created target, so in practice only a null
            // source is skipped. The ref parameter is never reassigned, so the caller's variable
            // still refers to the object it passed in.
            if (_objBE != null && _objSO != null)
            {
                // Exactly twelve properties are copied one to one with no conversion or
                // defaulting, and the list must match the reverse translator below. A property
                // left out here would silently come back with its default value in every read and
                // search result.
                _objSO.RCount = _objBE.RCount;
                _objSO.Source = _objBE.Source;
                _objSO.SourceID = _objBE.SourceID;
                _objSO.Target = _objBE.Target;
                _objSO.TargetID = _objBE.TargetID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                // The audit fields CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn are
                // copied as stored, so the caller sees whatever the controller returned.
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                // ActionRequired is carried across like the other values, with no check on it
                // here.
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Method to translate MasterConfigMapping Service Object to Bussiness Entity
        /// </summary>
        /// <param name="_objBE">MasterConfigMapping Business Entity</param>
        /// <param name="_objSO">MasterConfigMapping Service Object</param>
        public void TranslateMasterConfigMappingServiceObjectToBusinessEntity(MasterConfigMappingSO _objSO, ref MasterConfigMapping _objBE)
        {
            // This mirrors the guard above. A null source or target makes this a no-op, which
            // would pass an entity with default values on to the controller.
            if (_objBE != null && _objSO != null)
            {
                // The same twelve properties are copied in the opposite direction. A property
                // added to one translator must be added to the other, or it is lost on the insert,
                // update, delete or processing paths.
                _objBE.RCount = _objSO.RCount;
                _objBE.Source = _objSO.Source;
                _objBE.SourceID = _objSO.SourceID;
                _objBE.Target = _objSO.Target;
                _objBE.TargetID = _objSO.TargetID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                // The caller supplies the audit values such as CreatedBy and CreatedOn, and they
                // go to the controller as given. Only the single insert reads CreatedBy and
                // CreatedOn back afterwards.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
