/*
 * Exposes create, read, update, delete, search and bulk XML processing for historical data trial
 * records by converting between the service object and the business entity and handing each call
 * to a freshly created data controller. Reads fetch entities from the controller and copy each one
 * into a new service object; writes copy each incoming service object into a new entity before the
 * controller call. Two private translate methods do all field copying, so both directions move the
 * same nineteen fields. No state is kept between calls, and every public method logs any exception
 * with the same message and rethrows it.
 */
using System.Collections.Generic;

using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so each call is independent and needs no setup or call order; every method
    /// builds its own HistoricalDataTrialDataController.
    /// </summary>
    public class HistoricalDataTrialService
    {
        /// <summary>
        /// Returns a single record by its trial ID, starting from an empty service object that the
        /// translate step fills in.
        /// </summary>
        public HistoricalDataTrialSO GetHistoricalDataTrialByHistoricalDataTrialID(long id)
        {
            HistoricalDataTrialSO objHistoricalDataTrialSO = new HistoricalDataTrialSO();

            try
            {
                HistoricalDataTrial objHistoricalDataTrialBE = new HistoricalDataTrialDataController().GetOne(id);
                // If GetOne yields null, the translate method skips all copying, so the caller
                // gets the default-initialized service object rather than null.
                TranslateHistoricalDataTrialBusinessEntityToServiceObject(objHistoricalDataTrialBE, ref objHistoricalDataTrialSO);
            }

            catch (System.Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataTrialService Class -> BraveNor.LIMS.ServicesLibrary", e);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the data layer's failure after it has been logged here.
                throw;
            }

            return objHistoricalDataTrialSO;
        }

        /// <summary>
        /// Returns every trial that belongs to one historical data record, in the order the
        /// controller lists them; if the controller returns an empty list, an empty list comes
        /// back.
        /// </summary>
        public List<HistoricalDataTrialSO> GetHistoricalDataTrialCollectionByHistoricalDataID(long id)
        {
            List<HistoricalDataTrialSO> lstHistoricalDataTrialSO = new List<HistoricalDataTrialSO>();

            try
            {
                // The lookup key here is the parent HistoricalDataID, not a trial ID, which is the
                // only difference from GetManyHistoricalDataTrial below.
                List<HistoricalDataTrial> objHistoricalDataTrials = new HistoricalDataTrialDataController().GetManyFromHistoricalData(id);

                foreach (HistoricalDataTrial objHistoricalDataTrialBE in objHistoricalDataTrials)
                {
                    HistoricalDataTrialSO objHistoricalDataTrialSO = new HistoricalDataTrialSO();
                    TranslateHistoricalDataTrialBusinessEntityToServiceObject(objHistoricalDataTrialBE, ref objHistoricalDataTrialSO);
                    lstHistoricalDataTrialSO.Add(objHistoricalDataTrialSO);
                }
            }

            catch (System.Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataTrialService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return lstHistoricalDataTrialSO;
        }

        /// <summary>
        /// Takes a list of trial IDs and returns the matching records, each copied into its own new
        /// service object.
        /// </summary>
        public List<HistoricalDataTrialSO> GetManyHistoricalDataTrial(List<long> id)
        {
            List<HistoricalDataTrialSO> lstHistoricalDataTrialSO = new List<HistoricalDataTrialSO>();

            try
            {
                // The whole ID list goes to the controller in one call; how missing or repeated
                // IDs are handled is decided there, and the result list is mapped one to one.
                List<HistoricalDataTrial> objHistoricalDataTrials = new HistoricalDataTrialDataController().GetMany(id);

                foreach (HistoricalDataTrial objHistoricalDataTrialBE in objHistoricalDataTrials)
                {
                    HistoricalDataTrialSO objHistoricalDataTrialSO = new HistoricalDataTrialSO();
                    TranslateHistoricalDataTrialBusinessEntityToServiceObject(objHistoricalDataTrialBE, ref objHistoricalDataTrialSO);
                    lstHistoricalDataTrialSO.Add(objHistoricalDataTrialSO);
                }
            }

            catch (System.Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataTrialService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return lstHistoricalDataTrialSO;
        }

        /// <summary>
        /// Loads the full table through GetAll and maps every entity, so the result size equals the
        /// number of rows the controller returns.
        /// </summary>
        public List<HistoricalDataTrialSO> GetAllHistoricalDataTrial()
        {
            List<HistoricalDataTrialSO> lstHistoricalDataTrialSO = new List<HistoricalDataTrialSO>();

            try
            {
                List<HistoricalDataTrial> objHistoricalDataTrials = new HistoricalDataTrialDataController().GetAll();
                foreach (HistoricalDataTrial objHistoricalDataTrialBE in objHistoricalDataTrials)
                {
                    HistoricalDataTrialSO objHistoricalDataTrialSO = new HistoricalDataTrialSO();
                    TranslateHistoricalDataTrialBusinessEntityToServiceObject(objHistoricalDataTrialBE, ref objHistoricalDataTrialSO);
                    lstHistoricalDataTrialSO.Add(objHistoricalDataTrialSO);
                }
            }

            catch (System.Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataTrialService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return lstHistoricalDataTrialSO;
        }

        /// <summary>
        /// Inserts one record and returns the same object the caller passed in, updated in place
        /// with the values the data layer assigned.
        /// </summary>
        public HistoricalDataTrialSO InsertHistoricalDataTrial(HistoricalDataTrialSO historicalDataTrial)
        {
            try
            {
                HistoricalDataTrial objHistoricalDataTrialBE = new HistoricalDataTrial();
                // The ID copied across here is whatever the caller set; the ID actually stored is
                // read back from the insert result below.
                TranslateHistoricalDataTrialServiceObjectToBusinessEntity(historicalDataTrial, ref objHistoricalDataTrialBE);
                HistoricalDataTrial objHistoricalDataTrialResultBE = new HistoricalDataTrialDataController().InsertOne(objHistoricalDataTrialBE);
                // Only CreatedBy, CreatedOn and HistoricalDataTrialID are copied back; any other
                // field the data layer changed on insert is not reflected in the returned object.
                historicalDataTrial.CreatedBy = objHistoricalDataTrialResultBE.CreatedBy;
                historicalDataTrial.CreatedOn = objHistoricalDataTrialResultBE.CreatedOn;
                historicalDataTrial.HistoricalDataTrialID = objHistoricalDataTrialResultBE.HistoricalDataTrialID;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataTrialService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return historicalDataTrial;

        }

        /// <summary>
        /// Inserts a batch and, unlike the single insert, returns new service objects built from
        /// the controller's result rather than the caller's objects.
        /// </summary>
        public List<HistoricalDataTrialSO> InsertManyHistoricalDataTrial(List<HistoricalDataTrialSO> historicalDataTrial)
        {
            List<HistoricalDataTrialSO> lstHistoricalDataTrialSO = new List<HistoricalDataTrialSO>();
            try
            {
                List<HistoricalDataTrial> objHistoricalDataTrial = new List<HistoricalDataTrial>();

                // A null input list makes this foreach throw, which the catch logs and rethrows;
                // an empty list still reaches InsertMany with no items.
                foreach (HistoricalDataTrialSO objHistoricalDataTrialSOItem in historicalDataTrial)
                {
                    HistoricalDataTrial objHistoricalDataTrialBE = new HistoricalDataTrial();
                    TranslateHistoricalDataTrialServiceObjectToBusinessEntity(objHistoricalDataTrialSOItem, ref objHistoricalDataTrialBE);
                    objHistoricalDataTrial.Add(objHistoricalDataTrialBE);
                }

                // Each entity returned by InsertMany is translated in full, so the returned list
                // carries every field as the data layer reports it, including generated IDs.
                foreach (HistoricalDataTrial objHistoricalDataTrialBE in new HistoricalDataTrialDataController().InsertMany(objHistoricalDataTrial))
                {
                    HistoricalDataTrialSO objTestPropertyResultSO = new HistoricalDataTrialSO();
                    TranslateHistoricalDataTrialBusinessEntityToServiceObject(objHistoricalDataTrialBE, ref objTestPropertyResultSO);
                    lstHistoricalDataTrialSO.Add(objTestPropertyResultSO);
                }
            }

            catch (System.Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataTrialService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return lstHistoricalDataTrialSO;
        }

        /// <summary>
        /// Converts the caller's object into an entity and passes it to UpdateOne; nothing is
        /// returned, so callers keep their own copy unchanged.
        /// </summary>
        public void UpdateHistoricalDataTrial(HistoricalDataTrialSO historicalDataTrial)
        {
            try
            {
                HistoricalDataTrial objHistoricalDataTrialBE = new HistoricalDataTrial();
                // All nineteen fields are sent, including CreatedBy and CreatedOn, so the caller
                // must supply the values it wants stored for every field.
                TranslateHistoricalDataTrialServiceObjectToBusinessEntity(historicalDataTrial, ref objHistoricalDataTrialBE);
                new HistoricalDataTrialDataController().UpdateOne(objHistoricalDataTrialBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataTrialService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the full entity list first and then makes a single UpdateMany call, so a
        /// translation failure stops the batch before any update runs.
        /// </summary>
        public void UpdateManyHistoricalDataTrial(List<HistoricalDataTrialSO> historicalDataTrial)
        {
            try
            {
                List<HistoricalDataTrial> objHistoricalDataTrial = new List<HistoricalDataTrial>();

                foreach (HistoricalDataTrialSO objHistoricalDataTrialSo in historicalDataTrial)
                {
                    HistoricalDataTrial objHistoricalDataTrialBE = new HistoricalDataTrial();
                    TranslateHistoricalDataTrialServiceObjectToBusinessEntity(objHistoricalDataTrialSo, ref objHistoricalDataTrialBE);
                    objHistoricalDataTrial.Add(objHistoricalDataTrialBE);
                }

                // Everything in the batch is handed over in one call; whether it runs as one
                // transaction depends on the controller.
                new HistoricalDataTrialDataController().UpdateMany(objHistoricalDataTrial);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataTrialService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes one record by translating the whole service object into an entity, so DeleteOne
        /// receives every field, not only the ID.
        /// </summary>
        public void DeleteHistoricalDataTrial(HistoricalDataTrialSO historicalDataTrial)
        {
            try
            {
                HistoricalDataTrial objHistoricalDataTrialBE = new HistoricalDataTrial();
                TranslateHistoricalDataTrialServiceObjectToBusinessEntity(historicalDataTrial, ref objHistoricalDataTrialBE);
                new HistoricalDataTrialDataController().DeleteOne(objHistoricalDataTrialBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataTrialService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same shape as the bulk update: translate each item, collect them, then issue one
        /// DeleteMany call with the full list.
        /// </summary>
        public void DeleteManyHistoricalDataTrial(List<HistoricalDataTrialSO> historicalDataTrial)
        {
            try
            {
                List<HistoricalDataTrial> objHistoricalDataTrial = new List<HistoricalDataTrial>();

                foreach (HistoricalDataTrialSO objHistoricalDataTrialSo in historicalDataTrial)
                {
                    HistoricalDataTrial objHistoricalDataTrialBE = new HistoricalDataTrial();
                    TranslateHistoricalDataTrialServiceObjectToBusinessEntity(objHistoricalDataTrialSo, ref objHistoricalDataTrialBE);
                    objHistoricalDataTrial.Add(objHistoricalDataTrialBE);
                }

                new HistoricalDataTrialDataController().DeleteMany(objHistoricalDataTrial);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataTrialService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs a controller search with the given WCFSearchParameter and maps each result entity
        /// into a new service object.
        /// </summary>
        public List<HistoricalDataTrialSO> HistoricalDataTrialSearch(WCFSearchParameter parameter)
        {

            try
            {
                List<HistoricalDataTrialSO> lstHistoricalDataTrialSO = new List<HistoricalDataTrialSO>();

                // The result is declared with var and is iterated as HistoricalDataTrial entities,
                // so the controller's return type must enumerate those.
                var objResult = new HistoricalDataTrialDataController().Search(parameter);

                foreach (HistoricalDataTrial objHistoricalDataTrialBE in objResult)
                {
                    HistoricalDataTrialSO objHistoricalDataTrialSO = new HistoricalDataTrialSO();
                    TranslateHistoricalDataTrialBusinessEntityToServiceObject(objHistoricalDataTrialBE, ref objHistoricalDataTrialSO);
                    lstHistoricalDataTrialSO.Add(objHistoricalDataTrialSO);
                }
                // The return sits inside the try, so a failure at any point, including during
                // mapping, is logged before the exception leaves the method.
                return lstHistoricalDataTrialSO;
            }
            catch (System.Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataTrialService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Sends a batch to the controller's ProcessManyHistoricalDataTrialXML and returns service
        /// objects built from what it returns, which need not match the input count or order.
        /// </summary>
        public List<HistoricalDataTrialSO> ProcessManyHistoricalDataTrialXML(List<HistoricalDataTrialSO> items)
        {
            List<HistoricalDataTrialSO> lstHistoricalDataTrialSO = new List<HistoricalDataTrialSO>();
            try
            {
                List<HistoricalDataTrial> objHistoricalDataTrial = new List<HistoricalDataTrial>();

                // Input items are converted before the controller is called, so a null list fails
                // here and nothing is processed.
                foreach (HistoricalDataTrialSO objHistoricalDataTrialSOItem in items)
                {
                    HistoricalDataTrial objHistoricalDataTrialBE = new HistoricalDataTrial();
                    TranslateHistoricalDataTrialServiceObjectToBusinessEntity(objHistoricalDataTrialSOItem, ref objHistoricalDataTrialBE);
                    objHistoricalDataTrial.Add(objHistoricalDataTrialBE);
                }

                // The returned entities are translated fresh, so callers should use this result
                // instead of the objects they passed in.
                foreach (HistoricalDataTrial objHistoricalDataTrialBE in new HistoricalDataTrialDataController().ProcessManyHistoricalDataTrialXML(objHistoricalDataTrial))
                {
                    HistoricalDataTrialSO objHistoricalDataTrialSO = new HistoricalDataTrialSO();
                    TranslateHistoricalDataTrialBusinessEntityToServiceObject(objHistoricalDataTrialBE, ref objHistoricalDataTrialSO);
                    lstHistoricalDataTrialSO.Add(objHistoricalDataTrialSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataTrialService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstHistoricalDataTrialSO;
        }


        /// <summary>
        /// Copies every field from the entity into the service object; the target must already
        /// exist, since this method only assigns fields and never creates it.
        /// </summary>
        private void TranslateHistoricalDataTrialBusinessEntityToServiceObject(HistoricalDataTrial _objBE, ref HistoricalDataTrialSO _objSO)
        {
            // When either argument is null nothing is copied and no exception is raised, so a
            // missing entity leaves the target at its defaults.
            if (_objBE != null && _objSO != null)
            {
                // Field order has no effect; when a field is added to both types it must be added
                // here and in the reverse method, or it will be lost in one direction.
                _objSO.RCount = _objBE.RCount;
                _objSO.HistoricalDataTrialID = _objBE.HistoricalDataTrialID;
                _objSO.HistoricalDataID = _objBE.HistoricalDataID;
                _objSO.JobTypeID = _objBE.JobTypeID;
                _objSO.NoOfTrial = _objBE.NoOfTrial;
                _objSO.FirstResultDate = _objBE.FirstResultDate;
                _objSO.LastResultDate = _objBE.LastResultDate;
                _objSO.TotalResult = _objBE.TotalResult;
                _objSO.MinResult = _objBE.MinResult;
                _objSO.MaxResult = _objBE.MaxResult;
                _objSO.MinOutlier = _objBE.MinOutlier;
                _objSO.MaxOutlier = _objBE.MaxOutlier;
                _objSO.TotalOutlier = _objBE.TotalOutlier;
                _objSO.STDDev = _objBE.STDDev;
                _objSO.Mean = _objBE.Mean;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;

            }
        }

        /// <summary>
        /// Mirror of the method above: copies the same nineteen fields from the service object into
        /// an existing entity, which every write path depends on.
        /// </summary>
        private void TranslateHistoricalDataTrialServiceObjectToBusinessEntity(HistoricalDataTrialSO _objSO, ref HistoricalDataTrial _objBE)
        {
            // As above, a null source leaves the new entity at its defaults, and the write methods
            // then pass that empty entity on to the data controller.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.HistoricalDataTrialID = _objSO.HistoricalDataTrialID;
                _objBE.HistoricalDataID = _objSO.HistoricalDataID;
                _objBE.JobTypeID = _objSO.JobTypeID;
                _objBE.NoOfTrial = _objSO.NoOfTrial;
                _objBE.FirstResultDate = _objSO.FirstResultDate;
                _objBE.LastResultDate = _objSO.LastResultDate;
                _objBE.TotalResult = _objSO.TotalResult;
                _objBE.MinResult = _objSO.MinResult;
                _objBE.MaxResult = _objSO.MaxResult;
                _objBE.MinOutlier = _objSO.MinOutlier;
                _objBE.MaxOutlier = _objSO.MaxOutlier;
                _objBE.TotalOutlier = _objSO.TotalOutlier;
                _objBE.STDDev = _objSO.STDDev;
                _objBE.Mean = _objSO.Mean;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;

            }
        }
    }
}
