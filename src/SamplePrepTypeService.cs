/*
 * Translates sample preparation type records between data-layer entities and service objects, and
 * passes reads, a search, inserts, updates and deletes to a new SamplePrepTypeDataController on
 * each call. Every public method routes its copying through two private helpers, one for each
 * direction, so the field lists live in one place per direction. The helpers are not symmetric:
 * RCount is read from entities into service objects but is never written back into an entity. The
 * class has no fields, and each method logs any exception with a fixed message and rethrows it
 * unchanged.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class SamplePrepTypeService
    {
        /// <summary>
        /// Returns a new SamplePrepTypeSO filled from the entity that GetOne returns. The helper
        /// has no null check, so if GetOne returns null, the first property read throws, and that
        /// exception is logged and rethrown.
        /// </summary>
        public SamplePrepTypeSO GetSamplePrepTypeByID(int id)
        {
            SamplePrepTypeSO objSO = new SamplePrepTypeSO();
            try
            {
                DAL.BusinessEntities.SamplePrepType objBE = new SamplePrepTypeDataController().GetOne(id);

                #region TranslateBusinessEntityToServiceObject

                TranslateBusinessEntityToServiceObject(objBE, ref objSO);

                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// The id list is passed through to GetMany as given. Each returned entity becomes its own
        /// new service object, so the order and count come from the controller's result.
        /// </summary>
        public List<SamplePrepTypeSO> GetManySamplePrepTypes(List<int> id)
        {
            List<SamplePrepTypeSO> samplePrepTypesSO = new List<SamplePrepTypeSO>();
            try
            {
                List<DAL.BusinessEntities.SamplePrepType> samplePrepTypes = new SamplePrepTypeDataController().GetMany(id);

                #region TranslateBusinessEntityToServiceObject

                foreach (DAL.BusinessEntities.SamplePrepType item in samplePrepTypes)
                {
                    SamplePrepTypeSO objSO = new SamplePrepTypeSO();
                    TranslateBusinessEntityToServiceObject(item, ref objSO);
                    samplePrepTypesSO.Add(objSO);
                }

                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return samplePrepTypesSO;
        }

        /// <summary>
        /// Same as GetManySamplePrepTypes, but over every record GetAll returns. When there are
        /// none, the result is an empty list rather than null.
        /// </summary>
        public List<SamplePrepTypeSO> GetAllSamplePrepTypes()
        {
            List<SamplePrepTypeSO> samplePrepTypesSO = new List<SamplePrepTypeSO>();
            try
            {
                List<DAL.BusinessEntities.SamplePrepType> samplePrepTypes = new SamplePrepTypeDataController().GetAll();

                #region TranslateBusinessEntityToServiceObject

                foreach (DAL.BusinessEntities.SamplePrepType item in samplePrepTypes)
                {
                    SamplePrepTypeSO objSO = new SamplePrepTypeSO();
                    TranslateBusinessEntityToServiceObject(item, ref objSO);
                    samplePrepTypesSO.Add(objSO);
                }

                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return samplePrepTypesSO;
        }

        /// <summary>
        /// A round trip: objSO is copied into an entity and inserted, and then the entity InsertOne
        /// returns is copied back onto objSO, which is returned. The returned object therefore
        /// carries every value from the inserted entity, including its SamplePrepTypeID and RCount,
        /// not just the key.
        /// </summary>
        public SamplePrepTypeSO InsertSamplePrepType(SamplePrepTypeSO objSO)
        {
            try
            {
                DAL.BusinessEntities.SamplePrepType objBE = new DAL.BusinessEntities.SamplePrepType();

                #region TranslateServiceObjectToBusinessEntity

                // RCount is not part of this direction of the copy, so any RCount set on objSO
                // never reaches the controller.
                TranslateServiceObjectToBusinessEntity(objSO, ref objBE);

                #endregion

                DAL.BusinessEntities.SamplePrepType newobjBE = new SamplePrepTypeDataController().InsertOne(objBE);

                #region TranslateBusinessEntityToServiceObject

                // This reuses objSO as the target, overwriting the ten mapped fields with the
                // values InsertOne returned.
                TranslateBusinessEntityToServiceObject(newobjBE, ref objSO);

                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// Converts all inputs before a single InsertMany call, then builds fresh service objects
        /// from the returned entities. The input objects are left as they were, and the result's
        /// order and count follow InsertMany's return value.
        /// </summary>
        public List<SamplePrepTypeSO> InsertManySamplePrepTypes(List<SamplePrepTypeSO> samplePrepTypeSOs)
        {
            List<SamplePrepTypeSO> result = new List<SamplePrepTypeSO>();

            try
            {
                List<DAL.BusinessEntities.SamplePrepType> samplePrepTypes = new List<DAL.BusinessEntities.SamplePrepType>();

                #region TranslateServiceObjectToBusinessEntity

                foreach (SamplePrepTypeSO item in samplePrepTypeSOs)
                {
                    DAL.BusinessEntities.SamplePrepType objBE = new DAL.BusinessEntities.SamplePrepType();
                    TranslateServiceObjectToBusinessEntity(item, ref objBE);
                    samplePrepTypes.Add(objBE);
                }

                #endregion

                List<DAL.BusinessEntities.SamplePrepType> newsamplePrepTypes = new SamplePrepTypeDataController().InsertMany(samplePrepTypes);

                #region TranslateBusinessEntityToServiceObject

                foreach (DAL.BusinessEntities.SamplePrepType item in newsamplePrepTypes)
                {
                    SamplePrepTypeSO objSO = new SamplePrepTypeSO();
                    TranslateBusinessEntityToServiceObject(item, ref objSO);
                    result.Add(objSO);
                }
                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Sends the translated entity, which carries every mapped field except RCount, to
        /// UpdateOne. Nothing is returned to the caller.
        /// </summary>
        public void UpdateSamplePrepType(SamplePrepTypeSO objSO)
        {
            try
            {
                DAL.BusinessEntities.SamplePrepType objBE = new DAL.BusinessEntities.SamplePrepType();

                #region TranslateServiceObjectToBusinessEntity

                TranslateServiceObjectToBusinessEntity(objSO, ref objBE);

                #endregion

                new SamplePrepTypeDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The entity list is built in full before UpdateMany is called, so a failure on any item
        /// stops the method before anything is sent.
        /// </summary>
        public void UpdateManySamplePrepTypes(List<SamplePrepTypeSO> samplePrepTypeSOs)
        {
            try
            {
                List<DAL.BusinessEntities.SamplePrepType> samplePrepTypes = new List<DAL.BusinessEntities.SamplePrepType>();

                #region TranslateServiceObjectToBusinessEntity

                foreach (SamplePrepTypeSO item in samplePrepTypeSOs)
                {
                    DAL.BusinessEntities.SamplePrepType objBE = new DAL.BusinessEntities.SamplePrepType();

                    TranslateServiceObjectToBusinessEntity(item, ref objBE);

                    samplePrepTypes.Add(objBE);
                }

                #endregion

                new SamplePrepTypeDataController().UpdateMany(samplePrepTypes);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteOne receives the full translated entity, not just SamplePrepTypeID; which fields
        /// it matches on is decided by the controller.
        /// </summary>
        public void DeleteSamplePrepType(SamplePrepTypeSO objSO)
        {
            try
            {
                DAL.BusinessEntities.SamplePrepType objBE = new DAL.BusinessEntities.SamplePrepType();

                #region TranslateServiceObjectToBusinessEntity

                TranslateServiceObjectToBusinessEntity(objSO, ref objBE);

                #endregion

                new SamplePrepTypeDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same steps as UpdateManySamplePrepTypes: translate every item, then make one
        /// DeleteMany call with the whole list.
        /// </summary>
        public void DeleteManySamplePrepTypes(List<SamplePrepTypeSO> samplePrepTypeSOs)
        {
            try
            {
                List<DAL.BusinessEntities.SamplePrepType> samplePrepTypes = new List<DAL.BusinessEntities.SamplePrepType>();
                #region TranslateServiceObjectToBusinessEntity

                foreach (SamplePrepTypeSO item in samplePrepTypeSOs)
                {
                    DAL.BusinessEntities.SamplePrepType objBE = new DAL.BusinessEntities.SamplePrepType();
                    TranslateServiceObjectToBusinessEntity(item, ref objBE);
                    samplePrepTypes.Add(objBE);
                }

                #endregion

                new SamplePrepTypeDataController().DeleteMany(samplePrepTypes);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Hands the search parameter unchanged to the controller's Search and translates each
        /// match; how the parameter filters records is decided there. When nothing matches, the
        /// result is an empty list.
        /// </summary>
        public List<SamplePrepTypeSO> SamplePrepTypeSearch(WCFSearchParameter domainObject)
        {   
            List<SamplePrepTypeSO> samplePrepTypesSO = new List<SamplePrepTypeSO>();
            try
            {
                List<DAL.BusinessEntities.SamplePrepType> objBE = new SamplePrepTypeDataController().Search(domainObject);

                #region TranslateBusinessEntityToServiceObject

                foreach (DAL.BusinessEntities.SamplePrepType item in objBE)
                {
                    SamplePrepTypeSO objSO = new SamplePrepTypeSO();
                    TranslateBusinessEntityToServiceObject(item, ref objSO);
                    samplePrepTypesSO.Add(objSO);
                }

                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return samplePrepTypesSO;
        }

        #region Private Methods

        /// <summary>
        /// Copies ten fields from entity to service object, RCount included. There is no null
        /// check, so every caller must pass a non-null _objBE.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(DAL.BusinessEntities.SamplePrepType _objBE, ref SamplePrepTypeSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.SamplePrepTypeID = _objBE.SamplePrepTypeID;
            _objSO.SamplePrepName = _objBE.SamplePrepName;
            _objSO.Flags = _objBE.Flags;
        }

        /// <summary>
        /// The reverse copy covers nine fields: every field of the entity-to-object copy except
        /// RCount. Audit values such as CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn are
        /// taken as the caller supplied them; this method does not set them.
        /// </summary>
        private void TranslateServiceObjectToBusinessEntity(SamplePrepTypeSO _objSO, ref DAL.BusinessEntities.SamplePrepType _objBE)
        {
            _objBE.Active = _objSO.Active;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.SamplePrepTypeID = _objSO.SamplePrepTypeID;
            _objBE.SamplePrepName = _objSO.SamplePrepName;
            _objBE.Flags = _objSO.Flags;
        } 
        #endregion
    }

}
