/*
 * Maps between StandardCRMSO service objects and StandardCRM data entities, and passes each call
 * to a new StandardCRMDataController. Reads fetch entities and copy each into a new service object
 * with TranslateBOToSO. Writes copy incoming service objects into new entities with
 * TranslateSOToBO, then call insert, update or delete. The class keeps no state between calls, so
 * its methods can be called in any order. Most methods log an exception through BVLogger and
 * rethrow it, but the two digest-and-standard lookups rethrow without logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, so one instance can serve any number of calls.
    /// </summary>
    public class StandardCRMService
    {
        #region Read

        /// <summary>
        /// Retrieve record from StandardCRM table.
        /// </summary>
        /// <param name="id">The StandardCRM id.</param>
        /// <returns>The StandardCRM record.</returns>
        public StandardCRMSO GetStandardCRMByID(Int32 id)
        {
            // This object is created before the lookup so the mapping has a target, and the same
            // instance is filled in place and returned.
            StandardCRMSO StandardCRMSO = new StandardCRMSO();

            try
            {
                // A new controller is made for each call, so nothing is cached or shared between
                // requests.
                var bo = new BraveNor.LIMS.DAL.BusinessLogic.StandardCRMDataController().GetOne(id);
                TranslateBOToSO(ref bo, ref StandardCRMSO);

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The log entry is written first, and the bare throw then keeps the original stack
                // trace, so callers see where the data-layer failure began.
                throw;
            }
            return StandardCRMSO;
        }

        /// <summary>
        /// Retrieve selected list of StandardCRM table records.
        /// </summary>
        /// <param name="id">List of StandardCRM id.</param>
        /// <returns>List of the selected StandardCRM records.</returns>
        public List<StandardCRMSO> GetManyStandardCRM(List<Int32> id)
        {
            List<StandardCRMSO> StandardCRMSOList = new List<StandardCRMSO>();

            try
            {
                // The output holds one service object per entity that GetMany yields, in the same
                // order.
                foreach (StandardCRM item in new BraveNor.LIMS.DAL.BusinessLogic.StandardCRMDataController().GetMany(id))
                {
                    // The entity is copied to a local because C# does not allow a foreach
                    // iteration variable to be passed by ref.
                    var bo = item;
                    var StandardCRMSO = new StandardCRMSO();
                    TranslateBOToSO(ref bo, ref StandardCRMSO);
                    StandardCRMSOList.Add(StandardCRMSO);
                }
                return StandardCRMSOList;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Retrieve list of all StandardCRM records.
        /// </summary>
        /// <returns>List of all StandardCRM records.</returns>
        public List<StandardCRMSO> GetAllStandardCRM()
        {
            List<StandardCRMSO> StandardCRMSOList = new List<StandardCRMSO>();

            try
            {
                // If GetAll yields nothing, the method returns the empty list created above, not
                // null.
                foreach (StandardCRM item in new BraveNor.LIMS.DAL.BusinessLogic.StandardCRMDataController().GetAll())
                {
                    var bo = item;
                    var StandardCRMSO = new StandardCRMSO();
                    TranslateBOToSO(ref bo, ref StandardCRMSO);
                    StandardCRMSOList.Add(StandardCRMSO);
                }
                return StandardCRMSOList;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Both strings go to the data controller unchanged, and it does the filtering; nothing
        /// here parses or checks them. Errors are logged and rethrown like the other reads.
        /// </summary>
        public List<StandardCRMSO> GetStandardCRMByManyDigest(string digestcodes, string locationIds)
        {
            List<StandardCRMSO> StandardCRMSOList = new List<StandardCRMSO>();

            try
            {
                foreach (StandardCRM item in new BraveNor.LIMS.DAL.BusinessLogic.StandardCRMDataController().GetStandardCRMByManyDigest(digestcodes, locationIds))
                {
                    var bo = item;
                    var StandardCRMSO = new StandardCRMSO();
                    TranslateBOToSO(ref bo, ref StandardCRMSO);
                    StandardCRMSOList.Add(StandardCRMSO);
                }
                return StandardCRMSOList;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region Create

        /// <summary>
        /// Insert a new record into the StandardCRM DB table.
        /// </summary>
        /// <param name="StandardCRMSO">The StandardCRM Service object.</param>
        /// <returns>The newly added StandardCRM Service object.</returns>
        public StandardCRMSO InsertStandardCRM(StandardCRMSO StandardCRMSO)
        {
            try
            {
                var bo = new StandardCRM();
                // A null argument skips the data layer and returns null to the caller instead of
                // throwing.
                if (StandardCRMSO != null)
                {
                    TranslateSOToBO(ref StandardCRMSO, ref bo);
                    // bo is replaced by the entity that InsertOne returns, and that entity is the
                    // source of the values copied next.
                    bo = new BraveNor.LIMS.DAL.BusinessLogic.StandardCRMDataController().InsertOne(bo);
                    // Only the creator, the creation time and the new id are copied back onto the
                    // caller's own object, which is the instance returned. Any other value the
                    // insert may set does not show up in it.
                    StandardCRMSO.CreatedBy = bo.CreatedBy;
                    StandardCRMSO.CreatedOn = bo.CreatedOn;
                    StandardCRMSO.StandardCRMID = bo.StandardCRMID;
                }
                return StandardCRMSO;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Insert new records into the StandardCRM DB table.
        /// </summary>
        /// <param name="StandardCRMs">The list StandardCRM Service object.</param>
        /// <returns>The newly added StandardCRM Service objects.</returns>
        public List<StandardCRMSO> InsertManyStandardCRM(List<StandardCRMSO> StandardCRMs)
        {
            // The returned list holds new service objects built from what InsertMany returns, not
            // the instances passed in, so callers must read new ids from the result.
            List<StandardCRMSO> StandardCRMSOList = new List<StandardCRMSO>();

            try
            {
                List<StandardCRM> StandardCRMList = new List<StandardCRM>();
                // A null list makes this foreach throw NullReferenceException, which is logged and
                // rethrown. A null element fails inside TranslateSOToBO in the same way.
                foreach (StandardCRMSO item in StandardCRMs)
                {
                    var StandardCRMSO = item;
                    var bo = new StandardCRM();
                    // Every item is translated before anything is inserted, so a mapping failure
                    // partway through ends the call before the data layer is reached.
                    TranslateSOToBO(ref StandardCRMSO, ref bo);
                    StandardCRMList.Add(bo);
                }

                // All entities are passed in a single InsertMany call.
                foreach (StandardCRM item in new BraveNor.LIMS.DAL.BusinessLogic.StandardCRMDataController().InsertMany(StandardCRMList))
                {
                    var bo = item;
                    var StandardCRMSO = new StandardCRMSO();
                    // The returned entities are mapped rather than the inputs, so values filled in
                    // by the data layer appear in the result.
                    TranslateBOToSO(ref bo, ref StandardCRMSO);
                    StandardCRMSOList.Add(StandardCRMSO);
                }

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The return sits outside the try, so on failure no list is returned and the exception
            // propagates.
            return StandardCRMSOList;
        }

        #endregion

        #region Update

        /// <summary>
        /// Update a record in the StandardCRM DB table.
        /// </summary>
        /// <param name="StandardCRMSO">The StandardCRM Service object.</param>
        public void UpdateStandardCRM(StandardCRMSO StandardCRMSO)
        {

            try
            {
                var bo = new StandardCRM();
                // As with insert, a null argument makes the update do nothing, with no error.
                if (StandardCRMSO != null)
                {
                    // The entity is built only from the translated fields, so properties that
                    // TranslateSOToBO does not copy keep their default values in what UpdateOne
                    // receives.
                    TranslateSOToBO(ref StandardCRMSO, ref bo);
                    new BraveNor.LIMS.DAL.BusinessLogic.StandardCRMDataController().UpdateOne(bo);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update records in the StandardCRM DB table.
        /// </summary>
        /// <param name="StandardCRMs">The list of StandardCRM Service object.</param>
        public void UpdateManyStandardCRM(List<StandardCRMSO> StandardCRMs)
        {

            try
            {
                List<StandardCRM> StandardCRMList = new List<StandardCRM>();
                foreach (StandardCRMSO item in StandardCRMs)
                {
                    var StandardCRMSO = item;
                    var bo = new StandardCRM();
                    TranslateSOToBO(ref StandardCRMSO, ref bo);
                    StandardCRMList.Add(bo);
                }

                // The batch is sent after every item has been translated. An empty input list
                // still calls UpdateMany, with an empty list.
                new BraveNor.LIMS.DAL.BusinessLogic.StandardCRMDataController().UpdateMany(StandardCRMList);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Remove a record from the StandardCRM DB table.
        /// </summary>
        /// <param name="StandardCRMSO">The StandardCRM Service object.</param>
        public void DeleteStandardCRM(StandardCRMSO StandardCRMSO)
        {
            try
            {
                var bo = new StandardCRM();
                // A null argument deletes nothing and raises no error.
                if (StandardCRMSO != null)
                {
                    // DeleteOne receives a full entity translated from the service object, not
                    // just StandardCRMID.
                    TranslateSOToBO(ref StandardCRMSO, ref bo);
                    new BraveNor.LIMS.DAL.BusinessLogic.StandardCRMDataController().DeleteOne(bo);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Remove a list of records from the StandardCRM DB table.
        /// </summary>
        /// <param name="StandardCRMSOList">list of the StandardCRM Service object.</param>
        public void DeleteManyStandardCRM(List<StandardCRMSO> StandardCRMSOList)
        {
            try
            {
                List<StandardCRM> StandardCRMList = new List<StandardCRM>();
                foreach (StandardCRMSO item in StandardCRMSOList)
                {
                    var StandardCRMSO = item;
                    var bo = new StandardCRM();
                    TranslateSOToBO(ref StandardCRMSO, ref bo);
                    StandardCRMList.Add(bo);
                }

                // This batches the same way as UpdateManyStandardCRM: every item is translated
                // first, then one DeleteMany call is made.
                new BraveNor.LIMS.DAL.BusinessLogic.StandardCRMDataController().DeleteMany(StandardCRMList);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Search

        /// <summary>
        /// Search the StandardCRM DB table.
        /// </summary>
        /// <param name="parameter">The search parameter.</param>
        /// <returns>The list of found StandardCRM Service object.</returns>
        public List<StandardCRMSO> StandardCRMSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The WCFSearchParameter is passed straight through, and this method only maps the
                // results.
                List<StandardCRM> boList = new BraveNor.LIMS.DAL.BusinessLogic.StandardCRMDataController().Search(parameter);
                List<StandardCRMSO> StandardCRMSOList = new List<StandardCRMSO>();
                foreach (StandardCRM item in boList)
                {
                    var bo = item;
                    var StandardCRMSO = new StandardCRMSO();
                    TranslateBOToSO(ref bo, ref StandardCRMSO);
                    StandardCRMSOList.Add(StandardCRMSO);
                }
                return StandardCRMSOList;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All four filter strings go to the data controller unchanged. Unlike the methods above,
        /// the catch rethrows without logging, so failures here are left for callers to record.
        /// </summary>
        public List<StandardCRMSO> GetStandardCRMByElementbyDigestByStandardID(string elements, string digestcodes, string standardIDs, string locationIds)
        {
            List<StandardCRMSO> StandardCRMSOList = new List<StandardCRMSO>();
            try
            {
                foreach (StandardCRM item in new StandardCRMDataController().GetStandardCRMByElementbyDigestByStandardID(elements, digestcodes, standardIDs, locationIds))
                {
                    var bo = item;
                    var StandardCRMSO = new StandardCRMSO();
                    TranslateBOToSO(ref bo, ref StandardCRMSO);
                    StandardCRMSOList.Add(StandardCRMSO);
                }
                return StandardCRMSOList;
            }
            catch
            {
                throw;
            }

        }
        /// <summary>
        /// This has the same shape as the lookup above but without the element filter, and it also
        /// rethrows without writing a log entry.
        /// </summary>
        public List<StandardCRMSO> GetStandardCRMByDigestByStandardID(string digestcodes, string standardIDs, string locationIds)
        {
            List<StandardCRMSO> StandardCRMSOList = new List<StandardCRMSO>();
            try
            {
                foreach (StandardCRM item in new StandardCRMDataController().GetStandardCRMByDigestByStandardID(digestcodes, standardIDs, locationIds))
                {
                    var bo = item;
                    var StandardCRMSO = new StandardCRMSO();
                    TranslateBOToSO(ref bo, ref StandardCRMSO);
                    StandardCRMSOList.Add(StandardCRMSO);
                }
                return StandardCRMSOList;
            }
            catch
            {
                throw;
            }

        }

        #endregion

        #region Generated

        //This code is generate. Please do not change anything      
        private static void TranslateBOToSO(ref StandardCRM StandardCRM, ref StandardCRMSO StandardCRMSO)
        {
            // Copies each mapped property from the entity onto the existing service object.
            // Neither ref argument is ever reassigned; only the target's properties are changed. A
            // null argument throws NullReferenceException at the first assignment.
            StandardCRMSO.CertifiedSTDDEV = StandardCRM.CertifiedSTDDEV;
            StandardCRMSO.CertifiedValue = StandardCRM.CertifiedValue;
            StandardCRMSO.CertifiedValueUnitID = StandardCRM.CertifiedValueUnitID;
            StandardCRMSO.CreatedBy = StandardCRM.CreatedBy;
            StandardCRMSO.CreatedOn = StandardCRM.CreatedOn;
            StandardCRMSO.DetectionLimit = StandardCRM.DetectionLimit;
            StandardCRMSO.DigestCode = StandardCRM.DigestCode;
            StandardCRMSO.ElementSymbol = StandardCRM.ElementSymbol;
            StandardCRMSO.LastUpdateBy = StandardCRM.LastUpdateBy;
            StandardCRMSO.LastUpdatedOn = StandardCRM.LastUpdatedOn;
            StandardCRMSO.LCL = StandardCRM.LCL;
            StandardCRMSO.MeanValue = StandardCRM.MeanValue;
            StandardCRMSO.NominalValue = StandardCRM.NominalValue;
            StandardCRMSO.NominalValueUnit = StandardCRM.NominalValueUnit;
            StandardCRMSO.NoOfDets = StandardCRM.NoOfDets;
            StandardCRMSO.ResultIncrement = StandardCRM.ResultIncrement;
            StandardCRMSO.SignificantFigure = StandardCRM.SignificantFigure;
            StandardCRMSO.StandardCRMID = StandardCRM.StandardCRMID;
            StandardCRMSO.StandardID = StandardCRM.StandardID;
            StandardCRMSO.STDDEV = StandardCRM.STDDEV;
            StandardCRMSO.UCL = StandardCRM.UCL;
            StandardCRMSO.UnCertifiedValue = StandardCRM.UnCertifiedValue;
            StandardCRMSO.UnCertifiedValueUnitID = StandardCRM.UnCertifiedValueUnitID;
            StandardCRMSO.UnitID = StandardCRM.UnitID;
            StandardCRMSO.LocationID = StandardCRM.LocationID;
            // OxideFactor, Level and CRMElement are read from the entity here but have no matching
            // assignment in TranslateSOToBO, so values a caller sets on them are not carried into
            // inserts, updates or deletes.
            StandardCRMSO.OxideFactor = StandardCRM.OxideFactor;
            StandardCRMSO.Level = StandardCRM.Level;
            StandardCRMSO.CRMElement = StandardCRM.CRMElement;
        }

        /// <summary>
        /// Every write path uses this reverse mapping. It fills a newly built StandardCRM, so any
        /// field it leaves out stays at its default value.
        /// </summary>
        private static void TranslateSOToBO(ref StandardCRMSO StandardCRMSO, ref StandardCRM StandardCRM)
        {
            StandardCRM.CertifiedSTDDEV = StandardCRMSO.CertifiedSTDDEV;
            StandardCRM.CertifiedValue = StandardCRMSO.CertifiedValue;
            StandardCRM.CertifiedValueUnitID = StandardCRMSO.CertifiedValueUnitID;
            // The audit fields also come from the caller, so whatever CreatedBy and CreatedOn the
            // service object holds is what the data layer receives.
            StandardCRM.CreatedBy = StandardCRMSO.CreatedBy;
            StandardCRM.CreatedOn = StandardCRMSO.CreatedOn;
            StandardCRM.DetectionLimit = StandardCRMSO.DetectionLimit;
            StandardCRM.DigestCode = StandardCRMSO.DigestCode;
            StandardCRM.ElementSymbol = StandardCRMSO.ElementSymbol;
            StandardCRM.LastUpdateBy = StandardCRMSO.LastUpdateBy;
            StandardCRM.LastUpdatedOn = StandardCRMSO.LastUpdatedOn;
            StandardCRM.LCL = StandardCRMSO.LCL;
            StandardCRM.MeanValue = StandardCRMSO.MeanValue;
            StandardCRM.NominalValue = StandardCRMSO.NominalValue;
            StandardCRM.NominalValueUnit = StandardCRMSO.NominalValueUnit;
            StandardCRM.NoOfDets = StandardCRMSO.NoOfDets;
            StandardCRM.ResultIncrement = StandardCRMSO.ResultIncrement;
            StandardCRM.SignificantFigure = StandardCRMSO.SignificantFigure;
            // For inserts, the StandardCRMID sent here is later replaced on the caller's object by
            // the id on the entity that InsertOne returns.
            StandardCRM.StandardCRMID = StandardCRMSO.StandardCRMID;
            StandardCRM.StandardID = StandardCRMSO.StandardID;
            StandardCRM.STDDEV = StandardCRMSO.STDDEV;
            StandardCRM.UCL = StandardCRMSO.UCL;
            StandardCRM.UnCertifiedValue = StandardCRMSO.UnCertifiedValue;
            StandardCRM.UnCertifiedValueUnitID = StandardCRMSO.UnCertifiedValueUnitID;
            StandardCRM.UnitID = StandardCRMSO.UnitID;
            StandardCRM.LocationID = StandardCRMSO.LocationID;
        }
        #endregion


    }

}
