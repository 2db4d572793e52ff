/*
 * Gives callers InspectionLocationSO views of inspection location records, backed by
 * InspectionLocationDataController. Each public method creates its own controller and uses one
 * private translator to turn incoming service objects into InspectionLocation entities. It then
 * calls the matching controller operation and turns any returned entities back with the other
 * translator. Reads, inserts, search and ProcessManyInspectionLocationXML return service objects,
 * while updates and deletes return nothing. The class keeps no state, and any exception is logged
 * through BVLogger and rethrown as is.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no state; ids here are int, unlike the long keys used by InboundMessageService.
    /// </summary>
    public class InspectionLocationService
    {
        /// <summary>
        /// Looks up one location by int id. If GetOne returns null the translator skips copying, so
        /// the caller receives a default InspectionLocationSO rather than null and a miss shows up
        /// as an object with default field values.
        /// </summary>
        public InspectionLocationSO GetInspectionLocationByInspectionLocationID(int id)
        {
            // Declared outside the try so it can be returned once the try completes.
            InspectionLocationSO objSO = new InspectionLocationSO();

            try
            {
                InspectionLocationDataController sc = new InspectionLocationDataController();
                InspectionLocation objBE = sc.GetOne(id);

                this.TranslateInspectionLocationBusinessEntityToServiceObject(objBE, ref objSO);                            
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InspectionLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The log entry is written before the rethrow, so it exists even if the caller
                // swallows the exception. The bare throw keeps the original stack trace.
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Sends all ids to GetMany at once, and the result mirrors what the controller returns.
        /// Duplicate or unknown ids are therefore handled by the controller, not here.
        /// </summary>
        public List<InspectionLocationSO> GetManyInspectionLocation(List<int> id)
        {
            List<InspectionLocationSO> objList = new List<InspectionLocationSO>();

            try
            {
                InspectionLocationDataController sc = new InspectionLocationDataController();
                foreach (var item in sc.GetMany(id))
                {
                    InspectionLocationSO objSO = new InspectionLocationSO();
                    this.TranslateInspectionLocationBusinessEntityToServiceObject(item, ref objSO);
                    objList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InspectionLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objList;
        }

        /// <summary>
        /// Translates every entity that GetAll yields; when there are no records the result is an
        /// empty list.
        /// </summary>
        public List<InspectionLocationSO> GetAllInspectionLocation()
        {
            List<InspectionLocationSO> objList = new List<InspectionLocationSO>();

            try
            {
                InspectionLocationDataController sc = new InspectionLocationDataController();
                foreach (var item in sc.GetAll())
                {
                    InspectionLocationSO objSO = new InspectionLocationSO();
                    this.TranslateInspectionLocationBusinessEntityToServiceObject(item, ref objSO);
                    objList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InspectionLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objList;
        }

        /// <summary>
        /// Inserts a copy of the caller's object, then updates that same instance with CreatedBy,
        /// CreatedOn and InspectionLocationID from the returned entity. The object returned is the
        /// argument itself.
        /// </summary>
        public InspectionLocationSO InsertInspectionLocation(InspectionLocationSO InspectionLocation)
        {
            try
            {
                InspectionLocation objBE = new InspectionLocation();
                this.TranslateInspectionLocationServiceObjectToBusinessEntity(InspectionLocation, ref objBE);

                InspectionLocationDataController sc = new InspectionLocationDataController();
                // The controller's return value replaces objBE, and only the three fields below
                // are read from it. Any other values the controller sets on it stay behind.
                objBE = sc.InsertOne(objBE);
                InspectionLocation.CreatedBy = objBE.CreatedBy;
                InspectionLocation.CreatedOn = objBE.CreatedOn;
                InspectionLocation.InspectionLocationID = objBE.InspectionLocationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InspectionLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return InspectionLocation;
        }

        /// <summary>
        /// Batch insert: translates all inputs first, calls InsertMany once, and builds fresh
        /// service objects from the result. The caller's list is not updated, so the caller must
        /// use the returned list to see values set by the insert.
        /// </summary>
        public List<InspectionLocationSO> InsertManyInspectionLocation(List<InspectionLocationSO> InspectionLocation)
        {
            List<InspectionLocationSO> objList = new List<InspectionLocationSO>();

            try
            {
                List<InspectionLocation> objBE = new List<InspectionLocation>();
                // Null entries become default entities because the translator skips them, which
                // keeps the entity list the same length as the input.
                foreach (InspectionLocationSO objSO in InspectionLocation)
                {
                    InspectionLocation objBEX = new InspectionLocation();
                    this.TranslateInspectionLocationServiceObjectToBusinessEntity(objSO, ref objBEX);
                    objBE.Add(objBEX);
                }

                InspectionLocationDataController sc = new InspectionLocationDataController();
                foreach (var item in sc.InsertMany(objBE))
                {
                    InspectionLocationSO objSO = new InspectionLocationSO();
                    this.TranslateInspectionLocationBusinessEntityToServiceObject(item, ref objSO);
                    objList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InspectionLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objList;
        }

        /// <summary>
        /// Sends the whole translated object, id included, to UpdateOne; nothing is read back into
        /// the caller's object.
        /// </summary>
        public void UpdateInspectionLocation(InspectionLocationSO InspectionLocation)
        {
            try
            {
                InspectionLocation objBE = new InspectionLocation();
                this.TranslateInspectionLocationServiceObjectToBusinessEntity(InspectionLocation, ref objBE);

                InspectionLocationDataController sc = new InspectionLocationDataController();
                sc.UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InspectionLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item before a single UpdateMany call. A null list throws in the foreach
        /// and is logged like any other error.
        /// </summary>
        public void UpdateManyInspectionLocation(List<InspectionLocationSO> InspectionLocation)
        {
            try
            {
                List<InspectionLocation> objBE = new List<InspectionLocation>();
                foreach (InspectionLocationSO objSO in InspectionLocation)
                {
                    InspectionLocation objBEX = new InspectionLocation();
                    this.TranslateInspectionLocationServiceObjectToBusinessEntity(objSO, ref objBEX);
                    objBE.Add(objBEX);
                }

                InspectionLocationDataController sc = new InspectionLocationDataController();
                sc.UpdateMany(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InspectionLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteOne receives a full entity built from the caller's object, not just
        /// InspectionLocationID.
        /// </summary>
        public void DeleteInspectionLocation(InspectionLocationSO InspectionLocation)
        {
            try
            {
                InspectionLocation objBE = new InspectionLocation();
                this.TranslateInspectionLocationServiceObjectToBusinessEntity(InspectionLocation, ref objBE);

                InspectionLocationDataController sc = new InspectionLocationDataController();
                sc.DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InspectionLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds the complete entity list before calling DeleteMany once, so a null list fails
        /// before the controller is reached.
        /// </summary>
        public void DeleteManyInspectionLocation(List<InspectionLocationSO> InspectionLocation)
        {
            try
            {
                List<InspectionLocation> objBE = new List<InspectionLocation>();
                foreach (InspectionLocationSO objSO in InspectionLocation)
                {
                    InspectionLocation objBEX = new InspectionLocation();
                    this.TranslateInspectionLocationServiceObjectToBusinessEntity(objSO, ref objBEX);
                    objBE.Add(objBEX);
                }

                InspectionLocationDataController sc = new InspectionLocationDataController();
                sc.DeleteMany(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InspectionLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the parameter to Search without checking it and maps each hit. The list is
        /// returned from inside the try, and the catch always rethrows.
        /// </summary>
        public List<InspectionLocationSO> InspectionLocationSearch(WCFSearchParameter parameter)
        {
            try
            {

                List<InspectionLocationSO> objResultSO = new List<InspectionLocationSO>();
                InspectionLocationDataController sc = new InspectionLocationDataController();

                foreach (var item in sc.Search(parameter))
                {
                    InspectionLocationSO objSO = new InspectionLocationSO();
                    this.TranslateInspectionLocationBusinessEntityToServiceObject(item, ref objSO);
                    objResultSO.Add(objSO);
                }
                return objResultSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InspectionLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same shape as InsertManyInspectionLocation: translate all inputs, make one
        /// call to the controller's ProcessManyInspectionLocationXML, and build new service objects
        /// from what it returns. The input objects are not modified.
        /// </summary>
        public List<InspectionLocationSO> ProcessManyInspectionLocationXML(List<InspectionLocationSO> items)
        {
            List<InspectionLocationSO> objList = new List<InspectionLocationSO>();

            try
            {
                List<InspectionLocation> objBE = new List<InspectionLocation>();
                foreach (InspectionLocationSO objSO in items)
                {
                    InspectionLocation objBEX = new InspectionLocation();
                    this.TranslateInspectionLocationServiceObjectToBusinessEntity(objSO, ref objBEX);
                    objBE.Add(objBEX);
                }

                InspectionLocationDataController objBLL = new InspectionLocationDataController();
                // Results come only from the controller's return value, so their count and order
                // need not match items.
                foreach (var item in objBLL.ProcessManyInspectionLocationXML(objBE))
                {
                    InspectionLocationSO objSO = new InspectionLocationSO();
                    this.TranslateInspectionLocationBusinessEntityToServiceObject(item, ref objSO);
                    objList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InspectionLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objList;

        }

        #region Private Function
        /// <summary>
        /// Copies each field from entity to service object into the instance the caller passed; the
        /// ref parameter is never reassigned.
        /// </summary>
        private void TranslateInspectionLocationBusinessEntityToServiceObject(InspectionLocation _objBE, ref InspectionLocationSO _objSO)
        {
            // A null entity leaves _objSO untouched, which is why a failed lookup returns a
            // default object instead of throwing.
            if ((_objBE != null) && (_objSO != null))
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.InspectionLocationID = _objBE.InspectionLocationID;
                _objSO.InspectionLocationName = _objBE.InspectionLocationName;
                _objSO.Description = _objBE.Description;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                // InspectionLocationTypeName, DivisionID, Country, City and ActionRequired are
                // copied here and also copied back by the reverse translator. As a result, they
                // are sent to the controller on every insert, update and delete.
                _objSO.InspectionLocationTypeName = _objBE.InspectionLocationTypeName;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.Country = _objBE.Country;
                _objSO.City = _objBE.City;
                _objSO.ActionRequired = _objBE.ActionRequired;

            }
        }

        /// <summary>
        /// Mirrors the copy above field for field. The two lists must stay in step, or a field will
        /// be lost on one side without any error.
        /// </summary>
        private void TranslateInspectionLocationServiceObjectToBusinessEntity(InspectionLocationSO _objSO, ref InspectionLocation _objBE)
        {
            if ((_objBE != null) && (_objSO != null))
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.InspectionLocationID = _objSO.InspectionLocationID;
                _objBE.InspectionLocationName = _objSO.InspectionLocationName;
                _objBE.Description = _objSO.Description;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                // Audit values come from the caller as given. InsertInspectionLocation later
                // replaces CreatedBy and CreatedOn with the values the controller returns.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.InspectionLocationTypeName = _objSO.InspectionLocationTypeName;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.Country = _objSO.Country;
                _objBE.City = _objSO.City;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
