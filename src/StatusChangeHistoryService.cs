/*
 * Exposes create, read, update, delete and search operations for status change history records by
 * converting between StatusChangeHistorySO service objects and StatusChangeHistory business
 * entities. Each call hands the work to a new StatusChangeHistoryDataController. Reads copy each
 * returned entity into a new service object. Writes copy the incoming service objects into new
 * entities first. The two private Translate methods hold the field mapping that every operation
 * uses, so a field added to either type must be added to both. Every public method logs any
 * exception with BVLogger and rethrows it.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
	/// <summary>
	/// Holds no fields; every method builds its own data controller, so no state carries from one
	/// call to the next.
	/// </summary>
	public class StatusChangeHistoryService
	{
        #region StatusChangeHistory CRUD

		#region READ

		/// <summary>
		/// If the controller yields null, the translate step copies nothing and the caller receives
		/// the empty object created below instead of null. A missing row therefore cannot be
		/// detected by testing the result for null.
		/// </summary>
		public StatusChangeHistorySO GetStatusChangeHistoryByStatusChangeHistoryID(int id)
		{
			StatusChangeHistorySO returnVal = new StatusChangeHistorySO();
            try
            {
                StatusChangeHistory objBE = (new StatusChangeHistoryDataController().GetOne(id));
                TranslateStatusChangeHistoryBusinessEntityToServiceObject(objBE, ref returnVal);
            }
            catch (Exception ex)
            {
                // A bare throw after logging rethrows the original exception with its stack trace
                // intact, so callers see the same failure the controller raised.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StatusChangeHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
			return returnVal;
		}

		#endregion

		#region READMANY
		/// <summary>
		/// The output follows the order and count of the list the controller returns. A null entry
		/// in that list becomes an empty service object rather than being dropped.
		/// </summary>
		public List<StatusChangeHistorySO> GetManyStatusChangeHistory(List<int> id)
		{
            List<StatusChangeHistorySO> returnVal = new List<StatusChangeHistorySO>();
            try
            {
                List<StatusChangeHistory> objBE = (new StatusChangeHistoryDataController().GetMany(id));
                foreach (StatusChangeHistory b in objBE)
                {
                    StatusChangeHistorySO temp = new StatusChangeHistorySO();
                    TranslateStatusChangeHistoryBusinessEntityToServiceObject(b, ref temp);
                    returnVal.Add(temp);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StatusChangeHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnVal;
		}
		#endregion

		#region READALL
		/// <summary>
		/// Same conversion loop as GetManyStatusChangeHistory, applied to every row the controller
		/// returns; an empty result gives an empty list.
		/// </summary>
		public List<StatusChangeHistorySO> GetAllStatusChangeHistory()
		{
            List<StatusChangeHistorySO> returnVal = new List<StatusChangeHistorySO>();
            try
            {
                List<StatusChangeHistory> objBE = (new StatusChangeHistoryDataController().GetAll());
                foreach (StatusChangeHistory b in objBE)
                {
                    StatusChangeHistorySO temp = new StatusChangeHistorySO();
                    TranslateStatusChangeHistoryBusinessEntityToServiceObject(b, ref temp);
                    returnVal.Add(temp);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StatusChangeHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnVal;
		}
		#endregion
		

		#region CREATE

		/// <summary>
		/// Returns the very object passed in, changed in place, not a new one. For example, an
		/// object sent with StatusChangeHistoryID 0 comes back as the same reference, carrying the
		/// ID from the entity that InsertOne returns.
		/// </summary>
		public StatusChangeHistorySO InsertStatusChangeHistory(StatusChangeHistorySO StatusChangeHistory)
		{
            try
            {
                StatusChangeHistory inObj = new StatusChangeHistory();
                TranslateStatusChangeHistoryServiceObjectToBusinessEntity(StatusChangeHistory, ref inObj);

                StatusChangeHistory returnObj = (new StatusChangeHistoryDataController().InsertOne(inObj));
                // Only the ID is taken from returnObj; every other field keeps the value the
                // caller sent.
                StatusChangeHistory.StatusChangeHistoryID = returnObj.StatusChangeHistoryID;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StatusChangeHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return StatusChangeHistory;
		}
		#endregion

		#region CREATEMANY
		/// <summary>
		/// Unlike the single insert, this builds new service objects from the entities that
		/// InsertMany returns and leaves the caller's objects untouched. Read the stored IDs from
		/// the result, not the input. A null input item adds a blank entity to the batch.
		/// </summary>
		public List<StatusChangeHistorySO> InsertManyStatusChangeHistory(List<StatusChangeHistorySO> StatusChangeHistory)
		{
            List<StatusChangeHistorySO> returnVal = new List<StatusChangeHistorySO>();
            try
            {
                List<StatusChangeHistory> inObj = new List<StatusChangeHistory>();
                foreach (StatusChangeHistorySO b in StatusChangeHistory)
                {
                    StatusChangeHistory temp = new StatusChangeHistory();
                    TranslateStatusChangeHistoryServiceObjectToBusinessEntity(b, ref temp);
                    inObj.Add(temp);
                }

                List<StatusChangeHistory> objBE = (new StatusChangeHistoryDataController().InsertMany(inObj));
                foreach (StatusChangeHistory b in objBE)
                {
                    StatusChangeHistorySO temp = new StatusChangeHistorySO();
                    TranslateStatusChangeHistoryBusinessEntityToServiceObject(b, ref temp);
                    returnVal.Add(temp);
                }

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StatusChangeHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnVal;
		}
		#endregion

		#region UPDATE

		/// <summary>
		/// Every mapped field, including the ID, goes to UpdateOne. Fields left unset on the
		/// service object are sent with their default values, not skipped.
		/// </summary>
		public void UpdateStatusChangeHistory(StatusChangeHistorySO StatusChangeHistory)
		{
            try
            {
                StatusChangeHistory objBE = new StatusChangeHistory();
                TranslateStatusChangeHistoryServiceObjectToBusinessEntity(StatusChangeHistory, ref objBE);
                new StatusChangeHistoryDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StatusChangeHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
		}


		#endregion

		#region UPDATEMANY
		/// <summary>
		/// The whole list is converted before the single UpdateMany call. A null list throws inside
		/// the loop, and that exception is logged and rethrown before the controller is reached.
		/// </summary>
		public void UpdateManyStatusChangeHistory(List<StatusChangeHistorySO> StatusChangeHistory)
		{
            try
            {
                List<StatusChangeHistory> objBE = new List<StatusChangeHistory>();
                foreach (StatusChangeHistorySO b in StatusChangeHistory)
                {
                    StatusChangeHistory temp = new StatusChangeHistory();
                    TranslateStatusChangeHistoryServiceObjectToBusinessEntity(b, ref temp);
                    objBE.Add(temp);
                }
                new StatusChangeHistoryDataController().UpdateMany(objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StatusChangeHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
		}
		#endregion

		#region DELETE

		/// <summary>
		/// The complete translated record is passed to DeleteOne, not just its ID.
		/// </summary>
		public void DeleteStatusChangeHistory(StatusChangeHistorySO StatusChangeHistory)
		{
            try
            {
                StatusChangeHistory objBE = new StatusChangeHistory();
                TranslateStatusChangeHistoryServiceObjectToBusinessEntity(StatusChangeHistory, ref objBE);
                new StatusChangeHistoryDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StatusChangeHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
		}
		#endregion

		#region DELETEMANY
		/// <summary>
		/// Mirrors UpdateManyStatusChangeHistory: one entity per input item, then a single
		/// DeleteMany call with the whole batch.
		/// </summary>
		public void DeleteManyStatusChangeHistory(List<StatusChangeHistorySO> StatusChangeHistory)
		{
            try
            {
                List<StatusChangeHistory> objBE = new List<StatusChangeHistory>();
                foreach (StatusChangeHistorySO b in StatusChangeHistory)
                {
                    StatusChangeHistory temp = new StatusChangeHistory();
                    TranslateStatusChangeHistoryServiceObjectToBusinessEntity(b, ref temp);
                    objBE.Add(temp);
                }
                new StatusChangeHistoryDataController().DeleteMany(objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StatusChangeHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
		}
		#endregion

		#region SEARCH
		
		/// <summary>
		/// The search parameter goes to the controller unchanged. The return sits inside the try,
		/// so errors raised while converting the matches are logged as well.
		/// </summary>
		public List<StatusChangeHistorySO> StatusChangeHistorySearch(WCFSearchParameter parameter)
		{
			try{

				List<StatusChangeHistorySO> returnVal = new List<StatusChangeHistorySO>();
                List<StatusChangeHistory> objBE = (new StatusChangeHistoryDataController().Search(parameter));
				foreach(StatusChangeHistory b in objBE){
					StatusChangeHistorySO temp = new StatusChangeHistorySO();
					TranslateStatusChangeHistoryBusinessEntityToServiceObject(b, ref temp);
					returnVal.Add(temp);
				}
				return returnVal;
			}
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StatusChangeHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
		}
		#endregion

		#endregion


		#region TranslateMethods
		/// <summary>
		/// Fills the existing service object field by field and never replaces the reference, so
		/// the caller's variable still points at the object it created.
		/// </summary>
		private void TranslateStatusChangeHistoryBusinessEntityToServiceObject(StatusChangeHistory _objBE, ref StatusChangeHistorySO _objSO)
		{
			// When either side is null nothing is copied and no exception is raised, leaving the
			// target at whatever values it already held.
			if(_objBE != null  &&  _objSO != null)
			{
				_objSO.RCount = _objBE.RCount;
				_objSO.StatusChangeHistoryID = _objBE.StatusChangeHistoryID;
				_objSO.TableName = _objBE.TableName;
				_objSO.RecordID = _objBE.RecordID;
				_objSO.FieldName = _objBE.FieldName;
				_objSO.OldStatusID = _objBE.OldStatusID;
				_objSO.NewStatusID = _objBE.NewStatusID;
				_objSO.ActionedBy = _objBE.ActionedBy;
				_objSO.ActionedOn = _objBE.ActionedOn;
				
			}
		}
		/// <summary>
		/// Reverse mapping used by every write path. The ID travels with the other fields, so
		/// updates and deletes receive whatever StatusChangeHistoryID the caller supplied.
		/// </summary>
		private void TranslateStatusChangeHistoryServiceObjectToBusinessEntity(StatusChangeHistorySO _objSO, ref StatusChangeHistory _objBE)
		{
			if(_objBE != null  &&  _objSO != null)
			{
				_objBE.RCount = _objSO.RCount;
				_objBE.StatusChangeHistoryID = _objSO.StatusChangeHistoryID;
				_objBE.TableName = _objSO.TableName;
				_objBE.RecordID = _objSO.RecordID;
				_objBE.FieldName = _objSO.FieldName;
				_objBE.OldStatusID = _objSO.OldStatusID;
				_objBE.NewStatusID = _objSO.NewStatusID;
				_objBE.ActionedBy = _objSO.ActionedBy;
				_objBE.ActionedOn = _objSO.ActionedOn;
				
			}
		}
		#endregion

	}

}
