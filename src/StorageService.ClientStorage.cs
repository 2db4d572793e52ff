/*
 * Exposes service-level operations for client storage configurations and client storage regimes,
 * plus a lookup by ID for job storage, for code that works with service objects (the SO types)
 * instead of business entities. Each public method creates its own data controller, copies the
 * incoming service objects field by field into business entities with a private Translate helper,
 * makes one controller call, and copies any returned entities back into new service objects. No
 * state is held between calls, so the methods can be called in any order. Every failure is logged
 * through BVLogger and then rethrown with its original stack trace.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class StorageService
    {
        #region MaterialTypesService
        /// <summary>
        /// Copies a storage material type from its service object onto an existing business entity,
        /// overwriting the audit fields and then the material-type fields. Only this direction
        /// exists here. The entity's other properties keep their values.
        /// </summary>
        private void TranslateStorageMaterialTypeServiceObjectToBusinessEntity(StorageMaterialTypeSO _objSO, ref StorageMaterialType _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            // These assignments hold the material-type data proper: location, key, name, active
            // flag and abbreviation. The lines above carry the audit block that every Translate
            // helper in this file copies first.
            _objBE.LocationID = _objSO.LocationID;
            _objBE.StorageMaterialTypeID = _objSO.StorageMaterialTypeID;
            _objBE.StorageMaterialTypeName = _objSO.StorageMaterialTypeName;
            _objBE.Active = _objSO.Active;
            _objBE.Abbreviation = _objSO.Abbreviation;
        }
        #endregion

        #region ClientStorageConfiguration
        /// <summary>
        /// Reads one configuration by key and returns it as a service object. The result is
        /// pre-allocated, and the translation fills it in place. A null result from GetOne is not
        /// checked here; the translation's first property read would then throw, and that exception
        /// would be logged and rethrown.
        /// </summary>
        public ClientStorageConfigurationSO GetClientStorageConfigurationByID(int id)
        {
            ClientStorageConfigurationSO objSO = new ClientStorageConfigurationSO();
            try
            {
                // A new controller is created for each call and thrown away afterwards, so nothing
                // is cached or shared between service calls.
                ClientStorageConfiguration objBE = new ClientStorageConfigurationDataController().GetOne(id);

                TranslateClientStorageConfigurationBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (System.Exception ex)
            {
                // The bare throw rethrows the same exception with its stack trace intact after
                // logging, so callers still see the original failure; this class does no retry or
                // fallback.
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Fetches several configurations by a list of keys. The output order and count match
        /// whatever the controller returns, not the input list. Keys that match nothing simply give
        /// no entry, and duplicates are handled as the controller decides.
        /// </summary>
        public List<ClientStorageConfigurationSO> GetManyClientStorageConfiguration(List<int> id)
        {
            List<ClientStorageConfigurationSO> lstSO = new List<ClientStorageConfigurationSO>();
            try
            {
                List<ClientStorageConfiguration> lstBE = new ClientStorageConfigurationDataController().GetMany(id);

                // Each entity gets its own new service object. Reusing a single instance would
                // make every list entry point at the same object.
                foreach (ClientStorageConfiguration objBE in lstBE)
                {
                    ClientStorageConfigurationSO objSO = new ClientStorageConfigurationSO();
                    TranslateClientStorageConfigurationBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Returns every configuration the controller gives back, each copied into a new service
        /// object. An empty table gives an empty list, not null.
        /// </summary>
        public List<ClientStorageConfigurationSO> GetAllClientStorageConfiguration()
        {
            List<ClientStorageConfigurationSO> lstSO = new List<ClientStorageConfigurationSO>();
            try
            {
                List<ClientStorageConfiguration> lstBE = new ClientStorageConfigurationDataController().GetAll();

                foreach (ClientStorageConfiguration objBE in lstBE)
                {
                    ClientStorageConfigurationSO objSO = new ClientStorageConfigurationSO();
                    TranslateClientStorageConfigurationBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Inserts one configuration and returns the caller's own object after updating three of
        /// its fields. For example, a caller passes an object whose ClientStorageConfigurationID is
        /// 0; if the controller stores it as row 57, the same instance comes back with ID 57, and
        /// CreatedBy and CreatedOn are also set from the stored entity.
        /// </summary>
        public ClientStorageConfigurationSO InsertClientStorageConfiguration(ClientStorageConfigurationSO clientStorageConfiguration)
        {
            try
            {
                ClientStorageConfiguration objBE = new ClientStorageConfiguration();
                TranslateClientStorageConfigurationServiceObjectToBusinessEntity(clientStorageConfiguration, ref objBE);
                // The local is replaced by the entity the controller returns, because that object,
                // not the one built above, carries the values assigned during the insert.
                objBE = new ClientStorageConfigurationDataController().InsertOne(objBE);

                // Only the creation audit fields and the new key are copied back. Any other value
                // the insert might change, such as LastUpdatedOn, stays as the caller sent it.
                clientStorageConfiguration.CreatedBy = objBE.CreatedBy;
                clientStorageConfiguration.CreatedOn = objBE.CreatedOn;
                clientStorageConfiguration.ClientStorageConfigurationID = objBE.ClientStorageConfigurationID;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return clientStorageConfiguration;

        }

        /// <summary>
        /// Inserts a batch in one controller call. The result is a new list built from the returned
        /// entities, so the caller's input objects are left untouched and will not hold the new
        /// keys. An empty input passes an empty list to the controller.
        /// </summary>
        public List<ClientStorageConfigurationSO> InsertManyClientStorageConfiguration(List<ClientStorageConfigurationSO> clientStorageConfiguration)
        {
            List<ClientStorageConfigurationSO> lstSO = new List<ClientStorageConfigurationSO>();
            try
            {
                List<ClientStorageConfiguration> lstBE = new List<ClientStorageConfiguration>();
                foreach (ClientStorageConfigurationSO objSO in clientStorageConfiguration)
                {
                    ClientStorageConfiguration objBE = new ClientStorageConfiguration();
                    TranslateClientStorageConfigurationServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                // The batch is translated first and sent as a whole, so one exception from
                // InsertMany fails the entire call after logging; no partial result list is
                // returned.
                lstBE = new ClientStorageConfigurationDataController().InsertMany(lstBE);
                foreach (ClientStorageConfiguration objBE in lstBE)
                {
                    ClientStorageConfigurationSO objSO = new ClientStorageConfigurationSO();
                    TranslateClientStorageConfigurationBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;

        }

        /// <summary>
        /// Builds a new entity from the service object and hands it to UpdateOne. Every translated
        /// field goes through as given, including the audit fields and the key that identifies the
        /// row. Nothing is returned, so any values the controller sets stay out of the caller's
        /// view.
        /// </summary>
        public void UpdateClientStorageConfiguration(ClientStorageConfigurationSO clientStorageConfiguration)
        {
            try
            {
                ClientStorageConfiguration objBE = new ClientStorageConfiguration();
                TranslateClientStorageConfigurationServiceObjectToBusinessEntity(clientStorageConfiguration, ref objBE);
                new ClientStorageConfigurationDataController().UpdateOne(objBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list before any write and then calls UpdateMany once. A translation
        /// failure on any item therefore stops the call before the controller is reached.
        /// </summary>
        public void UpdateManyClientStorageConfiguration(List<ClientStorageConfigurationSO> clientStorageConfiguration)
        {
            try
            {
                List<ClientStorageConfiguration> lstBE = new List<ClientStorageConfiguration>();
                foreach (ClientStorageConfigurationSO objSO in clientStorageConfiguration)
                {
                    ClientStorageConfiguration objBE = new ClientStorageConfiguration();
                    TranslateClientStorageConfigurationServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                new ClientStorageConfigurationDataController().UpdateMany(lstBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes by building a full entity from the service object rather than passing just a
        /// key. What the controller matches on, the key or other fields, is decided inside
        /// DeleteOne.
        /// </summary>
        public void DeleteClientStorageConfiguration(ClientStorageConfigurationSO clientStorageConfiguration)
        {
            try
            {
                ClientStorageConfiguration objBE = new ClientStorageConfiguration();
                TranslateClientStorageConfigurationServiceObjectToBusinessEntity(clientStorageConfiguration, ref objBE);
                new ClientStorageConfigurationDataController().DeleteOne(objBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same shape as the batch update: translate every item, then make one DeleteMany call with
        /// the whole list.
        /// </summary>
        public void DeleteManyClientStorageConfiguration(List<ClientStorageConfigurationSO> clientStorageConfiguration)
        {
            try
            {
                List<ClientStorageConfiguration> lstBE = new List<ClientStorageConfiguration>();
                foreach (ClientStorageConfigurationSO objSO in clientStorageConfiguration)
                {
                    ClientStorageConfiguration objBE = new ClientStorageConfiguration();
                    TranslateClientStorageConfigurationServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                new ClientStorageConfigurationDataController().DeleteMany(lstBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs a search with the given parameter object and converts each matching entity.
        /// Filtering, paging and the meaning of the parameter's fields are left entirely to the
        /// controller's Search.
        /// </summary>
        public List<ClientStorageConfigurationSO> ClientStorageConfigurationSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ClientStorageConfigurationSO> lstSO = new List<ClientStorageConfigurationSO>();
                List<ClientStorageConfiguration> lstBE = new ClientStorageConfigurationDataController().Search(parameter);

                foreach (ClientStorageConfiguration objBE in lstBE)
                {
                    ClientStorageConfigurationSO objSO = new ClientStorageConfigurationSO();
                    TranslateClientStorageConfigurationBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
                // The list is built and returned inside the try, so on failure the method leaves
                // only through the rethrow below; there is no partial return.
                return lstSO;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region Private
        /// <summary>
        /// Copies every mapped field from a configuration entity onto the service object. It must
        /// list the same properties as the reverse helper below; a property added to only one side
        /// would be lost on a round trip through Get and then Update.
        /// </summary>
        private void TranslateClientStorageConfigurationBusinessEntityToServiceObject(ClientStorageConfiguration _objBE, ref ClientStorageConfigurationSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;

            // A configuration keeps three parallel sets of retention settings, for residue, pulp
            // and coarse material, each with free days, hold days and a storage action ID, next to
            // its client, sample type, key and name.
            _objSO.ClientID = _objBE.ClientID;
            _objSO.SampleTypeID = _objBE.SampleTypeID;
            _objSO.ClientStorageConfigurationID = _objBE.ClientStorageConfigurationID;
            _objSO.StorageConfigurationName = _objBE.StorageConfigurationName;
            _objSO.ResidueFreeDays = _objBE.ResidueFreeDays;
            _objSO.ResidueHoldDays = _objBE.ResidueHoldDays;
            _objSO.ResidueStorageActionID = _objBE.ResidueStorageActionID;
            _objSO.PulpFreeDays = _objBE.PulpFreeDays;
            _objSO.PulpHoldDays = _objBE.PulpHoldDays;
            _objSO.PulpStorageActionID = _objBE.PulpStorageActionID;
            _objSO.CoarseFreeDays = _objBE.CoarseFreeDays;
            _objSO.CoarseHoldDays = _objBE.CoarseHoldDays;
            _objSO.CoarseStorageActionID = _objBE.CoarseStorageActionID;
        }
        /// <summary>
        /// The reverse copy, used before every insert, update and delete. The field order mirrors
        /// the helper above so the two can be compared line by line.
        /// </summary>
        private void TranslateClientStorageConfigurationServiceObjectToBusinessEntity(ClientStorageConfigurationSO _objSO, ref ClientStorageConfiguration _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;

            _objBE.ClientID = _objSO.ClientID;
            _objBE.SampleTypeID = _objSO.SampleTypeID;
            // The key travels with the entity, so updates and deletes send the caller's ID. For
            // inserts the caller's value goes in, and InsertClientStorageConfiguration later
            // overwrites the caller's ID with the one the controller returns.
            _objBE.ClientStorageConfigurationID = _objSO.ClientStorageConfigurationID;
            _objBE.StorageConfigurationName = _objSO.StorageConfigurationName;
            _objBE.ResidueFreeDays = _objSO.ResidueFreeDays;
            _objBE.ResidueHoldDays = _objSO.ResidueHoldDays;
            _objBE.ResidueStorageActionID = _objSO.ResidueStorageActionID;
            _objBE.PulpFreeDays = _objSO.PulpFreeDays;
            _objBE.PulpHoldDays = _objSO.PulpHoldDays;
            _objBE.PulpStorageActionID = _objSO.PulpStorageActionID;
            _objBE.CoarseFreeDays = _objSO.CoarseFreeDays;
            _objBE.CoarseHoldDays = _objSO.CoarseHoldDays;
            _objBE.CoarseStorageActionID = _objSO.CoarseStorageActionID;
        }
        #endregion
        #endregion

        #region ClientStorageRegime
        /// <summary>
        /// Regime counterpart of the configuration lookup above: one controller call, then
        /// translation into a pre-allocated service object, with the same lack of a null check on
        /// the result.
        /// </summary>
        public ClientStorageRegimeSO GetClientStorageRegimeByID(int id)
        {
            ClientStorageRegimeSO objSO = new ClientStorageRegimeSO();
            try
            {
                ClientStorageRegime objBE = new ClientStorageRegimeDataController().GetOne(id);

                TranslateClientStorageRegimeBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (System.Exception ex)
            {
                // The regime methods log with the same context text as the configuration methods,
                // so log entries from the two sets can only be told apart by the exception itself.
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Fetches regimes for a list of keys; as with configurations, the result follows the
        /// controller's output rather than the order of the input keys.
        /// </summary>
        public List<ClientStorageRegimeSO> GetManyClientStorageRegime(List<int> id)
        {
            List<ClientStorageRegimeSO> lstSO = new List<ClientStorageRegimeSO>();
            try
            {
                List<ClientStorageRegime> lstBE = new ClientStorageRegimeDataController().GetMany(id);

                foreach (ClientStorageRegime objBE in lstBE)
                {
                    ClientStorageRegimeSO objSO = new ClientStorageRegimeSO();
                    TranslateClientStorageRegimeBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Returns all regimes, each copied into its own new service object.
        /// </summary>
        public List<ClientStorageRegimeSO> GetAllClientStorageRegime()
        {
            List<ClientStorageRegimeSO> lstSO = new List<ClientStorageRegimeSO>();
            try
            {
                List<ClientStorageRegime> lstBE = new ClientStorageRegimeDataController().GetAll();

                foreach (ClientStorageRegime objBE in lstBE)
                {
                    ClientStorageRegimeSO objSO = new ClientStorageRegimeSO();
                    TranslateClientStorageRegimeBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Inserts one regime and returns the caller's instance with CreatedBy, CreatedOn and
        /// ClientStorageRegimeID taken from the stored entity. The parameter name says
        /// configuration, but the argument is a regime service object.
        /// </summary>
        public ClientStorageRegimeSO InsertClientStorageRegime(ClientStorageRegimeSO clientStorageConfiguration)
        {
            try
            {
                ClientStorageRegime objBE = new ClientStorageRegime();
                TranslateClientStorageRegimeServiceObjectToBusinessEntity(clientStorageConfiguration, ref objBE);
                objBE = new ClientStorageRegimeDataController().InsertOne(objBE);

                clientStorageConfiguration.CreatedBy = objBE.CreatedBy;
                clientStorageConfiguration.CreatedOn = objBE.CreatedOn;
                clientStorageConfiguration.ClientStorageRegimeID = objBE.ClientStorageRegimeID;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return clientStorageConfiguration;

        }

        /// <summary>
        /// Batch insert for regimes. As with configurations, the returned list holds new objects,
        /// and the input objects do not receive their new keys.
        /// </summary>
        public List<ClientStorageRegimeSO> InsertManyClientStorageRegime(List<ClientStorageRegimeSO> clientStorageConfiguration)
        {
            List<ClientStorageRegimeSO> lstSO = new List<ClientStorageRegimeSO>();
            try
            {
                List<ClientStorageRegime> lstBE = new List<ClientStorageRegime>();
                foreach (ClientStorageRegimeSO objSO in clientStorageConfiguration)
                {
                    ClientStorageRegime objBE = new ClientStorageRegime();
                    TranslateClientStorageRegimeServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                lstBE = new ClientStorageRegimeDataController().InsertMany(lstBE);
                foreach (ClientStorageRegime objBE in lstBE)
                {
                    ClientStorageRegimeSO objSO = new ClientStorageRegimeSO();
                    TranslateClientStorageRegimeBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;

        }

        /// <summary>
        /// Translates the regime and sends it to UpdateOne with all fields as given; nothing is
        /// returned to the caller.
        /// </summary>
        public void UpdateClientStorageRegime(ClientStorageRegimeSO clientStorageConfiguration)
        {
            try
            {
                ClientStorageRegime objBE = new ClientStorageRegime();
                TranslateClientStorageRegimeServiceObjectToBusinessEntity(clientStorageConfiguration, ref objBE);
                new ClientStorageRegimeDataController().UpdateOne(objBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every regime first, then makes a single UpdateMany call.
        /// </summary>
        public void UpdateManyClientStorageRegime(List<ClientStorageRegimeSO> clientStorageConfiguration)
        {
            try
            {
                List<ClientStorageRegime> lstBE = new List<ClientStorageRegime>();
                foreach (ClientStorageRegimeSO objSO in clientStorageConfiguration)
                {
                    ClientStorageRegime objBE = new ClientStorageRegime();
                    TranslateClientStorageRegimeServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                new ClientStorageRegimeDataController().UpdateMany(lstBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes one regime by passing a fully translated entity to DeleteOne.
        /// </summary>
        public void DeleteClientStorageRegime(ClientStorageRegimeSO clientStorageConfiguration)
        {
            try
            {
                ClientStorageRegime objBE = new ClientStorageRegime();
                TranslateClientStorageRegimeServiceObjectToBusinessEntity(clientStorageConfiguration, ref objBE);
                new ClientStorageRegimeDataController().DeleteOne(objBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method shares its name with the configuration batch delete but takes a list of
        /// regime service objects. The compiler chooses between the two by the list's element type,
        /// so a List of ClientStorageRegimeSO always reaches this one.
        /// </summary>
        public void DeleteManyClientStorageConfiguration(List<ClientStorageRegimeSO> clientStorageConfiguration)
        {
            try
            {
                List<ClientStorageRegime> lstBE = new List<ClientStorageRegime>();
                foreach (ClientStorageRegimeSO objSO in clientStorageConfiguration)
                {
                    ClientStorageRegime objBE = new ClientStorageRegime();
                    TranslateClientStorageRegimeServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                new ClientStorageRegimeDataController().DeleteMany(lstBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Searches regimes with the given parameter and converts each result. As with the
        /// configuration search, the return sits inside the try block.
        /// </summary>
        public List<ClientStorageRegimeSO> ClientStorageRegimeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ClientStorageRegimeSO> lstSO = new List<ClientStorageRegimeSO>();
                List<ClientStorageRegime> lstBE = new ClientStorageRegimeDataController().Search(parameter);

                foreach (ClientStorageRegime objBE in lstBE)
                {
                    ClientStorageRegimeSO objSO = new ClientStorageRegimeSO();
                    TranslateClientStorageRegimeBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
                return lstSO;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientStorageConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region Private
        /// <summary>
        /// Copies a regime entity onto the service object: first the shared audit block, then the
        /// regime fields.
        /// </summary>
        private void TranslateClientStorageRegimeBusinessEntityToServiceObject(ClientStorageRegime _objBE, ref ClientStorageRegimeSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;

            _objSO.ClientID = _objBE.ClientID;
            _objSO.SampleTypeID = _objBE.SampleTypeID;
            _objSO.ClientStorageRegimeID = _objBE.ClientStorageRegimeID;
            _objSO.StorageConfigurationName = _objBE.StorageConfigurationName;
            // Unlike a configuration's three fixed sets, a regime holds a single set of free days,
            // hold days and storage action, tied to the material type named by
            // StorageMaterialTypeID.
            _objSO.FreeDays = _objBE.FreeDays;
            _objSO.HoldDays = _objBE.HoldDays;
            _objSO.StorageActionID = _objBE.StorageActionID;
            _objSO.StorageMaterialTypeID = _objBE.StorageMaterialTypeID;
        }
        /// <summary>
        /// The reverse of the helper above. Its property list must stay identical to that one so
        /// that regimes survive a read followed by an update without losing fields.
        /// </summary>
        private void TranslateClientStorageRegimeServiceObjectToBusinessEntity(ClientStorageRegimeSO _objSO, ref ClientStorageRegime _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;

            _objBE.ClientID = _objSO.ClientID;
            _objBE.SampleTypeID = _objSO.SampleTypeID;
            _objBE.ClientStorageRegimeID = _objSO.ClientStorageRegimeID;
            _objBE.StorageConfigurationName = _objSO.StorageConfigurationName;
            _objBE.FreeDays = _objSO.FreeDays;
            _objBE.HoldDays = _objSO.HoldDays;
            _objBE.StorageActionID = _objSO.StorageActionID;
            _objBE.StorageMaterialTypeID = _objSO.StorageMaterialTypeID;
        }
        #endregion
        #endregion

        #region JobStorageService
        /// <summary>
        /// Reads one job storage record by key and translates it into a new service object,
        /// following the same log-and-rethrow pattern as the methods above.
        /// </summary>
        public JobStorageSO GetJobStorageByID(int id)
        {
            JobStorageSO objSO = new JobStorageSO();
            try
            {
                JobStorage objBE = new JobStorageDataController().GetOne(id);

                // The translation fills the pre-allocated objSO in place, and objSO is what the
                // method returns after the try block.
                TranslateJobStorageBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
        #endregion
    }
}
