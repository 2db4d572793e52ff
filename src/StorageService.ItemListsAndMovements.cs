/*
 * Builds storage box names from a configurable token format, and maps storage items, storage item
 * list rows, storage movements and cost items between data-layer business entities and service
 * objects. The box-name format is looked up per location by GetBoxNameFormat and can fall back to
 * the location the code treats as global; GenerateBoxName then fills its tokens. The public
 * methods each create a data controller, call it, and convert the results with the Translate
 * helpers. Every public method logs any exception with BVLogger and rethrows it, so callers still
 * see the failure.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
#endregion

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class StorageService
    {

        #region Private Methods
        /// <summary>
        /// Returns the box-name format held under the BOX_NAME_FORMAT key for the given location.
        /// When nothing is found and fallBackToGlobal is true, it tries location 99999 next, which
        /// the existing comments call global. When that also finds nothing, it uses a built-in
        /// default. No second lookup is made when locationID is already 99999 or when
        /// fallBackToGlobal is left at its default of false.
        /// </summary>
        private static string GetBoxNameFormat(int locationID, bool fallBackToGlobal = false)
        {
            // Overwritten on both branches below, so this initial value is never returned.
            string boxFormatValue = string.Empty;

            const string prepKeyString = "BOX_NAME_FORMAT";
            // The null-conditional and FirstOrDefault make a null list and an empty list both
            // yield null. If several rows match, only the first returned row is used.
            var prepAdmin = new PrepAdminDataController().GetPrepAdminByLocationIDAndPrepKey(locationID, prepKeyString)?.FirstOrDefault();

            // Fall back to fetch from Global location
            if (prepAdmin == null && fallBackToGlobal && locationID != 99999)
            {
                // Box Format is at global, fetch it
                prepAdmin = new PrepAdminDataController().GetPrepAdminByLocationIDAndPrepKey(99999, prepKeyString)?.FirstOrDefault();
            }

            // Reached only when neither the location nor the global lookup produced a row. Example
            // with the default format: location abbreviation "AB", job "J1", box 2 of 5 gives
            // "AB_J1_2/5" once GenerateBoxName fills it.
            if (prepAdmin == null)
            {
                // default
                boxFormatValue = "#BOXLABABBR_#JOBNAME_#BOXNO/#TOTALBOXES";
            }
            else
            {
                // A row that exists is used as is, even if its PrepValue is empty. GenerateBoxName
                // treats an empty or null format as "use its own job-name default", not this
                // method's default.
                boxFormatValue = prepAdmin.PrepValue;
            }

            // The result is meant to be passed as boxNameFormat to GenerateBoxName.
            return boxFormatValue;
        }

        /// <summary>
        /// Fills the tokens in boxNameFormat with values from the job, location, material type,
        /// sample type and the box counters. Each token is replaced at every occurrence, in the
        /// fixed order shown. Only the arguments whose tokens appear in the format are
        /// dereferenced, so for example storageMaterialType may be null when #MTABBR is absent.
        /// jobSampleType is the only argument the code checks for null.
        /// </summary>
        private static string GenerateBoxName(JobSO selectedJob, LocationSO boxLocation, StorageMaterialTypeSO storageMaterialType, int boxNumber, int totalBoxes, SampleTypeSO jobSampleType, string boxNameFormat)
        {
            string boxName = string.Empty;

            // With no format, the name is "JobName-boxNumber/totalBoxes". For example, job "J1"
            // with box 3 of 10 gives "J1-3/10". selectedJob must be non-null here.
            if (string.IsNullOrEmpty(boxNameFormat))
            {
                // default
                boxName = string.Format("{0}-{1}/{2}",
                    selectedJob.JobName,
                    boxNumber,
                    totalBoxes);
            }
            else
            {
                // The Contains checks skip the Replace work for absent tokens. Text that is not a
                // known token, such as the separators, is kept unchanged.
                if (boxNameFormat.Contains("#MTABBR"))
                {
                    // Material Type Abbreviation
                    boxNameFormat = boxNameFormat.Replace("#MTABBR", storageMaterialType.Abbreviation);
                }

                if (boxNameFormat.Contains("#BOXLABABBR"))
                {
                    // Location Abbreviation
                    boxNameFormat = boxNameFormat.Replace("#BOXLABABBR", boxLocation.LocationAbbreviation);
                }

                if (boxNameFormat.Contains("#JOBNAME"))
                {
                    // Job Name
                    boxNameFormat = boxNameFormat.Replace("#JOBNAME", selectedJob.JobName);
                }

                // The sample type token is optional. When no sample type is supplied, the token is
                // removed rather than left in the name.
                if (boxNameFormat.Contains("#JOBSAMPLETYPENAME"))
                {
                    // The hyphen-prefixed form is removed first, so a format like
                    // "#JOBNAME-#JOBSAMPLETYPENAME" becomes "J1" and not "J1-". A bare token with
                    // no hyphen is then cleared by the second Replace.
                    if(jobSampleType == null)
                    {
                        // Only a hyphen is handled this way. Other separators placed before the
                        // token, such as "_", remain in the name.
                        boxNameFormat = boxNameFormat.Replace("-#JOBSAMPLETYPENAME", string.Empty);
                        boxNameFormat = boxNameFormat.Replace("#JOBSAMPLETYPENAME", string.Empty);
                    }
                    else
                    {
                        // Job Sample Type Name
                        boxNameFormat = boxNameFormat.Replace("#JOBSAMPLETYPENAME", jobSampleType.SampleTypeName);
                    }
                }

                // Numbers are written with ToString and no padding. Box 7 of 12 therefore fills
                // "#BOXNO/#TOTALBOXES" as "7/12", not "07/12".
                if (boxNameFormat.Contains("#BOXNO"))
                {
                    // Box Number
                    boxNameFormat = boxNameFormat.Replace("#BOXNO", boxNumber.ToString());
                }

                if (boxNameFormat.Contains("#TOTALBOXES"))
                {
                    // Total Boxes
                    boxNameFormat = boxNameFormat.Replace("#TOTALBOXES", totalBoxes.ToString());
                }

                // Any token the method does not know stays in the returned name as literal text.
                boxName = boxNameFormat;
            }

            return boxName;
        }

        /// <summary>
        /// Copies each storage item field from the business entity onto the service object, filling
        /// the passed object in place. Callers should pass a non-null object, and _objBE must also
        /// be non-null. Any field added to either type needs a matching line here and in the
        /// reverse method below.
        /// </summary>
        private void TranslateStorageItemBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.StorageItem _objBE, ref BraveNor.LIMS.ServiceObjects.StorageItemSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.StorageItemID = _objBE.StorageItemID;
            _objSO.StorageItemName = _objBE.StorageItemName;
            _objSO.StorageItemDescription = _objBE.StorageItemDescription;
            _objSO.StorageItemTemplateID = _objBE.StorageItemTemplateID;
            _objSO.ParentStorageItemID = _objBE.ParentStorageItemID;
            _objSO.Capacity = _objBE.Capacity;
            _objSO.Barcode = _objBE.Barcode;
            _objSO.ItemHeight = _objBE.ItemHeight;
            _objSO.ItemLength = _objBE.ItemLength;
            _objSO.ItemWidth = _objBE.ItemWidth;
            _objSO.Flags = _objBE.Flags;
            _objSO.Movable = _objBE.Movable;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.ClientID = _objBE.ClientID;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.Active = _objBE.Active;
            _objSO.Unit = _objBE.Unit;
            _objSO.StatusID = _objBE.StatusID;
            _objSO.TotalWeight = _objBE.TotalWeight;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.DivisionID = _objBE.DivisionID;
            _objSO.StorageMaterialTypeID = _objBE.StorageMaterialTypeID;
            _objSO.StorageShippingID = _objBE.StorageShippingID;
        }

        /// <summary>
        /// Mirror of the method above, copying the same fields in the opposite direction. Keep the
        /// two lists in step, or a value will be lost on a round trip.
        /// </summary>
        private void TranslateStorageItemServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.StorageItemSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.StorageItem _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.StorageItemID = _objSO.StorageItemID;
            _objBE.StorageItemName = _objSO.StorageItemName;
            _objBE.StorageItemDescription = _objSO.StorageItemDescription;
            _objBE.StorageItemTemplateID = _objSO.StorageItemTemplateID;
            _objBE.ParentStorageItemID = _objSO.ParentStorageItemID;
            _objBE.Capacity = _objSO.Capacity;
            _objBE.Barcode = _objSO.Barcode;
            _objBE.ItemHeight = _objSO.ItemHeight;
            _objBE.ItemLength = _objSO.ItemLength;
            _objBE.ItemWidth = _objSO.ItemWidth;
            _objBE.Flags = _objSO.Flags;
            _objBE.Movable = _objSO.Movable;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.ClientID = _objSO.ClientID;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.Active = _objSO.Active;
            _objBE.Unit = _objSO.Unit;
            _objBE.StatusID = _objSO.StatusID;
            _objBE.TotalWeight = _objSO.TotalWeight;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.DivisionID = _objSO.DivisionID;
            _objBE.StorageMaterialTypeID = _objSO.StorageMaterialTypeID;
            _objBE.StorageShippingID = _objSO.StorageShippingID;
        }
        #endregion

        #region StorageItemListSO
        /// <summary>
        /// Runs the list query for the given search parameter and converts each row into a
        /// StorageItemListSO, keeping the order the data controller returned.
        /// </summary>
        public List<StorageItemListSO> GetStorageItemList(WCFSearchParameter parameter)
        {
            List<StorageItemListSO> StorageItemListSList = new List<StorageItemListSO>();
            try
            {
                StorageItemListDataController objBLL = new StorageItemListDataController();
                // If the controller returns null, the foreach below throws. That exception is
                // logged and rethrown like any other failure.
                List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemList> listBE = objBLL.GetStorageItemList(parameter);
                StorageItemListSO _objSO;

                // A new service object is made for each row, so the returned items never share an
                // instance.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.StorageItemList _objBE in listBE)
                {
                    _objSO = new StorageItemListSO();
                    TranslateStorageItemListBusinessEntityToServiceObject(_objBE, ref _objSO);
                    StorageItemListSList.Add(_objSO);

                }
                return StorageItemListSList;
            }
            catch (Exception ex)
            {
                // The bare throw keeps the original stack trace after logging, so callers get the
                // real failure and not just a log entry.
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Same conversion as GetStorageItemList, but the rows come from the controller's report
        /// query for the parameter.
        /// </summary>
        public List<StorageItemListSO> GetStorageItemListReport(WCFSearchParameter parameter)
        {

            List<StorageItemListSO> StorageItemListSList = new List<StorageItemListSO>();
            try
            {
                StorageItemListDataController objBLL = new StorageItemListDataController();
                // Rows from the report query use the same StorageItemList entity shape, so the
                // same translator applies.
                List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemList> listBE = objBLL.GetStorageItemListReport(parameter);
                StorageItemListSO _objSO;

                foreach (BraveNor.LIMS.DAL.BusinessEntities.StorageItemList _objBE in listBE)
                {
                    _objSO = new StorageItemListSO();
                    TranslateStorageItemListBusinessEntityToServiceObject(_objBE, ref _objSO);
                    StorageItemListSList.Add(_objSO);

                }
                return StorageItemListSList;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Flattens a joined row, made of item fields, movement fields and job/sample fields, onto
        /// the list service object. Movement fields whose names clash with item fields carry a
        /// StorageMovement suffix, for example BarcodeStorageMovement next to Barcode. This keeps
        /// both values, so the suffixed and unsuffixed properties must not be swapped.
        /// </summary>
        private void TranslateStorageItemListBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.StorageItemList _objBE, ref BraveNor.LIMS.ServiceObjects.StorageItemListSO _objSO)
        {
            _objSO.DateAction = _objBE.DateAction;
            _objSO.CurrentDaysHeld = _objBE.CurrentDaysHeld;
            _objSO.DaysBillable = _objBE.DaysBillable;
            _objSO.JobName = _objBE.JobName;
            _objSO.ClientOrderNo = _objBE.ClientOrderNo;
            _objSO.ProjectNo = _objBE.ProjectNo;
            _objSO.JobID = _objBE.JobID;
            _objSO.SampleID = _objBE.SampleID;
            _objSO.DateFinished = _objBE.DateFinished;
            _objSO.SampleTypeID = _objBE.SampleTypeID;
            _objSO.SampleCnt = _objBE.SampleCnt;
            _objSO.StorageItemClientName = _objBE.StorageItemClientName;
            _objSO.ClientSampleNo = _objBE.ClientSampleNo;
            _objSO.SampleContainerID = _objBE.SampleContainerID;
            _objSO.ClientName = _objBE.ClientName;
            _objSO.FreeDays = _objBE.FreeDays;
            _objSO.HoldDays = _objBE.HoldDays;
            _objSO.StorageMaterialTypeID = _objBE.StorageMaterialTypeID;
            _objSO.StorageActionID = _objBE.StorageActionID;
            _objSO.JsrBelongsTo = _objBE.JsrBelongsTo;
            _objSO.JsrRecordID = _objBE.JsrRecordID;
            _objSO.RCount = _objBE.RCount;
            _objSO.StorageItemID = _objBE.StorageItemID;
            _objSO.StorageItemName = _objBE.StorageItemName;
            _objSO.StorageItemDescription = _objBE.StorageItemDescription;
            _objSO.StorageItemTemplateID = _objBE.StorageItemTemplateID;
            _objSO.ParentStorageItemID = _objBE.ParentStorageItemID;
            _objSO.Capacity = _objBE.Capacity;
            _objSO.Barcode = _objBE.Barcode;
            _objSO.ItemHeight = _objBE.ItemHeight;
            _objSO.ItemLength = _objBE.ItemLength;
            _objSO.ItemWidth = _objBE.ItemWidth;
            _objSO.Flags = _objBE.Flags;
            _objSO.Movable = _objBE.Movable;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.ClientID = _objBE.ClientID;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.Active = _objBE.Active;
            _objSO.Unit = _objBE.Unit;
            _objSO.StatusID = _objBE.StatusID;
            _objSO.TotalWeight = _objBE.TotalWeight;
            _objSO.LocationID = _objBE.LocationID;
            // From here on the fields describe the movement record in the joined row, not the
            // storage item itself.
            _objSO.StorageMovementID = _objBE.StorageMovementID;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.RecordID = _objBE.RecordID;
            _objSO.BarcodeStorageMovement = _objBE.BarcodeStorageMovement;
            _objSO.PreviousStorageItemID = _objBE.PreviousStorageItemID;
            _objSO.StatusStorageMovementID = _objBE.StatusStorageMovementID;
            _objSO.InToStoreOn = _objBE.InToStoreOn;
            _objSO.InToStoreBy = _objBE.InToStoreBy;
            _objSO.OutOfStoreOn = _objBE.OutOfStoreOn;
            _objSO.OutOfStoreBy = _objBE.OutOfStoreBy;
            _objSO.Description = _objBE.Description;
            _objSO.FlagsStorageMovement = _objBE.FlagsStorageMovement;
            _objSO.CreatedStorageMovementOn = _objBE.CreatedStorageMovementOn;
            _objSO.CreatedStorageMovementBy = _objBE.CreatedStorageMovementBy;
            _objSO.LastUpdatedStorageMovementOn = _objBE.LastUpdatedStorageMovementOn;
            _objSO.LastUpdatedStorageMovementBy = _objBE.LastUpdatedStorageMovementBy;
            _objSO.SampleMessageCount = _objBE.SampleMessageCount;
        }

        #endregion

        #region StorageMovement

        /// <summary>
        /// Loads one movement by ID and returns it as a service object. If GetOne returns null, the
        /// translation throws. That exception is logged and rethrown, so no empty object is
        /// returned for a missing ID.
        /// </summary>
        public StorageMovementSO GetStorageMovementByID(int id)
        {
            StorageMovementSO _objSOreturnObject = new StorageMovementSO();

            try
            {
                StorageMovementDataController objBLL = new StorageMovementDataController();
                // The result object is created before the try block and filled in place by the
                // translator.
                BraveNor.LIMS.DAL.BusinessEntities.StorageMovement _objBE = objBLL.GetOne(id);
                TranslateStorageMovementBusinessEntityToServiceObject(_objBE, ref _objSOreturnObject);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOreturnObject;
        }

        /// <summary>
        /// Fetches the movements for a list of IDs and converts each one. The output follows the
        /// order and count of the controller's result, which need not match the input IDs.
        /// </summary>
        public List<StorageMovementSO> GetManyStorageMovement(List<int> id)
        {
            List<StorageMovementSO> _objSOreturnObjList = new List<StorageMovementSO>();
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController objBLL = new BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController();
                // The whole list is handed to the controller in one call, so no per-ID lookups
                // happen in this class.
                List<BraveNor.LIMS.DAL.BusinessEntities.StorageMovement> _objBEreturnObjectList = objBLL.GetMany(id);

                foreach (BraveNor.LIMS.DAL.BusinessEntities.StorageMovement _objBE in _objBEreturnObjectList)
                {
                    StorageMovementSO _objSOreturnObject = new StorageMovementSO();
                    TranslateStorageMovementBusinessEntityToServiceObject(_objBE, ref _objSOreturnObject);
                    _objSOreturnObjList.Add(_objSOreturnObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOreturnObjList;
        }

        /// <summary>
        /// Returns every movement the controller's GetAll yields, converted one by one. An empty
        /// result gives an empty list.
        /// </summary>
        public List<StorageMovementSO> GetAllStorageMovement()
        {
            List<StorageMovementSO> _objSOreturnObjList = new List<StorageMovementSO>();
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController objBLL = new BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController();
                List<BraveNor.LIMS.DAL.BusinessEntities.StorageMovement> _objBEreturnObjectList = objBLL.GetAll();

                foreach (StorageMovement _objBE in _objBEreturnObjectList)
                {
                    StorageMovementSO _objSOreturnObject = new StorageMovementSO();
                    TranslateStorageMovementBusinessEntityToServiceObject(_objBE, ref _objSOreturnObject);
                    _objSOreturnObjList.Add(_objSOreturnObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMovementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOreturnObjList;
        }

        /// <summary>
        /// Inserts one movement and returns the same instance the caller passed in. Only CreatedBy,
        /// CreatedOn and the new StorageMovementID are copied back from the inserted entity. Any
        /// other value the data layer changes on insert is not reflected in the returned object.
        /// </summary>
        public StorageMovementSO InsertStorageMovement(StorageMovementSO StorageMovement)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.StorageMovement _objBEreturnObject = new BraveNor.LIMS.DAL.BusinessEntities.StorageMovement();
                TranslateStorageMovementServiceObjectToBusinessEntity(StorageMovement, ref _objBEreturnObject);
                BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController objBLL = new BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController();
                BraveNor.LIMS.DAL.BusinessEntities.StorageMovement _objBEinsertBackList = objBLL.InsertOne(_objBEreturnObject);
                // These three values come from the inserted entity, so the returned object carries
                // the assigned key needed for later update or delete calls.
                StorageMovement.CreatedBy = _objBEinsertBackList.CreatedBy;
                StorageMovement.CreatedOn = _objBEinsertBackList.CreatedOn;
                StorageMovement.StorageMovementID = _objBEinsertBackList.StorageMovementID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMovementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return StorageMovement;
        }

        /// <summary>
        /// Converts all inputs to entities, inserts them in one call, and builds new service
        /// objects from what the controller returns. Unlike InsertStorageMovement, the caller's
        /// input objects are left unchanged, so the assigned IDs must be read from the returned
        /// list.
        /// </summary>
        public List<StorageMovementSO> InsertManyStorageMovement(List<StorageMovementSO> StorageMovement)
        {
            List<StorageMovementSO> _objSOreturnObjList = new List<StorageMovementSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.StorageMovement> beList = new List<BraveNor.LIMS.DAL.BusinessEntities.StorageMovement>();
                foreach (StorageMovementSO soObject in StorageMovement)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.StorageMovement _objBE = new BraveNor.LIMS.DAL.BusinessEntities.StorageMovement();
                    TranslateStorageMovementServiceObjectToBusinessEntity(soObject, ref _objBE);
                    beList.Add(_objBE);
                }
                BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController objBLL = new BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController();
                // The translate-back loop below runs over the controller's returned list, so the
                // output reflects the stored rows rather than the input list.
                List<BraveNor.LIMS.DAL.BusinessEntities.StorageMovement> _objBEreturnObjectList = objBLL.InsertMany(beList);

                // Each returned entity is fully translated, including every field the data layer
                // set.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.StorageMovement _objBE in _objBEreturnObjectList)
                {
                    StorageMovementSO _objSOreturnObject = new StorageMovementSO();
                    TranslateStorageMovementBusinessEntityToServiceObject(_objBE, ref _objSOreturnObject);
                    _objSOreturnObjList.Add(_objSOreturnObject);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMovementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOreturnObjList;
        }

        /// <summary>
        /// Converts the whole service object and passes it to UpdateOne. The data controller
        /// decides which fields and key it uses, so the object should carry its StorageMovementID.
        /// </summary>
        public void UpdateStorageMovement(StorageMovementSO StorageMovement)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.StorageMovement _objBE = new BraveNor.LIMS.DAL.BusinessEntities.StorageMovement();
                TranslateStorageMovementServiceObjectToBusinessEntity(StorageMovement, ref _objBE);
                BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController objBLL = new BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController();
                objBLL.UpdateOne(_objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMovementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts every input first, then sends a single UpdateMany call. A translation failure
        /// therefore means nothing is sent. An empty input list produces an UpdateMany call with an
        /// empty list.
        /// </summary>
        public void UpdateManyStorageMovement(List<StorageMovementSO> StorageMovement)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.StorageMovement> _objBElist = new List<BraveNor.LIMS.DAL.BusinessEntities.StorageMovement>();
                foreach (StorageMovementSO soObject in StorageMovement)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.StorageMovement _objBE = new BraveNor.LIMS.DAL.BusinessEntities.StorageMovement();
                    TranslateStorageMovementServiceObjectToBusinessEntity(soObject, ref _objBE);
                    _objBElist.Add(_objBE);
                }
                BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController objBLL = new BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController();
                objBLL.UpdateMany(_objBElist);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMovementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a full entity from the service object for DeleteOne. The whole object is
        /// translated, not just its ID.
        /// </summary>
        public void DeleteStorageMovement(StorageMovementSO StorageMovement)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.StorageMovement _objBE = new BraveNor.LIMS.DAL.BusinessEntities.StorageMovement();
                TranslateStorageMovementServiceObjectToBusinessEntity(StorageMovement, ref _objBE);
                BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController objBLL = new BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController();
                objBLL.DeleteOne(_objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMovementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same pattern as UpdateManyStorageMovement: convert all inputs, then make one DeleteMany
        /// call with the complete list.
        /// </summary>
        public void DeleteManyStorageMovement(List<StorageMovementSO> StorageMovement)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.StorageMovement> _objBElist = new List<BraveNor.LIMS.DAL.BusinessEntities.StorageMovement>();
                foreach (StorageMovementSO soObject in StorageMovement)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.StorageMovement _objBE = new BraveNor.LIMS.DAL.BusinessEntities.StorageMovement();
                    TranslateStorageMovementServiceObjectToBusinessEntity(soObject, ref _objBE);
                    _objBElist.Add(_objBE);
                }
                BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController objBLL = new BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController();
                objBLL.DeleteMany(_objBElist);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMovementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the storage item ID and status ID straight to the data controller. No service
        /// objects are involved and nothing is returned, so any checking of the two IDs happens
        /// there.
        /// </summary>
        public void UpdateStorageMovementStatusIDByStorageItemID(int storageItemID, int statusID)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController lStorageMovementDataController = new StorageMovementDataController();
                lStorageMovementDataController.UpdateStorageMovementStatusIDByStorageItemID(storageItemID, statusID);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the controller's Search with the given parameter and converts each match in result
        /// order. The list is built and returned inside the try block, so a failure yields an
        /// exception rather than a partial list.
        /// </summary>
        public List<StorageMovementSO> StorageMovementSearch(WCFSearchParameter parameter)
        {

            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController objBLL = new BraveNor.LIMS.DAL.BusinessLogic.StorageMovementDataController();
                List<BraveNor.LIMS.DAL.BusinessEntities.StorageMovement> _objBEreturnObjectList = objBLL.Search(parameter);
                List<StorageMovementSO> _objSOreturnObjList = new List<StorageMovementSO>();
                foreach (StorageMovement _objBE in _objBEreturnObjectList)
                {
                    StorageMovementSO _objSOreturnObject = new StorageMovementSO();
                    TranslateStorageMovementBusinessEntityToServiceObject(_objBE, ref _objSOreturnObject);
                    _objSOreturnObjList.Add(_objSOreturnObject);

                }
                return _objSOreturnObjList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMovementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies each movement field from the entity to the service object in place. It has no
        /// null checks, so callers handle a missing entity first.
        /// </summary>
        private void TranslateStorageMovementBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.StorageMovement _objBE, ref StorageMovementSO _objSO)
        {
            _objSO.StorageMovementID = _objBE.StorageMovementID;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.RecordID = _objBE.RecordID;
            _objSO.Barcode = _objBE.Barcode;
            _objSO.StorageItemID = _objBE.StorageItemID;
            _objSO.PreviousStorageItemID = _objBE.PreviousStorageItemID;
            _objSO.StatusID = _objBE.StatusID;
            _objSO.InToStoreOn = _objBE.InToStoreOn;
            _objSO.InToStoreBy = _objBE.InToStoreBy;
            _objSO.OutOfStoreOn = _objBE.OutOfStoreOn;
            _objSO.OutOfStoreBy = _objBE.OutOfStoreBy;
            _objSO.Description = _objBE.Description;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }

        /// <summary>
        /// Mirror of the method above. Update, delete and insert all depend on this copy, so any
        /// field left out here never reaches the data layer.
        /// </summary>
        private void TranslateStorageMovementServiceObjectToBusinessEntity(StorageMovementSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.StorageMovement _objBE)
        {
            _objBE.StorageMovementID = _objSO.StorageMovementID;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.RecordID = _objSO.RecordID;
            _objBE.Barcode = _objSO.Barcode;
            _objBE.StorageItemID = _objSO.StorageItemID;
            _objBE.PreviousStorageItemID = _objSO.PreviousStorageItemID;
            _objBE.StatusID = _objSO.StatusID;
            _objBE.InToStoreOn = _objSO.InToStoreOn;
            _objBE.InToStoreBy = _objSO.InToStoreBy;
            _objBE.OutOfStoreOn = _objSO.OutOfStoreOn;
            _objBE.OutOfStoreBy = _objSO.OutOfStoreBy;
            _objBE.Description = _objSO.Description;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        }

        #endregion

        #region CostItem

        /// <summary>
        /// Loads one cost item by ID through CostItemDataController and fills a new CostItemSO. A
        /// null from GetOne fails inside the translator and is logged and rethrown.
        /// </summary>
        public CostItemSO GetCostItemByID(int id)
        {
            CostItemSO _objSOreturnObject = new CostItemSO();
            try
            {
                CostItemDataController objBLL = new CostItemDataController();
                BraveNor.LIMS.DAL.BusinessEntities.CostItem _objBE = objBLL.GetOne(id);
                TranslateCostItemBusinessEntityToServiceObject(_objBE, ref _objSOreturnObject);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOreturnObject;
        }

        /// <summary>
        /// Fetches cost items for a list of IDs in one controller call. Output order and count
        /// follow the controller's result.
        /// </summary>
        public List<CostItemSO> GetManyCostItem(List<int> id)
        {
            List<CostItemSO> _objSOreturnObjList = new List<CostItemSO>();
            try
            {
                CostItemDataController objBLL = new CostItemDataController();
                List<BraveNor.LIMS.DAL.BusinessEntities.CostItem> _objBEreturnObjectList = objBLL.GetMany(id);

                foreach (BraveNor.LIMS.DAL.BusinessEntities.CostItem _objBE in _objBEreturnObjectList)
                {
                    CostItemSO _objSOreturnObject = new CostItemSO();
                    TranslateCostItemBusinessEntityToServiceObject(_objBE, ref _objSOreturnObject);
                    _objSOreturnObjList.Add(_objSOreturnObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOreturnObjList;
        }

        /// <summary>
        /// Returns all cost items from the controller's GetAll, each converted to a new CostItemSO.
        /// An empty result gives an empty list.
        /// </summary>
        public List<CostItemSO> GetAllCostItem()
        {
            List<CostItemSO> _objSOreturnObjList = new List<CostItemSO>();
            try
            {
                CostItemDataController objBLL = new CostItemDataController();
                List<BraveNor.LIMS.DAL.BusinessEntities.CostItem> _objBEreturnObjectList = objBLL.GetAll();

                foreach (CostItem _objBE in _objBEreturnObjectList)
                {
                    CostItemSO _objSOreturnObject = new CostItemSO();
                    TranslateCostItemBusinessEntityToServiceObject(_objBE, ref _objSOreturnObject);
                    _objSOreturnObjList.Add(_objSOreturnObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOreturnObjList;
        }
        #endregion
    }
}
