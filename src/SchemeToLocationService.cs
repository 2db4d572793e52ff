/*
 * Exposes create, read, update, delete and search operations for scheme-to-location records by
 * converting between the service-object shape used by callers and the business-entity shape used
 * by the data layer. Every public method follows the same path. Inputs are translated field by
 * field into entities, one call goes to a freshly constructed SchemeToLocationDataController, and
 * any returned entities are translated back. The class holds no fields, so calls share no state
 * and need no particular order. Every failure is logged through BVLogger and then rethrown
 * unchanged.
 */
#region using directives

using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;

using BraveNor.Utilities;

#endregion

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless facade: each method builds its own data controller, so instances can be created
    /// per call or reused without carrying anything between calls.
    /// </summary>
    public class SchemeToLocationService
    {
        
		
			/// <summary>
			/// Starts from a new, default-valued service object and fills it from the entity the
			/// controller returns. If the controller returns null, the translator skips the copy,
			/// so the caller gets an empty object with default field values rather than null.
			/// </summary>
			public SchemeToLocationSO GetSchemeToLocationBySchemeToLocationID(int id)
        {
            SchemeToLocationSO _objSO = new SchemeToLocationSO();
            try
            {
                // The controller is created inline and discarded after the call; every method in
                // this class does the same.
                SchemeToLocation _objBE = new SchemeToLocationDataController().GetOne(id);
                TranslateSchemeToLocationBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace intact, so
                // callers see the data-layer error itself after it has been logged here.
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Returns one service object per entity the controller returns, in the controller's order.
        /// Ids that match nothing simply produce no entry, so the result can be shorter than the
        /// input list.
        /// </summary>
        public List<SchemeToLocationSO> GetManySchemeToLocation(List<int> id)
        {
            List<SchemeToLocationSO> _objLstSO = new List<SchemeToLocationSO>();
            try
            {
                List<SchemeToLocation> _objLstBE = new SchemeToLocationDataController().GetMany(id);
                foreach (SchemeToLocation _objBE in _objLstBE)
                {
                    SchemeToLocationSO _objSO = new SchemeToLocationSO();
                    TranslateSchemeToLocationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objLstSO;
        }

        /// <summary>
        /// Translates every entity the controller returns. An empty table gives an empty list, not
        /// null.
        /// </summary>
        public List<SchemeToLocationSO> GetAllSchemeToLocation()
        {
            List<SchemeToLocationSO> _objLstSO = new List<SchemeToLocationSO>();
            try
            {
                List<SchemeToLocation> _objLstBE = new SchemeToLocationDataController().GetAll();
                foreach (SchemeToLocation _objBE in _objLstBE)
                {
                    SchemeToLocationSO _objSO = new SchemeToLocationSO();
                    TranslateSchemeToLocationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objLstSO;
        }

        /// <summary>
        /// Mutates and returns the caller's own object rather than a new one. Only CreatedBy,
        /// CreatedOn and SchemeToLocationID are copied back from the inserted entity; RCount,
        /// SchemeID, LocationID and Flag keep the values the caller sent.
        /// </summary>
        public SchemeToLocationSO InsertSchemeToLocation(SchemeToLocationSO SchemeToLocation)
        {
            try
            {
                SchemeToLocation _objBE = new SchemeToLocation();
                TranslateSchemeToLocationServiceObjectToBusinessEntity(SchemeToLocation, ref _objBE);

                SchemeToLocation _objNew = new SchemeToLocationDataController().InsertOne(_objBE);
                // These three assignments run only after InsertOne returns. If the insert throws,
                // the caller's object is left exactly as it was passed in.
                SchemeToLocation.CreatedBy = _objNew.CreatedBy;
                SchemeToLocation.CreatedOn = _objNew.CreatedOn;
                SchemeToLocation.SchemeToLocationID = _objNew.SchemeToLocationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SchemeToLocation;
        }

        /// <summary>
        /// Unlike the single insert, the input objects are not updated. The result is a new list
        /// built from whatever entities InsertMany returns, so ids and audit values must be read
        /// from the returned list. A null input list fails in the foreach, and that exception is
        /// logged and rethrown.
        /// </summary>
        public List<SchemeToLocationSO> InsertManySchemeToLocation(List<SchemeToLocationSO> SchemeToLocation)
        {
            List<SchemeToLocationSO> _objLstSO = new List<SchemeToLocationSO>();
            try
            {
                List<SchemeToLocation> _objBE = new List<SchemeToLocation>();
                foreach (SchemeToLocationSO _objSchemeToLocationSO in SchemeToLocation)
                {
                    SchemeToLocation _objSchemeToLocation = new SchemeToLocation();
                    TranslateSchemeToLocationServiceObjectToBusinessEntity(_objSchemeToLocationSO, ref _objSchemeToLocation);
                    _objBE.Add(_objSchemeToLocation);

                }
                // All entities are translated first and then sent in one controller call, so
                // translation never interleaves with partial inserts.
                List<SchemeToLocation> _objLstBE = new SchemeToLocationDataController().InsertMany(_objBE);
                foreach (SchemeToLocation _objSchemeToLocation in _objLstBE)
                {
                    SchemeToLocationSO _objSchemeToLocationSO = new SchemeToLocationSO();
                    TranslateSchemeToLocationBusinessEntityToServiceObject(_objSchemeToLocation, ref _objSchemeToLocationSO);
                    _objLstSO.Add(_objSchemeToLocationSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objLstSO;
        }

        /// <summary>
        /// All seven fields are copied into the entity, including CreatedBy and CreatedOn, so the
        /// controller receives whatever the caller holds for those audit values.
        /// </summary>
        public void UpdateSchemeToLocation(SchemeToLocationSO SchemeToLocation)
        {
            try
            {
                SchemeToLocation _objBE = new SchemeToLocation();
                TranslateSchemeToLocationServiceObjectToBusinessEntity(SchemeToLocation, ref _objBE);

                new SchemeToLocationDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the complete entity list before a single UpdateMany call. An empty input list
        /// still reaches the controller as an empty list.
        /// </summary>
        public void UpdateManySchemeToLocation(List<SchemeToLocationSO> SchemeToLocation)
        {
            try
            {
                List<SchemeToLocation> _objLstBE = new List<SchemeToLocation>();
                foreach (SchemeToLocationSO _objSchemeToLocationSO in SchemeToLocation)
                {
                    SchemeToLocation _objSchemeToLocation = new SchemeToLocation();
                    TranslateSchemeToLocationServiceObjectToBusinessEntity(_objSchemeToLocationSO, ref _objSchemeToLocation);
                    _objLstBE.Add(_objSchemeToLocation);

                }
                new SchemeToLocationDataController().UpdateMany(_objLstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole object is translated and handed over, not just its id, so the controller has
        /// every field available when it deletes.
        /// </summary>
        public void DeleteSchemeToLocation(SchemeToLocationSO SchemeToLocation)
        {
            try
            {
                SchemeToLocation _objBE = new SchemeToLocation();
                TranslateSchemeToLocationServiceObjectToBusinessEntity(SchemeToLocation, ref _objBE);

                new SchemeToLocationDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first and then issues one DeleteMany call with the full list.
        /// </summary>
        public void DeleteManySchemeToLocation(List<SchemeToLocationSO> SchemeToLocation)
        {
            try
            {
                List<SchemeToLocation> _objLstBE = new List<SchemeToLocation>();
                foreach (SchemeToLocationSO _objSchemeToLocationSO in SchemeToLocation)
                {
                    SchemeToLocation _objSchemeToLocation = new SchemeToLocation();
                    TranslateSchemeToLocationServiceObjectToBusinessEntity(_objSchemeToLocationSO, ref _objSchemeToLocation);
                    _objLstBE.Add(_objSchemeToLocation);

                }
                new SchemeToLocationDataController().DeleteMany(_objLstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Passes the search parameter through untouched and translates each matching entity. The
        /// return sits inside the try, so an exception thrown during translation is still logged.
        /// </summary>
        public List<SchemeToLocationSO> SchemeToLocationSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SchemeToLocationSO> _objLstSO = new List<SchemeToLocationSO>();
                List<SchemeToLocation> _objLstBE = new SchemeToLocationDataController().Search(parameter);
                foreach (SchemeToLocation _objBE in _objLstBE)
                {
                    SchemeToLocationSO _objSO = new SchemeToLocationSO();
                    TranslateSchemeToLocationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
                return _objLstSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies all seven fields from entity to service object in place. If either argument is
        /// null, nothing is copied and no exception is raised, which is why a missing entity leaves
        /// default values behind.
        /// </summary>
        private void TranslateSchemeToLocationBusinessEntityToServiceObject(SchemeToLocation _objBE, ref SchemeToLocationSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SchemeToLocationID = _objBE.SchemeToLocationID;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Flag = _objBE.Flag;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;

            }
        }

        /// <summary>
        /// Mirror of the entity-to-object copy, covering the same seven fields. When either side is
        /// null it silently leaves the target unchanged.
        /// </summary>
        private void TranslateSchemeToLocationServiceObjectToBusinessEntity(SchemeToLocationSO _objSO, ref SchemeToLocation _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SchemeToLocationID = _objSO.SchemeToLocationID;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Flag = _objSO.Flag;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;

            }
        }

        
    }
}
