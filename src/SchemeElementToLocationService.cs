/*
 * Exposes scheme element to location records as SchemeElementToLocationSO service objects over
 * SchemeElementToLocationDataController. Reads map entities to service objects, and writes map
 * service objects to entities before the controller call. Conversion in both directions goes
 * through two private Translate methods that do nothing when either argument is null. Every public
 * method creates its own controller, so calls share no state and need no order. Failures are
 * logged through BVLogger and rethrown.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;
namespace BraveNor.LIMS.ServicesLibrary
{
    public class SchemeElementToLocationService
    {
        /// <summary>
        /// The id goes straight to GetOne as the key. If GetOne yields null, the null-guarded
        /// translate leaves the pre-built service object untouched, so the caller gets an object
        /// with default field values instead of null or an exception.
        /// </summary>
        public SchemeElementToLocationSO GetSchemeElementToLocationBySchemeElementID(Int32 id)
        {
            SchemeElementToLocationSO _objSO = new SchemeElementToLocationSO();
            try
            {
                SchemeElementToLocation _objBE = new SchemeElementToLocationDataController().GetOne(id);
                TranslateSchemeElementToLocationBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeElementToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // Rethrowing with a bare throw keeps the original stack trace after logging, so
                // callers handle the same exception the controller raised.
                throw;
            }
            return (_objSO);
        }
        /// <summary>
        /// Result order and count follow what GetMany returns. A null entity in that list would
        /// yield a default-valued service object, because of the translate guard, rather than an
        /// exception.
        /// </summary>
        public List<SchemeElementToLocationSO> GetManySchemeElementToLocation(List<Int32> id)
        {
            List<SchemeElementToLocationSO> _lstSO = new List<SchemeElementToLocationSO>();
            try
            {
                List<SchemeElementToLocation> v_lstBE = new SchemeElementToLocationDataController().GetMany(id);
                foreach (SchemeElementToLocation _objBE in v_lstBE)
                {
                    // A fresh object per entity is needed because translate writes into the
                    // instance it is given. With one shared instance, every list entry would show
                    // the last entity.
                    SchemeElementToLocationSO _objSO = new SchemeElementToLocationSO();
                    TranslateSchemeElementToLocationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeElementToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return (_lstSO);
        }
        /// <summary>
        /// Returns an empty list when GetAll yields no rows. If GetAll itself returned null, the
        /// foreach would throw, and the error would be logged and rethrown.
        /// </summary>
        public List<SchemeElementToLocationSO> GetAllSchemeElementToLocation()
        {
            List<SchemeElementToLocationSO> _lstSO = new List<SchemeElementToLocationSO>();
            try
            {

                List<SchemeElementToLocation> v_lstBE = new SchemeElementToLocationDataController().GetAll();
                foreach (SchemeElementToLocation _objBE in v_lstBE)
                {
                    SchemeElementToLocationSO _objSO = new SchemeElementToLocationSO();
                    TranslateSchemeElementToLocationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeElementToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return (_lstSO);
        }
        /// <summary>
        /// Copies only CreatedBy and CreatedOn back from the entity InsertOne returns.
        /// SchemeElementID and every other field keep whatever the caller sent, and the caller's
        /// own object is the one returned.
        /// </summary>
        public SchemeElementToLocationSO InsertSchemeElementToLocation(SchemeElementToLocationSO SchemeElementToLocation)
        {
            try
            {
                SchemeElementToLocation _objBE = new SchemeElementToLocation();
                TranslateSchemeElementToLocationServiceObjectToBusinessEntity(SchemeElementToLocation, ref _objBE);
                // Reassigning _objBE means the copy-back reads from the controller's returned
                // entity. If that entity is null, the next line throws, and the error is logged
                // and rethrown.
                _objBE = new SchemeElementToLocationDataController().InsertOne(_objBE);

                SchemeElementToLocation.CreatedBy = _objBE.CreatedBy;
                SchemeElementToLocation.CreatedOn = _objBE.CreatedOn;



            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeElementToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return (SchemeElementToLocation);
        }
        /// <summary>
        /// Unlike the single insert, this method returns new objects built from the entities
        /// InsertMany returns, so every field reflects the controller's output and the inputs are
        /// not modified. A null item in the input produces an entity with default values, because
        /// the translate guard skips it, and that entity is still sent.
        /// </summary>
        public List<SchemeElementToLocationSO> InsertManySchemeElementToLocation(List<SchemeElementToLocationSO> SchemeElementToLocation)
        {
            List<SchemeElementToLocationSO> _lstSO = new List<SchemeElementToLocationSO>();
            try
            {
                List<SchemeElementToLocation> v_lstBEIn = new List<SchemeElementToLocation>();
                foreach (SchemeElementToLocationSO _objSO in SchemeElementToLocation)
                {
                    SchemeElementToLocation _objBE = new SchemeElementToLocation();
                    TranslateSchemeElementToLocationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    v_lstBEIn.Add(_objBE);
                }
                List<SchemeElementToLocation> v_lstBEOut = new SchemeElementToLocationDataController().InsertMany(v_lstBEIn);
                foreach (SchemeElementToLocation _objBE in v_lstBEOut)
                {
                    SchemeElementToLocationSO _objSO = new SchemeElementToLocationSO();
                    TranslateSchemeElementToLocationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeElementToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return (_lstSO);
        }
        /// <summary>
        /// All thirty-five fields, audit fields included, go into the entity handed to UpdateOne. A
        /// null argument is not rejected here; it produces a default-valued entity.
        /// </summary>
        public void UpdateSchemeElementToLocation(SchemeElementToLocationSO SchemeElementToLocation)
        {
            try
            {
                SchemeElementToLocation _objBE = new SchemeElementToLocation();
                TranslateSchemeElementToLocationServiceObjectToBusinessEntity(SchemeElementToLocation, ref _objBE);
                new SchemeElementToLocationDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeElementToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The whole list is translated before the single UpdateMany call. A null list throws in
        /// the foreach, so nothing reaches the controller.
        /// </summary>
        public void UpdateManySchemeElementToLocation(List<SchemeElementToLocationSO> SchemeElementToLocation)
        {
            try
            {
                List<SchemeElementToLocation> v_lstBE = new List<SchemeElementToLocation>();
                foreach (SchemeElementToLocationSO _objSO in SchemeElementToLocation)
                {
                    SchemeElementToLocation _objBE = new SchemeElementToLocation();
                    TranslateSchemeElementToLocationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    v_lstBE.Add(_objBE);
                }
                new SchemeElementToLocationDataController().UpdateMany(v_lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeElementToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Takes the whole service object rather than a key. Every field is translated, and the
        /// full entity goes to DeleteOne.
        /// </summary>
        public void DeleteSchemeElementToLocation(SchemeElementToLocationSO SchemeElementToLocation)
        {
            try
            {
                SchemeElementToLocation _objBE = new SchemeElementToLocation();
                TranslateSchemeElementToLocationServiceObjectToBusinessEntity(SchemeElementToLocation, ref _objBE);
                new SchemeElementToLocationDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeElementToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Uses the same batch pattern as UpdateManySchemeElementToLocation: every entity is built
        /// first, then one DeleteMany call is made, and an empty input list is still passed
        /// through.
        /// </summary>
        public void DeleteManySchemeElementToLocation(List<SchemeElementToLocationSO> SchemeElementToLocation)
        {
            try
            {
                List<SchemeElementToLocation> v_lstBE = new List<SchemeElementToLocation>();
                foreach (SchemeElementToLocationSO _objSO in SchemeElementToLocation)
                {
                    SchemeElementToLocation _objBE = new SchemeElementToLocation();
                    TranslateSchemeElementToLocationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    v_lstBE.Add(_objBE);
                }
                new SchemeElementToLocationDataController().DeleteMany(v_lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeElementToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The parameter is passed through untouched. Filtering is done by the controller's Search,
        /// and this method only maps the hits.
        /// </summary>
        public List<SchemeElementToLocationSO> SchemeElementToLocationSearch(WCFSearchParameter parameter)
        {

            List<SchemeElementToLocationSO> _lstSO = new List<SchemeElementToLocationSO>();

            try
            {
                List<SchemeElementToLocation> v_lstBE = new SchemeElementToLocationDataController().Search(parameter);
                foreach (SchemeElementToLocation _objBE in v_lstBE)
                {
                    SchemeElementToLocationSO _objSO = new SchemeElementToLocationSO();
                    TranslateSchemeElementToLocationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
                return (_lstSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeElementToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The guard makes the method do nothing when either side is null, so it never throws on a
        /// null argument; the target simply keeps its prior values. The ref is never used to
        /// reassign, so writes land on the object the caller already holds.
        /// </summary>
        private void TranslateSchemeElementToLocationBusinessEntityToServiceObject(SchemeElementToLocation _objBE, ref SchemeElementToLocationSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount is carried like any other field; nothing in this class computes or checks
                // it.
                _objSO.RCount = _objBE.RCount;
                _objSO.SchemeElementID = _objBE.SchemeElementID;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.ElementID = _objBE.ElementID;
                _objSO.DigestCode = _objBE.DigestCode;
                _objSO.AnalysisCode = _objBE.AnalysisCode;
                _objSO.ElementSymbol = _objBE.ElementSymbol;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.EquationID = _objBE.EquationID;
                _objSO.ElementName = _objBE.ElementName;
                _objSO.Reported = _objBE.Reported;
                _objSO.DetectionLimit = _objBE.DetectionLimit;
                _objSO.ResultIncrement = _objBE.ResultIncrement;
                _objSO.SignificantFigure = _objBE.SignificantFigure;
                _objSO.PrintWorkSheet = _objBE.PrintWorkSheet;
                _objSO.WeightColumn = _objBE.WeightColumn;
                _objSO.AllowNegatives = _objBE.AllowNegatives;
                _objSO.ReportOrder = _objBE.ReportOrder;
                _objSO.Flags = _objBE.Flags;
                _objSO.Active = _objBE.Active;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.MinDL = _objBE.MinDL;
                _objSO.MaxDL = _objBE.MaxDL;
                _objSO.ReportedName = _objBE.ReportedName;
                _objSO.CatchWeight = _objBE.CatchWeight;

                // The remaining fields are mapped the same way. A field must be listed in both
                // translate methods to survive a round trip, since a field missing from either is
                // left at its default on that path.
                _objSO.REquation = _objBE.REquation;
                _objSO.TriggerType = _objBE.TriggerType;
                _objSO.TargetElement = _objBE.TargetElement;
                _objSO.TriggerEquation = _objBE.TriggerEquation;
                _objSO.MinCatchWeight = _objBE.MinCatchWeight;
                _objSO.MaxCatchWeight = _objBE.MaxCatchWeight;
            }
        }
        /// <summary>
        /// Reverses the method above over the same thirty-five fields, with the same null guard.
        /// This guard is why, on the write paths, a null service object still yields a default
        /// entity that is passed on to the controller.
        /// </summary>
        private void TranslateSchemeElementToLocationServiceObjectToBusinessEntity(SchemeElementToLocationSO _objSO, ref SchemeElementToLocation _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                // SchemeElementID is copied from the caller, so entities sent for update, delete
                // and single insert carry whatever ID the caller supplied.
                _objBE.SchemeElementID = _objSO.SchemeElementID;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.ElementID = _objSO.ElementID;
                _objBE.DigestCode = _objSO.DigestCode;
                _objBE.AnalysisCode = _objSO.AnalysisCode;
                _objBE.ElementSymbol = _objSO.ElementSymbol;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.EquationID = _objSO.EquationID;
                _objBE.ElementName = _objSO.ElementName;
                _objBE.Reported = _objSO.Reported;
                _objBE.DetectionLimit = _objSO.DetectionLimit;
                _objBE.ResultIncrement = _objSO.ResultIncrement;
                _objBE.SignificantFigure = _objSO.SignificantFigure;
                _objBE.PrintWorkSheet = _objSO.PrintWorkSheet;
                _objBE.WeightColumn = _objSO.WeightColumn;
                _objBE.AllowNegatives = _objSO.AllowNegatives;
                _objBE.ReportOrder = _objSO.ReportOrder;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.MinDL = _objSO.MinDL;
                _objBE.MaxDL = _objSO.MaxDL;
                _objBE.ReportedName = _objSO.ReportedName;
                _objBE.CatchWeight = _objSO.CatchWeight; 
                _objBE.REquation = _objSO.REquation;
                _objBE.TriggerType = _objSO.TriggerType;
                _objBE.TargetElement = _objSO.TargetElement;
                _objBE.TriggerEquation = _objSO.TriggerEquation;
                _objBE.MinCatchWeight = _objSO.MinCatchWeight;
                _objBE.MaxCatchWeight = _objSO.MaxCatchWeight;
            }
        }
    }
}
