/*
 * Exposes create, read, update, delete and search operations for instrument configurations by
 * converting between the service object InstrumentConfigurationSO and the data-layer
 * InstrumentConfiguration entity. Each public method creates its own
 * InstrumentConfigurationDataController, so no state is shared between calls and the methods can
 * be called in any order. Data flows through the two private translation helpers: entities from
 * the controller are copied into new service objects on the way out, and service objects are
 * copied into fresh entities on the way in. Every public method logs any exception through
 * BVLogger.LogException and then rethrows it unchanged, so callers still see the original failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessLogic;
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, so each call depends only on its arguments and on what the data
    /// controller returns.
    /// </summary>
    public class InstrumentConfigurationService
    {
        /// <summary>
        /// Fetches one entity with GetOne and copies it into a freshly created service object; when
        /// GetOne returns null the translator copies nothing, so the caller gets a
        /// default-constructed InstrumentConfigurationSO rather than null.
        /// </summary>
        public InstrumentConfigurationSO GetInstrumentConfigurationByInstrumentConfigurationID(int id)
        {
            InstrumentConfigurationSO _objSO = new InstrumentConfigurationSO();
            try
            {
                InstrumentConfigurationDataController _objBL = new InstrumentConfigurationDataController();
                DAL.BusinessEntities.InstrumentConfiguration _objBE = _objBL.GetOne(id);
                TranslateInstrumentConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the caught exception with its original stack trace after
                // logging, so callers must still handle failures themselves.
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
       


        /// <summary>
        /// Looks up several configurations in a single controller call; the result holds one
        /// service object per entity the controller returns, in the controller's order, not in the
        /// order of the requested ids.
        /// </summary>
        public List<InstrumentConfigurationSO> GetManyInstrumentConfiguration(List<int> id)
        {
            List<InstrumentConfigurationSO> _objSO = new List<InstrumentConfigurationSO>();
            try
            {
                InstrumentConfigurationDataController _objBL = new InstrumentConfigurationDataController();
                // Duplicate ids are removed before the ids are joined into one comma-separated
                // string, so an input of 3, 5, 3 is sent as "3,5"; an empty list becomes an empty
                // string, and a null list makes Distinct throw, which is logged and rethrown.
                List<DAL.BusinessEntities.InstrumentConfiguration> _objBEs = _objBL.GetMany(string.Join(",", id.Distinct()));
                foreach (DAL.BusinessEntities.InstrumentConfiguration _objBE in _objBEs)
                {
                    InstrumentConfigurationSO _objSO1 = new InstrumentConfigurationSO();
                   TranslateInstrumentConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO1);
                    _objSO.Add(_objSO1);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// Returns every configuration the controller's GetAll yields, each translated into a new
        /// service object.
        /// </summary>
        public List<InstrumentConfigurationSO> GetAllInstrumentConfiguration()
        {
            List<InstrumentConfigurationSO> _objSO = new List<InstrumentConfigurationSO>();
            try
            {
                InstrumentConfigurationDataController _objBL = new InstrumentConfigurationDataController();
                List<DAL.BusinessEntities.InstrumentConfiguration> _objBEs = _objBL.GetAll();
                foreach (DAL.BusinessEntities.InstrumentConfiguration _objBE in _objBEs)
                {
                    InstrumentConfigurationSO _objSO1 = new InstrumentConfigurationSO();
                    TranslateInstrumentConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO1);
                    _objSO.Add(_objSO1);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Fills the same object the caller passed in with the values the insert produced and
        /// returns it, so the caller's reference and the returned object are one instance.
        /// </summary>
        public InstrumentConfigurationSO InsertInstrumentConfiguration(InstrumentConfigurationSO InstrumentConfiguration)
        {
            try
            {
                InstrumentConfigurationDataController _objBL = new InstrumentConfigurationDataController();
                DAL.BusinessEntities.InstrumentConfiguration _objBE = new DAL.BusinessEntities.InstrumentConfiguration();
                TranslateInstrumentConfigurationServiceObjectToBusinessEntity(InstrumentConfiguration, ref _objBE);

                DAL.BusinessEntities.InstrumentConfiguration _objBE1 = _objBL.InsertOne(_objBE);
                // Only CreatedBy, CreatedOn and the new InstrumentConfigurationID are copied back
                // from the inserted entity; any other value the insert may have changed is not
                // reflected in the returned object.
                InstrumentConfiguration.CreatedBy = _objBE1.CreatedBy;
                InstrumentConfiguration.CreatedOn = _objBE1.CreatedOn;
                InstrumentConfiguration.InstrumentConfigurationID = _objBE1.InstrumentConfigurationID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return InstrumentConfiguration;
        }

        /// <summary>
        /// All inputs are translated first and then sent in one InsertMany call; the returned list
        /// is built from new service objects made from the entities the controller hands back, so
        /// the caller's input objects are left unchanged, unlike in the single-insert method.
        /// </summary>
        public List<InstrumentConfigurationSO> InsertManyInstrumentConfiguration(List<InstrumentConfigurationSO> InstrumentConfiguration)
        {
            List<InstrumentConfigurationSO> _objSO = new List<InstrumentConfigurationSO>();
            try
            {
                InstrumentConfigurationDataController _objBL = new InstrumentConfigurationDataController();
                List<DAL.BusinessEntities.InstrumentConfiguration> lstInstrumentConfigurationBE = new List<DAL.BusinessEntities.InstrumentConfiguration>();

                foreach (InstrumentConfigurationSO _objSO1 in InstrumentConfiguration)
                {
                    DAL.BusinessEntities.InstrumentConfiguration _objBE = new DAL.BusinessEntities.InstrumentConfiguration();
                    TranslateInstrumentConfigurationServiceObjectToBusinessEntity(_objSO1, ref _objBE);
                    lstInstrumentConfigurationBE.Add(_objBE);

                }

                List<DAL.BusinessEntities.InstrumentConfiguration> _objBEs = _objBL.InsertMany(lstInstrumentConfigurationBE);
                foreach (DAL.BusinessEntities.InstrumentConfiguration _objBE in _objBEs)
                {
                    InstrumentConfigurationSO _objSO1 = new InstrumentConfigurationSO();
                    TranslateInstrumentConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO1);
                    _objSO.Add(_objSO1);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Every property of the service object, including the ID and the Created and LastUpdated
        /// audit fields, is copied onto a fresh entity that goes to UpdateOne; what that call
        /// writes is decided by the controller.
        /// </summary>
        public void UpdateInstrumentConfiguration(InstrumentConfigurationSO InstrumentConfiguration)
        {
            try
            {
                InstrumentConfigurationDataController _objBL = new InstrumentConfigurationDataController();
                DAL.BusinessEntities.InstrumentConfiguration _objBE = new DAL.BusinessEntities.InstrumentConfiguration();
                TranslateInstrumentConfigurationServiceObjectToBusinessEntity( InstrumentConfiguration, ref _objBE);

                 _objBL.UpdateOne(_objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates each element and sends the whole batch in a single UpdateMany call; a null
        /// element is not copied and leaves a default entity in the batch.
        /// </summary>
        public void UpdateManyInstrumentConfiguration(List<InstrumentConfigurationSO> InstrumentConfiguration)
        {
            try
            {
                InstrumentConfigurationDataController _objBL = new InstrumentConfigurationDataController();
                List<DAL.BusinessEntities.InstrumentConfiguration> lstInstrumentConfigurationS = new List<DAL.BusinessEntities.InstrumentConfiguration>();

                foreach (InstrumentConfigurationSO _objSO in InstrumentConfiguration)
                {
                    DAL.BusinessEntities.InstrumentConfiguration _objBE = new DAL.BusinessEntities.InstrumentConfiguration();
                    TranslateInstrumentConfigurationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    lstInstrumentConfigurationS.Add(_objBE);

                }

                 _objBL.UpdateMany(lstInstrumentConfigurationS);
                

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The full service object is translated even though only a delete follows, so DeleteOne
        /// receives an entity carrying all properties, not just the ID.
        /// </summary>
        public void DeleteInstrumentConfiguration(InstrumentConfigurationSO InstrumentConfiguration)
        {
            try
            {
                InstrumentConfigurationDataController _objBL = new InstrumentConfigurationDataController();
                DAL.BusinessEntities.InstrumentConfiguration _objBE = new DAL.BusinessEntities.InstrumentConfiguration();

                TranslateInstrumentConfigurationServiceObjectToBusinessEntity(InstrumentConfiguration, ref _objBE);
                _objBL.DeleteOne(_objBE);
              

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds one entity per input element and removes them all through a single DeleteMany
        /// call.
        /// </summary>
        public void DeleteManyInstrumentConfiguration(List<InstrumentConfigurationSO> InstrumentConfiguration)
        {
            try
            {
                InstrumentConfigurationDataController _objBL = new InstrumentConfigurationDataController();
                List<DAL.BusinessEntities.InstrumentConfiguration> lstInstrumentConfigurationS = new List<DAL.BusinessEntities.InstrumentConfiguration>();

                foreach (InstrumentConfigurationSO _objSO in InstrumentConfiguration)
                {
                    DAL.BusinessEntities.InstrumentConfiguration _objBE = new DAL.BusinessEntities.InstrumentConfiguration();
                    TranslateInstrumentConfigurationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    lstInstrumentConfigurationS.Add(_objBE);

                }

                _objBL.DeleteMany(lstInstrumentConfigurationS);


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed to the controller untouched; matches are translated one
        /// by one, and the list is returned from inside the try block.
        /// </summary>
        public List<InstrumentConfigurationSO> InstrumentConfigurationSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<InstrumentConfigurationSO> _objSO = new List<InstrumentConfigurationSO>();
                InstrumentConfigurationDataController _objBL = new InstrumentConfigurationDataController();

                List<DAL.BusinessEntities.InstrumentConfiguration> _objBEs = _objBL.Search(parameter);
                foreach (DAL.BusinessEntities.InstrumentConfiguration _objBE in _objBEs)
                {
                    InstrumentConfigurationSO _objSO1 = new InstrumentConfigurationSO();
                    TranslateInstrumentConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO1);
                    _objSO.Add(_objSO1);
                }
                return _objSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }



        #region Helpers
        /// <summary>
        /// Copies the same 26 properties as the reverse helper, name for name, into a target the
        /// caller has already created; a null entity leaves the target untouched. A property added
        /// to either type has to be added to both helpers or it will silently be lost in one
        /// direction.
        /// </summary>
        private void TranslateInstrumentConfigurationBusinessEntityToServiceObject(DAL.BusinessEntities.InstrumentConfiguration _objBE, ref InstrumentConfigurationSO _objSO)
        {
            if (_objBE != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.InstrumentConfigurationID = _objBE.InstrumentConfigurationID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Model = _objBE.Model;
                _objSO.Manufacturer = _objBE.Manufacturer;
                _objSO.BaudRate = _objBE.BaudRate;
                _objSO.Parity = _objBE.Parity;
                _objSO.StopBits = _objBE.StopBits;
                _objSO.DataBits = _objBE.DataBits;
                _objSO.LowerWeight = _objBE.LowerWeight;
                _objSO.UpperWeight = _objBE.UpperWeight;
                _objSO.Multiplier = _objBE.Multiplier;
                _objSO.SkipBefore = _objBE.SkipBefore;
                _objSO.ChopAfter = _objBE.ChopAfter;
                _objSO.MsgSize = _objBE.MsgSize;
                _objSO.GetDataImmediate = _objBE.GetDataImmediate;
                _objSO.GetDataStable = _objBE.GetDataStable;
                _objSO.ResetCommand = _objBE.ResetCommand;
                _objSO.GetSerialNO = _objBE.GetSerialNO;
                _objSO.Flags = _objBE.Flags;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CalibrationTolerance = _objBE.CalibrationTolerance;
                _objSO.RunSize = _objBE.RunSize;
            }
        }

        /// <summary>
        /// Mirrors the helper above in the opposite direction; a null service object leaves the
        /// freshly created entity at its defaults, and that entity is still passed on to the
        /// controller by the calling method.
        /// </summary>
        private void TranslateInstrumentConfigurationServiceObjectToBusinessEntity(InstrumentConfigurationSO _objSO, ref DAL.BusinessEntities.InstrumentConfiguration _objBE)
        {
            if (_objSO != null)
            {


                _objBE.RCount = _objSO.RCount;
                _objBE.InstrumentConfigurationID = _objSO.InstrumentConfigurationID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Model = _objSO.Model;
                _objBE.Manufacturer = _objSO.Manufacturer;
                _objBE.BaudRate = _objSO.BaudRate;
                _objBE.Parity = _objSO.Parity;
                _objBE.StopBits = _objSO.StopBits;
                _objBE.DataBits = _objSO.DataBits;
                _objBE.LowerWeight = _objSO.LowerWeight;
                _objBE.UpperWeight = _objSO.UpperWeight;
                _objBE.Multiplier = _objSO.Multiplier;
                _objBE.SkipBefore = _objSO.SkipBefore;
                _objBE.ChopAfter = _objSO.ChopAfter;
                _objBE.MsgSize = _objSO.MsgSize;
                _objBE.GetDataImmediate = _objSO.GetDataImmediate;
                _objBE.GetDataStable = _objSO.GetDataStable;
                _objBE.ResetCommand = _objSO.ResetCommand;
                _objBE.GetSerialNO = _objSO.GetSerialNO;
                _objBE.Flags = _objSO.Flags;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CalibrationTolerance = _objSO.CalibrationTolerance;
                _objBE.RunSize = _objSO.RunSize;
            }
        }
        #endregion
    }


}
