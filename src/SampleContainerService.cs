/*
 * Converts between SampleContainerSO service objects and SampleContainer business entities, and
 * passes reads, inserts, updates, deletes, searches and XML batch processing on to
 * SampleContainerDataController. Most public methods create a fresh controller for the call and
 * translate inputs with TranslateSampleContainerServiceObjectToBusinessEntity. They translate
 * outputs with TranslateSampleContainerBusinessEntityToServiceObject, and on failure log with
 * LogMessage and rethrow. InsertManySampleContainerXML adds a second stage: after saving
 * containers, it saves a JobStorageRegime for each saved container that carries one and copies the
 * new regime IDs back. GetSampleContainerByLocationData runs a raw SQL query through CommonService
 * to list containers in storage at a location. No state is kept between calls apart from the
 * constant log text.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    #region NameSpaces
    using BraveNor.LIMS.ServiceObjects;
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Linq;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.BusinessLogic;
    using BraveNor.Utilities;

    #endregion NameSpaces

    /// <summary>
    /// Provides SampleContainer object related services.
    /// </summary>
    public class SampleContainerService
    {
        /// <summary>
        /// Shared text passed to BVLogger.LogException by the catch blocks that log; each of them
        /// rethrows afterwards, so callers still receive the original exception.
        /// </summary>
        private const string LogMessage = "Error in OblavanServiceLibrary SampleContainerService Class -> BraveNor.LIMS.ServicesLibrary";

        /// <summary>
        /// The string IDs are not passed directly; they go through HelperMethods.XMLStringBuilder
        /// with "SampleContainer" and "ID", and the result goes to GetManyByIDs together with
        /// fieldName and the optional transaction, which the controller receives unchanged.
        /// </summary>
        public List<SampleContainerSO> GetManySampleContainerByIDs(List<string> ids, string fieldName, DbTransaction dbTransaction = null)
        {
            // Created before the try block, so an empty controller result gives an empty list, not
            // null.
            List<SampleContainerSO> result = new List<SampleContainerSO>();
            try
            {
                SampleContainerDataController controller = new SampleContainerDataController();
                foreach (SampleContainer entity in controller.GetManyByIDs(HelperMethods.XMLStringBuilder("SampleContainer", "ID", ids), fieldName, dbTransaction))
                {
                    SampleContainerSO serviceObject = new SampleContainerSO();
                    TranslateSampleContainerBusinessEntityToServiceObject(entity, ref serviceObject);
                    result.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(LogMessage, ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// If GetOne returns null, the translate call does nothing because of its null check, so
        /// the caller gets a blank SampleContainerSO rather than null.
        /// </summary>
        public SampleContainerSO GetSampleContainerBySampleContainerID(long id)
        {
            SampleContainerSO result = new SampleContainerSO();
            try
            {
                SampleContainer entity = new SampleContainerDataController().GetOne(id);
                TranslateSampleContainerBusinessEntityToServiceObject(entity, ref result);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(LogMessage, ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// The numeric ID list goes straight to GetMany, with no XML wrapping as in
        /// GetManySampleContainerByIDs.
        /// </summary>
        public List<SampleContainerSO> GetManySampleContainer(List<long> id)
        {
            List<SampleContainerSO> result = new List<SampleContainerSO>();
            try
            {
                foreach (SampleContainer entity in new SampleContainerDataController().GetMany(id))
                {
                    SampleContainerSO serviceObject = new SampleContainerSO();
                    TranslateSampleContainerBusinessEntityToServiceObject(entity, ref serviceObject);
                    result.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(LogMessage, ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Every entity returned by GetAll is translated one by one into a new service object.
        /// </summary>
        public List<SampleContainerSO> GetAllSampleContainer()
        {
            List<SampleContainerSO> result = new List<SampleContainerSO>();
            try
            {
                foreach (SampleContainer entity in new SampleContainerDataController().GetAll())
                {
                    SampleContainerSO serviceObject = new SampleContainerSO();
                    TranslateSampleContainerBusinessEntityToServiceObject(entity, ref serviceObject);
                    result.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(LogMessage, ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns the same object the caller passed in, not a new one; only CreatedBy, CreatedOn
        /// and SampleContainerID are copied back from the inserted entity, and every other field
        /// keeps the caller's value.
        /// </summary>
        public SampleContainerSO InsertSampleContainer(SampleContainerSO SampleContainer)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.SampleContainer entity = new BraveNor.LIMS.DAL.BusinessEntities.SampleContainer();
                TranslateSampleContainerServiceObjectToBusinessEntity(SampleContainer, ref entity);
                BraveNor.LIMS.DAL.BusinessEntities.SampleContainer inserted = new SampleContainerDataController().InsertOne(entity);
                SampleContainer.CreatedBy = inserted.CreatedBy;
                SampleContainer.CreatedOn = inserted.CreatedOn;
                SampleContainer.SampleContainerID = inserted.SampleContainerID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(LogMessage, ex);
                throw;
            }
            return SampleContainer;
        }

        /// <summary>
        /// Unlike InsertSampleContainer, this builds new service objects from the entities that
        /// InsertMany returns, so the caller's input objects are not updated with the new IDs.
        /// </summary>
        public List<SampleContainerSO> InsertManySampleContainer(List<SampleContainerSO> SampleContainer)
        {
            List<SampleContainerSO> result = new List<SampleContainerSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SampleContainer> entities = new List<BraveNor.LIMS.DAL.BusinessEntities.SampleContainer>();
                foreach (SampleContainerSO serviceObject in SampleContainer)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SampleContainer entity = new BraveNor.LIMS.DAL.BusinessEntities.SampleContainer();
                    TranslateSampleContainerServiceObjectToBusinessEntity(serviceObject, ref entity);
                    entities.Add(entity);
                }
                SampleContainerDataController controller = new SampleContainerDataController();
                foreach (BraveNor.LIMS.DAL.BusinessEntities.SampleContainer inserted in controller.InsertMany(entities))
                {
                    SampleContainerSO serviceObject = new SampleContainerSO();
                    TranslateSampleContainerBusinessEntityToServiceObject(inserted, ref serviceObject);
                    result.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(LogMessage, ex);
                throw;
            }
            return result;
        }

        public List<SampleContainerSO> InsertManySampleContainerXML(List<SampleContainerSO> SampleContainer)
        {
            // Sets ActionRequired to "Insert" on the caller's own objects before the batch call;
            // the translator carries this flag into each entity passed to the controller.
            SampleContainer.ForEach(obj => obj.ActionRequired = "Insert");
            // No transaction is passed, so this batch and the later regime batch are separate
            // calls.
            List<SampleContainerSO> result = ProcessManySampleContainerXML(SampleContainer, null);
            List<JobStorageRegime> regimes = new List<JobStorageRegime>();

            // The saved rows are new objects, so each input is matched back by equal SampleID and
            // a case-insensitive Description; for example, input (SampleID 7, "Bottle A") matches
            // a saved row (7, "bottle a"). A saved row with a null Description never matches, and
            // two inputs with the same pair both match the first saved row.
            foreach (SampleContainerSO sampleContainerSO in SampleContainer)
            {
                SampleContainerSO saved = result.FirstOrDefault(x => x.SampleID == sampleContainerSO.SampleID
                    && (x.Description?.Equals(sampleContainerSO.Description, StringComparison.OrdinalIgnoreCase) ?? false));
                // Regimes are built only for inputs that found a saved row and carry a
                // JobStorageRegime.
                if (saved != null && sampleContainerSO.JobStorageRegime != null)
                {
                    // The new regime is tied to the container through BelongsTo "SampleContainer"
                    // and RecordID, the saved container ID as text. It uses -1 as its ID with
                    // ActionRequired "Insert", and takes its creation stamp from the saved
                    // container.
                    regimes.Add(new JobStorageRegime
                    {
                        JobStorageRegimeID = -1,
                        BelongsTo = "SampleContainer",
                        RecordID = saved.SampleContainerID.ToString(),
                        SampleID = saved.SampleID.Value,
                        JobID = sampleContainerSO.JobStorageRegime.JobID,
                        HoldDays = sampleContainerSO.JobStorageRegime.HoldDays,
                        StorageActionID = sampleContainerSO.JobStorageRegime.StorageActionID,
                        ClientStorageConfigurationID = sampleContainerSO.JobStorageRegime.ClientStorageConfigurationID,
                        SampleTypeID = sampleContainerSO.JobStorageRegime.SampleTypeID,
                        StorageMaterialTypeID = sampleContainerSO.JobStorageRegime.StorageMaterialTypeID,
                        FreeDays = sampleContainerSO.JobStorageRegime.FreeDays,
                        CreatedBy = saved.CreatedBy,
                        CreatedOn = saved.CreatedOn,
                        ActionRequired = "Insert"
                    });
                    // Attaches the caller's regime object to the saved result. This marks which
                    // results need an ID in the loop below, and because the same object is shared,
                    // setting its ID there also shows on the caller's input.
                    saved.JobStorageRegime = sampleContainerSO.JobStorageRegime;
                }
            }

            // The regime data controller is called only when at least one container carried a
            // regime.
            if (regimes.Count > 0)
            {
                List<JobStorageRegime> savedRegimes = new JobStorageRegimeDataController().ProcessManyJobStorageRegimeXML(regimes, null);
                foreach (SampleContainerSO container in result)
                {
                    if (container.JobStorageRegime != null)
                    {
                        // Regimes are found again by RecordID text; container 512 looks for
                        // RecordID "512" with BelongsTo "SampleContainer". A container without a
                        // match keeps its regime's earlier ID.
                        JobStorageRegime regime = savedRegimes.FirstOrDefault(obj => obj.BelongsTo == "SampleContainer"
                            && obj.RecordID == container.SampleContainerID.ToString());
                        if (regime != null)
                        {
                            container.JobStorageRegime.JobStorageRegimeID = regime.JobStorageRegimeID;
                        }
                    }
                }
            }
            // This method has no catch of its own; container-stage failures are logged inside
            // ProcessManySampleContainerXML, but regime-stage failures reach the caller without
            // logging here.
            return result;
        }

        /// <summary>
        /// Returns nothing, so values the store sets during the update are not reflected back into
        /// the caller's object.
        /// </summary>
        public void UpdateSampleContainer(SampleContainerSO SampleContainer)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.SampleContainer entity = new BraveNor.LIMS.DAL.BusinessEntities.SampleContainer();
                TranslateSampleContainerServiceObjectToBusinessEntity(SampleContainer, ref entity);
                new SampleContainerDataController().UpdateOne(entity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(LogMessage, ex);
                throw;
            }
        }

        /// <summary>
        /// All entities are translated first and sent to UpdateMany in a single call.
        /// </summary>
        public void UpdateManySampleContainer(List<SampleContainerSO> SampleContainer)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SampleContainer> entities = new List<BraveNor.LIMS.DAL.BusinessEntities.SampleContainer>();
                foreach (SampleContainerSO serviceObject in SampleContainer)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SampleContainer entity = new BraveNor.LIMS.DAL.BusinessEntities.SampleContainer();
                    TranslateSampleContainerServiceObjectToBusinessEntity(serviceObject, ref entity);
                    entities.Add(entity);
                }
                new SampleContainerDataController().UpdateMany(entities);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(LogMessage, ex);
                throw;
            }
        }

        /// <summary>
        /// The whole service object is translated into the entity passed to DeleteOne, not just its
        /// ID.
        /// </summary>
        public void DeleteSampleContainer(SampleContainerSO SampleContainer)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.SampleContainer entity = new BraveNor.LIMS.DAL.BusinessEntities.SampleContainer();
                TranslateSampleContainerServiceObjectToBusinessEntity(SampleContainer, ref entity);
                new SampleContainerDataController().DeleteOne(entity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(LogMessage, ex);
                throw;
            }
        }

        /// <summary>
        /// As with UpdateManySampleContainer, the full list is translated first and then handed to
        /// DeleteMany at once.
        /// </summary>
        public void DeleteManySampleContainer(List<SampleContainerSO> SampleContainer)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SampleContainer> entities = new List<BraveNor.LIMS.DAL.BusinessEntities.SampleContainer>();
                foreach (SampleContainerSO serviceObject in SampleContainer)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SampleContainer entity = new BraveNor.LIMS.DAL.BusinessEntities.SampleContainer();
                    TranslateSampleContainerServiceObjectToBusinessEntity(serviceObject, ref entity);
                    entities.Add(entity);
                }
                new SampleContainerDataController().DeleteMany(entities);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(LogMessage, ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller unchanged, and each matching entity is
        /// translated into a new service object.
        /// </summary>
        public List<SampleContainerSO> SampleContainerSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SampleContainerSO> result = new List<SampleContainerSO>();
                foreach (SampleContainer entity in new SampleContainerDataController().Search(parameter))
                {
                    SampleContainerSO serviceObject = new SampleContainerSO();
                    TranslateSampleContainerBusinessEntityToServiceObject(entity, ref serviceObject);
                    result.Add(serviceObject);
                }
                return result;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(LogMessage, ex);
                throw;
            }
        }

        /// <summary>
        /// Each item's ActionRequired is copied into its entity with the other fields; the returned
        /// list is whatever the controller gives back, so its order and count may differ from the
        /// input's.
        /// </summary>
        public List<SampleContainerSO> ProcessManySampleContainerXML(List<SampleContainerSO> items, DbTransaction dbTransaction = null)
        {
            List<SampleContainerSO> result = new List<SampleContainerSO>();
            try
            {
                List<SampleContainer> entities = new List<SampleContainer>();
                foreach (SampleContainerSO serviceObject in items)
                {
                    SampleContainer entity = new SampleContainer();
                    TranslateSampleContainerServiceObjectToBusinessEntity(serviceObject, ref entity);
                    entities.Add(entity);
                }
                SampleContainerDataController controller = new SampleContainerDataController();
                foreach (SampleContainer processed in controller.ProcessManySampleContainerXML(entities, dbTransaction))
                {
                    SampleContainerSO serviceObject = new SampleContainerSO();
                    TranslateSampleContainerBusinessEntityToServiceObject(processed, ref serviceObject);
                    result.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(LogMessage, ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Lists sample containers with active storage regimes at one job location as mobile
        /// storage items, reading JobStorageRegime, Job, Sample and StorageAction through a generic
        /// SQL search.
        /// </summary>
        public List<StorageItemMobile> GetSampleContainerByLocationData(int locationID)
        {
            List<StorageItemMobile> result = new List<StorageItemMobile>();
            try
            {
                CommonService commonService = new CommonService();
                string emptyFirst = string.Empty;
                string emptySecond = string.Empty;
                // These names describe the five columns that the query below selects, in the same
                // order.
                string[] columns = new string[] { "RecordID", "ClientSampleNo", "StorageActionName", "FreeDays", "HoldDays" };
                // Keeps only regimes for sample containers whose job is at locationID, that have
                // no OutOfStoreOn value and whose StorageActionID is in the listed set; isnull
                // turns missing FreeDays and HoldDays into 0.
                string query = string.Format("Select jsr.RecordID, s.ClientSampleNo, sa.StorageActionName, isnull(jsr.FreeDays, 0), isnull(jsr.HoldDays, 0) From JobStorageRegime jsr  inner join Job j on jsr.JobID = j.JobID inner join Sample s on s.SampleID = jsr.SampleID inner join StorageAction sa on jsr.StorageActionID = sa.StorageActionID where j.LocationID = {0} AND jsr.BelongsTo = 'SampleContainer' and jsr.OutOfStoreOn is null and sa.StorageActionID IN(1, 2, 3)", locationID);
                WCFSearchParameter parameter = new WCFSearchParameter();
                parameter.SearchStrings = columns;
                // The SQL text is the third search object, after two empty strings.
                parameter.SearchObjects = new object[] { emptyFirst, emptySecond, query };
                foreach (ILSQLSO row in commonService.GenericSearchILSQL(parameter, null))
                {
                    // Each row's Results list follows the SELECT order: index 0 is RecordID, 1 is
                    // ClientSampleNo and 2 is StorageActionName.
                    List<object> values = (List<object>)row.Results;
                    StorageItemMobile item = new StorageItemMobile();
                    // RecordID is stored as text (the insert path above writes
                    // SampleContainerID.ToString()), so it is converted back to a number; for
                    // example, "512" gives ID 512 and barcode "512".
                    item.StorageItemID = Convert.ToInt64(values[0]);
                    item.StorageItemName = values[1].ToString();
                    item.Barcode = item.StorageItemID.ToString();
                    item.StorageAction = values[2].ToString();
                    // Every item from this method gets the same template type "C".
                    item.StorageItemTemplateType = "C";
                    result.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Copies the same 21 properties in the opposite direction to the public translator below,
        /// including RCount and ActionRequired; if either argument is null, nothing is copied and
        /// the target keeps its current values.
        /// </summary>
        private void TranslateSampleContainerBusinessEntityToServiceObject(SampleContainer _objBE, ref SampleContainerSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SampleContainerID = _objBE.SampleContainerID;
                _objSO.SampleID = _objBE.SampleID;
                _objSO.ContainerTypeID = _objBE.ContainerTypeID;
                _objSO.Description = _objBE.Description;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.StorageItemID = _objBE.StorageItemID;
                _objSO.DisposalMethodID = _objBE.DisposalMethodID;
                _objSO.IsAllowEarlyDisposal = _objBE.IsAllowEarlyDisposal;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.Flags = _objBE.Flags;
                _objSO.Qty = _objBE.Qty;
                _objSO.QtyUnit = _objBE.QtyUnit;
                _objSO.Capacity = _objBE.Capacity;
                _objSO.CapacityUnit = _objBE.CapacityUnit;
                _objSO.DeliverTo = _objBE.DeliverTo;
                _objSO.SealNumber = _objBE.SealNumber;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Public counterpart used before every controller write; it copies CreatedOn, CreatedBy
        /// and ActionRequired as well, so whatever the caller set in those fields reaches the data
        /// controller unchanged.
        /// </summary>
        public void TranslateSampleContainerServiceObjectToBusinessEntity(SampleContainerSO _objSO, ref SampleContainer _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SampleContainerID = _objSO.SampleContainerID;
                _objBE.SampleID = _objSO.SampleID;
                _objBE.ContainerTypeID = _objSO.ContainerTypeID;
                _objBE.Description = _objSO.Description;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.StorageItemID = _objSO.StorageItemID;
                _objBE.DisposalMethodID = _objSO.DisposalMethodID;
                _objBE.IsAllowEarlyDisposal = _objSO.IsAllowEarlyDisposal;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.Flags = _objSO.Flags;
                _objBE.Qty = _objSO.Qty;
                _objBE.QtyUnit = _objSO.QtyUnit;
                _objBE.Capacity = _objSO.Capacity;
                _objBE.CapacityUnit = _objSO.CapacityUnit;
                _objBE.DeliverTo = _objSO.DeliverTo;
                _objBE.SealNumber = _objSO.SealNumber;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
