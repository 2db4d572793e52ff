/*
 * Exposes create, read, update, delete and search operations for cross standard calculation
 * templates. It translates between the service-object form (CrossStandardCalculationTemplateSO)
 * and the business entity, and passes every storage call to a newly built
 * CrossStandardCalculationTemplateDataController. Reads and search fetch entities and copy each
 * into a fresh service object. Writes go the other way, copying service objects into fresh
 * entities before handing them to the controller. The two private translate methods are the only
 * place fields are mapped, and each public method logs any exception and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields and every method builds its own data controller, so an instance
    /// carries nothing from one call to the next and calls need no particular order.
    /// </summary>
    public class CrossStandardCalculationTemplateService
    {
        /// <summary>
        /// Empty constructor; no setup is needed before any method is called.
        /// </summary>
        public CrossStandardCalculationTemplateService()
        {

        }
        #region "READ"

        /// <summary>
        /// Returns a new service object filled from the entity with the given ID. If the controller
        /// returns null, the translate step copies nothing and the caller gets a service object
        /// with default values rather than null. So a missing row cannot be detected by a null
        /// check on the result.
        /// </summary>
        public CrossStandardCalculationTemplateSO GetCrossStandardCalculationTemplateByCrossStandardCalculationTemplateID(long id)
        {
            CrossStandardCalculationTemplateSO _objSO = new CrossStandardCalculationTemplateSO();
            try
            {
                CrossStandardCalculationTemplate _objBE = new CrossStandardCalculationTemplateDataController().GetOne(id);
                TranslateCrossStandardCalculationTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // Every method here logs this same message, so the exception's stack trace, not
                // the text, shows which method failed; throw; rethrows with that original stack
                // intact.
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Maps each entity the controller returns for the given IDs into a new service object,
        /// keeping the controller's order. The result length follows what the controller yields,
        /// not the number of IDs. For example, three IDs with two matching entities give two
        /// service objects.
        /// </summary>
        public List<CrossStandardCalculationTemplateSO> GetManyCrossStandardCalculationTemplate(List<long> id)
        {
            List<CrossStandardCalculationTemplateSO> _lstSO = new List<CrossStandardCalculationTemplateSO>();
            try
            {
                CrossStandardCalculationTemplateSO _objSO = null;
                foreach (CrossStandardCalculationTemplate _objBE in new CrossStandardCalculationTemplateDataController().GetMany(id))
                {
                    // A fresh object per entity is required; reusing one instance would make every
                    // list entry the same object holding the last entity's values.
                    _objSO = new CrossStandardCalculationTemplateSO();
                    TranslateCrossStandardCalculationTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Same mapping as GetMany but over everything GetAll returns; an empty store gives an
        /// empty list, never null.
        /// </summary>
        public List<CrossStandardCalculationTemplateSO> GetAllCrossStandardCalculationTemplate()
        {
            List<CrossStandardCalculationTemplateSO> _lstSO = new List<CrossStandardCalculationTemplateSO>();
            try
            {
                CrossStandardCalculationTemplateSO _objSO = null;
                foreach (CrossStandardCalculationTemplate _objBE in new CrossStandardCalculationTemplateDataController().GetAll())
                {
                    _objSO = new CrossStandardCalculationTemplateSO();
                    TranslateCrossStandardCalculationTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        #endregion

        #region "WRITE"

        /// <summary>
        /// Copies the caller's object into a new entity and inserts it. The stored CreatedBy,
        /// CreatedOn and generated ID are then written back onto the caller's own object, and that
        /// same instance is returned.
        /// </summary>
        public CrossStandardCalculationTemplateSO InsertCrossStandardCalculationTemplate(CrossStandardCalculationTemplateSO CrossStandardCalculationTemplate)
        {
            try
            {
                CrossStandardCalculationTemplate _objInsBE = new CrossStandardCalculationTemplate();
                TranslateCrossStandardCalculationTemplateServiceObjectToBusinessEntity(CrossStandardCalculationTemplate, ref _objInsBE);
                CrossStandardCalculationTemplate _objBE = new CrossStandardCalculationTemplateDataController().InsertOne(_objInsBE);
                // Only these three values come from the inserted entity; LastUpdatedBy,
                // LastUpdatedOn and every other field keep what the caller sent.
                CrossStandardCalculationTemplate.CreatedBy = _objBE.CreatedBy;
                CrossStandardCalculationTemplate.CreatedOn = _objBE.CreatedOn;
                CrossStandardCalculationTemplate.CrossStandardCalculationTemplateID = _objBE.CrossStandardCalculationTemplateID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return CrossStandardCalculationTemplate;
        }

        /// <summary>
        /// Unlike the single insert, this returns new service objects built from the entities
        /// InsertMany yields and does not write IDs back onto the caller's objects. A null input
        /// list fails at the first foreach inside the try, so it is logged and rethrown. An empty
        /// list still reaches InsertMany.
        /// </summary>
        public List<CrossStandardCalculationTemplateSO> InsertManyCrossStandardCalculationTemplate(List<CrossStandardCalculationTemplateSO> CrossStandardCalculationTemplate)
        {
            List<CrossStandardCalculationTemplateSO> _lstSO = new List<CrossStandardCalculationTemplateSO>();
            try
            {
                List<CrossStandardCalculationTemplate> _lstInsBE = new List<CrossStandardCalculationTemplate>();
                // The whole batch is translated before the controller is called, so it receives
                // all entities in one InsertMany call.
                foreach (CrossStandardCalculationTemplateSO obj in CrossStandardCalculationTemplate)
                {
                    CrossStandardCalculationTemplate _objInsBE = new CrossStandardCalculationTemplate();
                    TranslateCrossStandardCalculationTemplateServiceObjectToBusinessEntity(obj, ref _objInsBE);
                    _lstInsBE.Add(_objInsBE);
                }
                CrossStandardCalculationTemplateSO _objSO = null;
                foreach (CrossStandardCalculationTemplate _objBE in new CrossStandardCalculationTemplateDataController().InsertMany(_lstInsBE))
                {
                    _objSO = new CrossStandardCalculationTemplateSO();
                    TranslateCrossStandardCalculationTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Sends every field of the caller's object to UpdateOne as given, including CreatedBy,
        /// CreatedOn and the last-updated fields. This method sets none of those values itself and
        /// returns nothing.
        /// </summary>
        public void UpdateCrossStandardCalculationTemplate(CrossStandardCalculationTemplateSO CrossStandardCalculationTemplate)
        {
            try
            {
                CrossStandardCalculationTemplate _objUpdBE = new CrossStandardCalculationTemplate();
                TranslateCrossStandardCalculationTemplateServiceObjectToBusinessEntity(CrossStandardCalculationTemplate, ref _objUpdBE);
                new CrossStandardCalculationTemplateDataController().UpdateOne(_objUpdBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the full list first, then makes a single UpdateMany call; callers get no
        /// refreshed values back.
        /// </summary>
        public void UpdateManyCrossStandardCalculationTemplate(List<CrossStandardCalculationTemplateSO> CrossStandardCalculationTemplate)
        {
            try
            {
                List<CrossStandardCalculationTemplate> _lstUpdBE = new List<CrossStandardCalculationTemplate>();
                foreach (CrossStandardCalculationTemplateSO obj in CrossStandardCalculationTemplate)
                {
                    CrossStandardCalculationTemplate _objUpdBE = new CrossStandardCalculationTemplate();
                    TranslateCrossStandardCalculationTemplateServiceObjectToBusinessEntity(obj, ref _objUpdBE);
                    _lstUpdBE.Add(_objUpdBE);
                }
                new CrossStandardCalculationTemplateDataController().UpdateMany(_lstUpdBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a complete entity from the service object, not just its ID, and passes it to
        /// DeleteOne, which decides which fields identify the row.
        /// </summary>
        public void DeleteCrossStandardCalculationTemplate(CrossStandardCalculationTemplateSO CrossStandardCalculationTemplate)
        {
            try
            {
                CrossStandardCalculationTemplate _objDelBE = new CrossStandardCalculationTemplate();
                TranslateCrossStandardCalculationTemplateServiceObjectToBusinessEntity(CrossStandardCalculationTemplate, ref _objDelBE);
                new CrossStandardCalculationTemplateDataController().DeleteOne(_objDelBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same batch pattern as UpdateMany: translate every item, then one DeleteMany call with
        /// the whole list.
        /// </summary>
        public void DeleteManyCrossStandardCalculationTemplate(List<CrossStandardCalculationTemplateSO> CrossStandardCalculationTemplate)
        {
            try
            {
                List<CrossStandardCalculationTemplate> _lstDelBE = new List<CrossStandardCalculationTemplate>();
                foreach (CrossStandardCalculationTemplateSO obj in CrossStandardCalculationTemplate)
                {
                    CrossStandardCalculationTemplate _objDelBE = new CrossStandardCalculationTemplate();
                    TranslateCrossStandardCalculationTemplateServiceObjectToBusinessEntity(obj, ref _objDelBE);
                    _lstDelBE.Add(_objDelBE);
                }
                new CrossStandardCalculationTemplateDataController().DeleteMany(_lstDelBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Passes the search parameter unchanged to the controller's Search and maps each returned
        /// entity into a new service object. The list is returned from inside the try, so an
        /// exception is the only other way out.
        /// </summary>
        public List<CrossStandardCalculationTemplateSO> CrossStandardCalculationTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<CrossStandardCalculationTemplateSO> _searchResult = new List<CrossStandardCalculationTemplateSO>();
                foreach (CrossStandardCalculationTemplate _objBE in new CrossStandardCalculationTemplateDataController().Search(parameter))
                {
                    CrossStandardCalculationTemplateSO _objSO = new CrossStandardCalculationTemplateSO();
                    TranslateCrossStandardCalculationTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _searchResult.Add(_objSO);
                }
                return _searchResult;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region "Translate Methods"

        /// <summary>
        /// Convert BE objects that is coming from Business Logic layer to service objects that is Going to UI layer
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateCrossStandardCalculationTemplateBusinessEntityToServiceObject(CrossStandardCalculationTemplate _objBE, ref CrossStandardCalculationTemplateSO _objSO)
        {
            // If either object is null, nothing is copied and no error is raised, which is why a
            // missing entity yields a default-valued service object. The target object is filled
            // in place and is never replaced.
            if (_objBE != null && _objSO != null)
            {
                // RCount is copied like any row field, in both directions.
                _objSO.RCount = _objBE.RCount;
                _objSO.CrossStandardCalculationTemplateID = _objBE.CrossStandardCalculationTemplateID;
                _objSO.TemplateName = _objBE.TemplateName;
                _objSO.DependentSchemeID = _objBE.DependentSchemeID;
                _objSO.JobID = _objBE.JobID;
                _objSO.SourceCrossStandardCalculationTemplateID = _objBE.SourceCrossStandardCalculationTemplateID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            }
        }

        /// <summary>
        /// Convert Service Objects that arrive from UI layer to BusinessEntity to BusinessLogic Layer
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateCrossStandardCalculationTemplateServiceObjectToBusinessEntity(CrossStandardCalculationTemplateSO _objSO, ref CrossStandardCalculationTemplate _objBE)
        {
            // Follows the same null rule as the other direction. A field added to one translate
            // method but not the other will be lost when a record goes out through a read and
            // comes back through an update.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.CrossStandardCalculationTemplateID = _objSO.CrossStandardCalculationTemplateID;
                _objBE.TemplateName = _objSO.TemplateName;
                _objBE.DependentSchemeID = _objSO.DependentSchemeID;
                _objBE.JobID = _objSO.JobID;
                _objBE.SourceCrossStandardCalculationTemplateID = _objSO.SourceCrossStandardCalculationTemplateID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            }
        }

        #endregion
        #endregion
    }
}
