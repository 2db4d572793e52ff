/*
 * Exposes create, read, update, delete, search and batch processing for
 * asset-client-contact-to-report records by converting between service objects and data-layer
 * entities. Every public method builds a fresh data controller for its single call, so the class
 * holds no state and its calls can come in any order. Writes turn service objects into entities,
 * pass them to the controller, and for inserts and processing convert the controller's results
 * back. Reads go the other way through the same pair of private translators. Failures are logged
 * with one fixed message and then rethrown unchanged.
 */
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls; each call gets its own
    /// controller.
    /// </summary>
    public class AssetClientContactToReportService
    {
        //Single Record fetch
        public AssetClientContactToReportSO GetAssetClientContactToReportByAssetClientContactToReportID(int id)
        {
            // Created before the try so there is always an object to return: if the controller
            // hands back null, the translator skips the copy and the caller gets a
            // default-constructed object, not null.
            AssetClientContactToReportSO objSO = new AssetClientContactToReportSO();
            try
            {
                // The id goes to the controller as given; this method does no range or existence
                // check of its own.
                DAL.BusinessEntities.AssetClientContactToReport objBE = new DAL.BusinessLogic.AssetClientContactToReportDataController().GetOne(id);
                TranslateAssetClientContactToReportBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // The same literal message is logged by every method here, so the exception itself
                // is what tells which operation failed.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace, so callers
                // still see the data-layer failure after it is logged.
                throw;
            }
            return objSO;
        }

        //Multiple Record fetch
        public List<AssetClientContactToReportSO> GetManyAssetClientContactToReport(List<int> id)
        {
            // The result keeps the controller's order and count; an empty id list gives an empty
            // list only if the controller returns one.
            List<AssetClientContactToReportSO> objSO = new List<AssetClientContactToReportSO>();
            try
            {
                List<DAL.BusinessEntities.AssetClientContactToReport> objBE = new DAL.BusinessLogic.AssetClientContactToReportDataController().GetMany(id);
                // Each entity gets its own new service object; a null entry in the controller's
                // list becomes a default-constructed object because the translator ignores nulls.
                foreach (DAL.BusinessEntities.AssetClientContactToReport item in objBE)
                {
                    AssetClientContactToReportSO objSOnew = new AssetClientContactToReportSO();
                    TranslateAssetClientContactToReportBusinessEntityToServiceObject(item, ref objSOnew);
                    objSO.Add(objSOnew);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }

        //All Records fetch
        public List<AssetClientContactToReportSO> GetAllAssetClientContactToReport()
        {
            List<AssetClientContactToReportSO> objSO = new List<AssetClientContactToReportSO>();
            try
            {
                // Loads every record in one call and converts them one by one, so memory grows
                // with the table size.
                List<DAL.BusinessEntities.AssetClientContactToReport> objBE = new DAL.BusinessLogic.AssetClientContactToReportDataController().GetAll();
                foreach (DAL.BusinessEntities.AssetClientContactToReport item in objBE)
                {
                    AssetClientContactToReportSO objSOnew = new AssetClientContactToReportSO();
                    TranslateAssetClientContactToReportBusinessEntityToServiceObject(item, ref objSOnew);
                    objSO.Add(objSOnew);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
		
		
		

        //Insert Record
        public AssetClientContactToReportSO InsertAssetClientContactToReport(AssetClientContactToReportSO AssetClientContactToReport)
        {
            try
            {
                // A new entity is filled from the caller's object rather than reused, so the data
                // layer never holds a reference to the service object.
                DAL.BusinessEntities.AssetClientContactToReport objBE = new DAL.BusinessEntities.AssetClientContactToReport();
                TranslateAssetClientContactToReportServiceObjectToBusinessEntity(AssetClientContactToReport, ref objBE);
                // The controller's returned entity replaces the local one; only what it returns is
                // read afterwards.
                objBE = new DAL.BusinessLogic.AssetClientContactToReportDataController().InsertOne(objBE);
                // Only the creation audit fields and the new key are copied back; any other value
                // the data layer sets on insert does not reach the caller.
                AssetClientContactToReport.CreatedBy = objBE.CreatedBy;
                AssetClientContactToReport.CreatedOn = objBE.CreatedOn;
                AssetClientContactToReport.AssetClientContactToReportID = objBE.AssetClientContactToReportID;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The caller's own instance is returned, now changed in place: for example, a record
            // sent with ID 0 comes back as the same object carrying the ID the controller
            // assigned.
            return AssetClientContactToReport;
        }

        //Insert Multiple Records
        public List<AssetClientContactToReportSO> InsertManyAssetClientContactToReport(List<AssetClientContactToReportSO> AssetClientContactToReport)
        {
            // Unlike the single insert, the results here are new objects, and the caller's input
            // list and its items are left unchanged.
            List<AssetClientContactToReportSO> objSO = new List<AssetClientContactToReportSO>();
            try
            {
                // All items are converted before any database call, so the whole list goes to the
                // controller in one batch.
                List<DAL.BusinessEntities.AssetClientContactToReport> objBEs = new List<DAL.BusinessEntities.AssetClientContactToReport>();
                foreach (AssetClientContactToReportSO item in AssetClientContactToReport)
                {
                    DAL.BusinessEntities.AssetClientContactToReport objBE = new DAL.BusinessEntities.AssetClientContactToReport();
                    TranslateAssetClientContactToReportServiceObjectToBusinessEntity(item, ref objBE);
                    objBEs.Add(objBE);
                }
                // The returned list, not the input list, decides what comes back, so its count and
                // order are whatever the controller produces.
                List<DAL.BusinessEntities.AssetClientContactToReport> objBE1 = new DAL.BusinessLogic.AssetClientContactToReportDataController().InsertMany(objBEs);
                foreach (DAL.BusinessEntities.AssetClientContactToReport item in objBE1)
                {
                    AssetClientContactToReportSO objSOnew = new AssetClientContactToReportSO();
                    TranslateAssetClientContactToReportBusinessEntityToServiceObject(item, ref objSOnew);
                    objSO.Add(objSOnew);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Returned outside the try; an exception skips this return, and the caller gets no
            // partial list.
            return objSO;
        }

        //Update single Record
        public void UpdateAssetClientContactToReport(AssetClientContactToReportSO AssetClientContactToReport)
        {
            try
            {
                DAL.BusinessEntities.AssetClientContactToReport objBE = new DAL.BusinessEntities.AssetClientContactToReport();
                // The full object is converted, audit and flag fields included, so whatever the
                // caller sets on them is passed to the controller.
                TranslateAssetClientContactToReportServiceObjectToBusinessEntity(AssetClientContactToReport, ref objBE);
                // Nothing is sent back, so changes the controller makes, such as update audit
                // values, are not visible to the caller.
                new DAL.BusinessLogic.AssetClientContactToReportDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //Update Multiple Records
        public void UpdateManyAssetClientContactToReport(List<AssetClientContactToReportSO> AssetClientContactToReport)
        {
            try
            {
                // Builds the entities first and then makes one UpdateMany call; an exception
                // during conversion means the controller is never called.
                List<DAL.BusinessEntities.AssetClientContactToReport> objBEs = new List<DAL.BusinessEntities.AssetClientContactToReport>();
                foreach (AssetClientContactToReportSO item in AssetClientContactToReport)
                {
                    DAL.BusinessEntities.AssetClientContactToReport objBE = new DAL.BusinessEntities.AssetClientContactToReport();
                    TranslateAssetClientContactToReportServiceObjectToBusinessEntity(item, ref objBE);
                    objBEs.Add(objBE);
                }
                new DAL.BusinessLogic.AssetClientContactToReportDataController().UpdateMany(objBEs);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //Delete single Record
        public void DeleteAssetClientContactToReport(AssetClientContactToReportSO AssetClientContactToReport)
        {
            try
            {
                DAL.BusinessEntities.AssetClientContactToReport objBE = new DAL.BusinessEntities.AssetClientContactToReport();
                // The whole record is converted even for a delete, so the controller gets every
                // field and not only the key.
                TranslateAssetClientContactToReportServiceObjectToBusinessEntity(AssetClientContactToReport, ref objBE);
                new DAL.BusinessLogic.AssetClientContactToReportDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //Delete Multiple Records
        public void DeleteManyAssetClientContactToReport(List<AssetClientContactToReportSO> AssetClientContactToReport)
        {
            try
            {
                List<DAL.BusinessEntities.AssetClientContactToReport> objBEs = new List<DAL.BusinessEntities.AssetClientContactToReport>();
                foreach (AssetClientContactToReportSO item in AssetClientContactToReport)
                {
                    DAL.BusinessEntities.AssetClientContactToReport objBE = new DAL.BusinessEntities.AssetClientContactToReport();
                    TranslateAssetClientContactToReportServiceObjectToBusinessEntity(item, ref objBE);
                    objBEs.Add(objBE);
                }
                // Sends the full batch in one call; an empty input list is still passed on to the
                // controller.
                new DAL.BusinessLogic.AssetClientContactToReportDataController().DeleteMany(objBEs);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //Search
        public List<AssetClientContactToReportSO> AssetClientContactToReportSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Here the list is created inside the try, so a failure before the return leaves
                // nothing for the caller.
                List<AssetClientContactToReportSO> objSO = new List<AssetClientContactToReportSO>();

                // Filtering is left entirely to the controller and the parameter object; this
                // method only converts the matches.
                List<DAL.BusinessEntities.AssetClientContactToReport> objBE = new DAL.BusinessLogic.AssetClientContactToReportDataController().Search(parameter);
                foreach (DAL.BusinessEntities.AssetClientContactToReport item in objBE)
                {
                    AssetClientContactToReportSO objSOnew = new AssetClientContactToReportSO();
                    TranslateAssetClientContactToReportBusinessEntityToServiceObject(item, ref objSOnew);
                    objSO.Add(objSOnew);
                }
                return objSO;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the batch insert pattern: convert every item, make one controller call, and
        /// convert what comes back into new objects.
        /// </summary>
        public List<AssetClientContactToReportSO> ProcessManyAssetClientContactToReportXML(List<AssetClientContactToReportSO> assetClientContactToReports)
        {
            List<AssetClientContactToReportSO> objSO = new List<AssetClientContactToReportSO>();
            try
            {
                List<DAL.BusinessEntities.AssetClientContactToReport> objBEs = new List<DAL.BusinessEntities.AssetClientContactToReport>();
                foreach (AssetClientContactToReportSO item in assetClientContactToReports)
                {
                    DAL.BusinessEntities.AssetClientContactToReport objBE = new DAL.BusinessEntities.AssetClientContactToReport();
                    TranslateAssetClientContactToReportServiceObjectToBusinessEntity(item, ref objBE);
                    objBEs.Add(objBE);
                }
                // What the controller returns can differ in size and order from the input, and the
                // method returns that list as it is.
                List<DAL.BusinessEntities.AssetClientContactToReport> objBE1 = new DAL.BusinessLogic.AssetClientContactToReportDataController().ProcessManyAssetClientContactToReportXML(objBEs);
                foreach (DAL.BusinessEntities.AssetClientContactToReport item in objBE1)
                {
                    AssetClientContactToReportSO objSOnew = new AssetClientContactToReportSO();
                    TranslateAssetClientContactToReportBusinessEntityToServiceObject(item, ref objSOnew);
                    objSO.Add(objSOnew);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
		

        // DTO Converter
        private void TranslateAssetClientContactToReportBusinessEntityToServiceObject(DAL.BusinessEntities.AssetClientContactToReport _objBE, ref AssetClientContactToReportSO _objSO)
        {
            // A null on either side makes the call do nothing, so the target keeps its default
            // values and no exception is raised.
            if (_objBE != null && _objSO != null)
            {
                // The copy is field by field: a property added to both types but not listed here
                // is dropped on the way to the service object.
                _objSO.RCount = _objBE.RCount;
                _objSO.AssetClientContactToReportID = _objBE.AssetClientContactToReportID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.ClientContactID = _objBE.ClientContactID;
                _objSO.ReportID = _objBE.ReportID;
                _objSO.SequenceNo = _objBE.SequenceNo;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        // DTO Converter
        private void TranslateAssetClientContactToReportServiceObjectToBusinessEntity(AssetClientContactToReportSO _objSO, ref DAL.BusinessEntities.AssetClientContactToReport _objBE)
        {
            // Mirrors the entity-to-service translator; when a field is added, both translators
            // need the line, or it round-trips in one direction only.
            if (_objBE != null && _objSO != null)
            {
                // The record count is copied in both directions as well, so it travels with every
                // converted object, writes included.
                _objBE.RCount = _objSO.RCount;
                _objBE.AssetClientContactToReportID = _objSO.AssetClientContactToReportID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.ClientContactID = _objSO.ClientContactID;
                _objBE.ReportID = _objSO.ReportID;
                _objBE.SequenceNo = _objSO.SequenceNo;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                // Creation audit values are taken from the caller, so on insert the controller's
                // returned values decide what the caller finally sees.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

    }
}
