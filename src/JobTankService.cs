/*
 * Converts between JobTankSO service objects and JobTank business entities and hands the actual
 * data work to JobTankDataController. Every data operation creates a new controller, copies its
 * input field by field with one of the two translate methods, calls the controller, and copies any
 * returned entities back into new service objects. Any exception is logged through BVLogger and
 * then rethrown with a bare throw, so callers still receive the original exception and stack
 * trace. The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls; each call builds its own
    /// JobTankDataController.
    /// </summary>
    public class JobTankService
    {

        /// <summary>
        /// If GetOne returns null, the null guard in the translate method skips the copy, so the
        /// caller gets a new JobTankSO with default values rather than null (for example JobTankID
        /// 0 for an unknown id).
        /// </summary>
        public JobTankSO GetJobTankByJobTankID(long id)
        {
            JobTankSO obj = new JobTankSO();
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobTank _obj = new JobTankDataController().GetOne(id);
                TranslateJobTankBusinessEntityToServiceObject(_obj, ref obj);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTankService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The bare throw rethrows after logging and keeps the original stack trace; no
                // partial result is returned.
                throw;
            }
            return obj;
        }

        /// <summary>
        /// Results keep the order GetMany yields them in, one JobTankSO per entity. A null element
        /// in that result becomes a default-valued JobTankSO. A null result makes the foreach
        /// throw, and that exception is logged and rethrown.
        /// </summary>
        public List<JobTankSO> GetManyJobTank(List<long> id)
        {
            List<JobTankSO> lstObj = new List<JobTankSO>();
            try
            {
                foreach (var _obj in new JobTankDataController().GetMany(id))
                {
                    JobTankSO obj = new JobTankSO();
                    TranslateJobTankBusinessEntityToServiceObject(_obj, ref obj);
                    lstObj.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTankService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstObj;
        }

        /// <summary>
        /// Same translate loop as GetManyJobTank, over every entity that GetAll returns.
        /// </summary>
        public List<JobTankSO> GetAllJobTank()
        {
            List<JobTankSO> lstObj = new List<JobTankSO>();
            try
            {
                foreach (var _obj in new JobTankDataController().GetAll())
                {
                    JobTankSO obj = new JobTankSO();
                    TranslateJobTankBusinessEntityToServiceObject(_obj, ref obj);
                    lstObj.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTankService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstObj;
        }

        /// <summary>
        /// Returns the same object it was given, changed in place. Only CreatedBy, CreatedOn and
        /// JobTankID are copied back from the entity that InsertOne returns. Any other value the
        /// controller sets on that entity does not reach the caller.
        /// </summary>
        public JobTankSO InsertJobTank(JobTankSO JobTank)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobTank __obj = new BraveNor.LIMS.DAL.BusinessEntities.JobTank();
                TranslateJobTankServiceObjectToBusinessEntity(JobTank, ref __obj);
                BraveNor.LIMS.DAL.BusinessEntities.JobTank _obj = new JobTankDataController().InsertOne(__obj);
                // These three assignments are how the caller learns the identity and audit values
                // of the new record, read from the entity InsertOne returned rather than from the
                // one that was sent.
                JobTank.CreatedBy = _obj.CreatedBy;
                JobTank.CreatedOn = _obj.CreatedOn;
                JobTank.JobTankID = _obj.JobTankID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTankService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobTank;
        }

        /// <summary>
        /// Unlike InsertJobTank, this leaves the input items untouched and returns new service
        /// objects built from InsertMany's result. Every field therefore reflects what the
        /// controller returned, and the output follows that result's order and count.
        /// </summary>
        public List<JobTankSO> InsertManyJobTank(List<JobTankSO> JobTank)
        {

            List<JobTankSO> lstObj = new List<JobTankSO>();
            try
            {
                // All items are translated first, so the controller receives the whole batch in
                // one InsertMany call instead of one call per item.
                List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> _lstObj_Temp = new List<BraveNor.LIMS.DAL.BusinessEntities.JobTank>();
                foreach (JobTankSO item in JobTank)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobTank _obj = new BraveNor.LIMS.DAL.BusinessEntities.JobTank();
                    TranslateJobTankServiceObjectToBusinessEntity(item, ref _obj);
                    _lstObj_Temp.Add(_obj);
                }
                // The returned collection, not the input list, is what gets translated back and
                // returned.
                var outObj = new JobTankDataController().InsertMany(_lstObj_Temp);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.JobTank _obj in outObj)
                {
                    JobTankSO obj = new JobTankSO();
                    TranslateJobTankBusinessEntityToServiceObject(_obj, ref obj);
                    lstObj.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTankService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstObj;
        }

        /// <summary>
        /// The entity is built from every field of the service object, including CreatedOn,
        /// CreatedBy and the other audit fields. A caller should therefore pass a fully populated
        /// object, not only the changed fields. Nothing is returned, and the caller's object is not
        /// changed.
        /// </summary>
        public void UpdateJobTank(JobTankSO JobTank)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobTank _obj = new BraveNor.LIMS.DAL.BusinessEntities.JobTank();
                TranslateJobTankServiceObjectToBusinessEntity(JobTank, ref _obj);
                new JobTankDataController().UpdateOne(_obj);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTankService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void UpdateManyJobTank(List<JobTankSO> JobTank)
        {
            try
            {
                // Items are collected in input order and sent in a single UpdateMany call. An
                // empty input list still reaches UpdateMany as an empty list.
                List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> _lstObj_Temp = new List<BraveNor.LIMS.DAL.BusinessEntities.JobTank>();
                foreach (JobTankSO item in JobTank)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobTank _obj = new BraveNor.LIMS.DAL.BusinessEntities.JobTank();
                    TranslateJobTankServiceObjectToBusinessEntity(item, ref _obj);
                    _lstObj_Temp.Add(_obj);
                }
                new JobTankDataController().UpdateMany(_lstObj_Temp);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTankService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A full entity is built from the service object, not just its JobTankID; which fields
        /// DeleteOne actually uses is decided by the controller.
        /// </summary>
        public void DeleteJobTank(JobTankSO JobTank)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobTank _obj = new BraveNor.LIMS.DAL.BusinessEntities.JobTank();
                TranslateJobTankServiceObjectToBusinessEntity(JobTank, ref _obj);
                new JobTankDataController().DeleteOne(_obj);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTankService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void DeleteManyJobTank(List<JobTankSO> JobTank)
        {
            try
            {
                // As with UpdateManyJobTank, the whole batch is translated first and passed to
                // DeleteMany in one call.
                List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> _lstObj_Temp = new List<BraveNor.LIMS.DAL.BusinessEntities.JobTank>();
                foreach (JobTankSO item in JobTank)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobTank _obj = new BraveNor.LIMS.DAL.BusinessEntities.JobTank();
                    TranslateJobTankServiceObjectToBusinessEntity(item, ref _obj);
                    _lstObj_Temp.Add(_obj);
                }
                new JobTankDataController().DeleteMany(_lstObj_Temp);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTankService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// The search parameter is passed to the controller's Search unchanged. Each returned
        /// entity becomes one JobTankSO, in the order Search returned them. The return sits inside
        /// the try block, so an error thrown while translating is logged in the same way as a
        /// search failure.
        /// </summary>
        public List<JobTankSO> JobTankSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobTankSO> lstJobTank = new List<JobTankSO>();
                JobTankDataController objController = new JobTankDataController();
                IList<BraveNor.LIMS.DAL.BusinessEntities.JobTank> iList = objController.Search(parameter);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.JobTank objData in iList)
                {
                    JobTankSO jobTankObj = new JobTankSO();
                    TranslateJobTankBusinessEntityToServiceObject(objData, ref jobTankObj);
                    lstJobTank.Add(jobTankObj);
                }
                return lstJobTank;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTankService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Taking a  SO and converting to BE and send to BusinessLogic Method for processing the operation required for the record.
        /// </summary>
        public List<JobTankSO> ProcessManyJobTankXML(List<JobTankSO> items)
        {
            List<JobTankSO> jobTankSO = new List<JobTankSO>();
            try
            {
                // The unqualified JobTank here is the same business-entity type that the other
                // methods spell out in full, since the translate method's ref parameter requires
                // exactly that type.
                List<JobTank> lstJobTank = new List<JobTank>();
                foreach (JobTankSO obj in items)
                {
                    JobTank jobTankDO = new JobTank();
                    TranslateJobTankServiceObjectToBusinessEntity(obj, ref jobTankDO);
                    lstJobTank.Add(jobTankDO);
                }
                // The output is built from the list the controller returns, not from the input
                // items. Its contents, count and order are therefore whatever
                // ProcessManyJobTankXML on the controller gives back.
                List<JobTank> lobj = new JobTankDataController().ProcessManyJobTankXML(lstJobTank);
                foreach (JobTank objData in lobj)
                {
                    JobTankSO jobTankObj = new JobTankSO();
                    TranslateJobTankBusinessEntityToServiceObject(objData, ref jobTankObj);
                    jobTankSO.Add(jobTankObj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTankService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobTankSO;

        }

        /// <summary>
        /// Copies 31 properties one to one from entity to service object and does nothing if either
        /// argument is null. The method never reassigns the ref parameter, so the caller keeps the
        /// same object and sees the changes made to it. A property added to both types must be
        /// added here and in the reverse method, or it is dropped whenever data passes through this
        /// class.
        /// </summary>
        public void TranslateJobTankBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.JobTank _objBE, ref JobTankSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.JobTankID = _objBE.JobTankID;
                _objSO.JobID = _objBE.JobID;
                _objSO.FuelTankID = _objBE.FuelTankID;
                _objSO.Quantity = _objBE.Quantity;
                _objSO.QuantityUnitID = _objBE.QuantityUnitID;
                _objSO.Grade = _objBE.Grade;
                _objSO.GradeUnitID = _objBE.GradeUnitID;
                _objSO.MaxCapacity = _objBE.MaxCapacity;
                _objSO.MaxCapacityUnitID = _objBE.MaxCapacityUnitID;
                _objSO.TankID = _objBE.TankID;
                _objSO.QuantityBunkered = _objBE.QuantityBunkered;
                _objSO.QuantityBunkeredUnitID = _objBE.QuantityBunkeredUnitID;
                _objSO.FuelInUseFrom = _objBE.FuelInUseFrom;
                _objSO.QuantityLeftInTank = _objBE.QuantityLeftInTank;
                _objSO.QuantityLeftInTankUnitID = _objBE.QuantityLeftInTankUnitID;
                _objSO.Capacity = _objBE.Capacity;
                _objSO.CapacityUnitID = _objBE.CapacityUnitID;
                _objSO.IxFuelMixed = _objBE.IxFuelMixed;
                _objSO.QtyMixed = _objBE.QtyMixed;
                _objSO.QtyMixedUnitID = _objBE.QtyMixedUnitID;
                _objSO.FromBunkerPortID = _objBE.FromBunkerPortID;
                _objSO.GradeMixed = _objBE.GradeMixed;
                _objSO.GradeMixedUnitID = _objBE.GradeMixedUnitID;
                _objSO.FuelTankUse = _objBE.FuelTankUse;
                // Flags and ActionRequired are copied as plain values like the rest; this class
                // reads none of them.
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirrors the entity-to-service copy, property for property and in the same order. Because
        /// CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are taken from the service object,
        /// inserts, updates and deletes pass on whatever audit values the caller holds. A null on
        /// either side leaves the entity unchanged; for example, InsertJobTank given a null object
        /// would send a default-valued entity to the controller.
        /// </summary>
        public void TranslateJobTankServiceObjectToBusinessEntity(JobTankSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.JobTank _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.JobTankID = _objSO.JobTankID;
                _objBE.JobID = _objSO.JobID;
                _objBE.FuelTankID = _objSO.FuelTankID;
                _objBE.Quantity = _objSO.Quantity;
                _objBE.QuantityUnitID = _objSO.QuantityUnitID;
                _objBE.Grade = _objSO.Grade;
                _objBE.GradeUnitID = _objSO.GradeUnitID;
                _objBE.MaxCapacity = _objSO.MaxCapacity;
                _objBE.MaxCapacityUnitID = _objSO.MaxCapacityUnitID;
                _objBE.TankID = _objSO.TankID;
                _objBE.QuantityBunkered = _objSO.QuantityBunkered;
                _objBE.QuantityBunkeredUnitID = _objSO.QuantityBunkeredUnitID;
                _objBE.FuelInUseFrom = _objSO.FuelInUseFrom;
                _objBE.QuantityLeftInTank = _objSO.QuantityLeftInTank;
                _objBE.QuantityLeftInTankUnitID = _objSO.QuantityLeftInTankUnitID;
                _objBE.Capacity = _objSO.Capacity;
                _objBE.CapacityUnitID = _objSO.CapacityUnitID;
                _objBE.IxFuelMixed = _objSO.IxFuelMixed;
                _objBE.QtyMixed = _objSO.QtyMixed;
                _objBE.QtyMixedUnitID = _objSO.QtyMixedUnitID;
                _objBE.FromBunkerPortID = _objSO.FromBunkerPortID;
                _objBE.GradeMixed = _objSO.GradeMixed;
                _objBE.GradeMixedUnitID = _objSO.GradeMixedUnitID;
                _objBE.FuelTankUse = _objSO.FuelTankUse;
                _objBE.Flags = _objSO.Flags;
                // The audit fields are included in this copy, so nothing in this class stamps them
                // itself; any stamping happens in the controller, whose returned values
                // InsertJobTank copies back.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

    }
}
