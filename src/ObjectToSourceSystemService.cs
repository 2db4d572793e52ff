/*
 * Exposes create, read, update, delete, search and XML-batch operations for ObjectToSourceSystem
 * records. It converts between the service object ObjectToSourceSystemSO and the
 * BusinessEntities.ObjectToSourceSystem entity, and hands every database call to a fresh
 * ObjectToSourceSystemDataController. Reads call the controller first and then translate entity to
 * service object. Writes translate first and, for inserts and XML processing, translate the
 * returned entities back. The class has no fields, so calls share no state and need no particular
 * order, and every public method logs any exception through BVLogger.LogException before
 * rethrowing it.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
public class ObjectToSourceSystemService
    {
        #region Methods
        /// <summary>
        /// Fetches one record by its ObjectToSourceSystemID. The SO is created before the try, so
        /// when GetOne returns null the translator skips copying and the caller gets an SO with
        /// default field values rather than null.
        /// </summary>
        public ObjectToSourceSystemSO GetObjectToSourceSystemByObjectToSourceSystemID(int id)
        {
            ObjectToSourceSystemSO so = new ObjectToSourceSystemSO();
            try
            {
                BusinessEntities.ObjectToSourceSystem be = new ObjectToSourceSystemDataController().GetOne(id);
                TranslateObjectToSourceSystemBusinessEntityToServiceObject(be, ref so);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToSourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its stack trace intact after
                // logging; every public method in the class ends its catch this way.
                throw;
            }
            return so;
        }
        //For Many record fetch 
        public List<ObjectToSourceSystemSO> GetManyObjectToSourceSystem(List<int> id)
        {
            // The result has one SO per entity GetMany returns, in the order returned, whatever
            // the count or order of the requested IDs; a null entity in that list still adds a
            // default-valued SO.
            List<ObjectToSourceSystemSO> sos = new List<ObjectToSourceSystemSO>();
            try
            {
                List<BusinessEntities.ObjectToSourceSystem> bes = new ObjectToSourceSystemDataController().GetMany(id);
                foreach (BusinessEntities.ObjectToSourceSystem be in bes)
                {
                    ObjectToSourceSystemSO so = new ObjectToSourceSystemSO();
                    TranslateObjectToSourceSystemBusinessEntityToServiceObject(be, ref so);
                    sos.Add(so);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToSourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return sos;
        }
        //For get All record
        public List<ObjectToSourceSystemSO> GetAllObjectToSourceSystem()
        {
            // Same mapping loop over every record GetAll returns; an empty result gives an empty
            // list, not null.
            List<ObjectToSourceSystemSO> sos = new List<ObjectToSourceSystemSO>();
            try
            {
                List<BusinessEntities.ObjectToSourceSystem> bes = new ObjectToSourceSystemDataController().GetAll();
                foreach (BusinessEntities.ObjectToSourceSystem be in bes)
                {
                    ObjectToSourceSystemSO so = new ObjectToSourceSystemSO();
                    TranslateObjectToSourceSystemBusinessEntityToServiceObject(be, ref so);
                    sos.Add(so);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToSourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return sos;
        }


        //For single value insert
        public ObjectToSourceSystemSO InsertObjectToSourceSystem(ObjectToSourceSystemSO ObjectToSourceSystem)
        {
            // Inserts one record and returns the very object the caller passed in, not a new one.
            // Only ObjectToSourceSystemID is copied back from the inserted entity, so any other
            // value the data layer sets is not seen by the caller. Example: an SO with ID 0 goes
            // in, the controller returns an entity with ID 57, and the caller's own SO now reads
            // 57.
            try
            {
                BusinessEntities.ObjectToSourceSystem be = new BusinessEntities.ObjectToSourceSystem();
                TranslateObjectToSourceSystemServiceObjectToBusinessEntity(ObjectToSourceSystem, ref be);
                BusinessEntities.ObjectToSourceSystem return_BE = new ObjectToSourceSystemDataController().InsertOne(be);
                ObjectToSourceSystem.ObjectToSourceSystemID = return_BE.ObjectToSourceSystemID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToSourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ObjectToSourceSystem;
        }

        //For Many record insert 
        public List<ObjectToSourceSystemSO> InsertManyObjectToSourceSystem(List<ObjectToSourceSystemSO> ObjectToSourceSystem)
        {
            // Inserts a batch in one controller call. Unlike the single insert, the result holds
            // new SOs built from the entities InsertMany returns, so every mapped field comes back
            // from the data layer and the caller's input objects are left unchanged.
            List<ObjectToSourceSystemSO> sos = new List<ObjectToSourceSystemSO>();
            try
            {
                List<BusinessEntities.ObjectToSourceSystem> bes = new List<BusinessEntities.ObjectToSourceSystem>();
                foreach (ObjectToSourceSystemSO so in ObjectToSourceSystem)
                {
                    BusinessEntities.ObjectToSourceSystem be = new BusinessEntities.ObjectToSourceSystem();
                    TranslateObjectToSourceSystemServiceObjectToBusinessEntity(so, ref be);
                    bes.Add(be);
                }
                List<BusinessEntities.ObjectToSourceSystem> return_BEs = new ObjectToSourceSystemDataController().InsertMany(bes);
                foreach (BusinessEntities.ObjectToSourceSystem be in return_BEs)
                {
                    ObjectToSourceSystemSO so = new ObjectToSourceSystemSO();
                    TranslateObjectToSourceSystemBusinessEntityToServiceObject(be, ref so);
                    sos.Add(so);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToSourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return sos;
        }

        //For update single record
        public void UpdateObjectToSourceSystem(ObjectToSourceSystemSO ObjectToSourceSystem)
        {
            try
            {
                // The fresh entity receives every field of the SO, including
                // ObjectToSourceSystemID and RCount, so UpdateOne gets the full state rather than
                // only changed values.
                BusinessEntities.ObjectToSourceSystem be = new BusinessEntities.ObjectToSourceSystem();
                TranslateObjectToSourceSystemServiceObjectToBusinessEntity(ObjectToSourceSystem, ref be);
                new ObjectToSourceSystemDataController().UpdateOne(be);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToSourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //For update many record
        public void UpdateManyObjectToSourceSystem(List<ObjectToSourceSystemSO> ObjectToSourceSystem)
        {
            try
            {
                // Every item is converted before the single UpdateMany call, so all translation
                // finishes before any database work starts; nothing is returned to report which
                // rows changed.
                List<BusinessEntities.ObjectToSourceSystem> bes = new List<BusinessEntities.ObjectToSourceSystem>();
                foreach (ObjectToSourceSystemSO so in ObjectToSourceSystem)
                {
                    BusinessEntities.ObjectToSourceSystem be = new BusinessEntities.ObjectToSourceSystem();
                    TranslateObjectToSourceSystemServiceObjectToBusinessEntity(so, ref be);
                    bes.Add(be);
                }
                new ObjectToSourceSystemDataController().UpdateMany(bes);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToSourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        //For Single record delete
        public void DeleteObjectToSourceSystem(ObjectToSourceSystemSO ObjectToSourceSystem)
        {
            try
            {
                // DeleteOne receives a full entity built from the SO, not just its ID.
                BusinessEntities.ObjectToSourceSystem be = new BusinessEntities.ObjectToSourceSystem();
                TranslateObjectToSourceSystemServiceObjectToBusinessEntity(ObjectToSourceSystem, ref be);
                new ObjectToSourceSystemDataController().DeleteOne(be);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToSourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //For delete many record
        public void DeleteManyObjectToSourceSystem(List<ObjectToSourceSystemSO> ObjectToSourceSystem)
        {
            try
            {
                // The whole entity list is built first and handed to DeleteMany in one call.
                List<BusinessEntities.ObjectToSourceSystem> bes = new List<BusinessEntities.ObjectToSourceSystem>();
                foreach (ObjectToSourceSystemSO so in ObjectToSourceSystem)
                {
                    BusinessEntities.ObjectToSourceSystem be = new BusinessEntities.ObjectToSourceSystem();
                    TranslateObjectToSourceSystemServiceObjectToBusinessEntity(so, ref be);
                    bes.Add(be);
                }
                new ObjectToSourceSystemDataController().DeleteMany(bes);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToSourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        //parameterised serach
        public List<ObjectToSourceSystemSO> ObjectToSourceSystemSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The WCFSearchParameter goes to the controller unchanged. The list is created and
                // returned inside the try, which has the same effect as the other readers because
                // the catch always rethrows.
                List<ObjectToSourceSystemSO> sos = new List<ObjectToSourceSystemSO>();
                List<BusinessEntities.ObjectToSourceSystem> bes = new ObjectToSourceSystemDataController().Search(parameter);
                foreach (BusinessEntities.ObjectToSourceSystem be in bes)
                {
                    ObjectToSourceSystemSO so = new ObjectToSourceSystemSO();
                    TranslateObjectToSourceSystemBusinessEntityToServiceObject(be, ref so);
                    sos.Add(so);
                }
                return sos;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToSourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //For many record process from xml
        public List<ObjectToSourceSystemSO> ProcessManyObjectToSourceSystemXML(List<ObjectToSourceSystemSO> items)
        {
            List<ObjectToSourceSystemSO> result = new List<ObjectToSourceSystemSO>();
            try
            {
                // Sends the batch through the controller's XML processing. The result is built
                // only from the returned entities, so its count and values follow the controller's
                // output, not the input list.
                List<BusinessEntities.ObjectToSourceSystem> bes = new List<BusinessEntities.ObjectToSourceSystem>();
                foreach (ObjectToSourceSystemSO so in items)
                {
                    BusinessEntities.ObjectToSourceSystem be = new BusinessEntities.ObjectToSourceSystem();
                    TranslateObjectToSourceSystemServiceObjectToBusinessEntity(so, ref be);
                    bes.Add(be);
                }
                List<BusinessEntities.ObjectToSourceSystem> return_bes = new ObjectToSourceSystemDataController().ProcessManyObjectToSourceSystemXML(bes);
                foreach (BusinessEntities.ObjectToSourceSystem be in return_bes)
                {
                    ObjectToSourceSystemSO so = new ObjectToSourceSystemSO();
                    TranslateObjectToSourceSystemBusinessEntityToServiceObject(be, ref so);
                    result.Add(so);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Copies the seven fields from entity to SO, RCount included. If either argument is null
        /// it returns without touching anything. The ref parameter is never reassigned, so the
        /// caller's object is filled in place.
        /// </summary>
        private void TranslateObjectToSourceSystemBusinessEntityToServiceObject(BusinessEntities.ObjectToSourceSystem _objBE, ref ObjectToSourceSystemSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount; 
                _objSO.ObjectToSourceSystemID = _objBE.ObjectToSourceSystemID;
                _objSO.BelongTo = _objBE.BelongTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.SourceSystemID = _objBE.SourceSystemID;
                _objSO.SourceSystemRecordID = _objBE.SourceSystemRecordID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Same copy in the other direction with the same null rule. The ID travels into the entity
        /// too, so insert, update and delete all receive whatever ID the SO holds.
        /// </summary>
        private void TranslateObjectToSourceSystemServiceObjectToBusinessEntity(ObjectToSourceSystemSO _objSO, ref BusinessEntities.ObjectToSourceSystem _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount; 
                _objBE.ObjectToSourceSystemID = _objSO.ObjectToSourceSystemID;
                _objBE.BelongTo = _objSO.BelongTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.SourceSystemID = _objSO.SourceSystemID;
                _objBE.SourceSystemRecordID = _objSO.SourceSystemRecordID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }


        #endregion
    }
}
