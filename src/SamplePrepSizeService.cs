/*
 * Gives callers sample preparation size records by translating between SamplePrepSize entities
 * from the data layer and SamplePrepSizeSO service objects. Each public method creates a new
 * SamplePrepSizeDataController, translates inputs into entities or results into service objects,
 * and logs then rethrows any exception through BVLogger. The two private translators copy the same
 * twelve fields in opposite directions, so a new field must be added to both. The class keeps no
 * state between calls.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class SamplePrepSizeService
    {
        public SamplePrepSizeSO GetSamplePrepSizeByID(int id)
        {
            // Created before the lookup so that a null result from GetOne yields an empty
            // SamplePrepSizeSO rather than null, because the translator returns early without
            // touching it.
            SamplePrepSizeSO samplePrepSizesSO = new SamplePrepSizeSO();
            try
            {
                SamplePrepSize samplePrepSizes = new SamplePrepSizeDataController().GetOne(id);
                //Translate BE to SO
                TranslateSamplePrepSizeBEToSO(samplePrepSizes, ref samplePrepSizesSO);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepSizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace after logging, so the caller still
                // receives the failure.
                throw;
            }
            return samplePrepSizesSO;
        }

        public List<SamplePrepSizeSO> GetManySamplePrepSize(List<int> id)
        {
            List<SamplePrepSizeSO> lstSamplePrepSizessSO = new List<SamplePrepSizeSO>();
            try
            {
                // The id list reaches GetMany unchecked; each returned entity becomes a separate
                // SamplePrepSizeSO, in the order the controller returns them.
                List<SamplePrepSize> lstSamplePrepSizes = new SamplePrepSizeDataController().GetMany(id);

                foreach (var item in lstSamplePrepSizes)
                {
                    SamplePrepSizeSO samplePrepSizesSO = new SamplePrepSizeSO();
                    //Translate BE to SO
                    TranslateSamplePrepSizeBEToSO(item, ref samplePrepSizesSO);
                    lstSamplePrepSizessSO.Add(samplePrepSizesSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepSizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSamplePrepSizessSO;
        }


        public List<SamplePrepSizeSO> GetAllSamplePrepSize()
        {
            List<SamplePrepSizeSO> lstSamplePrepSizessSO = new List<SamplePrepSizeSO>();
            try
            {
                // No filtering happens here; every entity GetAll returns is translated, and any
                // null entry becomes an empty service object.
                List<SamplePrepSize> lstSamplePrepSizes = new SamplePrepSizeDataController().GetAll();

                foreach (var item in lstSamplePrepSizes)
                {
                    SamplePrepSizeSO samplePrepSizesSO = new SamplePrepSizeSO();
                    //Translate BE to SO
                    TranslateSamplePrepSizeBEToSO(item, ref samplePrepSizesSO);
                    lstSamplePrepSizessSO.Add(samplePrepSizesSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepSizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSamplePrepSizessSO;
        }

        public SamplePrepSizeSO InsertSamplePrepSize(SamplePrepSizeSO samplePrepSize)
        {
            try
            {
                // The entity is filled from every field of the input, so SamplePrepSizeID and the
                // audit fields go to InsertOne exactly as supplied.
                SamplePrepSize samplePrepSizeBE = new SamplePrepSize();
                //Translate SO to BE
                TranslateSamplePrepSizeSOToBE(samplePrepSize, ref samplePrepSizeBE);
                samplePrepSizeBE = new SamplePrepSizeDataController().InsertOne(samplePrepSizeBE);

                // Only CreatedBy, CreatedOn and SamplePrepSizeID are taken from the entity
                // InsertOne returns. The caller's own object is updated and returned, so other
                // values the data layer sets do not reach it.
                samplePrepSize.CreatedBy = samplePrepSizeBE.CreatedBy;
                samplePrepSize.CreatedOn = samplePrepSizeBE.CreatedOn;
                samplePrepSize.SamplePrepSizeID = samplePrepSizeBE.SamplePrepSizeID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepSizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return samplePrepSize;
        }

        public List<SamplePrepSizeSO> InsertManySamplePrepSize(List<SamplePrepSizeSO> samplePrepSizess)
        {
            List<SamplePrepSizeSO> lstSamplePrepSizessSO = new List<SamplePrepSizeSO>();
            try
            {
                // Translating every item before the single InsertMany call means a null item stops
                // the batch before the data controller is reached.
                List<SamplePrepSize> lstSamplePrepSizesBE = new List<SamplePrepSize>();
                foreach (var item in samplePrepSizess)
                {
                    SamplePrepSize samplePrepSizesBE = new SamplePrepSize();
                    //Translate SO to BE
                    TranslateSamplePrepSizeSOToBE(item, ref samplePrepSizesBE);
                    lstSamplePrepSizesBE.Add(samplePrepSizesBE);
                }
                List<SamplePrepSize> lstSamplePrepSizes = new SamplePrepSizeDataController().InsertMany(lstSamplePrepSizesBE);
                // The results are new objects built from the returned entities, unlike
                // InsertSamplePrepSize, which returns the caller's own object.
                foreach (var item in lstSamplePrepSizes)
                {
                    SamplePrepSizeSO samplePrepSizesSO = new SamplePrepSizeSO();
                    //Translate BE to SO
                    TranslateSamplePrepSizeBEToSO(item, ref samplePrepSizesSO);
                    lstSamplePrepSizessSO.Add(samplePrepSizesSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepSizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSamplePrepSizessSO;
        }

        public void UpdateSamplePrepSize(SamplePrepSizeSO samplePrepSizes)
        {
            try
            {
                // A full entity is rebuilt from the service object, so UpdateOne receives every
                // field as supplied, audit fields included.
                SamplePrepSize samplePrepSizesBE = new SamplePrepSize();
                //Translate SO to BE
                TranslateSamplePrepSizeSOToBE(samplePrepSizes, ref samplePrepSizesBE);
                new SamplePrepSizeDataController().UpdateOne(samplePrepSizesBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepSizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void UpdateManySamplePrepSize(List<SamplePrepSizeSO> samplePrepSizess)
        {
            try
            {
                // Batch form of the update: all items are translated first and then sent together
                // in one UpdateMany call.
                List<SamplePrepSize> lstSamplePrepSizesBE = new List<SamplePrepSize>();
                foreach (var item in samplePrepSizess)
                {
                    SamplePrepSize samplePrepSizesBE = new SamplePrepSize();
                    //Translate SO to BE
                    TranslateSamplePrepSizeSOToBE(item, ref samplePrepSizesBE);
                    lstSamplePrepSizesBE.Add(samplePrepSizesBE);
                }
                new SamplePrepSizeDataController().UpdateMany(lstSamplePrepSizesBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepSizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void DeleteSamplePrepSize(SamplePrepSizeSO samplePrepSize)
        {
            try
            {
                // Deletion sends a fully populated entity; which of its fields DeleteOne uses to
                // find the record is decided in the data controller.
                SamplePrepSize samplePrepSizeBE = new SamplePrepSize();
                //Translate SO to BE
                TranslateSamplePrepSizeSOToBE(samplePrepSize, ref samplePrepSizeBE);
                new SamplePrepSizeDataController().DeleteOne(samplePrepSizeBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepSizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void DeleteManySamplePrepSize(List<SamplePrepSizeSO> samplePrepSizess)
        {
            try
            {
                // All items are translated first, then removed through one DeleteMany call.
                List<SamplePrepSize> lstSamplePrepSizesBE = new List<SamplePrepSize>();
                foreach (var item in samplePrepSizess)
                {
                    SamplePrepSize samplePrepSizesBE = new SamplePrepSize();
                    //Translate SO to BE
                    TranslateSamplePrepSizeSOToBE(item, ref samplePrepSizesBE);
                    lstSamplePrepSizesBE.Add(samplePrepSizesBE);
                }
                new SamplePrepSizeDataController().DeleteMany(lstSamplePrepSizesBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepSizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
		
		public List<SamplePrepSizeSO> SamplePrepSizeSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Building and returning the list inside the try block means translation errors
                // are logged the same way as errors from Search.
                List<SamplePrepSizeSO> lstSamplePrepSizessSO = new List<SamplePrepSizeSO>();
                List<SamplePrepSize> lstSamplePrepSizes = new SamplePrepSizeDataController().Search(parameter);
                
                foreach (var item in lstSamplePrepSizes)
                {
                    SamplePrepSizeSO samplePrepSizesSO = new SamplePrepSizeSO();
                    //Translate BE to SO
                    TranslateSamplePrepSizeBEToSO(item, ref samplePrepSizesSO);
                    lstSamplePrepSizessSO.Add(samplePrepSizesSO);
                }
                return lstSamplePrepSizessSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplePrepSizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Copies entity fields into the service object in place, and a null entity returns at
        /// once, leaving the target as it was. The entity's SamplePrepPcComplete maps to the
        /// service object's SamplePrepPCComplete, two names that differ only in case.
        /// </summary>
        private void TranslateSamplePrepSizeBEToSO(SamplePrepSize samplePrepSizes, ref SamplePrepSizeSO samplePrepSizesSO)
        {
            if (samplePrepSizes == null)
            {
                return;
            }

            samplePrepSizesSO.SamplePrepSizeID = samplePrepSizes.SamplePrepSizeID;
            samplePrepSizesSO.SampleID = samplePrepSizes.SampleID;
            samplePrepSizesSO.JobID = samplePrepSizes.JobID;
            samplePrepSizesSO.SamplePrepPCComplete = samplePrepSizes.SamplePrepPcComplete;
            samplePrepSizesSO.SamplePrepSizingComplete = samplePrepSizes.SamplePrepSizingComplete;
            samplePrepSizesSO.SamplePrepSizingPcReport = samplePrepSizes.SamplePrepSizingPcReport;
            samplePrepSizesSO.SamplePrepSizeSampleNo = samplePrepSizes.SamplePrepSizeSampleNo;
            samplePrepSizesSO.SamplePrepSizeDate = samplePrepSizes.SamplePrepSizeDate;
            samplePrepSizesSO.LastUpdatedBy = samplePrepSizes.LastUpdatedBy;
            samplePrepSizesSO.LastUpdatedOn = samplePrepSizes.LastUpdatedOn;
            samplePrepSizesSO.CreatedBy = samplePrepSizes.CreatedBy;
            samplePrepSizesSO.CreatedOn = samplePrepSizes.CreatedOn;
        }

        /// <summary>
        /// Reverse of the helper above, with the source first and the target passed by ref second,
        /// the opposite argument order from the rollover helpers. There is no null check, so
        /// samplePrepSizesSO must not be null.
        /// </summary>
        private void TranslateSamplePrepSizeSOToBE(SamplePrepSizeSO samplePrepSizesSO, ref SamplePrepSize samplePrepSizesBE)
        {
            samplePrepSizesBE.SamplePrepSizeID = samplePrepSizesSO.SamplePrepSizeID;
            samplePrepSizesBE.SampleID = samplePrepSizesSO.SampleID;
            samplePrepSizesBE.JobID = samplePrepSizesSO.JobID;
            samplePrepSizesBE.SamplePrepPcComplete = samplePrepSizesSO.SamplePrepPCComplete;
            samplePrepSizesBE.SamplePrepSizingComplete = samplePrepSizesSO.SamplePrepSizingComplete;
            samplePrepSizesBE.SamplePrepSizingPcReport = samplePrepSizesSO.SamplePrepSizingPcReport;
            samplePrepSizesBE.SamplePrepSizeSampleNo = samplePrepSizesSO.SamplePrepSizeSampleNo;
            samplePrepSizesBE.SamplePrepSizeDate = samplePrepSizesSO.SamplePrepSizeDate;
            samplePrepSizesBE.LastUpdatedBy = samplePrepSizesSO.LastUpdatedBy;
            samplePrepSizesBE.LastUpdatedOn = samplePrepSizesSO.LastUpdatedOn;
            samplePrepSizesBE.CreatedBy = samplePrepSizesSO.CreatedBy;
            samplePrepSizesBE.CreatedOn = samplePrepSizesSO.CreatedOn;
        }
    }
}
