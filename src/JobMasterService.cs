/*
 * Exposes read, write and search operations for job master records by translating between the
 * service-facing JobMasterSO objects and the JobMaster business entities handled by
 * JobMasterDataController. Every public method creates its own controller, so the class keeps no
 * state between calls. Inputs are copied field by field into new entities before they reach the
 * controller, and returned entities are copied back into new service objects. Every public method
 * logs any exception through BVLogger and then rethrows it. Search results are mapped to JobCoalSO
 * items instead when the third search string names coal jobs.
 */
using System;
using System.Collections.Generic;

using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

using FilterInfo = BraveNor.LIMS.ServiceObjects.WCFSearchParameter;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class JobMasterService
    {
        #region read methods
        /// <summary>
        /// Fetches one record by ID. If GetOne returns null, the translator copies nothing, so the
        /// caller receives a new JobMasterSO with default field values rather than null.
        /// </summary>
        public JobMasterSO GetJobMasterByJobMasterID(long id)
        {
            JobMasterSO _Result = new JobMasterSO();

            try
            {
                JobMasterDataController _Controller = new JobMasterDataController();
                JobMaster objBE = _Controller.GetOne(id);
                TranslateJobMasterBusinessEntityToServiceObject(objBE, ref _Result);
            }
            catch (Exception _exp)
            {
                // The message is a fixed string, so the detail comes from the logged exception
                // itself. The bare throw that follows rethrows that same exception with its
                // original stack trace, so the caller still sees the failure after it is logged.
                BVLogger.LogException("Error in OblavanServiceLibrary JobMasterService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", _exp);
                throw;
            }

            return _Result;
        }

        /// <summary>
        /// The order and count of the result follow whatever GetMany returns. Each entity gets its
        /// own new service object, and no entries are filtered out.
        /// </summary>
        public List<JobMasterSO> GetManyJobMaster(List<long> id)
        {
            List<JobMasterSO> _Result = new List<JobMasterSO>();

            try
            {
                JobMasterDataController _Controller = new JobMasterDataController();
                foreach (JobMaster _objItem in _Controller.GetMany(id))
                {
                    JobMasterSO _objJobMasterSO = new JobMasterSO();
                    TranslateJobMasterBusinessEntityToServiceObject(_objItem, ref _objJobMasterSO);
                    _Result.Add(_objJobMasterSO);
                }
            }
            catch (Exception _exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobMasterService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", _exp);
                throw;
            }

            return _Result;
        }

        /// <summary>
        /// Loads every record and wraps each one in its own JobMasterSO. If the controller returns
        /// an empty list, the result is an empty list, not null.
        /// </summary>
        public List<JobMasterSO> GetAllJobMaster()
        {
            List<JobMasterSO> _Result = new List<JobMasterSO>();

            try
            {
                JobMasterDataController _Controller = new JobMasterDataController();
                foreach (JobMaster _objItem in _Controller.GetAll())
                {
                    JobMasterSO _objJobMasterSO = new JobMasterSO();
                    TranslateJobMasterBusinessEntityToServiceObject(_objItem, ref _objJobMasterSO);
                    _Result.Add(_objJobMasterSO);
                }
            }
            catch (Exception _exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobMasterService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", _exp);
                throw;
            }

            return _Result;
        }
        #endregion

        #region write methods
        /// <summary>
        /// Returns the same object it received, not a new one. Only CreatedBy, CreatedOn and
        /// JobMasterID are copied back from the entity that InsertOne returns, so any other values
        /// set during the insert do not appear on the caller's object.
        /// </summary>
        public JobMasterSO InsertJobMaster(JobMasterSO JobMaster)
        {
            try
            {
                JobMaster _objDAL = new JobMaster();
                TranslateJobMasterServiceObjectToBusinessEntity(JobMaster, ref _objDAL);
                JobMasterDataController _Controller = new JobMasterDataController();
                // _objDAL is replaced by the entity the controller returns, and the next three
                // lines read the generated ID and the creation stamps from it.
                _objDAL = _Controller.InsertOne(_objDAL);
                JobMaster.CreatedBy = _objDAL.CreatedBy;
                JobMaster.CreatedOn = _objDAL.CreatedOn;
                JobMaster.JobMasterID = _objDAL.JobMasterID;
            }
            catch (Exception _exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobMasterService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", _exp);
                throw;
            }

            return JobMaster;
        }

        /// <summary>
        /// Unlike InsertJobMaster, this builds fresh service objects from the entities InsertMany
        /// returns. Every field of the returned rows is carried back, and the input objects are
        /// left unchanged.
        /// </summary>
        public List<JobMasterSO> InsertManyJobMaster(List<JobMasterSO> JobMaster)
        {
            List<JobMasterSO> _Result = new List<JobMasterSO>();

            try
            {
                List<JobMaster> _Param = new List<JobMaster>();
                // A null list makes this foreach throw, and the exception is logged and rethrown.
                // A null item in the list is not rejected: the translator skips it, and a
                // JobMaster with default values is added in its place.
                foreach (JobMasterSO _objSO in JobMaster)
                {
                    JobMaster _objBE = new JobMaster();
                    TranslateJobMasterServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _Param.Add(_objBE);
                }

                JobMasterDataController _Controller = new JobMasterDataController();
                List<JobMaster> _Returns = _Controller.InsertMany(_Param);
                foreach (JobMaster _objItem in _Returns)
                {
                    JobMasterSO _objJobMasterSO = new JobMasterSO();
                    TranslateJobMasterBusinessEntityToServiceObject(_objItem, ref _objJobMasterSO);
                    _Result.Add(_objJobMasterSO);
                }
            }
            catch (Exception _exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobMasterService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", _exp);
                throw;
            }

            return _Result;
        }

        /// <summary>
        /// The whole service object is translated, so every field, including CreatedBy and
        /// CreatedOn, reaches UpdateOne exactly as the caller supplied it.
        /// </summary>
        public void UpdateJobMaster(JobMasterSO JobMaster)
        {
            try
            {
                JobMaster _objDAL = new JobMaster();
                TranslateJobMasterServiceObjectToBusinessEntity(JobMaster, ref _objDAL);
                JobMasterDataController _Controller = new JobMasterDataController();
                _Controller.UpdateOne(_objDAL);
            }
            catch (Exception _exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobMasterService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", _exp);
                throw;
            }
        }

        /// <summary>
        /// All items are translated before the controller is called, so UpdateMany receives the
        /// complete list in one call, in the same order as the input.
        /// </summary>
        public void UpdateManyJobMaster(List<JobMasterSO> JobMaster)
        {
            try
            {
                List<JobMaster> _Param = new List<JobMaster>();
                foreach (JobMasterSO _objSO in JobMaster)
                {
                    JobMaster _objBE = new JobMaster();
                    TranslateJobMasterServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _Param.Add(_objBE);
                }

                JobMasterDataController _Controller = new JobMasterDataController();
                _Controller.UpdateMany(_Param);
            }
            catch (Exception _exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobMasterService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", _exp);
                throw;
            }
        }

        /// <summary>
        /// Builds a full entity from the service object and passes it to DeleteOne. Which of its
        /// fields identify the record to remove is decided by the controller.
        /// </summary>
        public void DeleteJobMaster(JobMasterSO JobMaster)
        {
            try
            {
                JobMaster _objDAL = new JobMaster();
                TranslateJobMasterServiceObjectToBusinessEntity(JobMaster, ref _objDAL);
                JobMasterDataController _Controller = new JobMasterDataController();
                _Controller.DeleteOne(_objDAL);
            }
            catch (Exception _exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobMasterService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", _exp);
                throw;
            }
        }

        /// <summary>
        /// Like UpdateManyJobMaster, this translates the whole list first and then makes a single
        /// DeleteMany call with every entity.
        /// </summary>
        public void DeleteManyJobMaster(List<JobMasterSO> JobMaster)
        {
            try
            {
                List<JobMaster> _Param = new List<JobMaster>();
                foreach (JobMasterSO _objSO in JobMaster)
                {
                    JobMaster _objBE = new JobMaster();
                    TranslateJobMasterServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _Param.Add(_objBE);
                }

                JobMasterDataController _Controller = new JobMasterDataController();
                _Controller.DeleteMany(_Param);
            }
            catch (Exception _exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobMasterService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", _exp);
                throw;
            }
        }
        #endregion

        #region methods specially added for search
        /// <summary>
        /// Runs the controller's Search with the given filter, then picks the mapping from
        /// parameter.SearchStrings[2]. SearchStrings must therefore hold at least three entries;
        /// otherwise the index throws, and that exception is logged and rethrown like any other
        /// failure.
        /// </summary>
        public List<JobMasterSO> JobMasterSearch(FilterInfo parameter)
        {
            try
            {
                List<JobMasterSO> lstJobMasterSO = new List<JobMasterSO>();

                JobMasterDataController _Controller = new JobMasterDataController();
                List<JobMaster> lstJobMaster = _Controller.Search(parameter);

                // The comparison is exact and case-sensitive. For example, "JobCoal" selects the
                // coal mapping, while "jobcoal" or any other value falls through to the plain
                // JobMasterSO mapping.
                if (parameter.SearchStrings[2] == "JobCoal")
                {
                    foreach (JobMaster _objItem in lstJobMaster)
                    {
                        JobCoalSO _objJobCoalSO = new JobCoalSO();
                        // Each result is converted with as. An item that is not a JobCoal becomes
                        // null, the translator then copies nothing, and an empty JobCoalSO is
                        // still added to the list.
                        TranslaterJobCoalBusinessEntityToServiceObject((_objItem as JobCoal), ref _objJobCoalSO);
                        lstJobMasterSO.Add(_objJobCoalSO as JobMasterSO);
                    }
                }
                else
                {
                    foreach (JobMaster _objItem in lstJobMaster)
                    {
                        JobMasterSO _objJobMasterSO = new JobMasterSO();
                        TranslateJobMasterBusinessEntityToServiceObject(_objItem, ref _objJobMasterSO);
                        lstJobMasterSO.Add(_objJobMasterSO);
                    }
                }
                
                return lstJobMasterSO;
                
            }
            catch (Exception _exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobMasterService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", _exp);
                throw;
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Copies each field onto the existing target instance. If either argument is null, the
        /// method does nothing, which is why a null entity yields a service object with default
        /// values.
        /// </summary>
        private void TranslateJobMasterBusinessEntityToServiceObject(JobMaster _objBE, ref JobMasterSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
            	_objSO.RCount = _objBE.RCount;
                _objSO.JobMasterID=_objBE.JobMasterID; 
                _objSO.JobName=_objBE.JobName; 
                _objSO.WorktypeID=_objBE.WorktypeID; 
                _objSO.DivisionID=_objBE.DivisionID; 
                _objSO.LocationID=_objBE.LocationID; 
                _objSO.Flags=_objBE.Flags; 
                _objSO.CreatedBy=_objBE.CreatedBy; 
                _objSO.CreatedOn=_objBE.CreatedOn; 
                _objSO.LastUpdatedBy=_objBE.LastUpdatedBy; 
                _objSO.LastUpdatedOn=_objBE.LastUpdatedOn; 
            }
        }

        /// <summary>
        /// This is the reverse of the entity-to-service copy and is used by every write method. The
        /// two field lists must be kept in step, or a field added to only one side will no longer
        /// round-trip.
        /// </summary>
        private void TranslateJobMasterServiceObjectToBusinessEntity(JobMasterSO _objSO, ref JobMaster _objBE)
        {
            if (_objBE != null && _objSO!=null)
            {
            	_objBE.RCount = _objSO.RCount;
                _objBE.JobMasterID=_objSO.JobMasterID; 
                _objBE.JobName=_objSO.JobName; 
                _objBE.WorktypeID=_objSO.WorktypeID; 
                _objBE.DivisionID=_objSO.DivisionID; 
                _objBE.LocationID=_objSO.LocationID; 
                _objBE.Flags=_objSO.Flags; 
                _objBE.CreatedBy=_objSO.CreatedBy; 
                _objBE.CreatedOn=_objSO.CreatedOn; 
                _objBE.LastUpdatedBy=_objSO.LastUpdatedBy; 
                _objBE.LastUpdatedOn=_objSO.LastUpdatedOn; 
            }
        }

        /// <summary>
        /// Copies the same base fields as the JobMaster translator plus the two coal-specific ones.
        /// A field added to the base copy must also be added here, or coal search results will not
        /// carry it.
        /// </summary>
        private void TranslaterJobCoalBusinessEntityToServiceObject(JobCoal _objBE, ref JobCoalSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.JobMasterID = _objBE.JobMasterID;
                _objSO.JobName = _objBE.JobName;
                _objSO.WorktypeID = _objBE.WorktypeID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;

                //added coal properties
                _objSO.JobCoalID = _objBE.JobCoalID;
                _objSO.JobCoalDescription = _objBE.JobCoalDescription;
            }
        }
        #endregion
    }
}
