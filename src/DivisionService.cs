/*
 * Offers the same set of create, read, update, delete, search and batch operations for divisions,
 * each going service object to business entity, one DivisionDataController call, then back to
 * service objects. Division IDs are Int16 here, but GetManyDivision widens them to Int32 because
 * the controller takes an int list. Two private translators map nine fields each way. Every public
 * method logs any exception through BVLogger and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields; every method builds its own DivisionDataController, so no state is shared
    /// between calls.
    /// </summary>
    public class DivisionService
    {
        /// <summary>
        /// The id is an Int16. If GetOne returns null, the translator copies nothing and an empty
        /// DivisionSO is returned rather than null.
        /// </summary>
        public DivisionSO GetDivisionByDivisionID(Int16 id)
        {
            DivisionSO _objSO = new DivisionSO();
            try
            {
                Division _objBE = new DivisionDataController().GetOne(id);
                TranslateDivisionBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DivisionService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// A null id list throws at id.Count inside the try, so the error is logged and rethrown.
        /// </summary>
        public List<DivisionSO> GetManyDivision(List<Int16> id)
        {
            List<DivisionSO> divisionSO = new List<DivisionSO>();
            try
            {
                var _dController = new DivisionDataController();
                // Widens each Int16 into an Int32 list sized up front to id.Count. For example,
                // ids 3 and 7 become the int list 3, 7 with no values lost.
                List<Int32> _convertID = new List<int>(id.Count);
                foreach (Int16 _s in id)
                {
                    _convertID.Add(_s);
                }
                // What is returned follows the controller's list, not the requested ids; missing
                // ids simply produce fewer entries.
                List<Division> _lstBE = _dController.GetMany(_convertID);
                foreach (Division _objBE in _lstBE)
                {
                    DivisionSO _objSO = new DivisionSO();
                    TranslateDivisionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    divisionSO.Add(_objSO);
                }
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DivisionService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
            return divisionSO;
        }

        /// <summary>
        /// Maps every returned entity into its own new DivisionSO; no rows gives an empty list.
        /// </summary>
        public List<DivisionSO> GetAllDivision()
        {
            List<DivisionSO> divisionSO = new List<DivisionSO>();
            try
            {
                List<Division> _lstBE = new DivisionDataController().GetAll();
                foreach (Division _objBE in _lstBE)
                {
                    DivisionSO _objSO = new DivisionSO();
                    TranslateDivisionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    divisionSO.Add(_objSO);
                }
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DivisionService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
            return divisionSO;
        }

        /// <summary>
        /// Changes and returns the caller's own instance rather than a copy.
        /// </summary>
        public DivisionSO InsertDivision(DivisionSO Division)
        {
            try
            {
                Division _objBE = new Division();
                TranslateDivisionServiceObjectToBusinessEntity(Division, ref _objBE);
                Division _insertedObjBE = new DivisionDataController().InsertOne(_objBE);
                // Only CreatedBy, CreatedOn and DivisionID are taken from the inserted entity; the
                // caller's other fields stay as they were sent.
                Division.CreatedBy = _insertedObjBE.CreatedBy;
                Division.CreatedOn = _insertedObjBE.CreatedOn;
                Division.DivisionID = _insertedObjBE.DivisionID;
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DivisionService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
            return Division;
        }

        /// <summary>
        /// Returns new service objects built from the controller's result and leaves the input list
        /// untouched, so new IDs must be read from the return value.
        /// </summary>
        public List<DivisionSO> InsertManyDivision(List<DivisionSO> Division)
        {
            List<DivisionSO> divisionSO = new List<DivisionSO>();
            try
            {
                List<Division> _DivisionBE = new List<Division>();
                // A null item is turned into a default Division by the translator's null guard
                // rather than being rejected.
                foreach (var _objSO in Division)
                {
                    Division _objBE = new Division();
                    TranslateDivisionServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _DivisionBE.Add(_objBE);
                }
                List<Division> _lstBE = new DivisionDataController().InsertMany(_DivisionBE);
                foreach (Division _objBE in _lstBE)
                {
                    DivisionSO _objSO = new DivisionSO();
                    TranslateDivisionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    divisionSO.Add(_objSO);
                }
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DivisionService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
            return divisionSO;
        }

        /// <summary>
        /// Sends every mapped field, audit fields included, so the caller's values for them reach
        /// UpdateOne unchanged.
        /// </summary>
        public void UpdateDivision(DivisionSO Division)
        {
            try
            {
                Division _objBE = new Division();
                TranslateDivisionServiceObjectToBusinessEntity(Division, ref _objBE);
                new DivisionDataController().UpdateOne(_objBE);
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DivisionService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole batch first, then makes a single UpdateMany call.
        /// </summary>
        public void UpdateManyDivision(List<DivisionSO> Division)
        {
            try
            {
                List<Division> _DivisionBE = new List<Division>();
                foreach (var _objSO in Division)
                {
                    Division _objBE = new Division();
                    TranslateDivisionServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _DivisionBE.Add(_objBE);
                }
                new DivisionDataController().UpdateMany(_DivisionBE);
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DivisionService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
        }

        /// <summary>
        /// Maps the full object before DeleteOne, because the controller takes a whole entity and
        /// not just the ID.
        /// </summary>
        public void DeleteDivision(DivisionSO Division)
        {
            try
            {
                Division _objBE = new Division();
                TranslateDivisionServiceObjectToBusinessEntity(Division, ref _objBE);
                new DivisionDataController().DeleteOne(_objBE);
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DivisionService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
        }

        /// <summary>
        /// Uses the same translate-all-then-call-once pattern with DeleteMany.
        /// </summary>
        public void DeleteManyDivision(List<DivisionSO> Division)
        {
            try
            {
                List<Division> _DivisionBE = new List<Division>();
                foreach (var _objSO in Division)
                {
                    Division _objBE = new Division();
                    TranslateDivisionServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _DivisionBE.Add(_objBE);
                }
                new DivisionDataController().DeleteMany(_DivisionBE);
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DivisionService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
        }

        /// <summary>
        /// Hands the parameter to the controller unchanged; the result list lives inside the try,
        /// so it is also returned from there.
        /// </summary>
        public List<DivisionSO> DivisionSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<DivisionSO> divisionSO = new List<DivisionSO>();
                List<Division> _lstBE = new DivisionDataController().Search(parameter);
                foreach (Division _objBE in _lstBE)
                {
                    DivisionSO _objSO = new DivisionSO();
                    TranslateDivisionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    divisionSO.Add(_objSO);
                }
                return divisionSO;
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DivisionService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
        }

        /// <summary>
        /// Copies nine fields, leaving a target with its default values if either argument is null.
        /// A field added to both types must be added here and in the reverse translator.
        /// </summary>
        private void TranslateDivisionBusinessEntityToServiceObject(Division _objBE, ref DivisionSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.DivisionName = _objBE.DivisionName;
                _objSO.DivisionDescription = _objBE.DivisionDescription;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            }
        }

        /// <summary>
        /// The reverse of the mapping above over the same nine fields; inserts, updates and deletes
        /// all depend on it.
        /// </summary>
        private void TranslateDivisionServiceObjectToBusinessEntity(DivisionSO _objSO, ref Division _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.DivisionName = _objSO.DivisionName;
                _objBE.DivisionDescription = _objSO.DivisionDescription;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            }
        }
    }
}
