/*
 * Moves storage-related records between the service objects (SO types) that callers use and the
 * business entities that data controllers use. For job storage regimes, it builds a
 * stored-procedure call string, runs it through CommonService.GenericSearchILSQL, and maps each
 * returned row's positional Results into a JobStorageRegimeSO. For StorageAction and
 * StorageMaterialType, each public method creates a new data controller and makes one controller
 * call, converting objects in or out through the private Translate helpers. No state is kept
 * between calls. Every public method logs any exception through BVLogger and rethrows it, so
 * callers still see the failure.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;
using System.Data.Common;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class StorageService
    {

        /// <summary>
        /// Returns one JobStorageRegimeSO for each row the search yields. The ids are sent to the
        /// procedure as one comma-separated string, and fieldName tells the procedure which column
        /// to match them against.
        /// </summary>
        public List<JobStorageRegimeSO> GetManyJobStorageRegimeByIDs(List<string> ids, string fieldName, DbTransaction dbTransaction = null)
        {
            // The list is created before the try, so a search that yields no rows returns an empty
            // list rather than null.
            var jobStorageRegimeSOs = new List<JobStorageRegimeSO>();
            try
            {
                // For example, ids ["5","12"] becomes "5,12", and an empty list becomes an empty
                // string. A null ids list makes String.Join throw ArgumentNullException, which the
                // catch below logs and rethrows.
                var tmpQuery = String.Join(",", ids);
                // Each single quote in either value is doubled so the value stays inside its
                // quoted literal. fieldName is trimmed first, so a null fieldName throws
                // NullReferenceException here. Example: fieldName " JobID " with ids "5,12" gives
                // exec dbo.GetManyJobStorageRegimeByFieldIDs @fieldName = 'JobID', @itemIDs
                // ='5,12'.
                string query = "exec dbo.GetManyJobStorageRegimeByFieldIDs @fieldName = '" + fieldName.Trim().Replace("'", "''") + "', @itemIDs ='" + tmpQuery.Replace("'", "''") + "'"; ;
                // tableName and Filter stay empty. Only the query string carries the request, as
                // the third SearchObjects element.
                string tableName = string.Empty;
                string Filter = string.Empty;
                // The 21 names go to the search as SearchStrings. The mapping below reads
                // so.Results strictly by position 0 to 20, not by name. Adding, removing or
                // reordering an entry here means changing the matching index below.
                var GridFields = new string[] { "JobStorageRegimeID", "JobID", "ClientStorageConfigurationID", "SampleTypeID", "StorageActionID", "StorageMaterialTypeID", "Comments", "FreeDays", "HoldDays", "Flags", "LastUpdatedOn", "LastUpdatedBy", "CreatedOn", "CreatedBy", "IntoStoreBy", "IntoStoreOn", "OutOfStoreBy", "OutOfStoreOn", "SampleID", "BelonsTo", "RecordID" };
                // SearchObjects keeps the order tableName, Filter, query. The search receives them
                // in that order, so the order must not change.
                var searchParameters = new WCFSearchParameter
                {
                    SearchStrings = GridFields,
                    SearchObjects = new object[] { tableName, Filter, query }
                };

                var commonService = new CommonService();
                // Each ILSQLSO in the result stands for one row, and its Results array holds the
                // columns in GridFields order.
                List<ILSQLSO> jobStorageRegimeResult = commonService.GenericSearchILSQL(searchParameters, null);
                foreach (ILSQLSO so in jobStorageRegimeResult)
                {
                    // A fresh object per row; any column that is null below keeps this object's
                    // default value for that property.
                    JobStorageRegimeSO scheduleResultSO = new JobStorageRegimeSO();

                    // Every column is null-checked before conversion, so a null column is skipped
                    // instead of converted.
                    if (so.Results[0] != null)
                    {
                        // Convert.ToInt32 throws FormatException for non-numeric text and
                        // OverflowException for values outside the Int32 range. Either one aborts
                        // the whole call through the catch below.
                        scheduleResultSO.JobStorageRegimeID = Convert.ToInt32(so.Results[0]);
                    }
                    if (so.Results[1] != null)
                    {
                        // JobID is converted to Int64, unlike the Int32 id columns around it, so
                        // it accepts values beyond the Int32 range.
                        scheduleResultSO.JobID = Convert.ToInt64(so.Results[1]);
                    }
                    if (so.Results[2] != null)
                    {
                        scheduleResultSO.ClientStorageConfigurationID = Convert.ToInt32(so.Results[2]);
                    }
                    if (so.Results[3] != null)
                    {
                        scheduleResultSO.SampleTypeID = Convert.ToInt32(so.Results[3]);
                    }
                    if (so.Results[4] != null)
                    {
                        scheduleResultSO.StorageActionID = Convert.ToInt32(so.Results[4]);
                    }
                    if (so.Results[5] != null)
                    {
                        scheduleResultSO.StorageMaterialTypeID = Convert.ToInt32(so.Results[5]);
                    }
                    if (so.Results[6] != null)
                    {
                        // Comments arrive as text and are copied through Convert.ToString.
                        scheduleResultSO.Comments = Convert.ToString(so.Results[6]);
                    }
                    if (so.Results[7] != null)
                    {
                        scheduleResultSO.FreeDays = Convert.ToInt32(so.Results[7]);
                    }
                    if (so.Results[8] != null)
                    {
                        scheduleResultSO.HoldDays = Convert.ToInt32(so.Results[8]);
                    }
                    if (so.Results[9] != null)
                    {
                        scheduleResultSO.Flags = Convert.ToInt32(so.Results[9]);
                    }
                    if (so.Results[10] != null)
                    {
                        // Convert.ToDateTime parses string input using the current culture, so a
                        // date sent as text must be in a format that culture accepts.
                        scheduleResultSO.LastUpdatedOn = Convert.ToDateTime(so.Results[10]);
                    }
                    if (so.Results[11] != null)
                    {
                        scheduleResultSO.LastUpdatedBy = Convert.ToString(so.Results[11]);
                    }
                    if (so.Results[12] != null)
                    {
                        scheduleResultSO.CreatedOn = Convert.ToDateTime(so.Results[12]);
                    }
                    if (so.Results[13] != null)
                    {
                        scheduleResultSO.CreatedBy = Convert.ToString(so.Results[13]);
                    }
                    if (so.Results[14] != null)
                    {
                        scheduleResultSO.IntoStoreBy = Convert.ToString(so.Results[14]);
                    }
                    if (so.Results[15] != null)
                    {
                        // IntoStoreOn and OutOfStoreOn (index 17) are converted the same way as
                        // the audit dates at indexes 10 and 12.
                        scheduleResultSO.IntoStoreOn = Convert.ToDateTime(so.Results[15]);
                    }
                    if (so.Results[16] != null)
                    {
                        scheduleResultSO.OutOfStoreBy = Convert.ToString(so.Results[16]);
                    }
                    if (so.Results[17] != null)
                    {
                        scheduleResultSO.OutOfStoreOn = Convert.ToDateTime(so.Results[17]);
                    }
                    if (so.Results[18] != null)
                    {
                        // SampleID is read as Int64, like JobID.
                        scheduleResultSO.SampleID = Convert.ToInt64(so.Results[18]);
                    }
                    if (so.Results[19] != null)
                    {
                        // Index 19 fills BelongsTo. The mapping goes by position, so the spelling
                        // of the name at index 19 in GridFields has no effect here.
                        scheduleResultSO.BelongsTo = Convert.ToString(so.Results[19]);
                    }
                    if (so.Results[20] != null)
                    {
                        // RecordID is kept as a string, not converted to a number.
                        scheduleResultSO.RecordID = Convert.ToString(so.Results[20]);
                    }
                    // A row is added only after all 21 columns convert. Any exception ends the
                    // whole call, so callers never get a partly built list.
                    jobStorageRegimeSOs.Add(scheduleResultSO);

                }


            }
            catch (Exception ex)
            {
                // A bare throw rethrows the original exception with its stack trace intact, after
                // it has been logged.
                BVLogger.LogException("Error in OblavanServiceLibrary StorageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return jobStorageRegimeSOs;
        }

        #region StorageAction
        /// <summary>
        /// Loads one storage action by id and converts it to an SO. If GetOne returns null, the
        /// translator dereferences that null and a NullReferenceException is logged and rethrown.
        /// </summary>
        public StorageActionSO GetStorageActionByID(int id)
        {

            StorageActionSO tmpStorageActionSO = new StorageActionSO();

            try
            {
                StorageActionDataController tmpStorageActionDC = new StorageActionDataController();
                StorageAction tmpStorageAction = tmpStorageActionDC.GetOne(id);

                // The translator only sets properties on the object it is given, so the SO created
                // above is the object filled in and returned.
                TranslateStorageActionBusinessEntityToServiceObject(tmpStorageAction, ref tmpStorageActionSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return tmpStorageActionSO;
        }

        /// <summary>
        /// Fetches the actions for the given ids in one controller call. The result has one SO per
        /// returned entity, in the order the controller returns them.
        /// </summary>
        public List<StorageActionSO> GetManyStorageAction(List<int> id)
        {

            List<StorageActionSO> tmpStorageActionSoList = new List<StorageActionSO>();
            try
            {
                StorageActionDataController tmpStorageActionDC = new StorageActionDataController();
                List<StorageAction> tmpStorageActionList = tmpStorageActionDC.GetMany(id);

                foreach (StorageAction tmpStorageAction in tmpStorageActionList)
                {
                    StorageActionSO tmpStorageActionSO = new StorageActionSO();

                    TranslateStorageActionBusinessEntityToServiceObject(tmpStorageAction, ref tmpStorageActionSO);

                    tmpStorageActionSoList.Add(tmpStorageActionSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return tmpStorageActionSoList;
        }

        /// <summary>
        /// Same conversion loop as GetManyStorageAction, but over every action the controller's
        /// GetAll returns.
        /// </summary>
        public List<StorageActionSO> GetAllStorageAction()
        {

            List<StorageActionSO> tmpStorageActionSoList = new List<StorageActionSO>();
            try
            {
                StorageActionDataController tmpStorageActionDC = new StorageActionDataController();
                List<StorageAction> tmpStorageActionList = tmpStorageActionDC.GetAll();

                foreach (StorageAction tmpStorageAction in tmpStorageActionList)
                {
                    StorageActionSO tmpStorageActionSO = new StorageActionSO();

                    TranslateStorageActionBusinessEntityToServiceObject(tmpStorageAction, ref tmpStorageActionSO);

                    tmpStorageActionSoList.Add(tmpStorageActionSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return tmpStorageActionSoList;
        }

        /// <summary>
        /// Returns the same SO instance the caller passed in. Only CreatedBy, CreatedOn and
        /// StorageActionID are refreshed from the inserted entity; every other property keeps the
        /// caller's value. A null argument fails in the translator.
        /// </summary>
        public StorageActionSO InsertStorageAction(StorageActionSO storageAction)
        {
            try
            {
                StorageAction tmpStorageAction = new StorageAction();
                TranslateStorageActionServiceObjectToBusinessEntity(storageAction, ref tmpStorageAction);

                StorageActionDataController tmpStorageActionDC = new StorageActionDataController();
                StorageAction tmpStorageActionBE = tmpStorageActionDC.InsertOne(tmpStorageAction);

                // These three values come back from InsertOne, so the caller can read the new id
                // and creation stamp on its own object.
                storageAction.CreatedBy = tmpStorageActionBE.CreatedBy;
                storageAction.CreatedOn = tmpStorageActionBE.CreatedOn;
                storageAction.StorageActionID = tmpStorageActionBE.StorageActionID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return storageAction;
        }

        /// <summary>
        /// Converts every input SO before any database call, then inserts them all with one
        /// InsertMany. The returned list holds new SO objects built from what InsertMany returns,
        /// not the caller's input objects.
        /// </summary>
        public List<StorageActionSO> InsertManyStorageAction(List<StorageActionSO> storageAction)
        {
            List<StorageActionSO> tmpStorageActionSoList = new List<StorageActionSO>();

            try
            {
                List<StorageAction> tmpStorageActionList = new List<StorageAction>();
                foreach (StorageActionSO tmpStorageAction in storageAction)
                {
                    StorageAction tmpStorageActionBE = new StorageAction();
                    TranslateStorageActionServiceObjectToBusinessEntity(tmpStorageAction, ref tmpStorageActionBE);
                    tmpStorageActionList.Add(tmpStorageActionBE);
                }

                StorageActionDataController tmpStorageActionDC = new StorageActionDataController();
                // The count and order of the returned list follow whatever InsertMany returns.
                List<StorageAction> tmpStorageActionInsertedList = tmpStorageActionDC.InsertMany(tmpStorageActionList);

                // Each inserted entity goes through the BE-to-SO translator, so all ten mapped
                // fields are refreshed, not just the three refreshed in InsertStorageAction.
                foreach (StorageAction tmpStorageAction in tmpStorageActionInsertedList)
                {
                    StorageActionSO tmpStorageActionSO = new StorageActionSO();
                    TranslateStorageActionBusinessEntityToServiceObject(tmpStorageAction, ref tmpStorageActionSO);
                    tmpStorageActionSoList.Add(tmpStorageActionSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return tmpStorageActionSoList;
        }

        /// <summary>
        /// Every mapped field is copied from the SO, including CreatedBy and CreatedOn, so the
        /// entity sent to UpdateOne carries the caller's values for all of them.
        /// </summary>
        public void UpdateStorageAction(StorageActionSO storageAction)
        {
            try
            {
                StorageAction tmpStorageAction = new StorageAction();
                TranslateStorageActionServiceObjectToBusinessEntity(storageAction, ref tmpStorageAction);

                StorageActionDataController tmpStorageActionDC = new StorageActionDataController();
                tmpStorageActionDC.UpdateOne(tmpStorageAction);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All SOs are converted first and then sent in one UpdateMany call. If a conversion fails
        /// partway, no update is sent at all.
        /// </summary>
        public void UpdateManyStorageAction(List<StorageActionSO> storageAction)
        {

            try
            {
                List<StorageAction> tmpStorageActionList = new List<StorageAction>();
                foreach (StorageActionSO tmpStorageAction in storageAction)
                {
                    StorageAction tmpStorageActionBE = new StorageAction();
                    TranslateStorageActionServiceObjectToBusinessEntity(tmpStorageAction, ref tmpStorageActionBE);
                    tmpStorageActionList.Add(tmpStorageActionBE);
                }
                StorageActionDataController tmpStorageActionDC = new StorageActionDataController();
                tmpStorageActionDC.UpdateMany(tmpStorageActionList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a full entity from the SO and passes it to DeleteOne. Which fields the controller
        /// uses to pick the row is up to DeleteOne.
        /// </summary>
        public void DeleteStorageAction(StorageActionSO storageAction)
        {
            try
            {
                StorageAction tmpStorageAction = new StorageAction();
                TranslateStorageActionServiceObjectToBusinessEntity(storageAction, ref tmpStorageAction);

                StorageActionDataController tmpStorageActionDC = new StorageActionDataController();
                tmpStorageActionDC.DeleteOne(tmpStorageAction);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same convert-then-call pattern as UpdateManyStorageAction. A failure while converting
        /// stops the call before DeleteMany runs.
        /// </summary>
        public void DeleteManyStorageAction(List<StorageActionSO> storageAction)
        {

            try
            {
                List<StorageAction> tmpStorageActionList = new List<StorageAction>();
                foreach (StorageActionSO tmpStorageAction in storageAction)
                {
                    StorageAction tmpStorageActionBE = new StorageAction();
                    TranslateStorageActionServiceObjectToBusinessEntity(tmpStorageAction, ref tmpStorageActionBE);
                    tmpStorageActionList.Add(tmpStorageActionBE);
                }
                StorageActionDataController tmpStorageActionDC = new StorageActionDataController();
                tmpStorageActionDC.DeleteMany(tmpStorageActionList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter unchanged to the controller's Search and converts each
        /// matching entity. Here the list is built and returned inside the try.
        /// </summary>
        public List<StorageActionSO> StorageActionSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<StorageActionSO> tmpStorageActionSoList = new List<StorageActionSO>();

                StorageActionDataController deMethod = new StorageActionDataController();
                List<StorageAction> tmpStorageActionList = deMethod.Search(parameter);

                foreach (StorageAction tmpStorageAction in tmpStorageActionList)
                {
                    StorageActionSO tmpStorageActionSO = new StorageActionSO();
                    TranslateStorageActionBusinessEntityToServiceObject(tmpStorageAction, ref tmpStorageActionSO);
                    tmpStorageActionSoList.Add(tmpStorageActionSO);
                }

                return tmpStorageActionSoList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageActionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies ten fields one-for-one from entity to SO, with no null checks. A null _objBE
        /// throws on the first line. The ref reference is never reassigned; only its properties are
        /// set.
        /// </summary>
        private void TranslateStorageActionBusinessEntityToServiceObject(StorageAction _objBE, ref StorageActionSO _objSO)
        {
            // RCount is copied along with the row data, so whatever count the controller sets on
            // an entity reaches the caller.
            _objSO.RCount = _objBE.RCount;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.StorageActionID = _objBE.StorageActionID;
            _objSO.StorageActionName = _objBE.StorageActionName;
            _objSO.StorageActionDescription = _objBE.StorageActionDescription;
        }

        /// <summary>
        /// Mirror of the translator above, copying the same ten fields in the other direction. A
        /// field added to one translator needs adding to the other, or it will be lost on one side
        /// of a round trip.
        /// </summary>
        private void TranslateStorageActionServiceObjectToBusinessEntity(StorageActionSO _objSO, ref StorageAction _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            // StorageActionID travels from the caller into the entity, which is how the update and
            // delete paths receive the id of the existing row.
            _objBE.StorageActionID = _objSO.StorageActionID;
            _objBE.StorageActionName = _objSO.StorageActionName;
            _objBE.StorageActionDescription = _objSO.StorageActionDescription;
        }
        #endregion

        #region StorageMaterialType

        /// <summary>
        /// Loads one storage material type by id and converts it to an SO. A null from GetOne makes
        /// the translator throw, and that exception is logged and rethrown.
        /// </summary>
        public StorageMaterialTypeSO GetStorageMaterialTypeByID(int id)
        {
            StorageMaterialTypeSO tmpStorageMaterialTypeSO = new StorageMaterialTypeSO();
            try
            {
                StorageMaterialTypeDataController tmpStorageMaterialTypeDC = new StorageMaterialTypeDataController();
                StorageMaterialType tmpStorageMaterialType = tmpStorageMaterialTypeDC.GetOne(id);
                TranslateStorageMaterialTypeBusinessEntityToServiceObject(tmpStorageMaterialType, ref tmpStorageMaterialTypeSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMaterialTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return tmpStorageMaterialTypeSO;
        }

        /// <summary>
        /// One SO per entity returned by GetMany, kept in the controller's order.
        /// </summary>
        public List<StorageMaterialTypeSO> GetManyStorageMaterialType(List<int> id)
        {
            List<StorageMaterialTypeSO> tmpStorageMaterialTypeSoList = new List<StorageMaterialTypeSO>();
            try
            {
                StorageMaterialTypeDataController tmpStorageMaterialTypeDC = new StorageMaterialTypeDataController();
                List<StorageMaterialType> tmpStorageMaterialTypeList = tmpStorageMaterialTypeDC.GetMany(id);

                foreach (StorageMaterialType tmpStorageMaterialType in tmpStorageMaterialTypeList)
                {
                    StorageMaterialTypeSO tmpStorageMaterialTypeSO = new StorageMaterialTypeSO();
                    TranslateStorageMaterialTypeBusinessEntityToServiceObject(tmpStorageMaterialType, ref tmpStorageMaterialTypeSO);
                    tmpStorageMaterialTypeSoList.Add(tmpStorageMaterialTypeSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMaterialTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return tmpStorageMaterialTypeSoList;
        }

        /// <summary>
        /// Converts every storage material type the controller's GetAll returns.
        /// </summary>
        public List<StorageMaterialTypeSO> GetAllStorageMaterialType()
        {
            List<StorageMaterialTypeSO> tmpStorageMaterialTypeSoList = new List<StorageMaterialTypeSO>();
            try
            {
                StorageMaterialTypeDataController tmpStorageMaterialTypeDC = new StorageMaterialTypeDataController();
                List<StorageMaterialType> tmpStorageMaterialTypeList = tmpStorageMaterialTypeDC.GetAll();

                foreach (StorageMaterialType tmpStorageMaterialType in tmpStorageMaterialTypeList)
                {
                    StorageMaterialTypeSO tmpStorageMaterialTypeSO = new StorageMaterialTypeSO();
                    TranslateStorageMaterialTypeBusinessEntityToServiceObject(tmpStorageMaterialType, ref tmpStorageMaterialTypeSO);
                    tmpStorageMaterialTypeSoList.Add(tmpStorageMaterialTypeSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMaterialTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return tmpStorageMaterialTypeSoList;
        }

        /// <summary>
        /// The parameter, named storageAction, is a StorageMaterialTypeSO. The same instance is
        /// returned with CreatedBy, CreatedOn and StorageMaterialTypeID taken from the inserted
        /// entity; its other properties are left as the caller set them.
        /// </summary>
        public StorageMaterialTypeSO InsertStorageMaterialType(StorageMaterialTypeSO storageAction)
        {
            try
            {
                StorageMaterialType tmpStorageMaterialType = new StorageMaterialType();
                TranslateStorageMaterialTypeServiceObjectToBusinessEntity(storageAction, ref tmpStorageMaterialType);

                StorageMaterialTypeDataController tmpStorageMaterialTypeDC = new StorageMaterialTypeDataController();
                StorageMaterialType tmpStorageMaterialTypeBE = tmpStorageMaterialTypeDC.InsertOne(tmpStorageMaterialType);

                // Only these three values are read back from InsertOne's result.
                storageAction.CreatedBy = tmpStorageMaterialTypeBE.CreatedBy;
                storageAction.CreatedOn = tmpStorageMaterialTypeBE.CreatedOn;
                storageAction.StorageMaterialTypeID = tmpStorageMaterialTypeBE.StorageMaterialTypeID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMaterialTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return storageAction;
        }

        /// <summary>
        /// Converts all inputs, makes one InsertMany call, and returns new SOs built from the
        /// inserted entities rather than the caller's input objects.
        /// </summary>
        public List<StorageMaterialTypeSO> InsertManyStorageMaterialType(List<StorageMaterialTypeSO> storageAction)
        {
            List<StorageMaterialTypeSO> tmpStorageMaterialTypeSoList = new List<StorageMaterialTypeSO>();

            try
            {
                List<StorageMaterialType> tmpStorageMaterialTypeList = new List<StorageMaterialType>();
                foreach (StorageMaterialTypeSO tmpStorageMaterialType in storageAction)
                {
                    StorageMaterialType tmpStorageMaterialTypeBE = new StorageMaterialType();
                    TranslateStorageMaterialTypeServiceObjectToBusinessEntity(tmpStorageMaterialType, ref tmpStorageMaterialTypeBE);
                    tmpStorageMaterialTypeList.Add(tmpStorageMaterialTypeBE);
                }

                StorageMaterialTypeDataController tmpStorageMaterialTypeDC = new StorageMaterialTypeDataController();
                // The returned list takes its length and order from InsertMany's result.
                List<StorageMaterialType> tmpStorageMaterialTypeInsertedList = tmpStorageMaterialTypeDC.InsertMany(tmpStorageMaterialTypeList);

                foreach (StorageMaterialType tmpStorageMaterialType in tmpStorageMaterialTypeInsertedList)
                {
                    StorageMaterialTypeSO tmpStorageMaterialTypeSO = new StorageMaterialTypeSO();
                    TranslateStorageMaterialTypeBusinessEntityToServiceObject(tmpStorageMaterialType, ref tmpStorageMaterialTypeSO);
                    tmpStorageMaterialTypeSoList.Add(tmpStorageMaterialTypeSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMaterialTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return tmpStorageMaterialTypeSoList;
        }

        /// <summary>
        /// Sends every field the SO-to-entity translator copies to UpdateOne in a single call.
        /// </summary>
        public void UpdateStorageMaterialType(StorageMaterialTypeSO storageAction)
        {
            try
            {
                StorageMaterialType tmpStorageMaterialType = new StorageMaterialType();
                TranslateStorageMaterialTypeServiceObjectToBusinessEntity(storageAction, ref tmpStorageMaterialType);

                StorageMaterialTypeDataController tmpStorageMaterialTypeDC = new StorageMaterialTypeDataController();
                tmpStorageMaterialTypeDC.UpdateOne(tmpStorageMaterialType);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMaterialTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Every item is converted before UpdateMany is called, so a conversion error means nothing
        /// is sent.
        /// </summary>
        public void UpdateManyStorageMaterialType(List<StorageMaterialTypeSO> storageAction)
        {

            try
            {
                List<StorageMaterialType> tmpStorageMaterialTypeList = new List<StorageMaterialType>();
                foreach (StorageMaterialTypeSO tmpStorageMaterialType in storageAction)
                {
                    StorageMaterialType tmpStorageMaterialTypeBE = new StorageMaterialType();
                    TranslateStorageMaterialTypeServiceObjectToBusinessEntity(tmpStorageMaterialType, ref tmpStorageMaterialTypeBE);
                    tmpStorageMaterialTypeList.Add(tmpStorageMaterialTypeBE);
                }
                StorageMaterialTypeDataController tmpStorageMaterialTypeDC = new StorageMaterialTypeDataController();
                tmpStorageMaterialTypeDC.UpdateMany(tmpStorageMaterialTypeList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMaterialTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts the SO and hands the whole entity to DeleteOne.
        /// </summary>
        public void DeleteStorageMaterialType(StorageMaterialTypeSO storageAction)
        {
            try
            {
                StorageMaterialType tmpStorageMaterialType = new StorageMaterialType();
                TranslateStorageMaterialTypeServiceObjectToBusinessEntity(storageAction, ref tmpStorageMaterialType);

                StorageMaterialTypeDataController tmpStorageMaterialTypeDC = new StorageMaterialTypeDataController();
                tmpStorageMaterialTypeDC.DeleteOne(tmpStorageMaterialType);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMaterialTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the full entity list before making the single DeleteMany call.
        /// </summary>
        public void DeleteManyStorageMaterialType(List<StorageMaterialTypeSO> storageAction)
        {

            try
            {
                List<StorageMaterialType> tmpStorageMaterialTypeList = new List<StorageMaterialType>();
                foreach (StorageMaterialTypeSO tmpStorageMaterialType in storageAction)
                {
                    StorageMaterialType tmpStorageMaterialTypeBE = new StorageMaterialType();
                    TranslateStorageMaterialTypeServiceObjectToBusinessEntity(tmpStorageMaterialType, ref tmpStorageMaterialTypeBE);
                    tmpStorageMaterialTypeList.Add(tmpStorageMaterialTypeBE);
                }
                StorageMaterialTypeDataController tmpStorageMaterialTypeDC = new StorageMaterialTypeDataController();
                tmpStorageMaterialTypeDC.DeleteMany(tmpStorageMaterialTypeList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMaterialTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the parameter unchanged to the controller's Search and converts every matching
        /// entity.
        /// </summary>
        public List<StorageMaterialTypeSO> StorageMaterialTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<StorageMaterialTypeSO> tmpStorageMaterialTypeSoList = new List<StorageMaterialTypeSO>();
                StorageMaterialTypeDataController deMethod = new StorageMaterialTypeDataController();
                List<StorageMaterialType> tmpStorageMaterialTypeList = deMethod.Search(parameter);

                foreach (StorageMaterialType tmpStorageMaterialType in tmpStorageMaterialTypeList)
                {
                    StorageMaterialTypeSO tmpStorageMaterialTypeSO = new StorageMaterialTypeSO();
                    TranslateStorageMaterialTypeBusinessEntityToServiceObject(tmpStorageMaterialType, ref tmpStorageMaterialTypeSO);
                    tmpStorageMaterialTypeSoList.Add(tmpStorageMaterialTypeSO);
                }

                return tmpStorageMaterialTypeSoList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageMaterialTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies eleven fields from entity to SO, including Active and Abbreviation, which
        /// StorageAction does not have. There are no null checks, and the ref reference is only
        /// used to set properties.
        /// </summary>
        private void TranslateStorageMaterialTypeBusinessEntityToServiceObject(StorageMaterialType _objBE, ref StorageMaterialTypeSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.StorageMaterialTypeID = _objBE.StorageMaterialTypeID;
            _objSO.StorageMaterialTypeName = _objBE.StorageMaterialTypeName;
            _objSO.Active = _objBE.Active;
            _objSO.Abbreviation = _objBE.Abbreviation;
        }
        #endregion
    }
}
