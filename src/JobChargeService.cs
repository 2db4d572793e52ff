/*
 * Moves job charge data between JobChargeSO service objects and JobCharge entities, delegating
 * each read, insert, update, delete, search and batch-processing call to a new
 * JobChargeDataController. Incoming objects are translated to entities before the controller call,
 * and returned entities are translated back afterwards. The two private Translate methods copy the
 * same property list in opposite directions. The class keeps no state, and every method logs any
 * exception through BVLogger.LogException before rethrowing it unchanged.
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
    /// Its translate helpers are private instance methods, so unlike the item translators they can
    /// only be used from inside a JobChargeService object.
    /// </summary>
    public class JobChargeService
    {
        /// <summary>
        /// If GetOne returns null, the translate step copies nothing, so the caller receives an
        /// empty JobChargeSO rather than null.
        /// </summary>
        public JobChargeSO GetJobChargeByJobChargeID(int id)
        {
            JobChargeSO retSO = new JobChargeSO();
            try
            {
                JobCharge retBE = new JobChargeDataController().GetOne(id);
                TranslateJobChargeBusinessEntityToServiceObject(retBE, ref retSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobChargeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // throw; keeps the original exception and stack trace for the caller after
                // logging.
                throw;
            }
            return retSO;
        }

        /// <summary>
        /// Output order and length follow the list GetMany returns rather than the id list passed
        /// in.
        /// </summary>
        public List<JobChargeSO> GetManyJobCharge(List<int> id)
        {
            List<JobChargeSO> retSO = new List<JobChargeSO>();
            try
            {
                List<JobCharge> retBEs = new JobChargeDataController().GetMany(id);
                foreach (JobCharge retBE in retBEs)
                {
                    JobChargeSO tmpSO = new JobChargeSO();
                    TranslateJobChargeBusinessEntityToServiceObject(retBE, ref tmpSO);
                    retSO.Add(tmpSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobChargeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retSO;
        }

        /// <summary>
        /// An empty GetAll result yields an empty list. The list is created before the try, so the
        /// method never returns null.
        /// </summary>
        public List<JobChargeSO> GetAllJobCharge()
        {
            List<JobChargeSO> retSO = new List<JobChargeSO>();
            try
            {
                List<JobCharge> retBEs = new JobChargeDataController().GetAll();
                foreach (JobCharge retBE in retBEs)
                {
                    JobChargeSO tmpSO = new JobChargeSO();
                    TranslateJobChargeBusinessEntityToServiceObject(retBE, ref tmpSO);
                    retSO.Add(tmpSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobChargeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retSO;
        }

        /// <summary>
        /// Returns the caller's own JobChargeSO after copying back JobChargeID, CreatedBy and
        /// CreatedOn from the entity InsertOne returns; every other field, Total included, stays as
        /// the caller sent it. Example: a charge sent with JobChargeID 0, Qty 2 and Price 5 comes
        /// back with the JobChargeID from retBE and its Total unchanged.
        /// </summary>
        public JobChargeSO InsertJobCharge(JobChargeSO JobCharge)
        {
            try
            {
                JobCharge BusinessEntityJobCharge = new JobCharge();
                TranslateJobChargeServiceObjectToBusinessEntity(JobCharge, ref BusinessEntityJobCharge);
                JobCharge retBE = new JobChargeDataController().InsertOne(BusinessEntityJobCharge);
                JobCharge.CreatedBy = retBE.CreatedBy;
                JobCharge.CreatedOn = retBE.CreatedOn;
                JobCharge.JobChargeID = retBE.JobChargeID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobChargeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobCharge;
        }

        /// <summary>
        /// Builds new JobChargeSO objects from the entities InsertMany returns and leaves the input
        /// objects unmodified, so callers must read the returned list to see any values from the
        /// inserted entities.
        /// </summary>
        public List<JobChargeSO> InsertManyJobCharge(List<JobChargeSO> JobCharge)
        {
            List<JobChargeSO> retSO = new List<JobChargeSO>();
            try
            {
                List<JobCharge> BusinessEntityJobCharge = new List<JobCharge>();
                // A null element is still turned into a blank JobCharge and added to the batch,
                // because the translate step skips copying but the new entity is kept.
                foreach (JobChargeSO item in JobCharge)
                {
                    JobCharge tmpBE = new JobCharge();
                    TranslateJobChargeServiceObjectToBusinessEntity(item, ref tmpBE);
                    BusinessEntityJobCharge.Add(tmpBE);
                }

                List<JobCharge> retBEs = new JobChargeDataController().InsertMany(BusinessEntityJobCharge);
                foreach (JobCharge retBE in retBEs)
                {
                    JobChargeSO tmpSO = new JobChargeSO();
                    TranslateJobChargeBusinessEntityToServiceObject(retBE, ref tmpSO);
                    retSO.Add(tmpSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobChargeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retSO;
        }

        /// <summary>
        /// Every translated property goes to UpdateOne, including Total, CreatedOn and CreatedBy,
        /// so whatever the caller holds in each field is what reaches the controller. Nothing here
        /// recomputes Total from Qty and Price.
        /// </summary>
        public void UpdateJobCharge(JobChargeSO JobCharge)
        {
            try
            {
                JobCharge BusinessEntityJobCharge = new JobCharge();
                TranslateJobChargeServiceObjectToBusinessEntity(JobCharge, ref BusinessEntityJobCharge);
                new JobChargeDataController().UpdateOne(BusinessEntityJobCharge);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobChargeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole list is translated before the single UpdateMany call, so the controller
        /// receives the batch in the caller's order.
        /// </summary>
        public void UpdateManyJobCharge(List<JobChargeSO> JobCharge)
        {
            try
            {
                List<JobCharge> BusinessEntityJobCharge = new List<JobCharge>();
                foreach (JobChargeSO item in JobCharge)
                {
                    JobCharge tmpBE = new JobCharge();
                    TranslateJobChargeServiceObjectToBusinessEntity(item, ref tmpBE);
                    BusinessEntityJobCharge.Add(tmpBE);
                }

                new JobChargeDataController().UpdateMany(BusinessEntityJobCharge);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobChargeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteOne receives the complete translated entity, not only JobChargeID.
        /// </summary>
        public void DeleteJobCharge(JobChargeSO JobCharge)
        {
            try
            {
                JobCharge BusinessEntityJobCharge = new JobCharge();
                TranslateJobChargeServiceObjectToBusinessEntity(JobCharge, ref BusinessEntityJobCharge);
                new JobChargeDataController().DeleteOne(BusinessEntityJobCharge);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobChargeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same batching as UpdateManyJobCharge and finishes with one DeleteMany call. An
        /// empty input list is passed on as an empty batch.
        /// </summary>
        public void DeleteManyJobCharge(List<JobChargeSO> JobCharge)
        {
            try
            {
                List<JobCharge> BusinessEntityJobCharge = new List<JobCharge>();
                foreach (JobChargeSO item in JobCharge)
                {
                    JobCharge tmpBE = new JobCharge();
                    TranslateJobChargeServiceObjectToBusinessEntity(item, ref tmpBE);
                    BusinessEntityJobCharge.Add(tmpBE);
                }

                new JobChargeDataController().DeleteMany(BusinessEntityJobCharge);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobChargeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the WCFSearchParameter straight to Search and only translates the matches. The
        /// return sits inside the try, so a failure is logged and rethrown instead of returning a
        /// partial list.
        /// </summary>
        public List<JobChargeSO> JobChargeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobChargeSO> retSO = new List<JobChargeSO>();
                List<JobCharge> retBEs = new JobChargeDataController().Search(parameter);
                foreach (JobCharge retBE in retBEs)
                {
                    JobChargeSO tmpSO = new JobChargeSO();
                    TranslateJobChargeBusinessEntityToServiceObject(retBE, ref tmpSO);
                    retSO.Add(tmpSO);

                }

                return retSO;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobChargeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Mirrors InsertManyJobCharge but calls the controller's ProcessManyJobChargeXML. The
        /// returned list reflects the entities that call returns, not the input list.
        /// </summary>
        public List<JobChargeSO> ProcessManyJobChargeXML(List<JobChargeSO> items)
        {
            List<JobChargeSO> retSO = new List<JobChargeSO>();
            try
            {
                List<JobCharge> BusinessEntityJobChargeLst = new List<JobCharge>();
                foreach (JobChargeSO bookItem in items)
                {
                    JobCharge tmpBookItem = new JobCharge();
                    TranslateJobChargeServiceObjectToBusinessEntity(bookItem, ref tmpBookItem);
                    BusinessEntityJobChargeLst.Add(tmpBookItem);
                }
                List<JobCharge> retBEs = new JobChargeDataController().ProcessManyJobChargeXML(BusinessEntityJobChargeLst);

                foreach (JobCharge retBE in retBEs)
                {
                    JobChargeSO tmpSO = new JobChargeSO();
                    TranslateJobChargeBusinessEntityToServiceObject(retBE, ref tmpSO);
                    retSO.Add(tmpSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retSO;
        }


        /// <summary>
        /// Copies the listed JobCharge properties onto an existing JobChargeSO in place, and
        /// returns silently if either argument is null. A property missing from this list keeps the
        /// JobChargeSO's current value, which for a newly created object is its default.
        /// </summary>
        private void TranslateJobChargeBusinessEntityToServiceObject(JobCharge _objBE, ref JobChargeSO _objSO)
        {
            if ((_objBE != null) && (_objSO != null))
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.JobChargeID = _objBE.JobChargeID;
                _objSO.JobID = _objBE.JobID;
                _objSO.CostItemID = _objBE.CostItemID;
                _objSO.Description = _objBE.Description;
                _objSO.Qty = _objBE.Qty;
                _objSO.Price = _objBE.Price;
                _objSO.LocationId = _objBE.LocationId;
                _objSO.Total = _objBE.Total;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.InvoiceID = _objBE.InvoiceID;
                _objSO.InvoiceGroupID = _objBE.InvoiceGroupID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Does the reverse copy with the same property list and null rule as the method above. A
        /// property added to one direction but not the other would be lost when a charge passes
        /// through GetJobChargeByJobChargeID and then UpdateJobCharge.
        /// </summary>
        private void TranslateJobChargeServiceObjectToBusinessEntity(JobChargeSO _objSO, ref JobCharge _objBE)
        {
            if ((_objBE != null) && (_objSO != null))
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.JobChargeID = _objSO.JobChargeID;
                _objBE.JobID = _objSO.JobID;
                _objBE.CostItemID = _objSO.CostItemID;
                _objBE.Description = _objSO.Description;
                _objBE.Qty = _objSO.Qty;
                _objBE.Price = _objSO.Price;
                _objBE.LocationId = _objSO.LocationId;
                _objBE.Total = _objSO.Total;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.InvoiceID = _objSO.InvoiceID;
                _objBE.InvoiceGroupID = _objSO.InvoiceGroupID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
