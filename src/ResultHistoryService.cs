/*
 * Moves result history records between the service-object shape callers use and the
 * business-entity shape the data controller uses. Read methods fetch entities from a fresh
 * ResultHistoryDataController and copy them field by field into service objects. Write methods do
 * the reverse mapping before handing entities to the controller. The two translate helpers at the
 * bottom are the only place fields are copied, so a new field has to be added to both.
 * GetResultHistory and SaveResultHistory skip the controller and send stored-procedure text
 * through CommonService. No state is kept between calls, and each public method builds its own
 * controller or CommonService.
 */
using System;
using System.Collections.Generic;
using BU = BraveNor.LIMS.DAL.BusinessEntities;
using BSO = BraveNor.LIMS.ServiceObjects;
using BLL = BraveNor.LIMS.DAL.BusinessLogic;
using BUEns = BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Declares no fields, so an instance carries no state and can be created per call.
    /// </summary>
    public class ResultHistoryService
    {
        /// <summary>
        /// Get ResultHistory Details
        /// </summary>
        /// <param name="id">ResultHistory Identifier</param>
        public BSO.ResultHistorySO GetResultHistoryByResultID(long id)
        {
            //Get ResultHistory Details
            BSO.ResultHistorySO _objResultHistorySO = new BSO.ResultHistorySO();
            // The object is created before the try, so if GetOne returns null the translate step
            // copies nothing and the caller gets a blank ResultHistorySO rather than null.
            try
            {
                // A controller is built for this one call, and its entity goes through the same
                // mapping helper the list methods below use.
                BU.ResultHistory objResultHistoryBE = new BLL.ResultHistoryDataController().GetOne(id);
                
                //Map BE and SO
                TranslateResultHistoryBusinessEntityToServiceObject(objResultHistoryBE, ref _objResultHistorySO);
            }
            catch (Exception ex)
            {
                // The log call runs before the rethrow, so a failure is recorded here even if an
                // outer layer catches it.
                BVLogger.LogException("Error in OblavanServiceLibrary ResultHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace, so callers
                // still see the failure after it has been logged.
                throw;
            }

            return _objResultHistorySO;
        }

        /// <summary>
        /// Get ResultHistory Details
        /// </summary>
        /// <param name="id">ResultHistory Identifier</param>
        public List<BSO.ResultHistorySO> GetManyResultHistory(List<long> id)
        {
            //Get ResultHistory Details
            List<BSO.ResultHistorySO> Lst_objResultHistorySO = new List<BSO.ResultHistorySO>();
            try
            {
                // The whole id list goes to GetMany in one call, and the output follows whatever
                // order GetMany yields rather than the order of the input ids.
                foreach (BU.ResultHistory objResultHistoryBE in new BLL.ResultHistoryDataController().GetMany(id))
                {
                    // A new object is needed for each row; reusing one would make every list entry
                    // the same instance holding the last row's values.
                    BSO.ResultHistorySO _objResultHistorySO = new BSO.ResultHistorySO();

                //Map BE and SO
                    TranslateResultHistoryBusinessEntityToServiceObject(objResultHistoryBE, ref _objResultHistorySO);

                    Lst_objResultHistorySO.Add(_objResultHistorySO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // When GetMany yields no rows the caller gets an empty list, not null.
            return Lst_objResultHistorySO;
        }

        /// <summary>
        /// Get All ResultHistory
        /// </summary>
        public List<BSO.ResultHistorySO> GetAllResultHistory()
        {
            //Get ResultHistory Details
            List<BSO.ResultHistorySO> Lst_objResultHistorySO = new List<BSO.ResultHistorySO>();
            try
            {
                // GetAll is called with no filter, so this list grows with everything the
                // controller returns.
                foreach (BU.ResultHistory objResultHistoryBE in new BLL.ResultHistoryDataController().GetAll())
                {
                    // As in GetManyResultHistory, each row needs its own service object.
                    BSO.ResultHistorySO _objResultHistorySO = new BSO.ResultHistorySO();

                //Map BE and SO
                    TranslateResultHistoryBusinessEntityToServiceObject(objResultHistoryBE, ref _objResultHistorySO);

                    Lst_objResultHistorySO.Add(_objResultHistorySO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return Lst_objResultHistorySO;
        }

        /// <summary>
        /// Create a new ResultHistory
        /// </summary>
        /// <param name="ResultHistory">ResultHistory SO</param>
        public BSO.ResultHistorySO InsertResultHistory(BSO.ResultHistorySO ResultHistory)
            {
            try
            {
                //Map BE and SO
                BU.ResultHistory objResultHistoryBE = new BU.ResultHistory();
                // Copies the caller's fields onto a new entity; if ResultHistory is null the
                // helper copies nothing and an empty entity reaches InsertOne.
                TranslateResultHistoryServiceObjectToBusinessEntity(ResultHistory, ref objResultHistoryBE);
                
                //Call DAL method
                BLL.ResultHistoryDataController objResultHistoryDataController = new BLL.ResultHistoryDataController();
                objResultHistoryDataController.InsertOne(objResultHistoryBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // The caller's object is returned as passed in. The entity given to InsertOne is never
            // mapped back, so nothing set on it during the insert reaches the caller.
            return ResultHistory;
        }

        /// <summary>
        /// Call BussinessLogic method to Insert a ResultHistory Details
        /// </summary>
        /// <param name="ResultHistory">ResultHistorySO ResultHistory</param>
        public List<BSO.ResultHistorySO> InsertManyResultHistory(List<BSO.ResultHistorySO> ResultHistory)
        {
            List<BSO.ResultHistorySO> Lst_objResultHistorySO = new List<BSO.ResultHistorySO>();
            try
            {
                // Every item is mapped before InsertMany is called once with the whole list. A
                // failure in any mapping throws before the controller is reached.
                List<BU.ResultHistory> Lst_objResultHistoryBE = new List<BU.ResultHistory>();

                foreach (BSO.ResultHistorySO ResultHistorySO in ResultHistory)
                {
                    BU.ResultHistory objResultHistoryBE = new BU.ResultHistory();

                    //Map BE and SO
                    TranslateResultHistoryServiceObjectToBusinessEntity(ResultHistorySO, ref objResultHistoryBE);

                    Lst_objResultHistoryBE.Add(objResultHistoryBE);
                }

                //Call DAL method
                BLL.ResultHistoryDataController objResultHistoryDataController = new BLL.ResultHistoryDataController();
                // Unlike the single insert, the result is built from what InsertMany returns, so
                // values on the returned entities are copied back to the caller.
                List<BU.ResultHistory> objResultHistoryBEout = objResultHistoryDataController.InsertMany(Lst_objResultHistoryBE);

                foreach (BU.ResultHistory objResultHistoryinBE in objResultHistoryBEout)
                {
                    // A new service object per returned entity keeps the output list entries
                    // distinct.
                    BSO.ResultHistorySO _objResultHistorySO = new BSO.ResultHistorySO();

                    //Map BE and SO
                    TranslateResultHistoryBusinessEntityToServiceObject(objResultHistoryinBE, ref _objResultHistorySO);

                    Lst_objResultHistorySO.Add(_objResultHistorySO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return Lst_objResultHistorySO;
        }

        /// <summary>
        /// Call BussinessLogic method to Update a ResultHistory Details
        /// </summary>
        /// <param name="ResultHistory">ResultHistorySO ResultHistory</param>
        public void UpdateResultHistory(BSO.ResultHistorySO ResultHistory)
        {
            try
            {
                // The entity starts fresh from the BU.ResultHistory constructor, so any property
                // the helper does not copy goes to UpdateOne with whatever the constructor sets.
                BU.ResultHistory objResultHistoryBE = new BU.ResultHistory();

                //Map BE and SO
                TranslateResultHistoryServiceObjectToBusinessEntity(ResultHistory, ref objResultHistoryBE);

                //Call DAL method
                BLL.ResultHistoryDataController objResultHistoryDataController = new BLL.ResultHistoryDataController();
                // UpdateOne receives the whole mapped entity, and the method returns nothing, so
                // callers learn of failure only through the rethrown exception.
                objResultHistoryDataController.UpdateOne(objResultHistoryBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Call BussinessLogic method to Update a ResultHistory Details
        /// </summary>
        /// <param name="ResultHistory">ResultHistorySO ResultHistory</param>
        public void UpdateManyResultHistory(List<BSO.ResultHistorySO> ResultHistory)
        {
            try
            {
                // Entities are collected first so that UpdateMany is called once with the full
                // list.
                List<BU.ResultHistory> Lst_objResultHistoryBE = new List<BU.ResultHistory>();

                foreach (BSO.ResultHistorySO ResultHistorySO in ResultHistory)
                {
                    BU.ResultHistory objResultHistoryBE = new BU.ResultHistory();

                //Map BE and SO
                TranslateResultHistoryServiceObjectToBusinessEntity(ResultHistorySO, ref objResultHistoryBE);

                    Lst_objResultHistoryBE.Add(objResultHistoryBE);
                }
                
                // The controller is used for this single call only and is not kept.
                new BLL.ResultHistoryDataController().UpdateMany(Lst_objResultHistoryBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Call BussinessLogic method to Delete a ResultHistory Details
        /// </summary>
        /// <param name="ResultHistory">ResultHistorySO ResultHistory</param> 
        public void DeleteResultHistory(BSO.ResultHistorySO ResultHistory)
        {
            //Call DAL method to delete the ResultHistory
            try
            {
                //Map BE and SO
                BU.ResultHistory objResultHistoryBE = new BU.ResultHistory();
                // Delete maps the full service object, not just an identifier, so every copied
                // field reaches DeleteOne.
                TranslateResultHistoryServiceObjectToBusinessEntity(ResultHistory, ref objResultHistoryBE);
                
                //Call DAL method
                BLL.ResultHistoryDataController objResultHistoryDataController = new BLL.ResultHistoryDataController();
                // Nothing is returned; success is signalled only by the absence of an exception.
                objResultHistoryDataController.DeleteOne(objResultHistoryBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Call BussinessLogic method to Delete a ResultHistory Details
        /// </summary>
        /// <param name="ResultHistory">ResultHistorySO ResultHistory</param> 
        public void DeleteManyResultHistory(List<BSO.ResultHistorySO> ResultHistory)
        {
            //Call DAL method to delete the ResultHistory
            try
            {
                // As with the update, mapping finishes for all items before the single DeleteMany
                // call.
                List<BU.ResultHistory> Lst_objResultHistoryBE = new List<BU.ResultHistory>();

                foreach (BSO.ResultHistorySO ResultHistorySO in ResultHistory)
                {
                    BU.ResultHistory objResultHistoryBE = new BU.ResultHistory();

                    //Map BE and SO
                    TranslateResultHistoryServiceObjectToBusinessEntity(ResultHistorySO, ref objResultHistoryBE);

                    Lst_objResultHistoryBE.Add(objResultHistoryBE);
                }
                
                // DeleteMany receives entities in the same order as the input list.
                new BLL.ResultHistoryDataController().DeleteMany(Lst_objResultHistoryBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        ///  Insert ResultHistory deltas.
        /// </summary>
        /// <param name="auditId">Audit Id</param>
        /// <param name="xml">ResultHistory xml.</param>
        /// <param name="deltasOnly">Deltas only.</param>
        public void InsertResultHistoryDeltas(long auditId, string xml, bool deltasOnly)
        {
            try
            {
                //Call DAL method
                BLL.ResultHistoryDataController objResultHistoryDataController = new BLL.ResultHistoryDataController();
                // The audit id, xml text and flag pass through unchanged. No mapping happens here
                // and nothing is returned.
                objResultHistoryDataController.InsertResultHistoryDeltas(auditId, xml, deltasOnly);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Call BussinessLogic method to Search a ResultHistory
        /// </summary>
        /// <param name="parameter">BE Search Parameter</param>
        public List<BSO.ResultHistorySO> ResultHistorySearch(BSO.WCFSearchParameter parameter)
        {
            try
            {
                List<BSO.ResultHistorySO> Lst_objResultHistorySO = new List<BSO.ResultHistorySO>();
                // The search parameter goes to the controller's Search as given, and each entity
                // it yields is mapped in turn.
                foreach (BU.ResultHistory objResultHistoryBE in new BLL.ResultHistoryDataController().Search(parameter))
                {
                    BSO.ResultHistorySO objResultHistorySO = new BSO.ResultHistorySO();

                    //Map BE and SO
                    TranslateResultHistoryBusinessEntityToServiceObject(objResultHistoryBE, ref objResultHistorySO);

                    Lst_objResultHistorySO.Add(objResultHistorySO);
                }

                // The return sits inside the try, so the rethrow in the catch is the only other
                // way out.
                return Lst_objResultHistorySO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Search All ResultHistory values based on ResultID       
        /// </summary>        
        public List<BSO.ResultHistorySO> GetResultHistoryListByResultID(long resultId)
        {
            List<BSO.ResultHistorySO> Lst_objResultHistorySO = new List<BSO.ResultHistorySO>();
            try
            {
                // Unlike GetResultHistoryByResultID above, which maps the single record from
                // GetOne, this maps every record the controller's own GetResultHistoryByResultID
                // returns for the id.
                foreach (BU.ResultHistory objResultHistoryBE in new BLL.ResultHistoryDataController().GetResultHistoryByResultID(resultId))
                {
                    BSO.ResultHistorySO _objResultHistorySO = new BSO.ResultHistorySO();

                    //Map BE and SO
                    TranslateResultHistoryBusinessEntityToServiceObject(objResultHistoryBE, ref _objResultHistorySO);

                    Lst_objResultHistorySO.Add(_objResultHistorySO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // No matching rows gives an empty list, not null.
            return Lst_objResultHistorySO;
        }

        /// <summary>
        /// Get ResultHistory Details
        /// </summary>
        /// <param name="Key">Job sample element</param>
        public Dictionary<long, string> GetResultHistory(string Key)
        {
            // Maps audit id to formatted entry text. It stays empty when the search returns null
            // or no rows.
            Dictionary<long, string> lstResultHistory = new Dictionary<long, string>();

            // key and value fill the first two search slots as empty strings; only the query in
            // the third slot carries the request.
            string key = string.Empty;
            string value = string.Empty;

            // Column names requested from the result set. The loop below reads position 0 as the
            // audit id and position 1 as the entry, and never reads the third.
            string[] strCol = { "AuditId", "FormatedEntry", "OriginalUnitId" };

            // A null Key becomes an empty string, and each single quote is doubled so it stays
            // inside the quoted literal: a Key of ab'c yields @jobSampleElement = 'ab''c'.
            string query = "exec GetResultHistory @jobSampleElement = '" + (Key ?? string.Empty).Replace("'", "''") + "'";

            BSO.WCFSearchParameter objSearchParameterSO  = new BSO.WCFSearchParameter();
            objSearchParameterSO.SearchStrings                 = strCol;
            objSearchParameterSO.SearchObjects                 = new object[] { key, value, query };

            CommonService _objCommonService = new CommonService();
            // This method has no try/catch, so an exception from the search reaches the caller
            // without being logged by this class.
            List<BSO.ILSQLSO> pLstILSQLSO = _objCommonService.GenericSearchILSQL(objSearchParameterSO);

            // A null result list is treated the same as an empty one.
            if (pLstILSQLSO != null)
            {
                foreach (BSO.ILSQLSO _objILSQLSO in pLstILSQLSO)
                {
                    // Results is cast to List<object>, and a row holding another type throws
                    // InvalidCastException. When two rows share an audit id, the first row's entry
                    // is kept and later ones are skipped.
                    if (!lstResultHistory.ContainsKey(Convert.ToInt64(((List<object>)_objILSQLSO.Results)[0])))
                    {
                        // Convert.ToString turns a null entry into an empty string, so a stored
                        // value is never null.
                        lstResultHistory.Add(Convert.ToInt64(((List<object>)_objILSQLSO.Results)[0]), Convert.ToString(((List<object>)_objILSQLSO.Results)[1]));
                    }
                }
            }
            return lstResultHistory;
        }

        /// <summary>
        /// Save ResultHistory Details
        /// </summary>
        public void SaveResultHistory(long jobID, long AuditId)
        {
            string key = string.Empty;
            string value = string.Empty;
            // No result columns are requested, since nothing from this call is read.
            string[] strCol = new string[0];

            // Both ids are long values formatted with ToString, so only a number reaches the text:
            // jobID 15 and AuditId 7 give exec InsertResultHistory @JobId = 15 , @AuditId=7.
            string query = "exec InsertResultHistory @JobId = " + jobID.ToString() + " , @AuditId=" +  AuditId.ToString();

            BSO.WCFSearchParameter objSearchParameterSO = new BSO.WCFSearchParameter();
            objSearchParameterSO.SearchStrings = strCol;
            objSearchParameterSO.SearchObjects = new object[] { key, value, query };

            CommonService _objCommonService = new CommonService();
            // The returned list is discarded, and with no try/catch a failure propagates without
            // being logged here.
            _objCommonService.GenericSearchILSQL(objSearchParameterSO);
        }


        #region "TranslateBEtoSO"
        private void TranslateResultHistoryBusinessEntityToServiceObject(BU.ResultHistory _objBE, ref BSO.ResultHistorySO _objSO)
        {
            // If either object is null the method returns without copying. _objSO is filled in
            // place and never reassigned, so the caller keeps the same instance.
            if (_objBE != null && _objSO != null)
            {
                // The ten assignments below are the complete field mapping, and they must match
                // those in the reverse helper.
                _objSO.RCount = _objBE.RCount;
                _objSO.JobSampleElement = _objBE.JobSampleElement;
                _objSO.AuditId = _objBE.AuditId;
                _objSO.FormatedEntry = _objBE.FormatedEntry;
                _objSO.OriginalUnitId = _objBE.OriginalUnitId;
                _objSO.ResultID = _objBE.ResultID;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.Entry = _objBE.Entry;
                _objSO.Text = _objBE.Text;
            }
        }

        /// <summary>
        /// Mirrors the helper above field for field in the other direction. A field added to one
        /// must be added to the other, or it is lost on the round trip.
        /// </summary>
        private void TranslateResultHistoryServiceObjectToBusinessEntity(BSO.ResultHistorySO _objSO, ref BU.ResultHistory _objBE)
        {
            // Null on either side leaves the entity untouched, so callers pass on whatever the
            // constructor set.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.JobSampleElement = _objSO.JobSampleElement;
                _objBE.AuditId = _objSO.AuditId;
                _objBE.FormatedEntry = _objSO.FormatedEntry;
                _objBE.OriginalUnitId = _objSO.OriginalUnitId;
                _objBE.ResultID = _objSO.ResultID;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.Entry = _objSO.Entry;
                _objBE.Text = _objSO.Text;
            }
        }
        #endregion "TranslateBEtoSO"         
    }
}
