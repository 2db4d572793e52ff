/*
 * Serves calibration records to callers by converting between the service object CalibrationSO and
 * the data-layer entity Calibration, and handing every storage operation to
 * CalibrationDataController. Each public method creates its own controller and maps its input with
 * TranslateCalibrationSOToBE. It then makes one controller call and maps any returned entities
 * back with TranslateCalibrationBEToSO. The class keeps no fields, so calls share no state and can
 * be made in any order. Every public method logs a caught exception through BVLogger and rethrows
 * it unchanged, so callers still see the original error.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class CalibrationService
    {
        /// <summary>
        /// Returns the calibration with the given id. If GetOne returns null,
        /// TranslateCalibrationBEToSO returns at once, so the caller gets the empty CalibrationSO
        /// created up front rather than null.
        /// </summary>
        public CalibrationSO GetCalibrationByCalibrationID(int id)
        {
            CalibrationSO _objCalibrationBE = new CalibrationSO();
            try
            {
                Calibration obj = new CalibrationDataController().GetOne(id);
                TranslateCalibrationBEToSO(obj, ref _objCalibrationBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary calibrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace; writing
                // throw ex would reset the trace to this method.
                throw;
            }
            return _objCalibrationBE;
        }

        /// <summary>
        /// Fetches all requested ids in one GetMany call and returns one CalibrationSO per entity,
        /// in the order the controller returns them.
        /// </summary>
        public List<CalibrationSO> GetManyCalibrations(List<int> id)
        {
            List<CalibrationSO> _objList = new List<CalibrationSO>();
            try
            {
                List<Calibration> objList = new CalibrationDataController().GetMany(id);
                foreach (Calibration calibration in objList)
                {
                    // A fresh CalibrationSO for each entity, so every list entry holds its own
                    // values.
                    CalibrationSO objCalibrationBE = new CalibrationSO();
                    TranslateCalibrationBEToSO(calibration, ref objCalibrationBE);
                    _objList.Add(objCalibrationBE);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary calibrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }

        /// <summary>
        /// Maps every calibration the controller returns. The method either returns a list or
        /// throws, so an empty store gives an empty list, never null.
        /// </summary>
        public List<CalibrationSO> GetAllCalibration()
        {
            List<CalibrationSO> _objList = new List<CalibrationSO>();
            try
            {
                List<Calibration> objList = new CalibrationDataController().GetAll();
                foreach (Calibration calibration in objList)
                {
                    CalibrationSO objCalibrationBE = new CalibrationSO();
                    TranslateCalibrationBEToSO(calibration, ref objCalibrationBE);
                    _objList.Add(objCalibrationBE);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary calibrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }

        /// <summary>
        /// Inserts one calibration and returns the same CalibrationSO the caller passed in, updated
        /// in place. Only the key and the creation audit values are taken from the stored entity;
        /// no other field is read back.
        /// </summary>
        public CalibrationSO InsertCalibration(CalibrationSO calibration)
        {
            try
            {
                Calibration objCalibrationBE = new Calibration();
                // A null calibration throws NullReferenceException inside
                // TranslateCalibrationSOToBE, which has no null check; the catch below logs it and
                // rethrows it like any other error.
                TranslateCalibrationSOToBE(ref objCalibrationBE, calibration);
                Calibration obj = new CalibrationDataController().InsertOne(objCalibrationBE);
                // Copies back CreatedBy, CreatedOn and CalibrationID from the entity returned by
                // InsertOne, so the caller's object reflects those values after the call.
                calibration.CreatedBy = obj.CreatedBy;
                calibration.CreatedOn = obj.CreatedOn;
                calibration.CalibrationID = obj.CalibrationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary calibrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return calibration;
        }

        /// <summary>
        /// Batch insert: every SO is mapped first, then all are stored in a single InsertMany call.
        /// Unlike InsertCalibration, the result is a new list built from the returned entities, so
        /// the objects in the caller's list are not updated.
        /// </summary>
        public List<CalibrationSO> InsertManyCalibrations(List<CalibrationSO> calibrations)
        {
            List<CalibrationSO> _objList = new List<CalibrationSO>();
            try
            {
                List<Calibration> _objBEList = new List<Calibration>();
                // A null entry throws during mapping, before InsertMany is called, so none of that
                // batch reaches the controller.
                foreach (CalibrationSO calibrationSO in calibrations)
                {
                    Calibration _objBE = new Calibration();
                    TranslateCalibrationSOToBE(ref _objBE, calibrationSO);
                    _objBEList.Add(_objBE);
                }
                List<Calibration> objList = new CalibrationDataController().InsertMany(_objBEList);
                foreach (Calibration calibration in objList)
                {
                    CalibrationSO objCalibrationBE = new CalibrationSO();
                    TranslateCalibrationBEToSO(calibration, ref objCalibrationBE);
                    _objList.Add(objCalibrationBE);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary calibrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }

        /// <summary>
        /// Every mapped field, CalibrationID included, is sent to UpdateOne, so a field the caller
        /// left at its default is sent as that default.
        /// </summary>
        public void UpdateCalibration(CalibrationSO calibration)
        {
            try
            {
                Calibration objCalibrationBE = new Calibration();
                TranslateCalibrationSOToBE(ref objCalibrationBE, calibration);
                new CalibrationDataController().UpdateOne(objCalibrationBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary calibrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All SOs are mapped before the single UpdateMany call, so a null element throws before
        /// any update is sent.
        /// </summary>
        public void UpdateManyCalibrations(List<CalibrationSO> calibrations)
        {
            try
            {
                List<Calibration> _objBEList = new List<Calibration>();
                foreach (CalibrationSO calibration in calibrations)
                {
                    Calibration _objBE = new Calibration();
                    TranslateCalibrationSOToBE(ref _objBE, calibration);
                    _objBEList.Add(_objBE);
                }
                new CalibrationDataController().UpdateMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary calibrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole mapped entity, not only its key, is passed to DeleteOne.
        /// </summary>
        public void DeleteCalibration(CalibrationSO calibration)
        {
            try
            {
                Calibration objCalibrationBE = new Calibration();
                TranslateCalibrationSOToBE(ref objCalibrationBE, calibration);
                new CalibrationDataController().DeleteOne(objCalibrationBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary calibrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// As with the update batch, a null entry fails during mapping, before DeleteMany runs.
        /// </summary>
        public void DeleteManyCalibrations(List<CalibrationSO> calibrations)
        {
            try
            {
                List<Calibration> _objBEList = new List<Calibration>();
                foreach (CalibrationSO calibrationSO in calibrations)
                {
                    Calibration _objBE = new Calibration();
                    TranslateCalibrationSOToBE(ref _objBE, calibrationSO);
                    _objBEList.Add(_objBE);
                }
                new CalibrationDataController().DeleteMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary calibrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the WCFSearchParameter unchanged to the controller's Search and maps each match.
        /// The return sits inside the try, so a failure while mapping is logged as well.
        /// </summary>
        public List<CalibrationSO> CalibrationSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<CalibrationSO> _returnObjects = new List<CalibrationSO>();
                CalibrationDataController _input = new CalibrationDataController();
                List<Calibration> _objList = _input.Search(parameter);
                foreach (Calibration obj in _objList)
                {
                    CalibrationSO _objSO = new CalibrationSO();
                    TranslateCalibrationBEToSO(obj, ref _objSO);
                    _returnObjects.Add(_objSO);
                }
                return _returnObjects;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CalibrationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }



        /// <summary>
        /// Copies entity values onto an existing CalibrationSO. A null entity leaves the target
        /// untouched, which is how a missing record becomes an empty result. RCount is copied only
        /// in this direction; TranslateCalibrationSOToBE does not set it.
        /// </summary>
        private void TranslateCalibrationBEToSO(Calibration calibration, ref CalibrationSO calibrationSO)
        {
            if (calibration == null)
                return;
            calibrationSO.CalibrationID = calibration.CalibrationID;
            calibrationSO.LocationID = calibration.LocationID;
            calibrationSO.AchivedValue1 = calibration.AchivedValue1;
            calibrationSO.AchivedValue2 = calibration.AchivedValue2;
            calibrationSO.CalibrationDate = calibration.CalibrationDate;
            calibrationSO.CalibrationID = calibration.CalibrationID;
            calibrationSO.Flags = calibration.Flags;
            calibrationSO.InstrumentID = calibration.InstrumentID;
            calibrationSO.Status = calibration.Status;
            calibrationSO.TargetValue1 = calibration.TargetValue1;
            calibrationSO.TargetValue2 = calibration.TargetValue2;
            calibrationSO.CalibrationTolerance = calibration.CalibrationTolerance;
            calibrationSO.Flags = calibration.Flags;
            calibrationSO.CalibrationCompletedByUser = calibration.CalibrationCompletedByUser;
            calibrationSO.LastUpdatedBy = calibration.LastUpdatedBy;
            calibrationSO.LastUpdatedOn = calibration.LastUpdatedOn;
            calibrationSO.CreatedBy = calibration.CreatedBy;
            calibrationSO.CreatedOn = calibration.CreatedOn;
            calibrationSO.RCount = calibration.RCount;
        }
        /// <summary>
        /// Copies service-object values onto an entity for insert, update or delete. There is no
        /// null check, so a null calibrationSO throws here. The audit fields CreatedBy, CreatedOn,
        /// LastUpdatedBy and LastUpdatedOn are passed through exactly as the caller set them.
        /// </summary>
        private void TranslateCalibrationSOToBE(ref Calibration calibration, CalibrationSO calibrationSO)
        {
            calibration.CalibrationID = calibrationSO.CalibrationID;
            calibration.LocationID = calibrationSO.LocationID;
            calibration.AchivedValue1 = calibrationSO.AchivedValue1;
            calibration.AchivedValue2 = calibrationSO.AchivedValue2;
            calibration.CalibrationDate = calibrationSO.CalibrationDate;
            calibration.CalibrationID = calibrationSO.CalibrationID;
            calibration.Flags = calibrationSO.Flags;
            calibration.InstrumentID = calibrationSO.InstrumentID;
            calibration.Status = calibrationSO.Status;
            calibration.TargetValue1 = calibrationSO.TargetValue1;
            calibration.TargetValue2 = calibrationSO.TargetValue2;
            calibration.CalibrationTolerance = calibrationSO.CalibrationTolerance;
            calibration.Flags = calibrationSO.Flags;
            calibration.CalibrationCompletedByUser = calibrationSO.CalibrationCompletedByUser;
            calibration.LastUpdatedBy = calibrationSO.LastUpdatedBy;
            calibration.LastUpdatedOn = calibrationSO.LastUpdatedOn;
            calibration.CreatedBy = calibrationSO.CreatedBy;
            calibration.CreatedOn = calibrationSO.CreatedOn;
        }
    }
}
