namespace BraveNor.LIMS.ServicesLibrary
{
    using BraveNor.LIMS.ServiceObjects;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.BusinessLogic;
    using System.Collections.Generic;
    using System;
    using BraveNor.Utilities;

    /// <summary>
    /// NormaliseSetService class contains all the WCF method to perform basic operations with NormaliseSet BO
    /// </summary>
    public class NormaliseSetService
    {
        /// <summary>
        /// To get the selected normaliseSet
        /// </summary>
        /// <param name="id">id of the normaliseSet</param>
        /// <returns>normaliseSetSO</returns>
        public NormaliseSetSO GetNormaliseSetByID(int id)
        {
            // Callers get an empty object rather than null; a null entity from GetOne would throw
            // in the translator and be logged.
            NormaliseSetSO normaliseSetSO = new NormaliseSetSO();
            try
            {
                // Get the normaliseSet by normaliseSet Id
                NormaliseSet normaliseSet = new NormaliseSetDataController().GetOne(id);

                // Transform BL to SL object
                TranslateLabsectionBOToSO(ref normaliseSet, ref normaliseSetSO);
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }

            // returning object
            return normaliseSetSO;
        }

        /// <summary>
        /// To get many normaliseSets based on the normaliseSet ids
        /// </summary>
        /// <param name="id">normaliseSet ids</param>
        /// <returns>list of normaliseSets</returns>
        public List<NormaliseSetSO> GetManyNormaliseSet(List<int> id)
        {
            // An empty id list or no matches yields an empty list, not null.
            List<NormaliseSetSO> normaliseSetSOList = new List<NormaliseSetSO>();
            try
            {
                // Get normaliseSets
                List<NormaliseSet> normaliseSets = new NormaliseSetDataController().GetMany(id);

                // Back loop for persistance dependency
                foreach (NormaliseSet normaliseSetItem in normaliseSets)
                {
                    // The loop variable is copied so it can be passed by ref.
                    NormaliseSet normaliseSet = normaliseSetItem;

                    // Creating new object for iteration
                    NormaliseSetSO normaliseSetSO = new NormaliseSetSO();

                    // Transform BL to SL object
                    TranslateLabsectionBOToSO(ref normaliseSet, ref normaliseSetSO);

                    // The order follows the data controller, not the requested ids.
                    normaliseSetSOList.Add(normaliseSetSO);
                }

                // returning object
                return normaliseSetSOList;
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The exception is logged and then rethrown unchanged.
                throw;
            }
        }

        /// <summary>
        /// To get all normaliseSets
        /// </summary>
        /// <returns>list of normaliseSets</returns>
        public List<NormaliseSetSO> GetAllNormaliseSet()
        {
            // An empty table gives an empty list.
            List<NormaliseSetSO> normaliseSetSOList = new List<NormaliseSetSO>();
            try
            {
                // Get normaliseSets
                List<NormaliseSet> normaliseSets = new NormaliseSetDataController().GetAll();

                // Back loop for persistance dependency
                foreach (NormaliseSet normaliseSetItem in normaliseSets)
                {
                    // Copied to a local so it can be passed by ref.
                    NormaliseSet normaliseSet = normaliseSetItem;

                    // Creating new object for iteration
                    NormaliseSetSO normaliseSetSO = new NormaliseSetSO();

                    // Transform BL to SL object
                    TranslateLabsectionBOToSO(ref normaliseSet, ref normaliseSetSO);

                    // One service object is created for each entity, in returned order.
                    normaliseSetSOList.Add(normaliseSetSO);
                }

                // returning object
                return normaliseSetSOList;
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The exception is logged and then rethrown.
                throw;
            }
        }

