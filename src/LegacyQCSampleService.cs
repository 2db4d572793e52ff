/*
 * Converts QC sample records between the data layer's entity type and the service object type,
 * following the same pattern as the result service. Each public method creates its own
 * LegacyQCSampleDataController, makes one controller call, and converts data in each direction
 * with the two private translators. GetLegacyQCSampleByClientID also calls
 * LegacyQCSampleResultService for the same client and attaches each sample's results to it. No
 * fields are kept, so no state is shared between calls. Failures are logged through BVLogger and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;
using BraveNor.LIMS.ServicesLibrary;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields; each method works only from its arguments and a controller created inside
    /// that method.
    /// </summary>
    public class LegacyQCSampleService
    {
        #region Get Legacy QC Sample Functions
        /// <summary>
        /// Like the result service, a null entity from GetOne produces a blank LegacyQCSampleSO
        /// rather than null, because the object is created before the lookup.
        /// </summary>
        public LegacyQCSampleSO GetLegacyQCSampleByID(int id)
        {
            LegacyQCSampleSO mySO = new LegacyQCSampleSO();
            try
            {
                TranslateBusinessEntityToServiceObject(new LegacyQCSampleDataController().GetOne(id), ref mySO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSamplesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // Rethrows the original exception after logging, keeping its stack trace.
                throw;
            }
            return mySO;
        }

        /// <summary>
        /// Output order and length follow what the controller's GetMany yields, not the list of ids
        /// passed in.
        /// </summary>
        public List<LegacyQCSampleSO> GetManyLegacyQCSample(List<int> id)
        {
            List<LegacyQCSampleSO> mySO = new List<LegacyQCSampleSO>();
            try
            {
                foreach (LegacyQCSample myLegacyQCSample in new LegacyQCSampleDataController().GetMany(id))
                {
                    LegacyQCSampleSO obj = new LegacyQCSampleSO();
                    TranslateBusinessEntityToServiceObject(myLegacyQCSample, ref obj);
                    mySO.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSamplesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return mySO;
        }

        /// <summary>
        /// Loads and converts every sample the controller returns, without their results attached.
        /// </summary>
        public List<LegacyQCSampleSO> GetAllLegacyQCSample()
        {
            List<LegacyQCSampleSO> mySO = new List<LegacyQCSampleSO>();
            try
            {
                foreach (LegacyQCSample myLegacyQCSample in new LegacyQCSampleDataController().GetAll())
                {
                    LegacyQCSampleSO obj = new LegacyQCSampleSO();
                    TranslateBusinessEntityToServiceObject(myLegacyQCSample, ref obj);
                    mySO.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSamplesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return mySO;
        }
        #endregion

        #region Insert Legacy QC Sample Functions
        /// <summary>
        /// The caller's own instance is overwritten with the fields of the entity InsertOne returns
        /// and is then returned. If InsertOne returns null, the instance keeps the values it came
        /// with.
        /// </summary>
        public LegacyQCSampleSO InsertLegacyQCSample(LegacyQCSampleSO stdSO)
        {
            try
            {

                LegacyQCSample myLegacyQCSample = new LegacyQCSample();
                TranslateServiceObjectToBusinessEntity(stdSO, ref myLegacyQCSample);

                myLegacyQCSample = new LegacyQCSampleDataController().InsertOne(myLegacyQCSample);
                TranslateBusinessEntityToServiceObject(myLegacyQCSample, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSamplesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return stdSO;
        }


        /// <summary>
        /// Converts all inputs before the single InsertMany call, so a conversion failure stops the
        /// batch before the controller sees it. The returned list holds new objects, not the
        /// inputs.
        /// </summary>
        public List<LegacyQCSampleSO> InsertManyLegacyQCSample(List<LegacyQCSampleSO> legacyQCSamples)
        {
            List<LegacyQCSampleSO> mySO = new List<LegacyQCSampleSO>();
            try
            {
                List<LegacyQCSample> entityLegacyQCSamples = new List<LegacyQCSample>();
                foreach (LegacyQCSampleSO std in legacyQCSamples)
                {
                    LegacyQCSample myLegacyQCSample = new LegacyQCSample();
                    TranslateServiceObjectToBusinessEntity(std, ref myLegacyQCSample);
                    entityLegacyQCSamples.Add(myLegacyQCSample);
                }
                foreach (LegacyQCSample myLegacyQCSample in new LegacyQCSampleDataController().InsertMany(entityLegacyQCSamples))
                {
                    LegacyQCSampleSO obj = new LegacyQCSampleSO();
                    TranslateBusinessEntityToServiceObject(myLegacyQCSample, ref obj);
                    mySO.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSamplesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return mySO;
        }
        #endregion

        #region Update Legacy QC Sample Functions
        /// <summary>
        /// Sends all nine copied fields to UpdateOne. Results attached to the service object are
        /// not part of the entity, so they are not updated by this call.
        /// </summary>
        public void UpdateLegacyQCSample(LegacyQCSampleSO std)
        {
            try
            {
                LegacyQCSample myLegacyQCSample = new LegacyQCSample();
                TranslateServiceObjectToBusinessEntity(std, ref myLegacyQCSample);

                new LegacyQCSampleDataController().UpdateOne(myLegacyQCSample);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSamplesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Batches every converted entity into one UpdateMany call.
        /// </summary>
        public void UpdateManyLegacyQCSample(List<LegacyQCSampleSO> legacyQCSamples)
        {
            try
            {
                List<LegacyQCSample> entityLegacyQCSamples = new List<LegacyQCSample>();
                foreach (LegacyQCSampleSO std in legacyQCSamples)
                {
                    LegacyQCSample myLegacyQCSample = new LegacyQCSample();
                    TranslateServiceObjectToBusinessEntity(std, ref myLegacyQCSample);
                    entityLegacyQCSamples.Add(myLegacyQCSample);
                }

                new LegacyQCSampleDataController().UpdateMany(entityLegacyQCSamples);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSamplesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Delete Legacy QC Sample Functions
        /// <summary>
        /// Passes a full entity rebuilt from the service object to DeleteOne. Attached results are
        /// not included.
        /// </summary>
        public void DeleteLegacyQCSample(LegacyQCSampleSO std)
        {
            try
            {
                LegacyQCSample myLegacyQCSample = new LegacyQCSample();
                TranslateServiceObjectToBusinessEntity(std, ref myLegacyQCSample);

                new LegacyQCSampleDataController().DeleteOne(myLegacyQCSample);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSamplesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts every input and issues one DeleteMany call with the whole list.
        /// </summary>
        public void DeleteManyLegacyQCSample(List<LegacyQCSampleSO> legacyQCSamples)
        {
            try
            {
                List<LegacyQCSample> entityLegacyQCSamples = new List<LegacyQCSample>();
                foreach (LegacyQCSampleSO std in legacyQCSamples)
                {
                    LegacyQCSample myLegacyQCSample = new LegacyQCSample();
                    TranslateServiceObjectToBusinessEntity(std, ref myLegacyQCSample);
                    entityLegacyQCSamples.Add(myLegacyQCSample);
                }

                new LegacyQCSampleDataController().DeleteMany(entityLegacyQCSamples);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSamplesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Search Function
        /// <summary>
        /// Hands the caller's parameter straight to the controller's Search and converts each
        /// match. The returned samples have no results attached.
        /// </summary>
        public List<LegacyQCSampleSO> LegacyQCSampleSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<LegacyQCSampleSO> mySO = new List<LegacyQCSampleSO>();

                LegacyQCSampleDataController dataController = new LegacyQCSampleDataController();

                foreach (LegacyQCSample myLegacyQCSample in dataController.Search(parameter))
                {
                    LegacyQCSampleSO obj = new LegacyQCSampleSO();
                    TranslateBusinessEntityToServiceObject(myLegacyQCSample, ref obj);
                    mySO.Add(obj);
                }
                return mySO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSamplesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion
        /// <summary>
        /// Runs two client-scoped queries, one for samples and one for their results, then joins
        /// them in memory by LegacyQCSampleID. For example, samples 10 and 11 with results for
        /// sample ids 10, 10, 11 and 12 give sample 10 two results and sample 11 one; the result
        /// for 12 matches no sample and is left out. With no samples an empty list is returned.
        /// </summary>
        public List<LegacyQCSampleSO> GetLegacyQCSampleByClientID(int clientID)
        {
            try
            {
                List<LegacyQCSampleSO> mySOs = new List<LegacyQCSampleSO>();
                List<LegacyQCSample> myLegacyQCSamples = new LegacyQCSampleDataController().GetLegacyQCSampleByClientID(clientID);
                // This goes through the result service rather than its controller, so a failure
                // there is logged by that service and then again by this method's catch. The
                // results query runs even when the sample list is empty.
                List<LegacyQCSampleResultSO> myLegacyQCSampleResults = new LegacyQCSampleResultService().GetLegacyQCSampleResultByClientID(clientID);

                if (myLegacyQCSamples.Count > 0)
                {
                    foreach (LegacyQCSample myLegacyQCSample in myLegacyQCSamples)
                    {
                        LegacyQCSampleSO stdSO = new LegacyQCSampleSO();
                        TranslateBusinessEntityToServiceObject(myLegacyQCSample, ref stdSO);

                        // FindAll scans the whole result list once per sample and always returns a
                        // new list, which is empty when the sample has no matches, never null.
                        stdSO.LegacyQCSampleResult = myLegacyQCSampleResults.FindAll(x => x.LegacyQCSampleID == stdSO.LegacyQCSampleID);
                        mySOs.Add(stdSO);
                    }
                }
                return mySOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSamplesService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region Private Functions

        /// <summary>
        /// Copies nine fields from entity to service object and leaves the target untouched for a
        /// null entity. LegacyQCSampleResult is not set here; within this class only
        /// GetLegacyQCSampleByClientID assigns it.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(LegacyQCSample _objBE, ref LegacyQCSampleSO _objSO)
        {
            if (_objBE == null)
                return;

            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.ClientSampleNo = _objBE.ClientSampleNo;
            _objSO.SampleBarcode = _objBE.SampleBarcode;
            _objSO.JobName = _objBE.JobName;
            _objSO.LegacyQCSampleID = _objBE.LegacyQCSampleID;
            _objSO.Flags = _objBE.Flags;
            _objSO.ClientID = _objBE.ClientID;
        } // Translate BE 2 SO


        /// <summary>
        /// Reverse copy of the same nine fields, with no null check on the service object. The
        /// attached result list has no counterpart on the entity, so it never reaches the
        /// controller through this class.
        /// </summary>
        private void TranslateServiceObjectToBusinessEntity(LegacyQCSampleSO _objSO, ref LegacyQCSample _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.ClientSampleNo = _objSO.ClientSampleNo;
            _objBE.SampleBarcode = _objSO.SampleBarcode;
            _objBE.JobName = _objSO.JobName;
            _objBE.LegacyQCSampleID = _objSO.LegacyQCSampleID;
            _objBE.Flags = _objSO.Flags;
            _objBE.ClientID = _objSO.ClientID;
        } // Translate SO 2 BE

        #endregion Translate Functions

    }
}
