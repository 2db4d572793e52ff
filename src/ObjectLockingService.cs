/*
 * Maps object locking records between ObjectLockingSO and the data-layer ObjectLocking entity. It
 * passes reads, field-based lookups, inserts, updates, deletes, searches and XML bulk processing
 * to ObjectLockingDataController. Each public method builds a new controller for its call, and no
 * fields are kept on the class. Outgoing objects are converted by
 * TranslateObjectLockingServiceObjectToBusinessEntity before the controller call, and returned
 * entities are converted back by TranslateObjectLockingBusinessEntityToServiceObject. Errors are
 * logged through BVLogger and rethrown with throw, so callers receive the original exception.
 */
namespace BraveNor.LIMS.ServicesLibrary
{

    using System;
    using System.Collections.Generic;
    using BraveNor.Utilities;
    using BraveNor.LIMS.DAL.BusinessLogic;
    using BraveNor.LIMS.ServiceObjects;

    /// <summary>
    /// Has no constructor or fields, so one instance can serve any number of calls. Each method
    /// works only on its arguments and on a controller it creates for that call.
    /// </summary>
    public class ObjectLockingService
    {
        /// <summary>
        /// Looks up one locking record by the given id through GetOne. If GetOne returns null, the
        /// translator copies nothing and the caller receives an ObjectLockingSO with default values
        /// instead of null.
        /// </summary>
        public ObjectLockingSO GetObjectLockingByRecordID(long id)
        {
            ObjectLockingSO objSO = new ObjectLockingSO();

            try
            {
                DAL.BusinessEntities.ObjectLocking objBE = new ObjectLockingDataController().GetOne(id);
                TranslateObjectLockingBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLockingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// Returns one ObjectLockingSO per entity that GetMany yields for the given IDs, in that
        /// order. Repeated IDs or IDs with no record are left to the controller, since nothing here
        /// filters them.
        /// </summary>
        public List<ObjectLockingSO> GetManyObjectLocking(List<long> id)
        {
            List<ObjectLockingSO> lstObjectLockingSO = new List<ObjectLockingSO>();

            try
            {
                foreach (var itm in new ObjectLockingDataController().GetMany(id))
                {
                    ObjectLockingSO objSO = new ObjectLockingSO();
                    TranslateObjectLockingBusinessEntityToServiceObject(itm, ref objSO);
                    lstObjectLockingSO.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLockingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstObjectLockingSO;

        }

        /// <summary>
        /// Reads every locking record the controller's GetAll returns. An empty result gives an
        /// empty list.
        /// </summary>
        public List<ObjectLockingSO> GetAllObjectLocking()
        {
            List<ObjectLockingSO> lstObjectLockingSO = new List<ObjectLockingSO>();

            try
            {
                foreach (var itm in new ObjectLockingDataController().GetAll())
                {
                    ObjectLockingSO objSO = new ObjectLockingSO();
                    TranslateObjectLockingBusinessEntityToServiceObject(itm, ref objSO);
                    lstObjectLockingSO.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLockingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstObjectLockingSO;
            
        }

        /// <summary>
        /// Looks up records by a named field and a list of values. HelperMethods.XMLStringBuilder
        /// is called with the name ObjectLocking, the field and the values, and its result goes to
        /// the controller along with the same field name and extraParameter. When the caller leaves
        /// extraParameter out, it defaults to an empty string.
        /// </summary>
        public List<ObjectLockingSO> GetManyObjectLockingsByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            
            try
            {
                List<ObjectLockingSO> lstObjectLockingSO = new List<ObjectLockingSO>();

                foreach (var itm in new ObjectLockingDataController().GetManyObjectLockingsByField(HelperMethods.XMLStringBuilder("ObjectLocking", searchField, searchValues), searchField, extraParameter))
                {
                    ObjectLockingSO objSO = new ObjectLockingSO();
                    TranslateObjectLockingBusinessEntityToServiceObject(itm, ref objSO);
                    lstObjectLockingSO.Add(objSO);
                }

                return lstObjectLockingSO;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Inserts one record and copies only LockedBy and LockedOn from the inserted entity back
        /// onto the caller's object, which is returned as the same instance. For example, if
        /// InsertOne returns an entity whose LockedBy differs from the one sent, the returned
        /// argument now holds the returned value while its other fields stay as the caller set
        /// them.
        /// </summary>
        public ObjectLockingSO InsertObjectLocking(ObjectLockingSO ObjectLocking)
        {
            try
            {
                DAL.BusinessEntities.ObjectLocking objBE = new DAL.BusinessEntities.ObjectLocking();
                TranslateObjectLockingServiceObjectToBusinessEntity(ObjectLocking, ref objBE);
                DAL.BusinessEntities.ObjectLocking objInsertedBE = new ObjectLockingDataController().InsertOne(objBE);
                ObjectLocking.LockedBy = objInsertedBE.LockedBy;
                ObjectLocking.LockedOn = objInsertedBE.LockedOn;
                
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLockingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ObjectLocking;

        }

        /// <summary>
        /// Translates every item before one InsertMany call, then returns new ObjectLockingSO
        /// objects built from the entities the controller returns, so the input objects stay
        /// unchanged. A null list throws in the first foreach, and that exception is logged and
        /// rethrown.
        /// </summary>
        public List<ObjectLockingSO> InsertManyObjectLocking(List<ObjectLockingSO> ObjectLocking)
        {
            List<ObjectLockingSO> lstObjectLockingSO = new List<ObjectLockingSO>();

            try
            {
                List<DAL.BusinessEntities.ObjectLocking> lstObjectLockingBE = new List<DAL.BusinessEntities.ObjectLocking>();

                foreach (var itm in ObjectLocking)
                {
                    DAL.BusinessEntities.ObjectLocking objBE = new DAL.BusinessEntities.ObjectLocking();
                    TranslateObjectLockingServiceObjectToBusinessEntity(itm, ref objBE);
                    lstObjectLockingBE.Add(objBE);
                }

                foreach (var itm in new ObjectLockingDataController().InsertMany(lstObjectLockingBE))
                {
                    ObjectLockingSO objSO = new ObjectLockingSO();
                    TranslateObjectLockingBusinessEntityToServiceObject(itm, ref objSO);
                    lstObjectLockingSO.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLockingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstObjectLockingSO;

        }

        /// <summary>
        /// Sends every mapped field of the caller's object, including IsLocked, LockedBy and
        /// LockedOn, to UpdateOne in a single entity.
        /// </summary>
        public void UpdateObjectLocking(ObjectLockingSO ObjectLocking)
        {
            
            try
            {
                DAL.BusinessEntities.ObjectLocking objBE = new DAL.BusinessEntities.ObjectLocking();
                TranslateObjectLockingServiceObjectToBusinessEntity(ObjectLocking, ref objBE);
                new ObjectLockingDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLockingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// All items are converted before UpdateMany is called once, so a failure during
        /// translation means the controller is never called.
        /// </summary>
        public void UpdateManyObjectLocking(List<ObjectLockingSO> ObjectLocking)
        {
            try
            {
                List<DAL.BusinessEntities.ObjectLocking> lstObjectLockingBE = new List<DAL.BusinessEntities.ObjectLocking>();

                foreach (var itm in ObjectLocking)
                {
                    DAL.BusinessEntities.ObjectLocking objBE = new DAL.BusinessEntities.ObjectLocking();
                    TranslateObjectLockingServiceObjectToBusinessEntity(itm, ref objBE);
                    lstObjectLockingBE.Add(objBE);
                }

                new ObjectLockingDataController().UpdateMany(lstObjectLockingBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLockingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
         
        }

        /// <summary>
        /// DeleteOne gets a whole entity built from the caller's object rather than an ID alone.
        /// </summary>
        public void DeleteObjectLocking(ObjectLockingSO ObjectLocking)
        {
            
            try
            {
                DAL.BusinessEntities.ObjectLocking objBE = new DAL.BusinessEntities.ObjectLocking();
                TranslateObjectLockingServiceObjectToBusinessEntity(ObjectLocking, ref objBE);
                new ObjectLockingDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLockingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same pattern as UpdateManyObjectLocking: the full list is translated first
        /// and DeleteMany is called once with all the entities.
        /// </summary>
        public void DeleteManyObjectLocking(List<ObjectLockingSO> ObjectLocking)
        {
      
            try
            {
                List<DAL.BusinessEntities.ObjectLocking> lstObjectLockingBE = new List<DAL.BusinessEntities.ObjectLocking>();

                foreach (var itm in ObjectLocking)
                {
                    DAL.BusinessEntities.ObjectLocking objBE = new DAL.BusinessEntities.ObjectLocking();
                    TranslateObjectLockingServiceObjectToBusinessEntity(itm, ref objBE);
                    lstObjectLockingBE.Add(objBE);
                }

                new ObjectLockingDataController().DeleteMany(lstObjectLockingBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLockingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the controller's Search with the parameter unchanged. The list is returned from
        /// inside the try block, so an exception yields no partial result.
        /// </summary>
        public List<ObjectLockingSO> ObjectLockingSearch(WCFSearchParameter parameter)
        {
   
            try
            {
                List<ObjectLockingSO> lstObjectLockingSO = new List<ObjectLockingSO>();

                foreach (var itm in new ObjectLockingDataController().Search(parameter))
                {
                    ObjectLockingSO objSO = new ObjectLockingSO();
                    TranslateObjectLockingBusinessEntityToServiceObject(itm, ref objSO);
                    lstObjectLockingSO.Add(objSO);
                }

                return lstObjectLockingSO;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLockingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Sends all translated items to the controller's ProcessManyObjectLockingXML in one call.
        /// It returns new service objects built from the entities the controller yields, not the
        /// input objects.
        /// </summary>
        public List<ObjectLockingSO> ProcessManyObjectLockingXML(List<ObjectLockingSO> items)
        {
            List<ObjectLockingSO> lstObjectLockingSO = new List<ObjectLockingSO>();

            try
            {
                List<DAL.BusinessEntities.ObjectLocking> lstObjectLockingBE = new List<DAL.BusinessEntities.ObjectLocking>();

                foreach (var itmSO in items)
                {
                    DAL.BusinessEntities.ObjectLocking objBE = new DAL.BusinessEntities.ObjectLocking();
                    TranslateObjectLockingServiceObjectToBusinessEntity(itmSO, ref objBE);
                    lstObjectLockingBE.Add(objBE);
                }

                foreach (var itmBE in new ObjectLockingDataController().ProcessManyObjectLockingXML(lstObjectLockingBE))
                {
                    ObjectLockingSO objSO = new ObjectLockingSO();
                    TranslateObjectLockingBusinessEntityToServiceObject(itmBE, ref objSO);
                    lstObjectLockingSO.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstObjectLockingSO;
        }

        /// <summary>
        /// Copies the eight mapped fields from entity to service object in place, skipping the copy
        /// when either side is null so the target keeps its existing values. None of the eight is a
        /// separate locking ID, and the single-record lookup is named by RecordID. Any field added
        /// to either type must be added both here and in the reverse translator.
        /// </summary>
        private void TranslateObjectLockingBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.ObjectLocking _objBE, ref ObjectLockingSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.ProgramName = _objBE.ProgramName;
                _objSO.IsLocked = _objBE.IsLocked;
                _objSO.LockedBy = _objBE.LockedBy;
                _objSO.LockedOn = _objBE.LockedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Copies the same eight fields in the other direction, so a round trip keeps every mapped
        /// value. A null ObjectLockingSO leaves the new entity at its defaults.
        /// </summary>
        private void TranslateObjectLockingServiceObjectToBusinessEntity(ObjectLockingSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.ObjectLocking _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.ProgramName = _objSO.ProgramName;
                _objBE.IsLocked = _objSO.IsLocked;
                _objBE.LockedBy = _objSO.LockedBy;
                _objBE.LockedOn = _objSO.LockedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;                
            }
        }

    }
}
