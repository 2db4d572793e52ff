/*
 * Maps object-mapping records between the service layer's ObjectMappingSO and the data layer's
 * ObjectMapping entity, and hands every read, write and search to ObjectMappingDataController.
 * Each public method creates its own controller, turns any incoming service objects into entities
 * with the private SO-to-BE translator, makes one controller call, and turns any returned entities
 * back with the BE-to-SO translator. The class has no fields, so calls share no state and need no
 * set order. Every method logs any exception through BVLogger and rethrows it, so callers still
 * see the failure.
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
    /// Stateless facade: all work happens inside each method's try block, with a fresh data
    /// controller per call.
    /// </summary>
    public class ObjectMappingService
    {
        /// <summary>
        /// Returns a new service object filled from the entity that GetOne returns for the id; a
        /// failure in the lookup or the copy is logged and rethrown, so no partly filled object is
        /// returned.
        /// </summary>
        public ObjectMappingSO GetObjectMappingByID(int id)
        {
            // Created before the try so it stays in scope for the return after the catch; the
            // translator fills this instance rather than making another.
            ObjectMappingSO objAppSO = new ObjectMappingSO();
            try
            {
                ObjectMapping objObjectMappingBE = new ObjectMappingDataController().GetOne(id);
                TranslateObjectMappingBusinessEntityToServiceObject(objObjectMappingBE, ref objAppSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact after
                // logging.
                throw;
            }

            return objAppSO;
        }

        /// <summary>
        /// The id list goes to GetMany unchanged, so the result holds one service object per entity
        /// the controller returns, in the controller's order, which need not match the ids asked
        /// for.
        /// </summary>
        public List<ObjectMappingSO> GetManyObjectMapping(List<int> id)
        {
            List<ObjectMappingSO> objObjectMappingSO = new List<ObjectMappingSO>();
            try
            {
                List<ObjectMapping> objObjectMappingBE = new ObjectMappingDataController().GetMany(id);
                foreach (ObjectMapping objResult in objObjectMappingBE)
                {
                    // A new object per entity keeps list entries distinct; reusing one instance
                    // would leave every entry pointing at the last entity copied.
                    ObjectMappingSO objTempSO = new ObjectMappingSO();
                    TranslateObjectMappingBusinessEntityToServiceObject(objResult, ref objTempSO);
                    objObjectMappingSO.Add(objTempSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objObjectMappingSO;
        }
        /// <summary>
        /// Same conversion loop as GetManyObjectMapping, over whatever GetAll returns; an empty
        /// table yields an empty list.
        /// </summary>
        public List<ObjectMappingSO> GetAllObjectMapping()
        {
            List<ObjectMappingSO> objObjectMappingSO = new List<ObjectMappingSO>();
            try
            {
                List<ObjectMapping> objObjectMappingBE = new ObjectMappingDataController().GetAll();
                foreach (ObjectMapping objResult in objObjectMappingBE)
                {
                    ObjectMappingSO objTempSO = new ObjectMappingSO();
                    TranslateObjectMappingBusinessEntityToServiceObject(objResult, ref objTempSO);
                    objObjectMappingSO.Add(objTempSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objObjectMappingSO;
        }

        /// <summary>
        /// Converts the caller's object, inserts it, then copies only the generated ObjectMappingID
        /// back onto that same object and returns it; other values on the inserted entity are not
        /// copied back.
        /// </summary>
        public ObjectMappingSO InsertObjectMapping(ObjectMappingSO ObjectMapping)
        {
            try
            {
                ObjectMapping objObjectMappingBE = new ObjectMapping();
                TranslateObjectMappingServiceObjectToBusinessEntity(ObjectMapping, ref objObjectMappingBE);

                ObjectMapping objResultBE = new ObjectMappingDataController().InsertOne(objObjectMappingBE);
                // This changes the caller's instance, so a caller holding it sees the new ID even
                // if it ignores the return value.
                ObjectMapping.ObjectMappingID = objResultBE.ObjectMappingID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ObjectMapping;
        }

        /// <summary>
        /// Builds all entities first, inserts them in one controller call, then returns new service
        /// objects made from the controller's results; unlike the single insert, the input objects
        /// are left unchanged and do not receive IDs.
        /// </summary>
        public List<ObjectMappingSO> InsertManyObjectMapping(List<ObjectMappingSO> ObjectMapping)
        {
            List<ObjectMappingSO> objResult = new List<ObjectMappingSO>();
            try
            {
                List<ObjectMapping> objInsertManyBE = new List<ObjectMapping>();
                foreach (ObjectMappingSO objObjectMappingSO in ObjectMapping)
                {
                    ObjectMapping objObjectMappingBE = new ObjectMapping();
                    TranslateObjectMappingServiceObjectToBusinessEntity(objObjectMappingSO, ref objObjectMappingBE);
                    objInsertManyBE.Add(objObjectMappingBE);
                }

                // An empty input list still reaches InsertMany as an empty list.
                List<ObjectMapping> objResultBE = new ObjectMappingDataController().InsertMany(objInsertManyBE);

                foreach (ObjectMapping objResultAppBE in objResultBE)
                {
                    ObjectMappingSO objApplicationSO = new ObjectMappingSO();
                    TranslateObjectMappingBusinessEntityToServiceObject(objResultAppBE, ref objApplicationSO);
                    objResult.Add(objApplicationSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objResult;
        }

        /// <summary>
        /// Sends the full translated entity, ID included, to UpdateOne; which record changes is
        /// decided by the controller from those values.
        /// </summary>
        public void UpdateObjectMapping(ObjectMappingSO ObjectMapping)
        {
            try
            {
                ObjectMapping objObjectMappingBE = new ObjectMapping();
                TranslateObjectMappingServiceObjectToBusinessEntity(ObjectMapping, ref objObjectMappingBE);
                new ObjectMappingDataController().UpdateOne(objObjectMappingBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item before calling UpdateMany once, so a null entry throws during
        /// translation and nothing reaches the controller.
        /// </summary>
        public void UpdateManyObjectMapping(List<ObjectMappingSO> ObjectMapping)
        {
            try
            {
                List<ObjectMapping> objInsertManyBE = new List<ObjectMapping>();
                foreach (ObjectMappingSO objObjectMappingSO in ObjectMapping)
                {
                    ObjectMapping objObjectMappingBE = new ObjectMapping();
                    TranslateObjectMappingServiceObjectToBusinessEntity(objObjectMappingSO, ref objObjectMappingBE);
                    objInsertManyBE.Add(objObjectMappingBE);
                }
                new ObjectMappingDataController().UpdateMany(objInsertManyBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole service object, not just its ID, and passes the resulting entity to
        /// DeleteOne.
        /// </summary>
        public void DeleteObjectMapping(ObjectMappingSO ObjectMapping)
        {
            try
            {
                ObjectMapping objObjectMappingBE = new ObjectMapping();
                TranslateObjectMappingServiceObjectToBusinessEntity(ObjectMapping, ref objObjectMappingBE);
                new ObjectMappingDataController().DeleteOne(objObjectMappingBE); 
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Like UpdateManyObjectMapping: all items are translated first, then one DeleteMany call
        /// receives the whole list.
        /// </summary>
        public void DeleteManyObjectMapping(List<ObjectMappingSO> ObjectMapping)
        {
            try
            {
                List<ObjectMapping> objDeleteManyBE = new List<ObjectMapping>();
                foreach (ObjectMappingSO objObjectMappingSO in ObjectMapping)
                {
                    ObjectMapping objObjectMappingBE = new ObjectMapping();
                    TranslateObjectMappingServiceObjectToBusinessEntity(objObjectMappingSO, ref objObjectMappingBE);
                    objDeleteManyBE.Add(objObjectMappingBE);
                }
                new ObjectMappingDataController().DeleteMany(objDeleteManyBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter straight to the controller's Search and converts each
        /// returned entity; the return sits inside the try, so conversion errors are logged too.
        /// </summary>
        public List<ObjectMappingSO> ObjectMappingSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ObjectMappingSO> objObjectMappingSO = new List<ObjectMappingSO>();
                List<ObjectMapping> objObjectMappingBE = new ObjectMappingDataController().Search(parameter);
                foreach (ObjectMapping objResult in objObjectMappingBE)
                {
                    ObjectMappingSO objTempSO = new ObjectMappingSO();
                    TranslateObjectMappingBusinessEntityToServiceObject(objResult, ref objTempSO);
                    objObjectMappingSO.Add(objTempSO);
                }

                return objObjectMappingSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectMappingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Packs the search values into an XML string via HelperMethods.XMLStringBuilder, keyed by
        /// "ObjectMapping" and the field name, and also passes searchField and extraParameter to
        /// the controller unchanged.
        /// </summary>
        public List<ObjectMappingSO> GetManyObjectMappingsByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            try
            {
                List<ObjectMappingSO> objObjectMappingSO = new List<ObjectMappingSO>();

                List<ObjectMapping> objObjectMappingBE = new ObjectMappingDataController().GetManyObjectMappingsByField(HelperMethods.XMLStringBuilder("ObjectMapping", searchField, searchValues), searchField, extraParameter);
                foreach (ObjectMapping objResult in objObjectMappingBE)
                {
                    ObjectMappingSO objTempSO = new ObjectMappingSO();
                    TranslateObjectMappingBusinessEntityToServiceObject(objResult, ref objTempSO);
                    objObjectMappingSO.Add(objTempSO);
                }

                return objObjectMappingSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        #region Mapping Methods
        /// <summary>
        /// Copies eight properties one to one onto the existing service object; a property added to
        /// the entity must be added here and in the reverse translator, or it will be silently
        /// dropped.
        /// </summary>
        private void TranslateObjectMappingBusinessEntityToServiceObject(ObjectMapping _objBE, ref ObjectMappingSO _objSO)
        {

            _objSO.ObjectMappingID = _objBE.ObjectMappingID;
            _objSO.ParentBelongsTo = _objBE.ParentBelongsTo;
            _objSO.ParentRecordID = _objBE.ParentRecordID;
            _objSO.ChildBelongsTo = _objBE.ChildBelongsTo;
            _objSO.ChildRecordID = _objBE.ChildRecordID;
            _objSO.Active = _objBE.Active;
            _objSO.Flags = _objBE.Flags;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;

        }

        /// <summary>
        /// Mirror of the translator above, used for every insert, update and delete; it sets
        /// members on the caller's existing entity instead of creating one.
        /// </summary>
        private void TranslateObjectMappingServiceObjectToBusinessEntity(ObjectMappingSO _objSO, ref ObjectMapping _objBE)
        {

            _objBE.ObjectMappingID = _objSO.ObjectMappingID;
            _objBE.ParentBelongsTo = _objSO.ParentBelongsTo;
            _objBE.ParentRecordID = _objSO.ParentRecordID;
            _objBE.ChildBelongsTo = _objSO.ChildBelongsTo;
            _objBE.ChildRecordID = _objSO.ChildRecordID;
            _objBE.Active = _objSO.Active;
            _objBE.Flags = _objSO.Flags;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;

        }
        #endregion Mapping Methods
    }
}
