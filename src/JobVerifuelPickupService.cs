/*
 * Provides create, read, update, delete, search and bulk-processing operations for job pickup
 * records by converting between the service type JobVerifuelPickupSO and the entity type
 * JobVerifuelPickup. It hands the entities to JobVerifuelPickupDataController. Every public
 * operation follows one path: copy inputs field by field with
 * TranslateJobVerifuelPickupServiceObjectToBusinessEntity, make a single controller call, then
 * copy any returned entities back with TranslateJobVerifuelPickupBusinessEntityToServiceObject. No
 * state is kept between calls, because each method builds its own controller, so calls need no
 * particular order. Any exception is logged with a fixed message and rethrown to the caller.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    using BraveNor.LIMS.DAL.BusinessLogic;
    using BraveNor.LIMS.ServiceObjects;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.Utilities;
    using System;
    using System.Collections.Generic;
    /// <summary>
    /// The class has no fields, so one instance can serve any number of calls, and each result
    /// depends only on the arguments and the data layer.
    /// </summary>
    public class JobVerifuelPickupService
    {
        /// <summary>
        /// Looks up one record by job ID. If GetOne yields null, the translation skips copying, so
        /// the caller gets a newly constructed JobVerifuelPickupSO with default field values rather
        /// than null. Callers that must detect a missing record have to inspect its fields, for
        /// example a JobID left at its default.
        /// </summary>
        public JobVerifuelPickupSO GetJobVerifuelPickupByJobID(long id)
        {
            JobVerifuelPickupSO obj = new JobVerifuelPickupSO();
            try
            {
                JobVerifuelPickupDataController control = new JobVerifuelPickupDataController();

                JobVerifuelPickup objBE = control.GetOne(id);
                TranslateJobVerifuelPickupBusinessEntityToServiceObject(objBE, ref obj);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelPickupService Class -> BraveNor.LIMS.ServicesLibrary", ex );
                // Using throw rather than throw ex keeps the original stack trace after logging,
                // so callers still see where inside the data layer the failure started.
                throw;
            }
            return obj;
        }
        

        /// <summary>
        /// The result is built from whatever GetMany returns, in its order, so its length follows
        /// the controller's result and not the length of the id list.
        /// </summary>
        public List<JobVerifuelPickupSO> GetManyJobVerifuelPickup(List<long> id)
        {
            List<JobVerifuelPickupSO> list = new List<JobVerifuelPickupSO>();
            try
            {
                JobVerifuelPickupDataController control = new JobVerifuelPickupDataController();
                foreach (JobVerifuelPickup objBE in control.GetMany(id))
                {
                    JobVerifuelPickupSO obj = new JobVerifuelPickupSO();
                    TranslateJobVerifuelPickupBusinessEntityToServiceObject(objBE, ref obj);
                    list.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelPickupService Class -> BraveNor.LIMS.ServicesLibrary", ex );
                throw;
            }
            return list;
        }


        /// <summary>
        /// Every entity from GetAll is converted and collected into one list before returning, so
        /// memory use grows with the number of records returned.
        /// </summary>
        public List<JobVerifuelPickupSO> GetAllJobVerifuelPickup()
        {
            List<JobVerifuelPickupSO> list = new List<JobVerifuelPickupSO>();
            try
            {
                JobVerifuelPickupDataController control = new JobVerifuelPickupDataController();
                foreach (JobVerifuelPickup objBE in control.GetAll())
                {
                    JobVerifuelPickupSO obj = new JobVerifuelPickupSO();
                    TranslateJobVerifuelPickupBusinessEntityToServiceObject(objBE, ref obj);
                    list.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelPickupService Class -> BraveNor.LIMS.ServicesLibrary", ex );
                throw;
            }
            return list;
        }

        /// <summary>
        /// Only CreatedBy, CreatedOn and JobID from the entity InsertOne returns are written back
        /// onto the caller's object, and that same instance is returned. Any other field the data
        /// layer changes on insert is not reflected. For example, an object passed with JobID unset
        /// comes back as the same reference with JobID set to whatever InsertOne reported.
        /// </summary>
        public JobVerifuelPickupSO InsertJobVerifuelPickup(JobVerifuelPickupSO JobVerifuelPickup)
        {
            try
            {
                // A fresh entity is used so nothing carries over from an earlier call, and the
                // translation then overwrites all thirteen mapped fields from the input.
                BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup();
                
                TranslateJobVerifuelPickupServiceObjectToBusinessEntity(JobVerifuelPickup, ref objBE);
                JobVerifuelPickupDataController control = new JobVerifuelPickupDataController();
                BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup returnobjBE = control.InsertOne(objBE);

                JobVerifuelPickup.CreatedBy = returnobjBE.CreatedBy;
                JobVerifuelPickup.CreatedOn = returnobjBE.CreatedOn;
                JobVerifuelPickup.JobID = returnobjBE.JobID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelPickupService Class -> BraveNor.LIMS.ServicesLibrary", ex );
                throw;
            }
            return JobVerifuelPickup;
        }

        /// <summary>
        /// Unlike the single insert, the returned list holds new objects built entirely from the
        /// entities InsertMany returns. The caller's input objects are left untouched, and every
        /// field reflects the stored values, not only the audit and ID fields.
        /// </summary>
        public List<JobVerifuelPickupSO> InsertManyJobVerifuelPickup(List<JobVerifuelPickupSO> JobVerifuelPickup)
        {
            List<JobVerifuelPickupSO> list = new List<JobVerifuelPickupSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup> list_objBE = new List<BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup>();
                // All inputs are translated before the controller is created, so a failure here
                // means no insert is attempted. A null element is not rejected: the translation
                // skips it and an entity with default values is added in its place.
                foreach (JobVerifuelPickupSO JobVerifuelPickupSO in JobVerifuelPickup)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup();
                    TranslateJobVerifuelPickupServiceObjectToBusinessEntity(JobVerifuelPickupSO, ref objBE);
                    list_objBE.Add(objBE);
                }

                JobVerifuelPickupDataController control = new JobVerifuelPickupDataController();
                foreach (BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup objBE in control.InsertMany(list_objBE))
                {
                    JobVerifuelPickupSO obj = new JobVerifuelPickupSO();
                    TranslateJobVerifuelPickupBusinessEntityToServiceObject(objBE, ref obj);
                    list.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelPickupService Class -> BraveNor.LIMS.ServicesLibrary", ex );
                throw;
            }
            return list;
        }

        /// <summary>
        /// Sends a complete entity built from the caller's object, so every mapped field, including
        /// the creation audit fields, reaches UpdateOne exactly as the caller supplied it. Nothing
        /// is returned or written back.
        /// </summary>
        public void UpdateJobVerifuelPickup(JobVerifuelPickupSO JobVerifuelPickup)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup();
                TranslateJobVerifuelPickupServiceObjectToBusinessEntity(JobVerifuelPickup, ref objBE);

                JobVerifuelPickupDataController control = new JobVerifuelPickupDataController();
                control.UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelPickupService Class -> BraveNor.LIMS.ServicesLibrary", ex );
                throw;
            }
        }
        
        /// <summary>
        /// Translates the whole batch first and then makes one UpdateMany call. An empty input list
        /// still reaches the controller, as an empty list.
        /// </summary>
        public void UpdateManyJobVerifuelPickup(List<JobVerifuelPickupSO> JobVerifuelPickup)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup> list_objBE = new List<BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup>();
                foreach (JobVerifuelPickupSO JobVerifuelPickupSO in JobVerifuelPickup)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup();
                    TranslateJobVerifuelPickupServiceObjectToBusinessEntity(JobVerifuelPickupSO, ref objBE);
                    list_objBE.Add(objBE);
                }

                JobVerifuelPickupDataController control = new JobVerifuelPickupDataController();
                control.UpdateMany(list_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelPickupService Class -> BraveNor.LIMS.ServicesLibrary", ex );
                throw;
            }
        }
        
        /// <summary>
        /// Converts the whole object, not just its JobID, before calling DeleteOne, so the
        /// controller receives every mapped field the caller set.
        /// </summary>
        public void DeleteJobVerifuelPickup(JobVerifuelPickupSO JobVerifuelPickup)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup();
                TranslateJobVerifuelPickupServiceObjectToBusinessEntity(JobVerifuelPickup, ref objBE);

                JobVerifuelPickupDataController control = new JobVerifuelPickupDataController();
                control.DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelPickupService Class -> BraveNor.LIMS.ServicesLibrary", ex );
                throw;
            }
        }
        
        /// <summary>
        /// Uses the same two-phase shape as the bulk update: build every entity, then make one
        /// DeleteMany call with the full list.
        /// </summary>
        public void DeleteManyJobVerifuelPickup(List<JobVerifuelPickupSO> JobVerifuelPickup)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup> list_objBE = new List<BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup>();
                foreach (JobVerifuelPickupSO JobVerifuelPickupSO in JobVerifuelPickup)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobVerifuelPickup();
                    TranslateJobVerifuelPickupServiceObjectToBusinessEntity(JobVerifuelPickupSO, ref objBE);
                    list_objBE.Add(objBE);
                }

                JobVerifuelPickupDataController control = new JobVerifuelPickupDataController();
                control.DeleteMany(list_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelPickupService Class -> BraveNor.LIMS.ServicesLibrary", ex );
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter through unchanged, so any filtering belongs to the
        /// controller's Search. This method only converts each result, keeping the controller's
        /// order. The return sits inside the try, so a failure during translation is also logged.
        /// </summary>
        public List<JobVerifuelPickupSO> JobVerifuelPickupSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobVerifuelPickupSO> returnList = new List<JobVerifuelPickupSO>();
                JobVerifuelPickupDataController objDC = new JobVerifuelPickupDataController();
                List<JobVerifuelPickup> objBEList = objDC.Search(parameter);


                foreach (JobVerifuelPickup objBE in objBEList)
                {
                    JobVerifuelPickupSO obj = new JobVerifuelPickupSO();
                    TranslateJobVerifuelPickupBusinessEntityToServiceObject(objBE, ref obj);
                    returnList.Add(obj);
                }

                return returnList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelPickupService Class -> BraveNor.LIMS.ServicesLibrary", ex );
                throw;
            }
        }
        /// <summary>
        /// Follows the bulk-insert pattern but calls the controller's
        /// ProcessManyJobVerifuelPickupXML. The returned list is built from that call's result, so
        /// its length and contents may differ from items.
        /// </summary>
        public List<JobVerifuelPickupSO> ProcessManyJobVerifuelPickupXML(List<JobVerifuelPickupSO> items)
        {
            List<JobVerifuelPickupSO> returnList = new List<JobVerifuelPickupSO>();
            try
            {
                List<JobVerifuelPickup> list_objBE = new List<JobVerifuelPickup>();
                foreach (var item in items)
                {
                    JobVerifuelPickup objBE = new JobVerifuelPickup();
                    TranslateJobVerifuelPickupServiceObjectToBusinessEntity(item, ref objBE);
                    list_objBE.Add(objBE);
                }
                JobVerifuelPickupDataController control = new JobVerifuelPickupDataController();
                foreach (JobVerifuelPickup objBE in control.ProcessManyJobVerifuelPickupXML(list_objBE))
                {
                    JobVerifuelPickupSO obj = new JobVerifuelPickupSO();
                    TranslateJobVerifuelPickupBusinessEntityToServiceObject(objBE, ref obj);
                    returnList.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelPickupService Class -> BraveNor.LIMS.ServicesLibrary", ex );
                throw;
            }
            return returnList;
        }

        

        /// <summary>
        /// Copies the thirteen mapped fields from entity to service object. When either argument is
        /// null it does nothing and leaves the target unchanged, which is why a missing record
        /// surfaces as an empty object rather than an exception. A property added to both types
        /// must be added here and in the reverse method, or it is dropped on the way through.
        /// </summary>
        public void TranslateJobVerifuelPickupBusinessEntityToServiceObject(JobVerifuelPickup _objBE, ref JobVerifuelPickupSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount is carried across like any other field and is never computed in this
                // class.
                _objSO.RCount = _objBE.RCount;
                _objSO.JobID = _objBE.JobID;
                _objSO.CompanyName = _objBE.CompanyName;
                _objSO.ContactPerson = _objBE.ContactPerson;
                _objSO.EmailAddress = _objBE.EmailAddress;
                _objSO.PhoneNumber = _objBE.PhoneNumber;
                _objSO.PickupAddress = _objBE.PickupAddress;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirrors the entity-to-service mapping over the same thirteen fields, so a round trip
        /// through both methods reproduces every mapped value. A null service object leaves the
        /// freshly constructed entity at its defaults, and callers still pass that entity on to the
        /// controller.
        /// </summary>
        public void TranslateJobVerifuelPickupServiceObjectToBusinessEntity(JobVerifuelPickupSO _objSO, ref JobVerifuelPickup _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.JobID = _objSO.JobID;
                _objBE.CompanyName = _objSO.CompanyName;
                _objBE.ContactPerson = _objSO.ContactPerson;
                _objBE.EmailAddress = _objSO.EmailAddress;
                _objBE.PhoneNumber = _objSO.PhoneNumber;
                _objBE.PickupAddress = _objSO.PickupAddress;
                _objBE.Flags = _objSO.Flags;
                // Audit fields are copied from the caller too, so updates and deletes send the
                // controller whatever CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy the
                // caller provided.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

    }
}
