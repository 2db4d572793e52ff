/*
 * Converts job standard records between the data layer's business entities and the service objects
 * handed to callers. It covers reads by id, by a list of ids, by digest code and job, by search,
 * and of the full set, plus single and batch insert, update and delete. Every public method
 * creates its own JobStandardDataController for that one call, so the class keeps no state and its
 * methods need no call order. Reads copy entity fields into new service objects, either inline or
 * through TranslateBusinessEntitytoServiceObject, and writes build fresh entities from the service
 * objects. Any exception is logged through BVLogger and rethrown to the caller.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class JobStandardService
    {
        /// <summary>
        /// Maps the entity field by field instead of using the shared translator, so RCount is not
        /// copied and stays at the service object's default. A null result from the controller does
        /// not become an empty object: reading CreatedBy throws a NullReferenceException, which the
        /// catch logs and rethrows.
        /// </summary>
        public JobStandardSO GetJobStandardByID(int id)
        {
            // Declared before the try so the return after the catch can reach it. The catch always
            // rethrows, so a half-filled object is never returned.
            JobStandardSO objSO = new JobStandardSO();
            try
            {
                DAL.BusinessEntities.JobStandard objBE = new JobStandardDataController().GetOne(id);

                objSO.CreatedBy = objBE.CreatedBy;
                objSO.CreatedOn = objBE.CreatedOn;
                objSO.LastUpdatedBy = objBE.LastUpdatedBy;
                objSO.LastUpdatedOn = objBE.LastUpdatedOn;
                objSO.JobID = objBE.JobID;
                objSO.JobStandardID = objBE.JobStandardID;
                objSO.DigestCode = objBE.DigestCode;
                objSO.StandardID = objBE.StandardID;
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace, so callers
                // see the data-layer error itself and not a wrapped one.
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Returns one service object per entity the controller finds for the digest code and job,
        /// in the controller's order. An empty result gives an empty list, not null. The shared
        /// translator does the conversion, so RCount is copied here, unlike in GetJobStandardByID.
        /// </summary>
        public List<JobStandardSO> GetByDigestCodeAndJobID(string digestCode, long jobid)
        {
            List<JobStandardSO> jobStandardSOs = new List<JobStandardSO>();
            try
            {
                List<DAL.BusinessEntities.JobStandard> jobStandards = new JobStandardDataController().GetOneByDigestCodeAndJobID(digestCode, jobid);

                foreach (DAL.BusinessEntities.JobStandard objBE in jobStandards)
                {
                    JobStandardSO objSO = new JobStandardSO();
                    // A null entry from the controller is not skipped: the translator returns
                    // early and an all-default service object is still added to the list.
                    TranslateBusinessEntitytoServiceObject(objBE, ref objSO);
                    jobStandardSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobStandardSOs;
        }

        /// <summary>
        /// The id list goes straight to the controller. The output length follows the entities it
        /// returns, not the number of ids passed in.
        /// </summary>
        public List<JobStandardSO> GetManyJobStandard(List<int> id)
        {
            List<JobStandardSO> jobStandardSOs = new List<JobStandardSO>();
            try
            {
                List<DAL.BusinessEntities.JobStandard> jobStandards = new JobStandardDataController().GetMany(id);

                foreach (DAL.BusinessEntities.JobStandard objBE in jobStandards)
                {
                    JobStandardSO objSO = new JobStandardSO();

                    // This inline copy matches TranslateBusinessEntitytoServiceObject field for
                    // field, including RCount, but has no null check, so a null entity here throws
                    // and the whole call fails. A field added to one mapping has to be added to
                    // the other to keep them in step.
                    objSO.RCount = objBE.RCount;
                    objSO.CreatedBy = objBE.CreatedBy;
                    objSO.CreatedOn = objBE.CreatedOn;
                    objSO.LastUpdatedBy = objBE.LastUpdatedBy;
                    objSO.LastUpdatedOn = objBE.LastUpdatedOn;
                    objSO.JobStandardID = objBE.JobStandardID;
                    objSO.JobID = objBE.JobID;
                    objSO.JobStandardID = objBE.JobStandardID;
                    objSO.DigestCode = objBE.DigestCode;
                    objSO.StandardID = objBE.StandardID;
                    jobStandardSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobStandardSOs;
        }

        /// <summary>
        /// Converts everything GetAll returns into one in-memory list.
        /// </summary>
        public List<JobStandardSO> GetAllJobStandard()
        {
            List<JobStandardSO> jobStandardSOs = new List<JobStandardSO>();
            try
            {
                List<DAL.BusinessEntities.JobStandard> jobStandards = new JobStandardDataController().GetAll();

                foreach (DAL.BusinessEntities.JobStandard objBE in jobStandards)
                {
                    JobStandardSO objSO = new JobStandardSO();

                    // Same inline mapping as in GetManyJobStandard, so a null entity from GetAll
                    // throws here instead of being skipped.
                    objSO.RCount = objBE.RCount;
                    objSO.CreatedBy = objBE.CreatedBy;
                    objSO.CreatedOn = objBE.CreatedOn;
                    objSO.LastUpdatedBy = objBE.LastUpdatedBy;
                    objSO.LastUpdatedOn = objBE.LastUpdatedOn;
                    objSO.JobStandardID = objBE.JobStandardID;
                    objSO.JobID = objBE.JobID;
                    objSO.JobStandardID = objBE.JobStandardID;
                    objSO.DigestCode = objBE.DigestCode;
                    objSO.StandardID = objBE.StandardID;
                    jobStandardSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobStandardSOs;
        }

        /// <summary>
        /// Copies the caller's values into a new entity and inserts it. Only CreatedBy, CreatedOn
        /// and JobStandardID from the inserted result are then written back onto the argument,
        /// which is also the return value. The last-updated fields, JobID, DigestCode and
        /// StandardID keep the caller's values even if the controller's result differs.
        /// </summary>
        public JobStandardSO InsertJobStandard(JobStandardSO jobStandard)
        {
            try
            {
                DAL.BusinessEntities.JobStandard obJobStandardBE = new DAL.BusinessEntities.JobStandard();
                obJobStandardBE.CreatedBy = jobStandard.CreatedBy;
                obJobStandardBE.CreatedOn = jobStandard.CreatedOn;
                obJobStandardBE.LastUpdatedBy = jobStandard.LastUpdatedBy;
                obJobStandardBE.LastUpdatedOn = jobStandard.LastUpdatedOn;
                // The caller's JobStandardID goes into the insert as given; the caller receives
                // the value read back from the result afterwards.
                obJobStandardBE.JobStandardID = jobStandard.JobStandardID;
                obJobStandardBE.JobID = jobStandard.JobID;
                obJobStandardBE.DigestCode = jobStandard.DigestCode;
                obJobStandardBE.StandardID = jobStandard.StandardID;

                // If InsertOne throws, nothing has been written back to the argument, because the
                // copy-back lines run only after it returns.
                var result = new JobStandardDataController().InsertOne(obJobStandardBE);
                jobStandard.CreatedBy = result.CreatedBy;
                jobStandard.CreatedOn = result.CreatedOn;
                jobStandard.JobStandardID = result.JobStandardID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobStandard;
        }

        /// <summary>
        /// Converts the whole input list before calling InsertMany once, so a null element fails
        /// with an exception before anything reaches the controller. The return value is a new list
        /// built from the controller's result, not the input objects, and this mapping leaves
        /// RCount at its default.
        /// </summary>
        public List<JobStandardSO> InsertManyJobStandard(List<JobStandardSO> jobStandards)
        {
            List<JobStandardSO> jobStandardSOs = new List<JobStandardSO>();
            try
            {
                List<DAL.BusinessEntities.JobStandard> list = new List<DAL.BusinessEntities.JobStandard>();
                foreach (JobStandardSO objSO in jobStandards)
                {
                    DAL.BusinessEntities.JobStandard objBE = new DAL.BusinessEntities.JobStandard();
                    objBE.CreatedBy = objSO.CreatedBy;
                    objBE.CreatedOn = objSO.CreatedOn;
                    objBE.LastUpdatedBy = objSO.LastUpdatedBy;
                    objBE.LastUpdatedOn = objSO.LastUpdatedOn;
                    objBE.JobStandardID = objSO.JobStandardID;
                    objBE.JobID = objSO.JobID;
                    objBE.JobStandardID = objSO.JobStandardID;
                    objBE.DigestCode = objSO.DigestCode;
                    objBE.StandardID = objSO.StandardID;
                    list.Add(objBE);
                }

                // The count and order of the result come from InsertMany. Result entries are not
                // paired back to input entries by position or key.
                var result = new JobStandardDataController().InsertMany(list);
                foreach (DAL.BusinessEntities.JobStandard objBE in result)
                {
                    JobStandardSO objSO = new JobStandardSO();
                    objSO.CreatedBy = objBE.CreatedBy;
                    objSO.CreatedOn = objBE.CreatedOn;
                    objSO.LastUpdatedBy = objBE.LastUpdatedBy;
                    objSO.LastUpdatedOn = objBE.LastUpdatedOn;
                    objSO.JobStandardID = objBE.JobStandardID;
                    objSO.JobID = objBE.JobID;
                    objSO.JobStandardID = objBE.JobStandardID;
                    objSO.DigestCode = objBE.DigestCode;
                    objSO.StandardID = objBE.StandardID;
                    jobStandardSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobStandardSOs;
        }

        /// <summary>
        /// Builds an entity from every mapped field of the argument and passes it to UpdateOne.
        /// Nothing is returned, so any value the controller sets is not reported back. RCount is
        /// not copied toward the entity on any write path in this class.
        /// </summary>
        public void UpdateJobStandard(JobStandardSO jobStandard)
        {
            try
            {
                DAL.BusinessEntities.JobStandard obJobStandardBE = new DAL.BusinessEntities.JobStandard();
                obJobStandardBE.CreatedBy = jobStandard.CreatedBy;
                obJobStandardBE.CreatedOn = jobStandard.CreatedOn;
                obJobStandardBE.LastUpdatedBy = jobStandard.LastUpdatedBy;
                obJobStandardBE.LastUpdatedOn = jobStandard.LastUpdatedOn;
                obJobStandardBE.JobStandardID = jobStandard.JobStandardID;
                obJobStandardBE.JobID = jobStandard.JobID;
                obJobStandardBE.JobStandardID = jobStandard.JobStandardID;
                obJobStandardBE.DigestCode = jobStandard.DigestCode;
                obJobStandardBE.StandardID = jobStandard.StandardID;
                new JobStandardDataController().UpdateOne(obJobStandardBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Entities are built in input order and sent in a single UpdateMany call. An empty input
        /// list still reaches the controller, as an empty list.
        /// </summary>
        public void UpdateManyJobStandard(List<JobStandardSO> jobStandards)
        {
            try
            {
                List<DAL.BusinessEntities.JobStandard> list = new List<DAL.BusinessEntities.JobStandard>();
                foreach (JobStandardSO objSO in jobStandards)
                {
                    DAL.BusinessEntities.JobStandard objBE = new DAL.BusinessEntities.JobStandard();
                    objBE.CreatedBy = objSO.CreatedBy;
                    objBE.CreatedOn = objSO.CreatedOn;
                    objBE.LastUpdatedBy = objSO.LastUpdatedBy;
                    objBE.LastUpdatedOn = objSO.LastUpdatedOn;
                    objBE.JobStandardID = objSO.JobStandardID;
                    objBE.JobID = objSO.JobID;
                    objBE.JobStandardID = objSO.JobStandardID;
                    objBE.DigestCode = objSO.DigestCode;
                    objBE.StandardID = objSO.StandardID;
                    list.Add(objBE);
                }
                new JobStandardDataController().UpdateMany(list);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletion sends the whole entity, not only JobStandardID. The controller decides which
        /// fields identify the row.
        /// </summary>
        public void DeleteJobStandard(JobStandardSO jobStandard)
        {
            try
            {
                DAL.BusinessEntities.JobStandard obJobStandardBE = new DAL.BusinessEntities.JobStandard();
                obJobStandardBE.CreatedBy = jobStandard.CreatedBy;
                obJobStandardBE.CreatedOn = jobStandard.CreatedOn;
                obJobStandardBE.LastUpdatedBy = jobStandard.LastUpdatedBy;
                obJobStandardBE.LastUpdatedOn = jobStandard.LastUpdatedOn;
                obJobStandardBE.JobStandardID = jobStandard.JobStandardID;
                obJobStandardBE.JobID = jobStandard.JobID;
                obJobStandardBE.JobStandardID = jobStandard.JobStandardID;
                obJobStandardBE.DigestCode = jobStandard.DigestCode;
                obJobStandardBE.StandardID = jobStandard.StandardID;
                new JobStandardDataController().DeleteOne(obJobStandardBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// As in UpdateManyJobStandard, all entities are built first and a single DeleteMany call
        /// receives them.
        /// </summary>
        public void DeleteManyJobStandard(List<JobStandardSO> jobStandards)
        {
            try
            {
                List<DAL.BusinessEntities.JobStandard> list = new List<DAL.BusinessEntities.JobStandard>();
                foreach (JobStandardSO objSO in jobStandards)
                {
                    DAL.BusinessEntities.JobStandard objBE = new DAL.BusinessEntities.JobStandard();
                    objBE.CreatedBy = objSO.CreatedBy;
                    objBE.CreatedOn = objSO.CreatedOn;
                    objBE.LastUpdatedBy = objSO.LastUpdatedBy;
                    objBE.LastUpdatedOn = objSO.LastUpdatedOn;
                    objBE.JobStandardID = objSO.JobStandardID;
                    objBE.JobID = objSO.JobID;
                    objBE.JobStandardID = objSO.JobStandardID;
                    objBE.DigestCode = objSO.DigestCode;
                    objBE.StandardID = objSO.StandardID;
                    list.Add(objBE);
                }
                new JobStandardDataController().DeleteMany(list);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes by job instead of by record and passes the id straight to the controller, with
        /// no mapping step.
        /// </summary>
        public void DeleteJobStandardsByJobID(long iJobID)
        {
            try
            {                
                new JobStandardDataController().DeleteJobStandardsByJobID(iJobID);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller unchanged, and the controller decides how it
        /// is read. Results go through the shared translator, so null entries become default
        /// service objects instead of causing errors.
        /// </summary>
        public List<JobStandardSO> JobStandardSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobStandardSO> jobStandardSOs = new List<JobStandardSO>();

                List<DAL.BusinessEntities.JobStandard> jobStandardBEs = new JobStandardDataController().Search(parameter);

                foreach (DAL.BusinessEntities.JobStandard objBE in jobStandardBEs)
                {
                    JobStandardSO objSO = new JobStandardSO();
                    TranslateBusinessEntitytoServiceObject(objBE, ref objSO);
                    jobStandardSOs.Add(objSO);
                }
                return jobStandardSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies entity fields onto a service object that already exists. A null entity leaves the
        /// target as it was, which for the callers here means the defaults of a new object. Only
        /// GetByDigestCodeAndJobID and JobStandardSearch use it; the other read methods repeat the
        /// mapping inline.
        /// </summary>
        private void TranslateBusinessEntitytoServiceObject(DAL.BusinessEntities.JobStandard _objBE, ref JobStandardSO _objSO)
        {
            if (_objBE == null)
            {
                return;
            }
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.JobStandardID = _objBE.JobStandardID;
            _objSO.JobID = _objBE.JobID;
            _objSO.JobStandardID = _objBE.JobStandardID;
            _objSO.DigestCode = _objBE.DigestCode;
            _objSO.StandardID = _objBE.StandardID;
        }
    }
}