        /// <summary>
        /// To insert normaliseSet
        /// </summary>
        /// <param name="normaliseSetSO">normaliseSet SL object</param>
        /// <returns>normaliseSetSO</returns>
        public NormaliseSetSO InsertNormaliseSet(NormaliseSetSO normaliseSetSO)
        {
            // A null argument returns null and performs no insert.
            try
            {
                // Fields the translator leaves unset keep the entity defaults.
                NormaliseSet normaliseSet = new NormaliseSet();

                // The insert runs only for a non-null input.
                if (normaliseSetSO != null)
                {
                    // Transform persistance dependency
                    TranslateLabsectionSOToBO(ref normaliseSetSO, ref normaliseSet);

                    // The returned entity replaces the local one, so the copied-back values
                    // reflect what was stored.
                    normaliseSet = new NormaliseSetDataController().InsertOne(normaliseSet);

                    // Transform persistance dependency
                    normaliseSetSO.CreatedBy = normaliseSet.CreatedBy;
                    // Only the creator, creation time and new key are written back; other stored
                    // values are not.
                    normaliseSetSO.CreatedOn = normaliseSet.CreatedOn;
                    // The new key goes onto the caller's own instance, which is then returned.
                    normaliseSetSO.NormaliseSetID = normaliseSet.NormaliseSetID;
                }

                // Returning updated object
                return normaliseSetSO;
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To insert many normaliseSets
        /// </summary>
        /// <param name="normaliseSets">normaliseSet SL object list</param>
        /// <returns>list of normaliseSets</returns>
        public List<NormaliseSetSO> InsertManyNormaliseSet(List<NormaliseSetSO> normaliseSets)
        {
            // A null list is not guarded and throws at the foreach.
            List<NormaliseSetSO> normaliseSetSOList = new List<NormaliseSetSO>();

            // The exception is logged and rethrown; no partial list is ever returned.
            try
            {
                // Everything is translated before the single batch insert.
                List<NormaliseSet> normaliseSetList = new List<NormaliseSet>();

                foreach (NormaliseSetSO normaliseSetSOItem in normaliseSets)
                {
                    // Copied to a local so it can be passed by ref.
                    NormaliseSetSO normaliseSetSO = normaliseSetSOItem;

                    // Creating new object for iteration
                    NormaliseSet normaliseSet = new NormaliseSet();

                    // Transform persistance dependency
                    TranslateLabsectionSOToBO(ref normaliseSetSO, ref normaliseSet);

                    // A null item aborts the batch before the insert.
                    normaliseSetList.Add(normaliseSet);
                }

                // The results are built from the returned list as new objects, not from the
                // caller's items.
                List<NormaliseSet> normaliseSetBOList = new NormaliseSetDataController().InsertMany(normaliseSetList);

                // Every field comes from the stored entities.
                foreach (NormaliseSet normaliseSetItem in normaliseSetBOList)
                {
                    // Copied to a local so it can be passed by ref.
                    NormaliseSet normaliseSet = normaliseSetItem;

                    // Creating new object for iteration
                    NormaliseSetSO normaliseSetSO = new NormaliseSetSO();

                    // A full copy is made here, unlike the single insert.
                    TranslateLabsectionBOToSO(ref normaliseSet, ref normaliseSetSO);

                    // The returned order follows the data controller.
                    normaliseSetSOList.Add(normaliseSetSO);
                }
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The exception is logged and rethrown.
                throw;
            }

            // Returning updated objects
            return normaliseSetSOList;
        }

        /// <summary>
        /// To update normaliseSet
        /// </summary>
        /// <param name="normaliseSetSO">normaliseSet SL object</param>
        public void UpdateNormaliseSet(NormaliseSetSO normaliseSetSO)
        {
            // A null argument is silently ignored.
            try
            {
                // Fields not set by the translator, such as RCount, are sent with the entity
                // defaults.
                NormaliseSet normaliseSet = new NormaliseSet();

                // The update runs only for a non-null input.
                if (normaliseSetSO != null)
                {
                    // Transform persistance dependency
                    TranslateLabsectionSOToBO(ref normaliseSetSO, ref normaliseSet);

                    // NormaliseSetID from the caller chooses the row to update.
                    new NormaliseSetDataController().UpdateOne(normaliseSet);
                }
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To update many normaliseSets
        /// </summary>
        /// <param name="normaliseSets">normaliseSet SL object list</param>
        public void UpdateManyNormaliseSet(List<NormaliseSetSO> normaliseSets)
        {
            // A null list throws at the foreach.
            try
            {
                // The batch is translated in full before one update call.
                List<NormaliseSet> normaliseSetList = new List<NormaliseSet>();

                foreach (NormaliseSetSO normaliseSetSOItem in normaliseSets)
                {
                    // Copied to a local so it can be passed by ref.
                    NormaliseSetSO normaliseSetSO = normaliseSetSOItem;

                    // Creating new object for iteration
                    NormaliseSet normaliseSet = new NormaliseSet();

                    // Transform persistance dependency
                    TranslateLabsectionSOToBO(ref normaliseSetSO, ref normaliseSet);

                    // Items are added in input order.
                    normaliseSetList.Add(normaliseSet);
                }

                // An empty list is still passed to the data controller.
                new NormaliseSetDataController().UpdateMany(normaliseSetList);
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To delete normaliseSet
        /// </summary>
        /// <param name="normaliseSetSO">normaliseSet SL object</param>
        public void DeleteNormaliseSet(NormaliseSetSO normaliseSetSO)
        {
            // A null argument is ignored.
            try
            {
                // A full entity is built, not just its key.
                NormaliseSet normaliseSet = new NormaliseSet();

                // The delete runs only for a non-null input.
                if (normaliseSetSO != null)
                {
                    // All fields come from the caller's object.
                    TranslateLabsectionSOToBO(ref normaliseSetSO, ref normaliseSet);

                    // The data controller chooses the row from the passed entity.
                    new NormaliseSetDataController().DeleteOne(normaliseSet);
                }
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To delete many normaliseSets
        /// </summary>
        /// <param name="normaliseSetSOList">normaliseSets SL object list</param>
        public void DeleteManyNormaliseSet(List<NormaliseSetSO> normaliseSetSOList)
        {
            // A null list throws at the foreach.
            try
            {
                // All items are translated before a single delete call.
                List<NormaliseSet> normaliseSetList = new List<NormaliseSet>();

                foreach (NormaliseSetSO normaliseSetSOItem in normaliseSetSOList)
                {
                    // Copied to a local so it can be passed by ref.
                    NormaliseSetSO normaliseSetSO = normaliseSetSOItem;

                    // Creating new object for iteration
                    NormaliseSet normaliseSet = new NormaliseSet();

                    // A null item throws here before anything is deleted.
                    TranslateLabsectionSOToBO(ref normaliseSetSO, ref normaliseSet);

                    // Items are added in input order.
                    normaliseSetList.Add(normaliseSet);
                }

                // An empty list is still passed through.
                new NormaliseSetDataController().DeleteMany(normaliseSetList);
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To search
        /// </summary>
        /// <param name="parameter">search parameter</param>
        /// <returns>SO </returns>
        public List<NormaliseSetSO> NormaliseSetSearch(WCFSearchParameter parameter)
        {
            // The parameter is passed unchanged to the data controller.
            try
            {
                // No matches yields an empty list.
                List<NormaliseSetSO> normaliseSetSOList = new List<NormaliseSetSO>();

                // A null result would throw at the foreach and be logged.
                List<NormaliseSet> normaliseSet = new NormaliseSetDataController().Search(parameter);

                // Results keep the search order.
                foreach (NormaliseSet normaliseSetItem in normaliseSet)
                {
                    // Copied to a local so it can be passed by ref.
                    NormaliseSet normaliseSetBO = normaliseSetItem;

                    // Creating new object for iteration
                    NormaliseSetSO normaliseSetSO = new NormaliseSetSO();

                    // Transform BL to SL object
                    TranslateLabsectionBOToSO(ref normaliseSetBO, ref normaliseSetSO);
                    // Results are appended in order.
                    normaliseSetSOList.Add(normaliseSetSO);
                }

                // Returning searched objects
                return normaliseSetSOList;
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The log text names a different class from the rest of this file.
                throw;
            }
        }

        /// <summary>
        /// To convert normaliseSet business objects to service object
        /// </summary>
        /// <param name="normaliseSet">normaliseSet business object</param>
        /// <param name="normaliseSetSO">normaliseSet service object</param>
        private static void TranslateLabsectionBOToSO(ref NormaliseSet normaliseSet, ref NormaliseSetSO normaliseSetSO)
        {
            // RCount is copied only in this direction; the reverse translation leaves it unset.
            normaliseSetSO.RCount = normaliseSet.RCount;
            // Active is copied in both directions.
            normaliseSetSO.Active = normaliseSet.Active;
            // Flags are passed through without interpretation.
            normaliseSetSO.Flags = normaliseSet.Flags;
            // The location id is copied as stored.
            normaliseSetSO.LocationID = normaliseSet.LocationID;
            // Audit fields are copied in both directions.
            normaliseSetSO.CreatedBy = normaliseSet.CreatedBy;
            // The creation time comes from the entity.
            normaliseSetSO.CreatedOn = normaliseSet.CreatedOn;
            // The last updater comes from the entity.
            normaliseSetSO.LastUpdatedBy = normaliseSet.LastUpdatedBy;
            // The last update time comes from the entity.
            normaliseSetSO.LastUpdatedOn = normaliseSet.LastUpdatedOn;
            // The key is copied so later updates and deletes can find the row.
            normaliseSetSO.NormaliseSetID = normaliseSet.NormaliseSetID;
            // The name is copied without validation.
            normaliseSetSO.NormaliseSetName = normaliseSet.NormaliseSetName;
            // The limits are copied unchanged; this translation does not check that the low limit
            // is below the high one.
            normaliseSetSO.LowLimit = normaliseSet.LowLimit;
            // HignLimit is the property name on both types and must be used as spelled.
            normaliseSetSO.HignLimit = normaliseSet.HignLimit;
            // MaxFactor is copied without range checks.
            normaliseSetSO.MaxFactor = normaliseSet.MaxFactor;
        }

        /// <summary>
        /// To convert normaliseSet service objects to business object
        /// </summary>
        /// <param name="normaliseSetSO">normaliseSet service object</param>
        /// <param name="normaliseSet">normaliseSet business object</param>
        private static void TranslateLabsectionSOToBO(ref NormaliseSetSO normaliseSetSO, ref NormaliseSet normaliseSet)
        {
            // RCount is not copied into the entity.
            normaliseSet.Active = normaliseSetSO.Active;
            // Flags are taken as given.
            normaliseSet.Flags = normaliseSetSO.Flags;
            // The location id is taken from the caller.
            normaliseSet.LocationID = normaliseSetSO.LocationID;
            // Audit values come from the caller.
            normaliseSet.CreatedOn = normaliseSetSO.CreatedOn;
            // The creator is taken from the caller.
            normaliseSet.CreatedBy = normaliseSetSO.CreatedBy;
            // Last-updated-by is taken from the caller.
            normaliseSet.LastUpdatedBy = normaliseSetSO.LastUpdatedBy;
            // Last-updated time is taken from the caller.
            normaliseSet.LastUpdatedOn = normaliseSetSO.LastUpdatedOn;
            // This key decides which row an update or delete affects.
            normaliseSet.NormaliseSetID = normaliseSetSO.NormaliseSetID;
            // The name is taken as given.
            normaliseSet.NormaliseSetName = normaliseSetSO.NormaliseSetName;
            // The limits are not validated against each other.
            normaliseSet.LowLimit = normaliseSetSO.LowLimit;
            // The spelling must match the property on both types.
            normaliseSet.HignLimit = normaliseSetSO.HignLimit;
            // MaxFactor is passed on unchecked.
            normaliseSet.MaxFactor = normaliseSetSO.MaxFactor;
        }
    }
}
