/*
 * Provides the read, write, search and batch-processing calls for work-center job tracking detail
 * records. Each public method works the same way: it turns incoming WorkCenterJobTrackingDetailSO
 * objects into fresh WorkCenterJobTrackingDetail entities, makes one call on a new
 * WorkCenterJobTrackingDetailDataController, and turns any returned entities back into fresh SOs.
 * The class has no fields, so calls share no state and can be made in any order. Each public
 * method catches any exception, logs it through BVLogger and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no instance fields, so one instance can be reused, and no call depends on an
    /// earlier call on the same instance.
    /// </summary>
    public class WorkCenterJobTrackingDetailService
    {
        #region Query Operations

        /// <summary>
        /// Returns a single WorkCenterJobTrackingDetail object based on the unique key
        /// </summary>
        /// <param name="id">An object of type "numeric(18,0)"</param>
        /// <returns>A single WorkCenterJobTrackingDetailSO object</returns>        
        public WorkCenterJobTrackingDetailSO GetWorkCenterJobTrackingDetailByWorkCenterJobTrackingDetailID(
            long id)

        {

            // The SO is created before the try, so an instance always exists. If GetOne yields
            // null, the translator skips the null entity and the caller gets this default SO
            // instead of null.
            WorkCenterJobTrackingDetailSO _objSO = new WorkCenterJobTrackingDetailSO();
            try
            {
                WorkCenterJobTrackingDetail _objBE = new
                          WorkCenterJobTrackingDetailDataController().GetOne(id);
                TranslateWorkCenterJobTrackingDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // A bare throw after logging keeps the original exception type and stack trace.
                // Writing "throw ex" here would reset the trace that callers and the log both
                // depend on.
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Gets many WorkCenterJobTrackingDetail objects based on the criteria specified
        /// </summary>
        /// <param name="id">An List object of type "numeric(18,0)"</param>
        /// <returns>A List of WorkCenterJobTrackingDetailSO objects</returns>
        public List<WorkCenterJobTrackingDetailSO> GetManyWorkCenterJobTrackingDetail(
            List<long> id)
        {

            // The list starts empty, so when the controller returns no entities the caller gets an
            // empty list rather than null.
            List<WorkCenterJobTrackingDetailSO> _listReturnValue =
                      new List<WorkCenterJobTrackingDetailSO>();

            try
            {
                // The id list goes to the controller as it is. This method does not check it for
                // null or remove duplicates, so GetMany decides what happens in those cases.
                List<WorkCenterJobTrackingDetail> _retValues = new
                                 WorkCenterJobTrackingDetailDataController().GetMany(id);

                // Each entity gets its own new SO. If one SO were reused across iterations, every
                // list entry would be the same reference, holding only the last row's values.
                foreach (WorkCenterJobTrackingDetail _objBE in _retValues)
                {
                    WorkCenterJobTrackingDetailSO _objSO = new WorkCenterJobTrackingDetailSO();
                    TranslateWorkCenterJobTrackingDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _listReturnValue.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listReturnValue;
        }

        /// <summary>
        /// Gets all WorkCenterJobTrackingDetail objects in the database
        /// </summary>
        /// <returns>A List of WorkCenterJobTrackingDetailSO objects</returns>
        public List<WorkCenterJobTrackingDetailSO> GetAllWorkCenterJobTrackingDetail()

        {

            List<WorkCenterJobTrackingDetailSO> _listReturnValue =
                     new List<WorkCenterJobTrackingDetailSO>();

            try
            {
                // This is the same mapping loop as GetManyWorkCenterJobTrackingDetail but with no
                // filter. The result has one SO per entity that GetAll returns, in the same order.
                List<WorkCenterJobTrackingDetail> _retValues =
                                    new WorkCenterJobTrackingDetailDataController().GetAll();

                foreach (WorkCenterJobTrackingDetail _objBE in _retValues)
                {
                    WorkCenterJobTrackingDetailSO _objSO = new WorkCenterJobTrackingDetailSO();
                    TranslateWorkCenterJobTrackingDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _listReturnValue.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listReturnValue;
        }

        #endregion

        #region CUD Operations

        /// <summary>
        /// Insert a single WorkCenterJobTrackingDetail object
        /// </summary>
        /// <param name="WorkCenterJobTrackingDetail">A single WorkCenterJobTrackingDetailSO object</param>
        /// <returns>The WorkCenterJobTrackingDetailSO object passed in.
        /// In this case, it will mutate the "WorkCenterJobTrackingDetailID" member of the object 
        /// to have single-column primary key</returns>
        public WorkCenterJobTrackingDetailSO InsertWorkCenterJobTrackingDetail(
            WorkCenterJobTrackingDetailSO WorkCenterJobTrackingDetail)

        {

            try
            {
                // A new entity receives every SO field, WorkCenterJobTrackingDetailID included,
                // before InsertOne runs.
                WorkCenterJobTrackingDetail _objBE = new WorkCenterJobTrackingDetail();
                TranslateWorkCenterJobTrackingDetailServiceObjectToBusinessEntity(WorkCenterJobTrackingDetail, ref _objBE);
                // _objBE is replaced by the controller's return value, so the ID read below comes
                // from that returned entity and not from the one passed in. The returned entity
                // must be non-null; otherwise the next line throws NullReferenceException, which
                // is logged and rethrown.
                _objBE = new WorkCenterJobTrackingDetailDataController().InsertOne(_objBE);

                // SO is expected to pas primary keys, so we do not 
                // need to translate for that.
                WorkCenterJobTrackingDetail.WorkCenterJobTrackingDetailID = _objBE.WorkCenterJobTrackingDetailID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // The caller's own SO instance is returned with only its ID changed; no other field is
            // refreshed from the inserted entity. For example, an SO sent with ID 0 comes back as
            // the same object, now holding the ID found on InsertOne's result.
            return WorkCenterJobTrackingDetail;
        }

        /// <summary>
        /// Insert a List of WorkCenterJobTrackingDetail objects
        /// </summary>
        /// <param name="WorkCenterJobTrackingDetail">A List of WorkCenterJobTrackingDetailSO objects to insert</param>
        /// <returns>The WorkCenterJobTrackingDetailSO List object passed in.
        /// In this case, it will mutate the "WorkCenterJobTrackingDetailID" member of every object in the List 
        /// to have single-column primary key</returns>
        public List<WorkCenterJobTrackingDetailSO>
                        InsertManyWorkCenterJobTrackingDetail(
            List<WorkCenterJobTrackingDetailSO> WorkCenterJobTrackingDetail)

        {
            // Unlike the single insert, this method builds new SO objects from the entities the
            // controller returns. The SOs in the argument list are not changed here, so callers
            // must read the new IDs from the returned list.
            List<WorkCenterJobTrackingDetailSO> _listReturnValue =
                  new List<WorkCenterJobTrackingDetailSO>();
            try
            {
                List<WorkCenterJobTrackingDetail> _listBE = new List<WorkCenterJobTrackingDetail>();
                // A null argument list makes foreach throw NullReferenceException, which is logged
                // and rethrown. A null element reaches the translator, which skips it, so a blank
                // entity is still added to the batch.
                foreach (WorkCenterJobTrackingDetailSO _objSO in WorkCenterJobTrackingDetail)
                {
                    WorkCenterJobTrackingDetail _objBE = new WorkCenterJobTrackingDetail();
                    TranslateWorkCenterJobTrackingDetailServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _listBE.Add(_objBE);
                }

                List<WorkCenterJobTrackingDetail> _retValues = new
                               WorkCenterJobTrackingDetailDataController().InsertMany(_listBE);

                // The result follows whatever InsertMany returns, in that order. Its length and
                // order are not checked against the input list.
                foreach (WorkCenterJobTrackingDetail _objBE in _retValues)
                {
                    WorkCenterJobTrackingDetailSO _objSO = new WorkCenterJobTrackingDetailSO();
                    TranslateWorkCenterJobTrackingDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _listReturnValue.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listReturnValue;
        }

        /// <summary>
        /// Updates a single WorkCenterJobTrackingDetail object
        /// </summary>
        /// <param name="WorkCenterJobTrackingDetail">A single WorkCenterJobTrackingDetailSO object to update</param>
        public void UpdateWorkCenterJobTrackingDetail(
                  WorkCenterJobTrackingDetailSO WorkCenterJobTrackingDetail)

        {
            try
            {
                // Every field, the ID included, is copied onto a new entity, so UpdateOne receives
                // the whole state of the SO and not just the changed values. Fields the caller
                // never set are sent with whatever values the SO holds.
                WorkCenterJobTrackingDetail _objBE = new WorkCenterJobTrackingDetail();
                TranslateWorkCenterJobTrackingDetailServiceObjectToBusinessEntity(WorkCenterJobTrackingDetail, ref _objBE);
                new WorkCenterJobTrackingDetailDataController().UpdateOne(_objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates a List of WorkCenterJobTrackingDetail objects
        /// </summary>
        /// <param name="WorkCenterJobTrackingDetail">The List of WorkCenterJobTrackingDetailSO objects to update</param>
        public void UpdateManyWorkCenterJobTrackingDetail(
                           List<WorkCenterJobTrackingDetailSO> WorkCenterJobTrackingDetail)

        {
            try
            {
                // All entities are built before the single UpdateMany call, so a null argument
                // list fails before any update reaches the controller.
                List<WorkCenterJobTrackingDetail> _listBE = new List<WorkCenterJobTrackingDetail>();
                foreach (WorkCenterJobTrackingDetailSO _objSO in WorkCenterJobTrackingDetail)
                {
                    WorkCenterJobTrackingDetail _objBE = new WorkCenterJobTrackingDetail();
                    TranslateWorkCenterJobTrackingDetailServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _listBE.Add(_objBE);
                }
                new WorkCenterJobTrackingDetailDataController().UpdateMany(_listBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes a single WorkCenterJobTrackingDetail object
        /// </summary>
        /// <param name="WorkCenterJobTrackingDetail">A single WorkCenterJobTrackingDetailSO object to Delete</param>
        public void DeleteWorkCenterJobTrackingDetail(
                      WorkCenterJobTrackingDetailSO WorkCenterJobTrackingDetail)

        {
            try
            {
                // A delete also goes through full translation rather than sending just the ID,
                // because DeleteOne takes a whole entity.
                WorkCenterJobTrackingDetail _objBE = new WorkCenterJobTrackingDetail();
                TranslateWorkCenterJobTrackingDetailServiceObjectToBusinessEntity(WorkCenterJobTrackingDetail, ref _objBE);
                new WorkCenterJobTrackingDetailDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Deletes a List of WorkCenterJobTrackingDetail objects
        /// </summary>
        /// <param name="WorkCenterJobTrackingDetail">The List of WorkCenterJobTrackingDetailSO objects to Delete</param>
        public void DeleteManyWorkCenterJobTrackingDetail(
                   List<WorkCenterJobTrackingDetailSO> WorkCenterJobTrackingDetail)

        {
            try
            {
                // _listBE has one entry per input item, in input order. A null item becomes a
                // blank entity, because the translator skips it.
                List<WorkCenterJobTrackingDetail> _listBE =
                           new List<WorkCenterJobTrackingDetail>();
                foreach (WorkCenterJobTrackingDetailSO _objSO in WorkCenterJobTrackingDetail)
                {
                    WorkCenterJobTrackingDetail _objBE = new WorkCenterJobTrackingDetail();
                    TranslateWorkCenterJobTrackingDetailServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _listBE.Add(_objBE);
                }
                new WorkCenterJobTrackingDetailDataController().DeleteMany(_listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Other Operations

        /// <summary>
        /// Search WorkCenterJobTrackingDetail objects
        /// </summary>
        /// <param name="parameter">A single WCFSearchParameter object</param>
        /// <returns>List of WorkCenterJobTrackingDetailSO objects</returns>
        public List<WorkCenterJobTrackingDetailSO>
                  WorkCenterJobTrackingDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The result list is declared and returned inside the try. On an exception the
                // catch rethrows, so the caller never receives a partly filled list.
                List<WorkCenterJobTrackingDetailSO> _listReturnValue =
                        new List<WorkCenterJobTrackingDetailSO>();

                // The WCFSearchParameter is passed through untouched; the controller's Search
                // decides how it filters rows.
                List<WorkCenterJobTrackingDetail> _retValues = new
                                   WorkCenterJobTrackingDetailDataController().Search(parameter);

                foreach (WorkCenterJobTrackingDetail _objBE in _retValues)
                {
                    WorkCenterJobTrackingDetailSO _objSO = new WorkCenterJobTrackingDetailSO();
                    TranslateWorkCenterJobTrackingDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _listReturnValue.Add(_objSO);
                }
                return _listReturnValue;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterJobTrackingDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Other Operations

        /// <summary>
        /// ProcessManyWorkCenterJobTrackingDetailXML WorkCenterJobTrackingDetail objects
        /// </summary>
        /// <param name="items">list of WorkCenterJobTrackingDetail objects to process</param>
        /// <returns>List of WorkCenterJobTrackingDetailSO objects</returns>
        public List<WorkCenterJobTrackingDetailSO>
              ProcessManyWorkCenterJobTrackingDetailXML(List<WorkCenterJobTrackingDetailSO> items)
        {
            // This method has the same shape as the batch insert: SOs become entities, the whole
            // list goes to the controller in one call, and each returned entity becomes a new SO.
            List<WorkCenterJobTrackingDetailSO> _sos = new List<WorkCenterJobTrackingDetailSO>();

            try
            {
                List<WorkCenterJobTrackingDetail> _bes = new List<WorkCenterJobTrackingDetail>();

                foreach (WorkCenterJobTrackingDetailSO _assetClientContactToReportSO in items)
                {
                    // Translate
                    WorkCenterJobTrackingDetail _assetClientContactToReportBE =
                                            new WorkCenterJobTrackingDetail();
                    TranslateWorkCenterJobTrackingDetailServiceObjectToBusinessEntity(_assetClientContactToReportSO, ref _assetClientContactToReportBE);

                    // Add to List
                    _bes.Add(_assetClientContactToReportBE);
                }

                // All entities are sent to the controller's XML processing in a single call. The
                // mapping below does not match returned items to inputs; it simply converts
                // whatever comes back, in order.
                List<WorkCenterJobTrackingDetail> _retValues = new
                               WorkCenterJobTrackingDetailDataController().ProcessManyWorkCenterJobTrackingDetailXML(_bes);

                foreach (WorkCenterJobTrackingDetail _assetClientContactToReportBE in _retValues)
                {
                    // Translate
                    WorkCenterJobTrackingDetailSO _assetClientContactToReportSO =
                                                new WorkCenterJobTrackingDetailSO();
                    TranslateWorkCenterJobTrackingDetailBusinessEntityToServiceObject(_assetClientContactToReportBE, ref _assetClientContactToReportSO);

                    // Add to List
                    _sos.Add(_assetClientContactToReportSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _sos;
        }


        #endregion

        #region Translation
        /// <summary>
        /// Translates WorkCenterJobTrackingDetail Business Entity to Service Object
        /// </summary>
        /// <param name="_objBE">An object of type WorkCenterJobTrackingDetail</param>
        /// <param name="_objSO">An output object of type WorkCenterJobTrackingDetailSO</param>
        private void TranslateWorkCenterJobTrackingDetailBusinessEntityToServiceObject(
                 WorkCenterJobTrackingDetail _objBE, ref WorkCenterJobTrackingDetailSO _objSO)
        {
            // If either side is null, nothing is copied and the target keeps its current values,
            // which is why null controller results turn into default SOs. The ref is never used to
            // swap in a new object; fields are written onto the instance the caller already holds.
            if (_objBE != null && _objSO != null)
            {
                // The nine fields are copied one by one. A field added to both types must be added
                // here and in the reverse translator, or it will be silently dropped in that
                // direction.
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkCenterJobTrackingDetailID =
                               _objBE.WorkCenterJobTrackingDetailID;
                _objSO.WorkCenterJobTrackingID = _objBE.WorkCenterJobTrackingID;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.IsValid = _objBE.IsValid;
                _objSO.Flags = _objBE.Flags;
                _objSO.UpdatedOn = _objBE.UpdatedOn;
                _objSO.UpdatedBy = _objBE.UpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Translates WorkCenterJobTrackingDetail Service Object to Business Entity
        /// </summary>
        /// <param name="_objSO">An object of type WorkCenterJobTrackingDetailSO</param>
        /// <param name="_objBE">An output object of type WorkCenterJobTrackingDetail</param>
        private void TranslateWorkCenterJobTrackingDetailServiceObjectToBusinessEntity(
                WorkCenterJobTrackingDetailSO _objSO, ref WorkCenterJobTrackingDetail _objBE)
        {

            // This mirrors the translator above and has the same null guard. A null SO leaves the
            // new entity at its defaults, which is how null list items become blank entities in
            // the batch methods.
            if (_objBE != null && _objSO != null)
            {
                // The field list matches the other direction exactly, so converting an SO to an
                // entity and back keeps all nine values.
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkCenterJobTrackingDetailID =
                                   _objSO.WorkCenterJobTrackingDetailID;
                _objBE.WorkCenterJobTrackingID = _objSO.WorkCenterJobTrackingID;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.IsValid = _objSO.IsValid;
                _objBE.Flags = _objSO.Flags;
                _objBE.UpdatedOn = _objSO.UpdatedOn;
                _objBE.UpdatedBy = _objSO.UpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
