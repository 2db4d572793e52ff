/*
 * Moves job digest records between the service layer's JobDigestSO objects and the data layer's
 * JobDigest entities, and hands all storage work to a JobDigestDataController. Read methods get
 * entities from the controller and copy each one into a new SO with TranslateBEToSO. Write methods
 * copy the caller's SO into a new entity with TranslateSOToBE before passing it on. The class has
 * no fields and each method makes its own controller, so calls share no state and can run in any
 * order. Every public method logs any exception through BVLogger and then rethrows it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using LimsDAL = BraveNor.LIMS.DAL;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless wrapper: nothing is cached between calls, so each call sees whatever the
    /// controller currently returns.
    /// </summary>
    public class JobDigestService
    {
        /// <summary>
        /// Returns one new SO per entity, in the order the controller's GetAll yields them; an
        /// empty entity list gives an empty, non-null result.
        /// </summary>
        public List<JobDigestSO> GetAllJobDigests()
        {
            try
            {
                var jobDigestSOList = new List<JobDigestSO>();

                // A fresh controller per call means no connection or unit of work is shared with
                // any other method here.
                LimsDAL.BusinessLogic.JobDigestDataController contr = new LimsDAL.BusinessLogic.JobDigestDataController();
                List<LimsDAL.BusinessEntities.JobDigest> jobDigestBEList = contr.GetAll();
                foreach (LimsDAL.BusinessEntities.JobDigest jobDigest in jobDigestBEList)
                {
                    var jobDigestSO = new JobDigestSO();
                    // The translator writes straight into the SO just created, so every field it
                    // copies comes from this entity alone.
                    TranslateBEToSO(jobDigest, ref jobDigestSO);
                    jobDigestSOList.Add(jobDigestSO);
                }
            
                return jobDigestSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobDigestService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                // The bare throw rethrows the original exception with its stack trace intact, so
                // callers still see the data-layer failure after it is logged.
                throw;
            }
        }

        /// <summary>
        /// Same mapping as GetAllJobDigests, but the controller filters by job; a job with no
        /// digests yields an empty list.
        /// </summary>
        public List<JobDigestSO> GetJobDigestByJobID(long jobID)
        {
            try
            {
                var jobDigestSOList = new List<JobDigestSO>();

                LimsDAL.BusinessLogic.JobDigestDataController contr = new LimsDAL.BusinessLogic.JobDigestDataController();
                List<LimsDAL.BusinessEntities.JobDigest> jobDigestBEList = contr.GetJobDigestByJobID(jobID);
                foreach (LimsDAL.BusinessEntities.JobDigest jobDigest in jobDigestBEList)
                {
                    var jobDigestSO = new JobDigestSO();
                    TranslateBEToSO(jobDigest, ref jobDigestSO);
                    jobDigestSOList.Add(jobDigestSO);
                }

                return jobDigestSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobDigestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null argument skips the database and returns null. Otherwise the caller's own SO
        /// instance is updated and returned, not a copy.
        /// </summary>
        public JobDigestSO InsertJobDigest(JobDigestSO digestSO)
        {
            try
            {
                // The entity is created before the null check but is only used inside the guarded
                // branch.
                var digest = new LimsDAL.BusinessEntities.JobDigest();
                if (digestSO != null)
                {
                    TranslateSOToBE(digestSO, ref digest);
                    LimsDAL.BusinessLogic.JobDigestDataController controller = new LimsDAL.BusinessLogic.JobDigestDataController();
                    // The local is replaced by the entity InsertOne returns, so the values copied
                    // back below are the ones the controller produced.
                    digest = controller.InsertOne(digest);
                    // Only the ID and the two creation audit fields are written back; any other
                    // value the controller changed on the entity stays out of the returned SO.
                    digestSO.JobDigestID = digest.JobDigestID;
                    digestSO.CreatedOn = digest.CreatedOn;
                    digestSO.CreatedBy = digest.CreatedBy;
                }

                return digestSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobDigestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Null input is silently ignored. The SO is copied in full, including JobDigestID and the
        /// creation fields, so the controller receives exactly what the caller sent.
        /// </summary>
        public void UpdateJobDigest(JobDigestSO digestSO)
        {
            try
            {
                var digest = new LimsDAL.BusinessEntities.JobDigest();
                if (digestSO != null)
                {
                    TranslateSOToBE(digestSO, ref digest);
                    LimsDAL.BusinessLogic.JobDigestDataController controller = new LimsDAL.BusinessLogic.JobDigestDataController();
                    controller.UpdateOne(digest);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobDigestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Null input is ignored; otherwise the whole translated entity, not just its ID, is handed
        /// to DeleteOne.
        /// </summary>
        public void DeleteJobDigest(JobDigestSO digestSO)
        {
            try
            {
                var digest = new LimsDAL.BusinessEntities.JobDigest();
                if (digestSO != null)
                {
                    TranslateSOToBE(digestSO, ref digest);
                    LimsDAL.BusinessLogic.JobDigestDataController controller = new LimsDAL.BusinessLogic.JobDigestDataController();
                    controller.DeleteOne(digest);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobDigestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller unchanged; all filtering is done there, and
        /// every matching entity is fully translated.
        /// </summary>
        public List<JobDigestSO> JobDigestSearch(WCFSearchParameter parameter)
        {
            try
            {
                var jobDigestSOList = new List<JobDigestSO>();

                LimsDAL.BusinessLogic.JobDigestDataController contr = new LimsDAL.BusinessLogic.JobDigestDataController();
                List<LimsDAL.BusinessEntities.JobDigest> jobDigestBEList = contr.Search(parameter);
                foreach (LimsDAL.BusinessEntities.JobDigest jobDigest in jobDigestBEList)
                {
                    var jobDigestSO = new JobDigestSO();
                    TranslateBEToSO(jobDigest, ref jobDigestSO);
                    jobDigestSOList.Add(jobDigestSO);
                }

                return jobDigestSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobDigestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Only DigestCode is filled in each result; every other SO field keeps its default value.
        /// </summary>
        public List<JobDigestSO> JobDigestByClientSearch(WCFSearchParameter parameter)
        {
            try
            {
                var jobDigestSOList = new List<JobDigestSO>();
                LimsDAL.BusinessLogic.JobDigestDataController contr = new LimsDAL.BusinessLogic.JobDigestDataController();
                List<LimsDAL.BusinessEntities.JobDigest> jobDigestBEList = contr.GetDigestCodeByClientSearch(parameter);
                foreach (LimsDAL.BusinessEntities.JobDigest jobDigest in jobDigestBEList)
                {
                    var jobDigestSO = new JobDigestSO();
                    jobDigestSO.DigestCode = jobDigest.DigestCode;
                    jobDigestSOList.Add(jobDigestSO);
                }
                return jobDigestSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobDigestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Each returned client carries only ClientID and ClientName; no other client data is
        /// copied.
        /// </summary>
        public List<ClientSO> ClientByDigestCodeSearch(WCFSearchParameter parameter)
        {
            try
            {
                var clientSOList = new List<ClientSO>();
                LimsDAL.BusinessLogic.JobDigestDataController contr = new LimsDAL.BusinessLogic.JobDigestDataController();
                List<LimsDAL.BusinessEntities.Client> clientBEList = contr.GetClientByDigestCodeSearch(parameter);
                foreach (LimsDAL.BusinessEntities.Client client in clientBEList)
                {
                    var clientSO = new ClientSO();
                    clientSO.ClientID = client.ClientID;
                    clientSO.ClientName = client.ClientName;
                    clientSOList.Add(clientSO);
                }
                return clientSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobDigestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

     

        /// <summary>
        /// Works in two passes: all SOs are translated first, then a single InsertMany call is
        /// made, so a null list or null element fails in the foreach or the translator before
        /// anything is sent to the controller.
        /// </summary>
        public List<JobDigestSO> InsertManyJobDigest(List<JobDigestSO> digestSOList)
        {
            // Declared outside the try so it can be returned after it; the catch always rethrows,
            // so that return is reached only on success.
            var digitsoResult = new List<JobDigestSO>();
            try
            {
                var jobDigitBEList = new List<LimsDAL.BusinessEntities.JobDigest>();
                foreach (JobDigestSO jobDigitSO in digestSOList)
                {
                    LimsDAL.BusinessEntities.JobDigest digest = new LimsDAL.BusinessEntities.JobDigest();
                    TranslateSOToBE(jobDigitSO, ref digest);

                    jobDigitBEList.Add(digest);
                }

                LimsDAL.BusinessLogic.JobDigestDataController controller = new LimsDAL.BusinessLogic.JobDigestDataController();
                List<LimsDAL.BusinessEntities.JobDigest> JobDigitList = controller.InsertMany(jobDigitBEList);
                // The result is built from the controller's returned entities as new SO instances;
                // the caller's input objects are not modified, unlike in InsertJobDigest.
                foreach (LimsDAL.BusinessEntities.JobDigest digit in JobDigitList)
                {
                    var digitso = new JobDigestSO();
                    TranslateBEToSO(digit, ref digitso);
                    digitso.JobDigestID = digit.JobDigestID;
                    digitso.CreatedOn = digit.CreatedOn;
                    digitso.CreatedBy = digit.CreatedBy;
                    digitsoResult.Add(digitso);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobDigestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return digitsoResult;
        }

        /// <summary>
        /// Unlike the single-item update, there is no null check: a null list or element throws
        /// before UpdateMany is called, and the exception is logged and rethrown.
        /// </summary>
        public void UpdateManyJobDigest(List<JobDigestSO> digestSO)
        {
            try
            {
                var digestBEList = new List<LimsDAL.BusinessEntities.JobDigest>();
                foreach (JobDigestSO item in digestSO)
                {
                    LimsDAL.BusinessEntities.JobDigest digest = new LimsDAL.BusinessEntities.JobDigest();
                    TranslateSOToBE(item, ref digest);
                    digestBEList.Add(digest);
                }

                LimsDAL.BusinessLogic.JobDigestDataController controller = new LimsDAL.BusinessLogic.JobDigestDataController();
                // All translated entities go to the controller in one call rather than one call
                // per item.
                controller.UpdateMany(digestBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobDigestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Takes only the key and the new stage and passes them straight through with no SO
        /// translation; a null stage is forwarded as null.
        /// </summary>
        public void UpdateJobDigestStage(int jobDigestID, int? stage)
        {
            try
            {
                LimsDAL.BusinessLogic.JobDigestDataController contr = new LimsDAL.BusinessLogic.JobDigestDataController();
                contr.UpdateJobDigestStage(jobDigestID, stage);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds full entities from each SO and sends them in one DeleteMany call; a null list or
        /// element throws before the controller is reached.
        /// </summary>
        public void DeleteManyJobDigest(List<JobDigestSO> digestSO)
        {
            try
            {
                var digestBEList = new List<LimsDAL.BusinessEntities.JobDigest>();
                foreach (JobDigestSO item in digestSO)
                {
                    LimsDAL.BusinessEntities.JobDigest digest = new LimsDAL.BusinessEntities.JobDigest();
                    TranslateSOToBE(item, ref digest);
                    digestBEList.Add(digest);
                }

                LimsDAL.BusinessLogic.JobDigestDataController controller = new LimsDAL.BusinessLogic.JobDigestDataController();
                controller.DeleteMany(digestBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobDigestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes by the owning job's ID rather than by digest, so every digest the controller
        /// links to that job is affected.
        /// </summary>
        public void DeleteJobDigestByJobID(long jobID)
        {
            try
            {
                LimsDAL.BusinessLogic.JobDigestDataController controller = new LimsDAL.BusinessLogic.JobDigestDataController();
                controller.DeleteJobDigestByJobID(jobID);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobDigestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies ten fields one-for-one from entity to SO. A field added to both types must be
        /// added here and in TranslateSOToBE, or it will be dropped in that direction.
        /// </summary>
        static void TranslateBEToSO(LimsDAL.BusinessEntities.JobDigest digest, ref JobDigestSO digestSO)
        {
            digestSO.JobDigestID = digest.JobDigestID;
            digestSO.JobID = digest.JobID;
            digestSO.DigestCode = digest.DigestCode;
            digestSO.CatchWeight = digest.CatchWeight;
            digestSO.CreatedBy = digest.CreatedBy;
            digestSO.CreatedOn = digest.CreatedOn;
            digestSO.LastUpdatedBy = digest.LastUpdatedBy;
            digestSO.LastUpdatedOn = digest.LastUpdatedOn;
            digestSO.Stage = digest.Stage;
            digestSO.LocationId = digest.LocationId;
        }

        /// <summary>
        /// Mirror of TranslateBEToSO. It also copies the audit fields CreatedBy, CreatedOn,
        /// LastUpdatedBy and LastUpdatedOn from the SO, so whatever the caller supplies for them
        /// reaches the controller on insert, update and delete.
        /// </summary>
        static void TranslateSOToBE(JobDigestSO digestSO, ref LimsDAL.BusinessEntities.JobDigest digest)
        {
            digest.JobDigestID = digestSO.JobDigestID;
            digest.JobID = digestSO.JobID;
            digest.DigestCode = digestSO.DigestCode;
            digest.CatchWeight = digestSO.CatchWeight;
            digest.CreatedBy = digestSO.CreatedBy;
            digest.CreatedOn = digestSO.CreatedOn;
            digest.LastUpdatedBy = digestSO.LastUpdatedBy;
            digest.LastUpdatedOn = digestSO.LastUpdatedOn;
            digest.Stage = digestSO.Stage;
            digest.LocationId = digestSO.LocationId;
        }
    }
}
