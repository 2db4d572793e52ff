/*
 * Moves sample template configuration filter records between service objects and business
 * entities, and sends each read, insert, update, delete and search call through a
 * SampleTemplateConfigurationFilterDataController that the method creates itself. Read paths fetch
 * entities and copy each into a new service object with the entity-to-service translator. Write
 * paths build new entities from the incoming service objects with the reverse translator before
 * passing them to the controller. Each public method logs any exception through BVLogger with the
 * same message and then rethrows it. Nothing is kept between calls.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls; all persistence goes through
    /// the data controller, and all shape conversion goes through the two private translators at
    /// the end of the class.
    /// </summary>
    public class SampleTemplateConfigurationFilterService
    {
        /// <summary>
        /// The service object is created before the lookup, so callers never get null from this
        /// method. If GetOne returns null, the translator's null guard skips every copy and the
        /// caller gets a default-constructed object, for example with a
        /// SampleTemplateConfigurationFilterID of 0 instead of the requested id.
        /// </summary>
        public SampleTemplateConfigurationFilterSO GetSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterID(int id)
        {
            SampleTemplateConfigurationFilterSO objectSO = new SampleTemplateConfigurationFilterSO();
            try
            {
                SampleTemplateConfigurationFilter sampleTemplateConfigurationFilterObjectBE = new SampleTemplateConfigurationFilterDataController().GetOne(id);
                // Fills objectSO in place; the ref only lets the translator reach the same
                // instance that is returned below.
                TranslateSampleTemplateConfigurationFilterBusinessEntityToServiceObject(sampleTemplateConfigurationFilterObjectBE, ref objectSO);
            }
            catch (Exception ex)
            {
                // The log message is the same in every method of this class, so the exception
                // itself is the only clue to which operation failed.
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace, so callers see where the failure
                // started rather than this catch block.
                throw;
            }
            return objectSO;
        }
        /// <summary>
        /// Builds one service object for each entity the controller returns, in the controller's
        /// order. The result can be shorter than the id list when some ids match no row. An empty
        /// result gives an empty list, not null.
        /// </summary>
        public List<SampleTemplateConfigurationFilterSO> GetManySampleTemplateConfigurationFilter(List<int> id)
        {
            List<SampleTemplateConfigurationFilterSO> objListSampleTemplateConfigurationFilterSO = new List<SampleTemplateConfigurationFilterSO>();
            try
            {
                List<SampleTemplateConfigurationFilter> objListSampleTemplateConfigurationFilter = new SampleTemplateConfigurationFilterDataController().GetMany(id);
                // Each entity gets its own new service object, so no two entries in the result
                // share an instance.
                foreach (SampleTemplateConfigurationFilter objSampleTemplateConfigurationFilter in objListSampleTemplateConfigurationFilter)
                {
                    SampleTemplateConfigurationFilterSO objectSO = new SampleTemplateConfigurationFilterSO();
                    TranslateSampleTemplateConfigurationFilterBusinessEntityToServiceObject(objSampleTemplateConfigurationFilter, ref objectSO);
                    objListSampleTemplateConfigurationFilterSO.Add(objectSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objListSampleTemplateConfigurationFilterSO;
        }
        /// <summary>
        /// Same conversion loop as GetManySampleTemplateConfigurationFilter, but over every row the
        /// controller's GetAll yields, with no filtering done here.
        /// </summary>
        public List<SampleTemplateConfigurationFilterSO> GetAllSampleTemplateConfigurationFilter()
        {
            List<SampleTemplateConfigurationFilterSO> objListSampleTemplateConfigurationFilterSO = new List<SampleTemplateConfigurationFilterSO>();
            try
            {
                List<SampleTemplateConfigurationFilter> objListSampleTemplateConfigurationFilter = new SampleTemplateConfigurationFilterDataController().GetAll();
                foreach (SampleTemplateConfigurationFilter objSampleTemplateConfigurationFilter in objListSampleTemplateConfigurationFilter)
                {
                    SampleTemplateConfigurationFilterSO objectSO = new SampleTemplateConfigurationFilterSO();
                    TranslateSampleTemplateConfigurationFilterBusinessEntityToServiceObject(objSampleTemplateConfigurationFilter, ref objectSO);
                    objListSampleTemplateConfigurationFilterSO.Add(objectSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objListSampleTemplateConfigurationFilterSO;
        }
        /// <summary>
        /// Returns the caller's own object after changing it, not a new one. Only CreatedBy,
        /// CreatedOn and the new SampleTemplateConfigurationFilterID are copied back from the
        /// inserted entity. Any other value the controller sets during the insert, such as
        /// LastUpdatedOn, does not reach the returned object.
        /// </summary>
        public SampleTemplateConfigurationFilterSO InsertSampleTemplateConfigurationFilter(SampleTemplateConfigurationFilterSO sampleTemplateConfigurationFilter)
        {
            try
            {
                SampleTemplateConfigurationFilter objObjectBE = new SampleTemplateConfigurationFilter();
                // objObjectBE is a fresh entity, so every field, including any ID or creation
                // values the caller sent, comes from the service object.
                TranslateSampleTemplateConfigurationFilterServiceObjectToBusinessEntity(sampleTemplateConfigurationFilter, ref objObjectBE);
                SampleTemplateConfigurationFilter objSampleTemplateConfigurationFilter = new SampleTemplateConfigurationFilterDataController().InsertOne(objObjectBE);
                sampleTemplateConfigurationFilter.CreatedBy = objSampleTemplateConfigurationFilter.CreatedBy;
                sampleTemplateConfigurationFilter.CreatedOn = objSampleTemplateConfigurationFilter.CreatedOn;
                // After this copy the caller can use the same object for later update or delete
                // calls, because it now carries the stored ID.
                sampleTemplateConfigurationFilter.SampleTemplateConfigurationFilterID = objSampleTemplateConfigurationFilter.SampleTemplateConfigurationFilterID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return sampleTemplateConfigurationFilter;
        }
        /// <summary>
        /// Unlike the single insert, this returns new service objects built from the entities the
        /// controller hands back, with every field copied. The caller's input objects are left as
        /// they were, so callers must use the returned list to see generated IDs.
        /// </summary>
        public List<SampleTemplateConfigurationFilterSO> InsertManySampleTemplateConfigurationFilter(List<SampleTemplateConfigurationFilterSO> sampleTemplateConfigurationFilter)
        {
            List<SampleTemplateConfigurationFilterSO> objListSampleTemplateConfigurationFilterSO = new List<SampleTemplateConfigurationFilterSO>();
            try
            {
                List<SampleTemplateConfigurationFilter> objListObjectBE = new List<SampleTemplateConfigurationFilter>();
                // All inputs are converted before the controller is called once, so the whole
                // batch reaches InsertMany in one call.
                foreach (SampleTemplateConfigurationFilterSO item in sampleTemplateConfigurationFilter)
                {
                    SampleTemplateConfigurationFilter objObjectBE = new SampleTemplateConfigurationFilter();
                    TranslateSampleTemplateConfigurationFilterServiceObjectToBusinessEntity(item, ref objObjectBE);
                    objListObjectBE.Add(objObjectBE);
                }
                List<SampleTemplateConfigurationFilter> objListSampleTemplateConfigurationFilter = new SampleTemplateConfigurationFilterDataController().InsertMany(objListObjectBE);
                // The result follows the controller's returned list, so its length and order are
                // whatever InsertMany yields.
                foreach (SampleTemplateConfigurationFilter objSampleTemplateConfigurationFilter in objListSampleTemplateConfigurationFilter)
                {
                    SampleTemplateConfigurationFilterSO objectSO = new SampleTemplateConfigurationFilterSO();
                    TranslateSampleTemplateConfigurationFilterBusinessEntityToServiceObject(objSampleTemplateConfigurationFilter, ref objectSO);
                    objListSampleTemplateConfigurationFilterSO.Add(objectSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objListSampleTemplateConfigurationFilterSO;
        }
        /// <summary>
        /// The entity sent to UpdateOne carries every field of the caller's object, including
        /// RCount and the creation fields, so stale values on the service object go to the
        /// controller as they are. Nothing is returned, and the caller's object is not refreshed
        /// from the store.
        /// </summary>
        public void UpdateSampleTemplateConfigurationFilter(SampleTemplateConfigurationFilterSO sampleTemplateConfigurationFilter)
        {
            try
            {
                SampleTemplateConfigurationFilter objObjectBE = new SampleTemplateConfigurationFilter();
                TranslateSampleTemplateConfigurationFilterServiceObjectToBusinessEntity(sampleTemplateConfigurationFilter, ref objObjectBE);
                new SampleTemplateConfigurationFilterDataController().UpdateOne(objObjectBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Converts the whole list first, then makes one UpdateMany call; an empty input list still
        /// reaches the controller as an empty list.
        /// </summary>
        public void UpdateManySampleTemplateConfigurationFilter(List<SampleTemplateConfigurationFilterSO> sampleTemplateConfigurationFilter)
        {
            try
            {
                List<SampleTemplateConfigurationFilter> objListObjectBE = new List<SampleTemplateConfigurationFilter>();
                foreach (SampleTemplateConfigurationFilterSO item in sampleTemplateConfigurationFilter)
                {
                    SampleTemplateConfigurationFilter objObjectBE = new SampleTemplateConfigurationFilter();
                    TranslateSampleTemplateConfigurationFilterServiceObjectToBusinessEntity(item, ref objObjectBE);
                    objListObjectBE.Add(objObjectBE);
                }
                new SampleTemplateConfigurationFilterDataController().UpdateMany(objListObjectBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// A full entity is built from the service object, not just its ID, so what DeleteOne
        /// matches on depends on the controller. The caller's object is not changed.
        /// </summary>
        public void DeleteSampleTemplateConfigurationFilter(SampleTemplateConfigurationFilterSO sampleTemplateConfigurationFilter)
        {
            try
            {
                SampleTemplateConfigurationFilter objObjectBE = new SampleTemplateConfigurationFilter();
                TranslateSampleTemplateConfigurationFilterServiceObjectToBusinessEntity(sampleTemplateConfigurationFilter, ref objObjectBE);
                new SampleTemplateConfigurationFilterDataController().DeleteOne(objObjectBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Same batch pattern as UpdateManySampleTemplateConfigurationFilter: translate every item,
        /// then make one DeleteMany call with the full list.
        /// </summary>
        public void DeleteManySampleTemplateConfigurationFilter(List<SampleTemplateConfigurationFilterSO> sampleTemplateConfigurationFilter)
        {
            try
            {
                List<SampleTemplateConfigurationFilter> objListObjectBE = new List<SampleTemplateConfigurationFilter>();
                foreach (SampleTemplateConfigurationFilterSO item in sampleTemplateConfigurationFilter)
                {
                    SampleTemplateConfigurationFilter objObjectBE = new SampleTemplateConfigurationFilter();
                    TranslateSampleTemplateConfigurationFilterServiceObjectToBusinessEntity(item, ref objObjectBE);
                    objListObjectBE.Add(objObjectBE);
                }
                new SampleTemplateConfigurationFilterDataController().DeleteMany(objListObjectBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The WCFSearchParameter is passed to the controller's Search as it is; this layer only
        /// converts the matching entities. The list is built and returned inside the try, but error
        /// handling matches the other methods: log, then rethrow.
        /// </summary>
        public List<SampleTemplateConfigurationFilterSO> SampleTemplateConfigurationFilterSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SampleTemplateConfigurationFilterSO> objListSampleTemplateConfigurationFilterSO = new List<SampleTemplateConfigurationFilterSO>();
                List<SampleTemplateConfigurationFilter> objListSampleTemplateConfigurationFilter = new SampleTemplateConfigurationFilterDataController().Search(parameter);
                foreach (SampleTemplateConfigurationFilter objSampleTemplateConfigurationFilter in objListSampleTemplateConfigurationFilter)
                {
                    SampleTemplateConfigurationFilterSO objectSO = new SampleTemplateConfigurationFilterSO();
                    TranslateSampleTemplateConfigurationFilterBusinessEntityToServiceObject(objSampleTemplateConfigurationFilter, ref objectSO);
                    objListSampleTemplateConfigurationFilterSO.Add(objectSO);
                }
                return objListSampleTemplateConfigurationFilterSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Copies every entity field onto the service object, including RCount and the audit
        /// fields. If either argument is null, it does nothing and leaves the target as it was,
        /// which is why a missing row turns into a default object instead of an exception.
        /// </summary>
        private void TranslateSampleTemplateConfigurationFilterBusinessEntityToServiceObject(SampleTemplateConfigurationFilter _objBE, ref SampleTemplateConfigurationFilterSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // Any field added to both types has to be added here and in the reverse
                // translator, or it will silently drop out on one direction of the round trip.
                _objSO.RCount = _objBE.RCount;
                _objSO.SampleTemplateConfigurationFilterID = _objBE.SampleTemplateConfigurationFilterID;
                _objSO.SampleTemplateConfigurationID = _objBE.SampleTemplateConfigurationID;
                _objSO.Category = _objBE.Category;
                _objSO.Field = _objBE.Field;
                _objSO.Operator = _objBE.Operator;
                _objSO.Value = _objBE.Value;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.AndOr = _objBE.AndOr;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Flags = _objBE.Flags;
                _objSO.Active = _objBE.Active;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
            }
        }
        /// <summary>
        /// Mirror of the entity-to-service translator, with the same field list in the same order.
        /// Every write path builds a brand-new entity and fills it here, so fields missing from
        /// this list reach the controller with the entity's default values.
        /// </summary>
        private void TranslateSampleTemplateConfigurationFilterServiceObjectToBusinessEntity(SampleTemplateConfigurationFilterSO _objSO, ref SampleTemplateConfigurationFilter _objBE)
        {
            // A null service object leaves the new entity at its defaults, and that default entity
            // is still passed to the controller by the insert, update and delete paths.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SampleTemplateConfigurationFilterID = _objSO.SampleTemplateConfigurationFilterID;
                _objBE.SampleTemplateConfigurationID = _objSO.SampleTemplateConfigurationID;
                _objBE.Category = _objSO.Category;
                _objBE.Field = _objSO.Field;
                _objBE.Operator = _objSO.Operator;
                _objBE.Value = _objSO.Value;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.AndOr = _objSO.AndOr;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
            }
        }
    }
}
