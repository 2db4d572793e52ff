/*
 * Exposes create, read, update, delete and search operations for instrument types by converting
 * between InstrumentTypeSO service objects and InstrumentType data-layer entities. Each public
 * method builds its own InstrumentTypeDataController, so calls share no state and need no
 * particular order. Results from the controller are copied into new service objects through one
 * helper, and inputs are copied into fresh entities through the other before being handed to the
 * controller. Any exception is logged with BVLogger.LogException and rethrown unchanged. Besides
 * the usual lookups, it can list the instrument types belonging to a location.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class holds no fields; each call's outcome depends only on its arguments and on the data
    /// controller.
    /// </summary>
    public class InstrumentTypeService
    {
        /// <summary>
        /// When GetOne returns null, the translator returns early and the caller receives a
        /// default-constructed InstrumentTypeSO instead of null.
        /// </summary>
        public InstrumentTypeSO GetInstrumentTypeByInstrumentTypeID(int id)
        {
            InstrumentTypeSO _objSO = new InstrumentTypeSO();
            try
            {
                InstrumentTypeDataController _objBL = new InstrumentTypeDataController();
                DAL.BusinessEntities.InstrumentType _objBE = _objBL.GetOne(id);
                TranslateInstrumentTypeBEToSO(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Filtering by location is done entirely by the controller; the resulting entities are
        /// translated in the order they come back, and no results give an empty list.
        /// </summary>
        public List<InstrumentTypeSO> GetInstrumentTypeByLocationID(int locationID)
        {
            List<InstrumentTypeSO> _objSO = new List<InstrumentTypeSO>();
            try
            {
                InstrumentTypeDataController _objBL = new InstrumentTypeDataController();
                List<DAL.BusinessEntities.InstrumentType> _objBEs =_objBL.GetInstrumentTypeByLocationID(locationID);
                foreach (DAL.BusinessEntities.InstrumentType _objBE in _objBEs)
                {
                    InstrumentTypeSO _objSO1 = new InstrumentTypeSO();
                    TranslateInstrumentTypeBEToSO(_objBE, ref _objSO1);
                    _objSO.Add(_objSO1);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// Translates every entity from the controller's GetAll into its own new service object.
        /// </summary>
        public List<InstrumentTypeSO> GetAllInstrumentType()
        {
            List<InstrumentTypeSO> _objSO = new List<InstrumentTypeSO>();
            try
            {
                InstrumentTypeDataController _objBL = new InstrumentTypeDataController();
                List<DAL.BusinessEntities.InstrumentType> _objBEs = _objBL.GetAll();
                foreach (DAL.BusinessEntities.InstrumentType _objBE in _objBEs)
                {
                    InstrumentTypeSO _objSO1 = new InstrumentTypeSO();
                    TranslateInstrumentTypeBEToSO(_objBE, ref _objSO1);
                    _objSO.Add(_objSO1);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Unlike the configuration service, the id list goes to the controller as it is, with no
        /// removal of duplicates and no joining into a string, so any deduplication or handling of
        /// an empty list is left to GetMany.
        /// </summary>
        public List<InstrumentTypeSO> GetManyInstrumentType(List<int> id)
        {
            List<InstrumentTypeSO> _objSO = new List<InstrumentTypeSO>();
            try
            {
                InstrumentTypeDataController _objBL = new InstrumentTypeDataController();
                List<DAL.BusinessEntities.InstrumentType> _objBEs = _objBL.GetMany(id);
                foreach (DAL.BusinessEntities.InstrumentType _objBE in _objBEs)
                {
                    InstrumentTypeSO _objSO1 = new InstrumentTypeSO();
                    TranslateInstrumentTypeBEToSO(_objBE, ref _objSO1);
                    _objSO.Add(_objSO1);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Fills the caller's own object with the audit values and new ID produced by the insert
        /// and returns that same instance; only CreatedBy, CreatedOn and InstrumentTypeID are
        /// copied back.
        /// </summary>
        public InstrumentTypeSO InsertInstrumentType(InstrumentTypeSO instrument)
        {
          

            try
            {
                InstrumentTypeDataController _objBL = new InstrumentTypeDataController();
                DAL.BusinessEntities.InstrumentType _objBE = new DAL.BusinessEntities.InstrumentType();
                // This helper takes the entity first and the service object second, the reverse of
                // the order used by the entity-to-service-object helper.
                TranslateInstrumentTypeSOToBE(ref _objBE, instrument);

                DAL.BusinessEntities.InstrumentType _objBE1 = _objBL.InsertOne(_objBE);
                instrument.CreatedBy = _objBE1.CreatedBy;
                instrument.CreatedOn = _objBE1.CreatedOn;
                instrument.InstrumentTypeID = _objBE1.InstrumentTypeID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return instrument;
        }

        /// <summary>
        /// Sends all translated inputs in one InsertMany call and returns new service objects built
        /// from the entities the controller returns, leaving the input objects unchanged.
        /// </summary>
        public List<InstrumentTypeSO> InsertManyInstrumentTypes(List<InstrumentTypeSO> instruments)
        {
            List<InstrumentTypeSO> _objSO = new List<InstrumentTypeSO>();
            try
            {
                InstrumentTypeDataController _objBL = new InstrumentTypeDataController();
                List<DAL.BusinessEntities.InstrumentType> lstInstrumentBE = new List<DAL.BusinessEntities.InstrumentType>();

                foreach (InstrumentTypeSO instrument in instruments)
                {
                    DAL.BusinessEntities.InstrumentType _objBE = new DAL.BusinessEntities.InstrumentType();
                    TranslateInstrumentTypeSOToBE(ref _objBE, instrument);
                    lstInstrumentBE.Add(_objBE);

                }

                List<DAL.BusinessEntities.InstrumentType> _objBEs = _objBL.InsertMany(lstInstrumentBE);
                foreach (DAL.BusinessEntities.InstrumentType _objBE in _objBEs)
                {
                    InstrumentTypeSO _objSO1 = new InstrumentTypeSO();
                    TranslateInstrumentTypeBEToSO(_objBE, ref _objSO1);
                    _objSO.Add(_objSO1);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// The whole service object, including the ID and the audit fields, is copied onto a new
        /// entity before UpdateOne is called.
        /// </summary>
        public void UpdateInstrumentType(InstrumentTypeSO instrument)
        {
            try
            {
                InstrumentTypeDataController _objBL = new InstrumentTypeDataController();
                DAL.BusinessEntities.InstrumentType _objBE = new DAL.BusinessEntities.InstrumentType();
                TranslateInstrumentTypeSOToBE(ref _objBE, instrument);

                 _objBL.UpdateOne(_objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Every element is translated before the single UpdateMany call, so a null element throws
        /// during translation and no update is sent.
        /// </summary>
        public void UpdateManyInstrumentTypes(List<InstrumentTypeSO> instruments)
        {
            try
            {
                InstrumentTypeDataController _objBL = new InstrumentTypeDataController();
                List<DAL.BusinessEntities.InstrumentType> lstInstrumentBE = new List<DAL.BusinessEntities.InstrumentType>();

                foreach (InstrumentTypeSO instrument in instruments)
                {
                    DAL.BusinessEntities.InstrumentType _objBE = new DAL.BusinessEntities.InstrumentType();
                    TranslateInstrumentTypeSOToBE(ref _objBE, instrument);
                    lstInstrumentBE.Add(_objBE);

                }

                _objBL.UpdateMany(lstInstrumentBE);
               
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All eight properties are copied even though only a delete follows.
        /// </summary>
        public void DeleteInstrumentType(InstrumentTypeSO instrument)
        {
            try
            {
                InstrumentTypeDataController _objBL = new InstrumentTypeDataController();
                DAL.BusinessEntities.InstrumentType _objBE = new DAL.BusinessEntities.InstrumentType();

                TranslateInstrumentTypeSOToBE(ref _objBE, instrument);
                _objBL.DeleteOne(_objBE);
          

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Removes all translated entities in a single DeleteMany call.
        /// </summary>
        public void DeleteManyInstrumentTypes(List<InstrumentTypeSO> instruments)
        {
            try
            {
                InstrumentTypeDataController _objBL = new InstrumentTypeDataController();
                List<DAL.BusinessEntities.InstrumentType> lstInstrumentBE = new List<DAL.BusinessEntities.InstrumentType>();

                foreach (InstrumentTypeSO instrument in instruments)
                {
                    DAL.BusinessEntities.InstrumentType _objBE = new DAL.BusinessEntities.InstrumentType();
                    TranslateInstrumentTypeSOToBE(ref _objBE, instrument);
                    lstInstrumentBE.Add(_objBE);

                }

                _objBL.DeleteMany(lstInstrumentBE);
               

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter straight to the controller and translates each match into a
        /// new service object.
        /// </summary>
        public List<InstrumentTypeSO> InstrumentTypeSearch(WCFSearchParameter parameter)
        { 
            try
            {
                List<InstrumentTypeSO> _objSO = new List<InstrumentTypeSO>();
                InstrumentTypeDataController _objBL = new InstrumentTypeDataController();

                List<DAL.BusinessEntities.InstrumentType> _objBEs =_objBL.Search(parameter);
                foreach (DAL.BusinessEntities.InstrumentType _objBE in _objBEs)
                {
                    InstrumentTypeSO _objSO1 = new InstrumentTypeSO();
                    TranslateInstrumentTypeBEToSO(_objBE, ref _objSO1);
                    _objSO.Add(_objSO1);
                }
                return _objSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region Helpers
        /// <summary>
        /// Copies the eight shared properties into a target the caller created; a null entity
        /// returns early and leaves the target at its defaults.
        /// </summary>
        private void TranslateInstrumentTypeBEToSO(DAL.BusinessEntities.InstrumentType instrument, ref InstrumentTypeSO instrumentSO)
        {
            if (instrument == null)
                return;

            instrumentSO.InstrumentTypeID = instrument.InstrumentTypeID;
            // The names differ between the layers: the entity's InstrumentTypeName is stored in
            // the service object's InstrumentType property, and the reverse helper maps it back.
            instrumentSO.InstrumentType = instrument.InstrumentTypeName;
            instrumentSO.Flags = instrument.Flags;
            instrumentSO.LocationID = instrument.LocationID;
            instrumentSO.LastUpdatedBy = instrument.LastUpdatedBy;
            instrumentSO.LastUpdatedOn = instrument.LastUpdatedOn;
            instrumentSO.CreatedBy = instrument.CreatedBy;
            instrumentSO.CreatedOn = instrument.CreatedOn;

        }

        /// <summary>
        /// Has no null check, so a null service object throws a NullReferenceException on the first
        /// property read; the calling method catches it, logs it and rethrows it.
        /// </summary>
        private void TranslateInstrumentTypeSOToBE( ref DAL.BusinessEntities.InstrumentType instrumentBE, InstrumentTypeSO instrumentSO)
        {
  
            instrumentBE.InstrumentTypeID = instrumentSO.InstrumentTypeID;
            instrumentBE.InstrumentTypeName = instrumentSO.InstrumentType;
            instrumentBE.Flags = instrumentSO.Flags;
            instrumentBE.LocationID = instrumentSO.LocationID;
            instrumentBE.LastUpdatedBy = instrumentSO.LastUpdatedBy;
            instrumentBE.LastUpdatedOn = instrumentSO.LastUpdatedOn;
            instrumentBE.CreatedBy = instrumentSO.CreatedBy;
            instrumentBE.CreatedOn = instrumentSO.CreatedOn;

        }
        #endregion
    }

}
