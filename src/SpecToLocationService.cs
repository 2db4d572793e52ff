namespace BraveNor.LIMS.ServicesLibrary
{
    using System;
    using System.Collections.Generic;

    using BraveNor.LIMS.DAL.BusinessLogic;
    using BraveNor.LIMS.ServiceObjects;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.Utilities;


    /// <summary>
    /// Implements various services related to the SpecToLocation
    /// </summary>
    public class SpecToLocationService
    {
        /// <summary>
        /// Returns an object/instance of the SpecToLocation entity specified by the given id.
        /// </summary>
        /// <param name="id">SpecToLocationID</param>
        /// <returns>SpecToLocation object instance</returns>
        public SpecToLocationSO GetSpecToLocationBySpecToLocationID(int id)
        {
            // Starting from an empty object means a missing record returns default field values
            // instead of null.
            SpecToLocationSO objSO = new SpecToLocationSO();
            try
            {
                // The controller is constructed per call, so there is no shared connection or
                // cache between calls.
                SpecToLocation objBE = new SpecToLocationDataController().GetOne(id);
                TranslateSpecToLocationBusinessEntityToServiceObject(objBE, ref objSO);

            }
            catch (Exception ex)
            {
                // Logging then rethrowing with throw keeps the original stack trace for the
                // caller.
                BVLogger.LogException("Error in OblavanServiceLibrary SpecToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// Gets a collection of the SpecToLocations specified by a collection of IDs
        /// </summary>
        /// <param name="id">A collection of SpecToLocationIDs that are to be returned</param>
        /// <returns>SpecToLocation collection object instance</returns>
        public List<SpecToLocationSO> GetManySpecToLocation(List<int> id)
        {
            List<SpecToLocationSO> objSOColl = new List<SpecToLocationSO>();

            try
            {
                // The result reflects only what the data layer finds, so missing ids produce a
                // shorter list without an error.
                List<SpecToLocation> objBEList = new SpecToLocationDataController().GetMany(id);
                foreach (SpecToLocation objBE in objBEList)
                {
                    SpecToLocationSO objSO = new SpecToLocationSO();
                    TranslateSpecToLocationBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOColl.Add(objSO);
                }
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSOColl;
        }

        /// <summary>
        /// Gets a list of all the SpecToLocations from database
        /// </summary>
        /// <returns>SpecToLocation collection object instance</returns>
        public List<SpecToLocationSO> GetAllSpecToLocation()
        {
            List<SpecToLocationSO> objSOColl = new List<SpecToLocationSO>();

            try
            {
                // Every stored link is loaded and translated in one pass, so the cost grows with
                // the table size.
                List<SpecToLocation> objBEList = new SpecToLocationDataController().GetAll();
                foreach (SpecToLocation objBE in objBEList)
                {
                    SpecToLocationSO objSO = new SpecToLocationSO();
                    TranslateSpecToLocationBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOColl.Add(objSO);
                }
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSOColl;
        }

        /// <summary>
        /// Inserts the object/rows that is passed via the ServiceObject parameter
        /// /// </summary>
        /// <param name="SpecToLocation">SpecToLocation object instance
        /// </param>
        /// <returns>
        /// SpecToLocation object instance
        /// SpecToLocation.SpecToLocationID -> returns the new SpecToLocation id
        /// </returns>
        public SpecToLocationSO InsertSpecToLocation(SpecToLocationSO SpecToLocation)
        {
            try
            {
                // Unlike the variant insert, only the new id is copied back; this record has no
                // audit fields to return.
                SpecToLocation objBE = new SpecToLocation();
                TranslateSpecToLocationServiceObjectToBusinessEntity(SpecToLocation, ref objBE);

                SpecToLocation incobjBE = new SpecToLocationDataController().InsertOne(objBE);
                // The caller's object is changed in place, so the same instance both sent and
                // returned now carries the new id.
                SpecToLocation.SpecToLocationID = incobjBE.SpecToLocationID;

            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SpecToLocation;
        }


        /// <summary>
        /// Inserts the objects/rows that is passed via the ServiceObject parameter
        /// /// </summary>
        /// <param name="SpecToLocation">SpecToLocation object instance
        /// </param>
        /// <returns>
        /// The inserted SpecToLocation object instances
        /// </returns>
        public List<SpecToLocationSO> InsertManySpecToLocation(List<SpecToLocationSO> SpecToLocation)
        {
            List<SpecToLocationSO> objSOColl = new List<SpecToLocationSO>();
            try
            {
                // Translation finishes for every item before the database is touched, so a bad
                // item stops the batch before any write.
                List<SpecToLocation> inputBECollection = new List<SpecToLocation>();
                foreach (SpecToLocationSO objSO in SpecToLocation)
                {
                    SpecToLocation objBE = new SpecToLocation();
                    TranslateSpecToLocationServiceObjectToBusinessEntity(objSO, ref objBE);
                    inputBECollection.Add(objBE);
                }

                // Callers must read new ids from this returned list; the input objects are not
                // updated.
                List<SpecToLocation> eachincobjBE = new SpecToLocationDataController().InsertMany(inputBECollection);
                foreach (SpecToLocation objBE in eachincobjBE)
                {
                    SpecToLocationSO objSO = new SpecToLocationSO();
                    TranslateSpecToLocationBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOColl.Add(objSO);
                }
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


            return objSOColl;
        }


        /// <summary>
        /// Updates the SpecToLocation in the database using the SpecToLocation SO
        /// </summary>
        /// <param name="SpecToLocation">SpecToLocation service object</param>
        public void UpdateSpecToLocation(SpecToLocationSO SpecToLocation)
        {
            try
            {
                // All four fields, including RCount, go to the data layer, so the object should be
                // filled as it was read.
                SpecToLocation objBE = new SpecToLocation();
                TranslateSpecToLocationServiceObjectToBusinessEntity(SpecToLocation, ref objBE);

                new SpecToLocationDataController().UpdateOne(objBE);

            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        ///Batch Update the SpecToLocations in Database using the SO Collection
        /// </summary>
        /// <param name="SpecToLocation">SpecToLocation SO collection</param>
        public void UpdateManySpecToLocation(List<SpecToLocationSO> SpecToLocation)
        {
            try
            {
                // The collection goes to the data layer in input order as one batch.
                List<SpecToLocation> objBECol = new List<SpecToLocation>();
                foreach (SpecToLocationSO objSO in SpecToLocation)
                {
                    SpecToLocation objBE = new SpecToLocation();
                    TranslateSpecToLocationServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBECol.Add(objBE);
                }

                new SpecToLocationDataController().UpdateMany(objBECol);
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes a single object/row using the SpecToLocation Service Object
        /// </summary>
        /// <param name="SpecToLocation">SpecToLocation object</param>
        public void DeleteSpecToLocation(SpecToLocationSO SpecToLocation)
        {
            try
            {
                // The full record is translated for a delete, so the same translator serves every
                // write path.
                SpecToLocation objBE = new SpecToLocation();
                TranslateSpecToLocationServiceObjectToBusinessEntity(SpecToLocation, ref objBE);

                new SpecToLocationDataController().DeleteOne(objBE);

            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes SpecToLocations in the database based on the SpecToLocation SO's that are passed as
        /// a parameter to the method as a list
        /// </summary>
        /// <param name="SpecToLocation">SpecToLocation SO collection</param>
        public void DeleteManySpecToLocation(List<SpecToLocationSO> SpecToLocation)
        {
            try
            {
                List<SpecToLocation> objBECol = new List<SpecToLocation>();
                foreach (SpecToLocationSO objSO in SpecToLocation)
                {
                    SpecToLocation objBE = new SpecToLocation();
                    TranslateSpecToLocationServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBECol.Add(objBE);
                }
                new SpecToLocationDataController().DeleteMany(objBECol);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Generic method to search the SpecToLocation entity with the supplied parameters object.
        /// </summary>
        /// <param name="parameter">The search parameters containing the Field and Value constructed by the CreateParameter method in the datacontroller. 
        /// This parameter shouls be created using the generic CreateParameter method in the DALBase class</param>
        /// <returns>A collection of SpecToLocations that fulfils the supplied seach condition</returns>
        public List<SpecToLocationSO> SpecToLocationSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Creating the list inside the try block means a failed search returns no partial
                // result.
                List<SpecToLocationSO> objSOColl = new List<SpecToLocationSO>();

                List<SpecToLocation> objBEColl = new SpecToLocationDataController().Search(parameter);

                foreach (SpecToLocation objBE in objBEColl)
                {
                    SpecToLocationSO objSO = new SpecToLocationSO();
                    TranslateSpecToLocationBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOColl.Add(objSO);
                }
                return objSOColl;
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecToLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts a SpecToLocation DataEntity Object to Service Object
        /// </summary>
        /// <param name="_objBE">SpecToLocation BE Object</param>
        /// <param name="_objSO">SpecToLocation SO Object</param>
        private void TranslateSpecToLocationBusinessEntityToServiceObject(SpecToLocation _objBE, ref SpecToLocationSO _objSO)
        {
            // A null entity leaves the default service object as it is instead of throwing.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SpecToLocationID = _objBE.SpecToLocationID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.LocationID = _objBE.LocationID;
            }
        }

        /// <summary>
        /// Converts a SpecToLocation Service Object to Data Entity
        /// </summary>
        /// <param name="_objSO">SpecToLocation SO</param>
        /// <param name="_objBE">SpecToLocation BE</param>
        private void TranslateSpecToLocationServiceObjectToBusinessEntity(SpecToLocationSO _objSO, ref SpecToLocation _objBE)
        {
            // This must mirror the reverse translator exactly, or a field would be dropped when a
            // record is read and written back.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SpecToLocationID = _objSO.SpecToLocationID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.LocationID = _objSO.LocationID;
            }
        }
    }
}
