/*
 * Gives service callers access to the mappings that link a name-value set to a record identified
 * by BelongsTo and RecordID. Each public method creates a NameValueSetMappingDataController, runs
 * one read, search or write, and moves data between NameValueSetMapping entities and
 * NameValueSetMappingSO objects through the two private translate helpers at the end. The helpers
 * differ: reading copies five fields and writing copies four, leaving out RCount. Nothing is kept
 * between calls, and each method logs a failure through BVLogger and rethrows it.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    using global::BraveNor.LIMS.DAL.BusinessEntities;
    using global::BraveNor.LIMS.DAL.BusinessLogic;
    using global::BraveNor.LIMS.ServiceObjects;
    using global::BraveNor.Utilities;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Service class for NameValueSetMapping
    /// </summary>
    public partial class NameValueSetService
    {
        /// <summary>
        /// GetAllNameValueSetMapping
        /// </summary>
        /// <returns></returns>
        public List<NameValueSetMappingSO> GetAllNameValueSetMapping()
        {
            try
            {
                // The list is built inside the try, so any controller or translation failure is
                // logged and rethrown before a result is returned.
                List<NameValueSetMappingSO> nameValueSetMappingSOs = new List<NameValueSetMappingSO>();

                NameValueSetMappingDataController dataController = new NameValueSetMappingDataController();

                // GetAll returns every mapping with no filter.
                List<NameValueSetMapping> nameValueSets = dataController.GetAll();

                foreach (NameValueSetMapping nameValueSet in nameValueSets)
                {
                    // The loop variable is copied to a local because a foreach variable is
                    // read-only and the translate helper takes it by ref.
                    NameValueSetMapping nameValueSetBO = nameValueSet;
                    NameValueSetMappingSO nameValueSetMappingSO = new NameValueSetMappingSO();

                    TranslateNameValueSetMappingBOToSO(ref nameValueSetBO, ref nameValueSetMappingSO);
                    nameValueSetMappingSOs.Add(nameValueSetMappingSO);
                }

                return nameValueSetMappingSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// GetNameValueSetMappingByID
        /// </summary>
        /// <param name="nameValueSetMappingID"></param>
        /// <returns></returns>
        public NameValueSetMappingSO GetNameValueSetMappingByID(int nameValueSetMappingID)
        {
            try
            {
                // A missing mapping yields this untouched object rather than null, so callers must
                // inspect its fields to detect a miss.
                NameValueSetMappingSO nameValueSetMappingSO = new NameValueSetMappingSO();

                NameValueSetMappingDataController dataController = new NameValueSetMappingDataController();
                NameValueSetMapping nameValueSetMapping = dataController.GetOne(nameValueSetMappingID);

                if (nameValueSetMapping != null)
                {
                    TranslateNameValueSetMappingBOToSO(ref nameValueSetMapping, ref nameValueSetMappingSO);
                }

                return nameValueSetMappingSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }



        /// <summary>
        /// GetNameValueSetMappingByBelongsToAndByNameValueSetID
        /// </summary>
        /// <param name="belongsTo"></param>
        /// <param name="nameValueSetID"></param>
        /// <returns></returns>
        public List<NameValueSetMappingSO> GetNameValueSetMappingByBelongsToAndByNameValueSetID(string belongsTo, int nameValueSetID)
        {
            try
            {
                List<NameValueSetMappingSO> nameValueSetMappingSOs = new List<NameValueSetMappingSO>();

                NameValueSetMappingDataController dataController = new NameValueSetMappingDataController();
                // The controller's dedicated query does all the filtering by owner string and set
                // ID; both arguments are passed through unchanged.
                List<NameValueSetMapping> nameValueSetMappings = dataController.GetNameValueSetMappingByBelongsToAndByNameValueSetID(belongsTo, nameValueSetID);

                // Each entity gets its own new service object, and the list keeps the order the
                // controller returned.
                foreach (NameValueSetMapping nameValueSetMapping in nameValueSetMappings)
                {
                    NameValueSetMapping nameValueSetMappingBO = nameValueSetMapping;
                    NameValueSetMappingSO nameValueSetMappingSO = new NameValueSetMappingSO();

                    TranslateNameValueSetMappingBOToSO(ref nameValueSetMappingBO, ref nameValueSetMappingSO);
                    nameValueSetMappingSOs.Add(nameValueSetMappingSO);

                }

                return nameValueSetMappingSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// InsertNameValueSetMapping
        /// </summary>
        /// <param name="nameValueSetMappingSO"></param>
        /// <returns></returns>
        public NameValueSetMappingSO InsertNameValueSetMapping(NameValueSetMappingSO nameValueSetMappingSO)
        {
            try
            {
                NameValueSetMapping nameValueSetMapping = new NameValueSetMapping();
                // A null argument skips the insert, and null is returned.
                if (nameValueSetMappingSO != null)
                {
                    TranslateNameValueSetMappingSOToBO(ref nameValueSetMappingSO, ref nameValueSetMapping);
                    // Only the new mapping ID is copied back from the stored entity onto the
                    // caller's object, which is the object returned. Every other field keeps the
                    // value the caller sent.
                    nameValueSetMapping = new NameValueSetMappingDataController().InsertOne(nameValueSetMapping);
                    nameValueSetMappingSO.NameValueSetMappingID = nameValueSetMapping.NameValueSetMappingID;
                }
                return nameValueSetMappingSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// UpdateNameValueSetMapping
        /// </summary>
        /// <param name="nameValueSetMappingSO"></param>
        public void UpdateNameValueSetMapping(NameValueSetMappingSO nameValueSetMappingSO)
        {
            try
            {
                NameValueSetMapping nameValueSetMapping = new NameValueSetMapping();
                // A null argument is ignored, with no update and no error.
                if (nameValueSetMappingSO != null)
                {
                    // The SO-to-entity helper leaves out RCount, so UpdateOne receives only
                    // BelongsTo, NameValueSetID, NameValueSetMappingID and RecordID from the
                    // caller.
                    TranslateNameValueSetMappingSOToBO(ref nameValueSetMappingSO, ref nameValueSetMapping);
                    new NameValueSetMappingDataController().UpdateOne(nameValueSetMapping);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteNameValueSetMapping
        /// </summary>
        /// <param name="nameValueSetMappingSO"></param>
        public void DeleteNameValueSetMapping(NameValueSetMappingSO nameValueSetMappingSO)
        {
            try
            {
                NameValueSetMapping nameValueSetMapping = new NameValueSetMapping();
                if (nameValueSetMappingSO != null)
                {
                    // The delete receives the same four copied fields as an update, the mapping ID
                    // among them.
                    TranslateNameValueSetMappingSOToBO(ref nameValueSetMappingSO, ref nameValueSetMapping);
                    new NameValueSetMappingDataController().DeleteOne(nameValueSetMapping);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        #region Search
        /// <summary>
        /// NameValueSetMappingSearch
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<NameValueSetMappingSO> NameValueSetMappingSearch(WCFSearchParameter domainObject)
        {
            // Declared outside the try so it can be returned after the catch, which always
            // rethrows.
            List<NameValueSetMappingSO> NameValueSetMappingSO = new List<NameValueSetMappingSO>();
            try
            {
                NameValueSetMappingDataController NameValueSetMappingDataController = new NameValueSetMappingDataController();

                // The search parameter is handed to the controller unchanged.
                List<NameValueSetMapping> nameValueSetMappings = NameValueSetMappingDataController.Search(domainObject);

                foreach (NameValueSetMapping nameValueSetMapping in nameValueSetMappings)
                {
                    NameValueSetMapping nameValueSetMappingBO = nameValueSetMapping;
                    NameValueSetMappingSO nameValueSetMappingSO = new NameValueSetMappingSO();

                    TranslateNameValueSetMappingBOToSO(ref nameValueSetMappingBO, ref nameValueSetMappingSO);
                    NameValueSetMappingSO.Add(nameValueSetMappingSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetMappingService Class NameValueSetMappingSearch method", ex);
                throw;
            }
            return NameValueSetMappingSO;
        }
        #endregion



        #region Many Transaction

        /// <summary>
        /// InsertManyNameValueSetMapping
        /// </summary>
        /// <param name="nameValueSetMappingSO"></param>
        /// <returns></returns>
        public List<NameValueSetMappingSO> InsertManyNameValueSetMapping(List<NameValueSetMappingSO> nameValueSetMappingSO)
        {
            // This result list is separate from the input parameter and is filled only from what
            // InsertMany returns.
            List<NameValueSetMappingSO> NameValueSetMappingSO = new List<NameValueSetMappingSO>();
            try
            {
                List<NameValueSetMapping> nameValueSetMappings = new List<NameValueSetMapping>();

                // Every input is translated before the single InsertMany call, so nothing is
                // written if any translation fails.
                foreach (NameValueSetMappingSO nameValueSetMappingSOItem in nameValueSetMappingSO)
                {
                    NameValueSetMappingSO nameValueSetMappingSo = nameValueSetMappingSOItem;
                    NameValueSetMapping nameValueSetMapping = new NameValueSetMapping();
                    TranslateNameValueSetMappingSOToBO(ref nameValueSetMappingSo, ref nameValueSetMapping);
                    nameValueSetMappings.Add(nameValueSetMapping);
                }

                // The results are rebuilt from the returned entities. They carry RCount and
                // mapping IDs as the controller gives them, not as the caller sent them.
                foreach (NameValueSetMapping nameValueSetMapping in new NameValueSetMappingDataController().InsertMany(nameValueSetMappings))
                {
                    NameValueSetMapping nameValueSetMappingBO = nameValueSetMapping;
                    NameValueSetMappingSO nameValueSetMappingSO2 = new NameValueSetMappingSO();

                    TranslateNameValueSetMappingBOToSO(ref nameValueSetMappingBO, ref nameValueSetMappingSO2);
                    NameValueSetMappingSO.Add(nameValueSetMappingSO2);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return NameValueSetMappingSO;
        }

        /// <summary>
        /// DeleteManyNameValueSetMapping
        /// </summary>
        /// <param name="nameValueSetMappingSO"></param>
        public void DeleteManyNameValueSetMapping(List<NameValueSetMappingSO> nameValueSetMappingSO)
        {
            try
            {
                List<NameValueSetMapping> nameValueSetMappings = new List<NameValueSetMapping>();

                // All mappings are translated first and then deleted in one DeleteMany call. An
                // empty input passes an empty list.
                foreach (NameValueSetMappingSO nameValueSetMappingSOItem in nameValueSetMappingSO)
                {
                    NameValueSetMappingSO nameValueSetMappingSo = nameValueSetMappingSOItem;
                    NameValueSetMapping nameValueSetMapping = new NameValueSetMapping();
                    TranslateNameValueSetMappingSOToBO(ref nameValueSetMappingSo, ref nameValueSetMapping);
                    nameValueSetMappings.Add(nameValueSetMapping);
                }
                new NameValueSetMappingDataController().DeleteMany(nameValueSetMappings);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobNameValueSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Helper Methods


        /// <summary>
        /// TranslateNameValueSetMappingBOToSO
        /// </summary>
        /// <param name="nameValueSetMapping"></param>
        /// <param name="nameValueSetMappingSO"></param>
        private static void TranslateNameValueSetMappingBOToSO(ref NameValueSetMapping nameValueSetMapping, ref NameValueSetMappingSO nameValueSetMappingSO)
        {
            // Copies five fields onto the existing object, RCount from the entity among them.
            nameValueSetMappingSO.RCount = nameValueSetMapping.RCount;
            nameValueSetMappingSO.BelongsTo = nameValueSetMapping.BelongsTo;
            nameValueSetMappingSO.NameValueSetID = nameValueSetMapping.NameValueSetID;
            nameValueSetMappingSO.NameValueSetMappingID = nameValueSetMapping.NameValueSetMappingID;
            nameValueSetMappingSO.RecordID = nameValueSetMapping.RecordID;
        }

        /// <summary>
        /// TranslateNameValueSetMappingSOToBO
        /// </summary>
        /// <param name="nameValueSetMappingSO"></param>
        /// <param name="nameValueSetMapping"></param>
        private static void TranslateNameValueSetMappingSOToBO(ref NameValueSetMappingSO nameValueSetMappingSO, ref NameValueSetMapping nameValueSetMapping)
        {
            // Copies four fields. RCount is not carried from the service object to the entity, so
            // an entity built here keeps whatever RCount its constructor gives it.
            nameValueSetMapping.BelongsTo = nameValueSetMappingSO.BelongsTo;
            nameValueSetMapping.NameValueSetID = nameValueSetMappingSO.NameValueSetID;
            nameValueSetMapping.NameValueSetMappingID = nameValueSetMappingSO.NameValueSetMappingID;
            nameValueSetMapping.RecordID = nameValueSetMappingSO.RecordID;
        }
        #endregion
    }
}
