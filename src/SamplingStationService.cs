/*
 * Exposes sampling station records to callers as SamplingStationSO service objects, handing
 * storage work to SamplingStationDataController and converting between the two shapes with the two
 * private Translate methods at the end. Reads go from controller to entity to service object.
 * Writes go from service object to entity to controller, and inserts then carry generated values
 * back. Every public method creates a fresh controller, so calls share no state and need no
 * particular order. Each method wraps its work in a try block that logs any exception through
 * BVLogger and rethrows it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
namespace BraveNor.LIMS.ServicesLibrary
{
    public class SamplingStationService
    {
        /// <summary>
        /// Returns a new service object filled from the entity GetOne yields for id. The translate
        /// step has no null check, so a null entity fails inside the try and is logged and
        /// rethrown.
        /// </summary>
        public SamplingStationSO GetSamplingStationByID(Int32 id)
        {
            SamplingStationSO _objSO = new SamplingStationSO();
            try
            {
                SamplingStation _objBE = new SamplingStationDataController().GetOne(id);
                TranslateSamplingStationBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplingStationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers still see the original failure after it has been logged.
                throw;
            }
            return (_objSO);
        }
        /// <summary>
        /// Maps each entity GetMany returns, in the controller's order, to a fresh service object.
        /// The result has as many items as the controller returned, and this method does not check
        /// that count against the number of ids passed in.
        /// </summary>
        public List<SamplingStationSO> GetManySamplingStation(List<Int32> id)
        {
            List<SamplingStationSO> _lstSO = new List<SamplingStationSO>();
            try
            {
                List<SamplingStation> v_lstBE = new SamplingStationDataController().GetMany(id);
                foreach (SamplingStation _objBE in v_lstBE)
                {
                    // A new object per entity keeps the list items distinct. Reusing one instance
                    // would leave every entry holding the last entity's values.
                    SamplingStationSO _objSO = new SamplingStationSO();
                    TranslateSamplingStationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplingStationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return (_lstSO);
        }
        /// <summary>
        /// Uses the same mapping as GetManySamplingStation over every row GetAll returns. An empty
        /// result gives an empty list rather than null.
        /// </summary>
        public List<SamplingStationSO> GetAllSamplingStation()
        {
            List<SamplingStationSO> _lstSO = new List<SamplingStationSO>();
            try
            {
                List<SamplingStation> v_lstBE = new SamplingStationDataController().GetAll();
                foreach (SamplingStation _objBE in v_lstBE)
                {
                    SamplingStationSO _objSO = new SamplingStationSO();
                    TranslateSamplingStationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplingStationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return (_lstSO);
        }
        /// <summary>
        /// Copies the caller's object into a new entity and inserts it. It then writes CreatedBy,
        /// CreatedOn and SamplingStationID from the entity InsertOne returns back onto the caller's
        /// own object, which is the object returned. No other fields are refreshed.
        /// </summary>
        public SamplingStationSO InsertSamplingStation(SamplingStationSO SamplingStation)
        {
            try
            {
                SamplingStation _objBE = new SamplingStation();
                TranslateSamplingStationServiceObjectToBusinessEntity(SamplingStation, ref _objBE);
                // The returned entity replaces the local one, so the copied-back values come from
                // what the controller hands back, not from the entity that was sent.
                _objBE = new SamplingStationDataController().InsertOne(_objBE);
                SamplingStation.CreatedBy = _objBE.CreatedBy;
                SamplingStation.CreatedOn = _objBE.CreatedOn;
                SamplingStation.SamplingStationID = _objBE.SamplingStationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplingStationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return (SamplingStation);
        }
        /// <summary>
        /// Translates every input before a single InsertMany call, then builds the result from the
        /// returned entities. The output is therefore made of new objects, and the inputs are left
        /// unchanged. A null list throws inside the try and is logged. An empty list still reaches
        /// the controller.
        /// </summary>
        public List<SamplingStationSO> InsertManySamplingStation(List<SamplingStationSO> SamplingStation)
        {
            List<SamplingStationSO> _lstSO = new List<SamplingStationSO>();
            try
            {
                List<SamplingStation> v_lstBEIn = new List<SamplingStation>();
                foreach (SamplingStationSO _objSO in SamplingStation)
                {
                    SamplingStation _objBE = new SamplingStation();
                    TranslateSamplingStationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    v_lstBEIn.Add(_objBE);
                }
                List<SamplingStation> v_lstBEOut = new SamplingStationDataController().InsertMany(v_lstBEIn);
                foreach (SamplingStation _objBE in v_lstBEOut)
                {
                    SamplingStationSO _objSO = new SamplingStationSO();
                    TranslateSamplingStationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplingStationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return (_lstSO);
        }
        /// <summary>
        /// Sends every field of the service object to UpdateOne, so whatever the caller left in
        /// CreatedOn and CreatedBy travels along with the edited values.
        /// </summary>
        public void UpdateSamplingStation(SamplingStationSO SamplingStation)
        {
            try
            {
                SamplingStation _objBE = new SamplingStation();
                TranslateSamplingStationServiceObjectToBusinessEntity(SamplingStation, ref _objBE);
                new SamplingStationDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplingStationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds the whole entity list first and then calls UpdateMany once. A translation failure
        /// on any item, such as a null entry, stops the method before the controller sees any of
        /// them.
        /// </summary>
        public void UpdateManySamplingStation(List<SamplingStationSO> SamplingStation)
        {
            try
            {
                List<SamplingStation> v_lstBE = new List<SamplingStation>();
                foreach (SamplingStationSO _objSO in SamplingStation)
                {
                    SamplingStation _objBE = new SamplingStation();
                    TranslateSamplingStationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    v_lstBE.Add(_objBE);
                }
                new SamplingStationDataController().UpdateMany(v_lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplingStationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Delete takes a full service object rather than an id and translates all of its fields,
        /// so the controller receives the complete entity.
        /// </summary>
        public void DeleteSamplingStation(SamplingStationSO SamplingStation)
        {
            try
            {
                SamplingStation _objBE = new SamplingStation();
                TranslateSamplingStationServiceObjectToBusinessEntity(SamplingStation, ref _objBE);
                new SamplingStationDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplingStationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Uses the same batch pattern as UpdateManySamplingStation: every entity is built first,
        /// then one DeleteMany call is made, and an empty input list is still passed through.
        /// </summary>
        public void DeleteManySamplingStation(List<SamplingStationSO> SamplingStation)
        {
            try
            {
                List<SamplingStation> v_lstBE = new List<SamplingStation>();
                foreach (SamplingStationSO _objSO in SamplingStation)
                {
                    SamplingStation _objBE = new SamplingStation();
                    TranslateSamplingStationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    v_lstBE.Add(_objBE);
                }
                new SamplingStationDataController().DeleteMany(v_lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplingStationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter unchanged to the controller's Search and maps each hit. The
        /// return sits inside the try, which behaves the same as returning after it.
        /// </summary>
        public List<SamplingStationSO> SamplingStationSearch(WCFSearchParameter parameter)
        {

            List<SamplingStationSO> _lstSO = new List<SamplingStationSO>();

            try
            {
                List<SamplingStation> v_lstBE = new SamplingStationDataController().Search(parameter);
                foreach (SamplingStation _objBE in v_lstBE)
                {
                    SamplingStationSO _objSO = new SamplingStationSO();
                    TranslateSamplingStationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
                return (_lstSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplingStationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Copies eleven fields from entity to service object. The ref would only let the method
        /// reassign the caller's variable, which it never does, so the changes land on the object
        /// the caller already holds. A field added to either type must be added here and in the
        /// reverse method, or it will be dropped on that path.
        /// </summary>
        private void TranslateSamplingStationBusinessEntityToServiceObject(SamplingStation _objBE, ref SamplingStationSO _objSO)
        {

            _objSO.SamplingStationID = _objBE.SamplingStationID;
            _objSO.LoadPortID = _objBE.LoadPortID;
            _objSO.SamplingStationName = _objBE.SamplingStationName;
            _objSO.SamplingStationDescription = _objBE.SamplingStationDescription;
            _objSO.Active = _objBE.Active;
            _objSO.Flags = _objBE.Flags;
            _objSO.DivisionID = _objBE.DivisionID;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
        }

        /// <summary>
        /// Mirrors the method above for the write path and copies the same eleven fields from
        /// service object to entity. This includes SamplingStationID, so entities sent for update
        /// and delete carry the caller's ID.
        /// </summary>
        private void TranslateSamplingStationServiceObjectToBusinessEntity(SamplingStationSO _objSO, ref SamplingStation _objBE)
        {
            _objBE.SamplingStationID = _objSO.SamplingStationID;
            _objBE.LoadPortID = _objSO.LoadPortID;
            _objBE.SamplingStationName = _objSO.SamplingStationName;
            _objBE.SamplingStationDescription = _objSO.SamplingStationDescription;
            _objBE.Active = _objSO.Active;
            _objBE.Flags = _objSO.Flags;
            _objBE.DivisionID = _objSO.DivisionID;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
        }
    }
}
