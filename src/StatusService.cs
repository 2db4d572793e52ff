/*
 * Moves status and status-type records between the data-layer entities (Status, StatusType) and
 * the service objects (StatusSO, StatusTypeSO) that callers receive, and hands each read, insert,
 * update, delete and search to a StatusDataController or StatusTypeDataController. Each public
 * method creates its own controller inside the call, and the class has no fields, so calls share
 * no state and can come in any order. Reads copy entity fields onto service objects; writes copy
 * service-object fields onto new entities. Inserts also copy the generated values back out. Each
 * method catches any exception, logs it through BVLogger with a fixed message and rethrows it
 * unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields or constructor logic, so one instance can serve any number of calls; the
    /// status members and the status-type members in the region below share only the same
    /// translate-call-log pattern.
    /// </summary>
    public class StatusService
    {
        /// <summary>
        /// Gets the status By ID.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public StatusSO GetStatusByID(int id)
        {
            // The result object exists before the try, and the helper fills it in place. If GetOne
            // returns null, the helper dereferences it, throws NullReferenceException, and that
            // exception is logged and rethrown instead of an empty object being returned.
            StatusSO status = new StatusSO();
            try
            {
                // A new controller on every call; no controller instance outlives the method.
                StatusDataController obj = new StatusDataController();
                Status _objBE = obj.GetOne(id);
                // Copies all twelve fields, RCount through StatusAbbreviation, onto the object
                // created above.
                TranslateStatusBusinessEntityToServiceObject(_objBE, ref status);
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the same exception object, so callers see the data-layer
                // failure with its original stack trace; nothing is returned on failure.
                BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Reached only when GetOne and the translation both succeeded.
            return status;
        }
        /// <summary>
        /// Gets the many status.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public List<StatusSO> GetManyStatus(List<int> id)
        {
            // One StatusSO is produced per entity that GetMany yields, in the order it yields
            // them, so the result count follows the controller and not the number of ids passed
            // in; if nothing is yielded, the empty list is returned.
            List<StatusSO> status = new List<StatusSO>();
            try
            {
                StatusDataController obj = new StatusDataController();
                foreach (Status _objBE in obj.GetMany(id))
                {
                    // A fresh StatusSO on each pass keeps every list item a separate object rather
                    // than one instance overwritten repeatedly.
                    StatusSO _objSO = new StatusSO();
                    TranslateStatusBusinessEntityToServiceObject(_objBE, ref _objSO);
                    status.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                // On failure the partly built list is discarded, and the caller gets only the
                // rethrown exception.
                BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return status;
        }

        /// <summary>
        /// Gets all status.
        /// </summary>
        public List<StatusSO> GetAllStatus()
        {
            // Same shape as GetManyStatus with no filter, so the whole set GetAll yields is
            // translated in memory and the list grows with the number of records the controller
            // returns.
            List<StatusSO> status = new List<StatusSO>();
            try
            {
                StatusDataController obj = new StatusDataController();
                foreach (Status _objBE in obj.GetAll())
                {
                    StatusSO _objSO = new StatusSO();
                    TranslateStatusBusinessEntityToServiceObject(_objBE, ref _objSO);
                    status.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return status;
        }
        /// <summary>
        /// Gets the status by status type ID.
        /// </summary>
        /// <param name="statusTypeID">The status type ID.</param>
        public List<StatusSO> GetStatusByStatusTypeID(int statusTypeID)
        {
            // An empty list is the result when no status carries the given type id.
            List<StatusSO> status = new List<StatusSO>();
            try
            {
                StatusDataController obj = new StatusDataController();
                // Filtering by status type is done by the controller; this loop only translates.
                foreach (Status _objBE in obj.GetStatusByStatusTypeID(statusTypeID))
                {
                    StatusSO _objSO = new StatusSO();
                    TranslateStatusBusinessEntityToServiceObject(_objBE, ref _objSO);
                    status.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return status;
        }
        /// <summary>
        /// Inserts the status.
        /// </summary>
        /// <param name="status">The status.</param>
        public StatusSO InsertStatus(StatusSO status)
        {
            // The caller's object is both input and output. After a successful insert it receives
            // CreatedBy, CreatedOn and StatusID from the entity InsertOne returns, and the same
            // reference is returned. Its other fields stay as the caller sent them.
            try
            {
                Status _objBE = new Status();
                // Every field is copied as sent, including StatusID and both audit pairs, before
                // the controller sees the entity.
                TranslateStatusServiceObjectToBusinessEntity(status, ref _objBE);
                StatusDataController objCDC = new StatusDataController();

                // If InsertOne throws, the caller's object is untouched, because the three
                // copy-back lines below never run.
                Status _isBE = objCDC.InsertOne(_objBE);
                status.CreatedBy = _isBE.CreatedBy;
                status.CreatedOn = _isBE.CreatedOn;
                // For example, a StatusSO sent with StatusID 0 comes back with StatusID set to
                // whatever the entity returned by InsertOne carries, such as 42.
                status.StatusID = _isBE.StatusID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return status;
        }
        /// <summary>
        /// Inserts the many.
        /// </summary>
        /// <param name="status">list of objects to be inserted.</param>
        public List<StatusSO> InsertManyStatus(List<StatusSO> status)
        {
            // Unlike InsertStatus, the items of the input list are not updated. The result is a
            // new list built from the entities InsertMany returns, with all twelve fields copied.
            List<StatusSO> _statusSO = new List<StatusSO>();
            try
            {
                List<Status> _objBE = new List<Status>();
                // A null item makes the translation throw while the batch is still being built, so
                // InsertMany is never called and nothing is inserted.
                foreach (StatusSO stat in status)
                {
                    Status _status = new Status();
                    TranslateStatusServiceObjectToBusinessEntity(stat, ref _status);
                    _objBE.Add(_status);
                }
                StatusDataController objCDC = new StatusDataController();
                // The result's count and order follow what InsertMany returns, not the input list.
                foreach (Status _objStatus in objCDC.InsertMany(_objBE))
                {
                    StatusSO _statusObject = new StatusSO();
                    TranslateStatusBusinessEntityToServiceObject(_objStatus, ref _statusObject);
                    _statusSO.Add(_statusObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _statusSO;
        }
        /// <summary>
        /// Updates the status.
        /// </summary>
        /// <param name="status">The status.</param>
        public void UpdateStatus(StatusSO status)
        {       
            // Nothing comes back, so the caller's object is not refreshed with any values the
            // update produces.
            try
            {
                Status _objBE = new Status();
                // The whole object is sent, including CreatedBy and CreatedOn; which of these
                // UpdateOne writes is up to the controller.
                TranslateStatusServiceObjectToBusinessEntity(status, ref _objBE);
                StatusDataController objCDC = new StatusDataController();
                // Any failure inside UpdateOne surfaces to the caller through the catch below.
                objCDC.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Updates the many.
        /// </summary>
        /// <param name="status">The statuses.</param>
        public void UpdateManyStatus(List<StatusSO> status)
        {
            try
            {
                // All items are translated before the controller is called, so a null item fails
                // the whole call before UpdateMany runs.
                List<Status> _objBE = new List<Status>();
                foreach (StatusSO stat in status)
                {
                    Status _status = new Status();
                    TranslateStatusServiceObjectToBusinessEntity(stat, ref _status);
                    _objBE.Add(_status);
                }
                StatusDataController objCDC = new StatusDataController();
                // Sent as one list in input order.
                objCDC.UpdateMany(_objBE);
            }
            catch (Exception ex)
            {
                
                // Logged with the same message as the single-item update, so the log text alone
                // does not show which of the two failed; the exception's stack trace does.
                BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Deletes the ststus.
        /// </summary>
        /// <param name="status">The status.</param>
        public void DeleteStatus(StatusSO status)
        {
            try
            {
                // A full entity is built and passed, not just StatusID, so DeleteOne receives
                // every field the caller set.
                Status _objBE = new Status();
                TranslateStatusServiceObjectToBusinessEntity(status, ref _objBE);
                StatusDataController objCDC = new StatusDataController();
                objCDC.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
          
        }

        /// <summary>
        /// Deletes the many.
        /// </summary>
        /// <param name="status">The ststus.</param>
        public void DeleteManyStatus(List<StatusSO> status)
        {
            try
            {
                // As in UpdateManyStatus, the whole batch is translated first, and a null item
                // stops the call before DeleteMany is reached.
                List<Status> _objBE = new List<Status>();
                foreach (StatusSO stat in status)
                {
                    Status _status = new Status();
                    TranslateStatusServiceObjectToBusinessEntity(stat, ref _status);
                    _objBE.Add(_status);
                }
                StatusDataController objCDC = new StatusDataController();
                // Receives the translated entities in the same order as the input list.
                objCDC.DeleteMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Statuses the search.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public List<StatusSO> StatusSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is created and returned inside the try, so a failure leaves no partial
                // result for the caller.
                List<StatusSO> _statuses = new List<StatusSO>();
                StatusDataController _statusController = new StatusDataController();

                // The WCFSearchParameter is handed to the controller as received; this method adds
                // no filtering, sorting or paging of its own.
                foreach (Status status in _statusController.Search(parameter))
                {
                    StatusSO _status = new StatusSO();
                    TranslateStatusBusinessEntityToServiceObject(status, ref _status);
                    _statuses.Add(_status);
                }

                return _statuses;
            }
            catch (Exception ex)
            {
                
                // Logs and rethrows like the other methods, so a failed search never returns an
                // empty list in place of an error.
                BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #region Helper Method
        /// <summary>
        /// Translates the status business entity to service object.
        /// </summary>
        /// <param name="_objBE">The object be.</param>
        /// <param name="_objSO">The object so.</param>
        private void TranslateStatusBusinessEntityToServiceObject(Status _objBE, ref StatusSO _objSO)
        {
            // Assigns each of the twelve properties one to one, with no conversion or checks; a
            // null _objBE throws at this first line. Any property added to Status or StatusSO has
            // to be added here and in the reverse helper, or it is dropped in that direction.
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.StatusTypeID = _objBE.StatusTypeID;
            _objSO.StatusName = _objBE.StatusName;
            _objSO.StatusColor = _objBE.StatusColor;
            _objSO.Flags = _objBE.Flags;
            _objSO.StatusID = _objBE.StatusID;
            _objSO.StatusAbbreviation = _objBE.StatusAbbreviation;
        }

        /// <summary>
        /// Translates the status service object to business entity.
        /// </summary>
        /// <param name="_objSO">The object so.</param>
        /// <param name="_objBE">The object be.</param>
        private void TranslateStatusServiceObjectToBusinessEntity(StatusSO _objSO, ref Status _objBE)
        {
            // Mirror of the helper above, field for field. Keeping the two lists identical lets an
            // object read by one call be sent back through an update without losing any field.
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.StatusTypeID = _objSO.StatusTypeID;
            _objBE.StatusName = _objSO.StatusName;
            _objBE.StatusColor = _objSO.StatusColor;
            _objBE.Flags = _objSO.Flags;
            _objBE.StatusID = _objSO.StatusID;
            _objBE.StatusAbbreviation = _objSO.StatusAbbreviation;
        }
        #endregion
        #region Status Types
        /// <summary>
        /// Gets the status type by  id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public StatusTypeSO GetStatusTypeByID(int id)
        {
            // Copies fields inline instead of through
            // TranslateStatusTypeBusinessEntityToServiceObject, and RCount is not among them, so
            // the returned object's RCount keeps its initial value. GetStatusTypeByLocationID and
            // StatusTypeSearch do carry it.
            StatusTypeSO _objStatusType = new StatusTypeSO();
            try
            {
                // A null result from GetOne makes the first copy line below throw, and the catch
                // logs and rethrows it.
                StatusTypeDataController obj = new StatusTypeDataController();
                StatusType _statusType = obj.GetOne(id);

                _objStatusType.CreatedBy = _statusType.CreatedBy;
                _objStatusType.CreatedOn = _statusType.CreatedOn;
                _objStatusType.LastUpdatedBy = _statusType.LastUpdatedBy;
                _objStatusType.LastUpdatedOn = _statusType.LastUpdatedOn;
                _objStatusType.StatusTypeID = _statusType.StatusTypeID;
                _objStatusType.Flags = _statusType.Flags;
                _objStatusType.LocationID = _statusType.LocationID;
                _objStatusType.StatusTypeName = _statusType.StatusTypeName;
                _objStatusType.StatusTypeID = _statusType.StatusTypeID;
            }
            catch (Exception ex)
            {
                // Most methods in this region log with the StatusTypeService text instead of the
                // StatusService text used by the status methods.
                BVLogger.LogException("Error in OblavanServiceLibrary StatusTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objStatusType;
        }

        /// <summary>
        /// Gets the status type by location ID.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public List<StatusTypeSO> GetStatusTypeByLocationID(int id)
        {
            // The location filter is applied by the controller, and an empty list comes back when
            // no type matches.
            List<StatusTypeSO> listStatus = new List<StatusTypeSO>();
            try
            {
                StatusTypeDataController obj = new StatusTypeDataController();
                // Uses the helper, so unlike GetStatusTypeByID this path copies RCount too.
                foreach (StatusType _objStatusType in obj.GetStatusTypeByLocationID(id))
                {
                    StatusTypeSO _statustype = new StatusTypeSO();
                    TranslateStatusTypeBusinessEntityToServiceObject(_objStatusType, ref _statustype);
                    listStatus.Add(_statustype);
                }             
             }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listStatus;
        }

        /// <summary>
        /// Gets the many status types.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public List<StatusTypeSO> GetManyStatusTypes(List<int> id)
        {
            List<StatusTypeSO> listStatus = new List<StatusTypeSO>();
            try
            {
                StatusTypeDataController obj = new StatusTypeDataController();
                // Inline copy without RCount, as in GetStatusTypeByID; the result count follows
                // what GetMany yields, not the number of ids.
                foreach (StatusType _objStatusType in obj.GetMany(id))
                {
                    StatusTypeSO _statustype = new StatusTypeSO();
                    _statustype.CreatedBy = _objStatusType.CreatedBy;
                    _statustype.CreatedOn = _objStatusType.CreatedOn;
                    _statustype.LastUpdatedBy = _objStatusType.LastUpdatedBy;
                    _statustype.LastUpdatedOn = _objStatusType.LastUpdatedOn;
                    _statustype.StatusTypeID = _objStatusType.StatusTypeID;
                    _statustype.Flags = _objStatusType.Flags;
                    _statustype.LocationID = _objStatusType.LocationID;
                    _statustype.StatusTypeName = _objStatusType.StatusTypeName;
                    _statustype.StatusTypeID = _objStatusType.StatusTypeID;
                    listStatus.Add(_statustype);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listStatus;
        }

        /// <summary>
        /// Gets all status types.
        /// </summary>
        public List<StatusTypeSO> GetAllStatusTypes()
        {
            List<StatusTypeSO> listStatus = new List<StatusTypeSO>();
            try
            {
                StatusTypeDataController obj = new StatusTypeDataController();
                // Inline copy without RCount; every type GetAll yields becomes one StatusTypeSO in
                // the same order.
                foreach (StatusType _objStatusType in obj.GetAll())
                {
                    StatusTypeSO _statustype = new StatusTypeSO();
                    _statustype.CreatedBy = _objStatusType.CreatedBy;
                    _statustype.CreatedOn = _objStatusType.CreatedOn;
                    _statustype.LastUpdatedBy = _objStatusType.LastUpdatedBy;
                    _statustype.LastUpdatedOn = _objStatusType.LastUpdatedOn;
                    _statustype.StatusTypeID = _objStatusType.StatusTypeID;
                    _statustype.Flags = _objStatusType.Flags;
                    _statustype.LocationID = _objStatusType.LocationID;
                    _statustype.StatusTypeName = _objStatusType.StatusTypeName;
                    _statustype.StatusTypeID = _objStatusType.StatusTypeID;
                    listStatus.Add(_statustype);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listStatus;
        }

        /// <summary>
        /// Inserts the status type.
        /// </summary>
        /// <param name="statusType">Type of the status.</param>
        public StatusTypeSO InsertStatusType(StatusTypeSO statusType)
        {
            try
            {
                // Builds the entity inline, so any RCount the caller set is not passed to the
                // controller.
                StatusType _statusType = new StatusType();
                _statusType.CreatedBy = statusType.CreatedBy;
                _statusType.CreatedOn = statusType.CreatedOn;
                _statusType.LastUpdatedBy = statusType.LastUpdatedBy;
                _statusType.LastUpdatedOn = statusType.LastUpdatedOn;
                _statusType.StatusTypeID = statusType.StatusTypeID;
                _statusType.Flags = statusType.Flags;
                _statusType.LocationID = statusType.LocationID;
                _statusType.StatusTypeName = statusType.StatusTypeName;

                StatusTypeDataController objCDC = new StatusTypeDataController();

                // As in InsertStatus, only CreatedBy, CreatedOn and StatusTypeID are copied back
                // onto the caller's object, and that same object is returned; if InsertOne throws,
                // the caller's object is unchanged.
                StatusType _isBE = objCDC.InsertOne(_statusType);
                statusType.CreatedBy = _isBE.CreatedBy;
                statusType.CreatedOn = _isBE.CreatedOn;
                statusType.StatusTypeID = _isBE.StatusTypeID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return statusType;
        }

        /// <summary>
        /// Inserts the many status types.
        /// </summary>
        /// <param name="statusTypes">The status types.</param>
        public List<StatusTypeSO> InsertManyStatusTypes(List<StatusTypeSO> statusTypes)
        {
            // Returns new service objects built from InsertMany's result. The caller's items are
            // not updated, and RCount is left out both on the way in and on the way out.
            List<StatusTypeSO> listStatus = new List<StatusTypeSO>();
            try
            {
                List<StatusType> _objBE = new List<StatusType>();
                // A null item throws during this loop, so InsertMany is never reached for a batch
                // containing one.
                foreach (StatusTypeSO stat in statusTypes)
                {
                    StatusType _statusType = new StatusType();
                    _statusType.CreatedBy = stat.CreatedBy;
                    _statusType.CreatedOn = stat.CreatedOn;
                    _statusType.LastUpdatedBy = stat.LastUpdatedBy;
                    _statusType.LastUpdatedOn = stat.LastUpdatedOn;
                    _statusType.StatusTypeID = stat.StatusTypeID;
                    _statusType.Flags = stat.Flags;
                    _statusType.LocationID = stat.LocationID;
                    _statusType.StatusTypeName = stat.StatusTypeName;
                    _statusType.StatusTypeID = stat.StatusTypeID;
                    _objBE.Add(_statusType);
                }
                StatusTypeDataController objCDC = new StatusTypeDataController();
                // The output count and order follow InsertMany's return value.
                foreach (StatusType _objStatusType in objCDC.InsertMany(_objBE))
                {
                    StatusTypeSO _statustype = new StatusTypeSO();
                    _statustype.CreatedBy = _objStatusType.CreatedBy;
                    _statustype.CreatedOn = _objStatusType.CreatedOn;
                    _statustype.LastUpdatedBy = _objStatusType.LastUpdatedBy;
                    _statustype.LastUpdatedOn = _objStatusType.LastUpdatedOn;
                    _statustype.StatusTypeID = _objStatusType.StatusTypeID;
                    _statustype.Flags = _objStatusType.Flags;
                    _statustype.LocationID = _objStatusType.LocationID;
                    _statustype.StatusTypeName = _objStatusType.StatusTypeName;
                    _statustype.StatusTypeID = _objStatusType.StatusTypeID;
                    listStatus.Add(_statustype);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listStatus;
        }
        /// <summary>
        /// Updates the status type.
        /// </summary>
        /// <param name="statusType">The status type.</param>
        public void UpdateStatusType(StatusTypeSO statusType)
        {         
            try
            {
               
                // Built inline, so RCount is not sent; everything else, including the creation
                // audit fields, goes to UpdateOne.
                StatusType _statusType = new StatusType();
                _statusType.CreatedBy = statusType.CreatedBy;
                _statusType.CreatedOn = statusType.CreatedOn;
                _statusType.LastUpdatedBy = statusType.LastUpdatedBy;
                _statusType.LastUpdatedOn = statusType.LastUpdatedOn;
                _statusType.StatusTypeID = statusType.StatusTypeID;
                _statusType.Flags = statusType.Flags;
                _statusType.LocationID = statusType.LocationID;
                _statusType.StatusTypeName = statusType.StatusTypeName;
                _statusType.StatusTypeID = statusType.StatusTypeID;
                StatusTypeDataController objCDC = new StatusTypeDataController();
                objCDC.UpdateOne(_statusType);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Updates the many.
        /// </summary>
        /// <param name="statusTypes">The status types.</param>
        public void UpdateManyStatusTypes(List<StatusTypeSO> statusTypes)
        {          
            try
            {
                // Every item is converted before UpdateMany is called, so a null item aborts the
                // call with nothing sent.
                List<StatusType> _objBE = new List<StatusType>();
                foreach (StatusTypeSO stat in statusTypes)
                {
                    StatusType _statusType = new StatusType();
                    _statusType.CreatedBy = stat.CreatedBy;
                    _statusType.CreatedOn = stat.CreatedOn;
                    _statusType.LastUpdatedBy = stat.LastUpdatedBy;
                    _statusType.LastUpdatedOn = stat.LastUpdatedOn;
                    _statusType.StatusTypeID = stat.StatusTypeID;
                    _statusType.Flags = stat.Flags;
                    _statusType.LocationID = stat.LocationID;
                    _statusType.StatusTypeName = stat.StatusTypeName;
                    _statusType.StatusTypeID = stat.StatusTypeID;
                    _objBE.Add(_statusType);
                }
                StatusTypeDataController objCDC = new StatusTypeDataController();
                // Receives the whole converted list in input order.
                objCDC.UpdateMany(_objBE);
            }
            catch (Exception ex)
            {
                
                BVLogger.LogException("Error in OblavanServiceLibrary StatusTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
       
        /// <summary>
        /// Deletes the status type.
        /// </summary>
        /// <param name="statusType">Type of the status.</param>
        public void DeleteStatusType(StatusTypeSO statusType)
        {
            try
            {
                // The full entity is passed to DeleteOne, not only StatusTypeID.
                StatusType _statusType = new StatusType();
                _statusType.CreatedBy = statusType.CreatedBy;
                _statusType.CreatedOn = statusType.CreatedOn;
                _statusType.LastUpdatedBy = statusType.LastUpdatedBy;
                _statusType.LastUpdatedOn = statusType.LastUpdatedOn;
                _statusType.StatusTypeID = statusType.StatusTypeID;
                _statusType.Flags = statusType.Flags;
                _statusType.LocationID = statusType.LocationID;
                _statusType.StatusTypeName = statusType.StatusTypeName;
                _statusType.StatusTypeID = statusType.StatusTypeID;
                StatusTypeDataController objCDC = new StatusTypeDataController();
                objCDC.DeleteOne(_statusType);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the many status types.
        /// </summary>
        /// <param name="statusTypes">The status types.</param>
        public void DeleteManyStatusTypes(List<StatusTypeSO> statusTypes)
        {
            try
            {
                // Conversion finishes for every item before DeleteMany runs; one null item stops
                // the whole batch.
                List<StatusType> _objBE = new List<StatusType>();
                foreach (StatusTypeSO stat in statusTypes)
                {
                    StatusType _statusType = new StatusType();
                    _statusType.CreatedBy = stat.CreatedBy;
                    _statusType.CreatedOn = stat.CreatedOn;
                    _statusType.LastUpdatedBy = stat.LastUpdatedBy;
                    _statusType.LastUpdatedOn = stat.LastUpdatedOn;
                    _statusType.StatusTypeID = stat.StatusTypeID;
                    _statusType.Flags = stat.Flags;
                    _statusType.LocationID = stat.LocationID;
                    _statusType.StatusTypeName = stat.StatusTypeName;
                    _statusType.StatusTypeID = stat.StatusTypeID;
                    _objBE.Add(_statusType);
                }
                StatusTypeDataController objCDC = new StatusTypeDataController();
                objCDC.DeleteMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatusTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Statuses the type search.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public List<StatusTypeSO> StatusTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Built and returned inside the try, with the parameter passed through unchanged;
                // this path uses the helper, so RCount is carried.
                List<StatusTypeSO> _statuses = new List<StatusTypeSO>();
                StatusTypeDataController _statusController = new StatusTypeDataController();

                foreach (StatusType status in _statusController.Search(parameter))
                {
                    StatusTypeSO _status = new StatusTypeSO();
                    TranslateStatusTypeBusinessEntityToServiceObject(status, ref _status);
                    _statuses.Add(_status);
                }

                return _statuses;
            }
            catch (Exception ex)
            {

                // Logs and rethrows; the exception keeps its original stack trace.
                BVLogger.LogException("Error in OblavanServiceLibrary StatusService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region Helper Method

        /// <summary>
        /// Translates the status type business entity to service object.
        /// </summary>
        /// <param name="_objBE">The object be.</param>
        /// <param name="_objSO">The object so.</param>
        private void TranslateStatusTypeBusinessEntityToServiceObject(StatusType _objBE, ref StatusTypeSO _objSO)
        {
            // Copies nine properties one to one, RCount included; a null _objBE throws here. Reads
            // in this region that copy inline leave RCount out.
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.StatusTypeID = _objBE.StatusTypeID;
            _objSO.StatusTypeName = _objBE.StatusTypeName;
            _objSO.Flags = _objBE.Flags;
        }

        /// <summary>
        /// Translates the status type service object to business entity.
        /// </summary>
        /// <param name="_objSO">The object so.</param>
        /// <param name="_objBE">The object be.</param>
        private void TranslateStatusTypeServiceObjectToBusinessEntity(StatusTypeSO _objSO, ref StatusType _objBE)
        {
            // Reverse of the helper above, with the same nine properties. The write methods in
            // this region build their entities inline instead, and those copies leave out RCount.
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.StatusTypeID = _objSO.StatusTypeID;
            _objBE.StatusTypeName = _objSO.StatusTypeName;
            _objBE.Flags = _objSO.Flags;
        }

        #endregion


        #endregion
    }
}
