/*
 * Provides service operations for storage item caution records. These cover single and batch read,
 * insert, update and delete, plus a parameter search, a lookup by field values and a batch process
 * call. Each public method converts StorageItemCautionSO objects to or from StorageItemCaution
 * entities through the two private Translate methods. The entities go to a new
 * StorageItemCautionDataController per call. Any exception is logged through BVLogger and
 * rethrown. No state is shared between calls; the only coupling is the field mapping, which must
 * list the same ten fields in both directions.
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
	/// Holds no fields; each method creates its own data controller and works only on its arguments
	/// and the controller's results.
	/// </summary>
	public class StorageItemCautionService
	{
        #region StorageItemCaution CRUD

		#region READ

		/// <summary>
		/// If the controller returns null, the translate step copies nothing, and the caller
		/// receives this freshly created, empty object rather than null.
		/// </summary>
		public StorageItemCautionSO GetStorageItemCautionByStorageItemCautionID(int id)
		{
			StorageItemCautionSO returnVal = new StorageItemCautionSO();
            try
            {
                StorageItemCaution objBE = (new StorageItemCautionDataController().GetOne(id));
                TranslateStorageItemCautionBusinessEntityToServiceObject(objBE, ref returnVal);
            }
            catch (Exception ex)
            {
                // Logging then a bare throw keeps the original exception and stack trace for the
                // caller.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StorageItemCautionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
			return returnVal;
		}

		#endregion

		#region READMANY
		/// <summary>
		/// Results follow the order and count of the controller's list; a null entry there becomes
		/// an empty service object in the output.
		/// </summary>
		public List<StorageItemCautionSO> GetManyStorageItemCaution(List<int> id)
		{
            List<StorageItemCautionSO> returnVal = new List<StorageItemCautionSO>();
            try
            {
                List<StorageItemCaution> objBE = (new StorageItemCautionDataController().GetMany(id));
                foreach (StorageItemCaution b in objBE)
                {
                    StorageItemCautionSO temp = new StorageItemCautionSO();
                    TranslateStorageItemCautionBusinessEntityToServiceObject(b, ref temp);
                    returnVal.Add(temp);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StorageItemCautionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnVal;
		}
		#endregion

		#region READALL
		/// <summary>
		/// Converts every row the controller returns; an empty result produces an empty list, not
		/// null.
		/// </summary>
		public List<StorageItemCautionSO> GetAllStorageItemCaution()
		{
            List<StorageItemCautionSO> returnVal = new List<StorageItemCautionSO>();
            try
            {
                List<StorageItemCaution> objBE = (new StorageItemCautionDataController().GetAll());
                foreach (StorageItemCaution b in objBE)
                {
                    StorageItemCautionSO temp = new StorageItemCautionSO();
                    TranslateStorageItemCautionBusinessEntityToServiceObject(b, ref temp);
                    returnVal.Add(temp);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StorageItemCautionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnVal;
		}
		#endregion
		

		#region CREATE

		/// <summary>
		/// Returns the same instance the caller passed in, after three values from the inserted
		/// entity are written onto it. Callers holding that reference see the change without using
		/// the return value.
		/// </summary>
		public StorageItemCautionSO InsertStorageItemCaution(StorageItemCautionSO StorageItemCaution)
		{
            try
            {
                StorageItemCaution inObj = new StorageItemCaution();
                TranslateStorageItemCautionServiceObjectToBusinessEntity(StorageItemCaution, ref inObj);

                StorageItemCaution returnObj = (new StorageItemCautionDataController().InsertOne(inObj));
                // CreatedBy and CreatedOn are overwritten with the values on the entity InsertOne
                // returns, replacing anything the caller set. LastUpdatedOn and LastUpdatedBy are
                // not copied back.
                StorageItemCaution.CreatedBy = returnObj.CreatedBy;
                StorageItemCaution.CreatedOn = returnObj.CreatedOn;
                StorageItemCaution.StorageItemCautionID = returnObj.StorageItemCautionID;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StorageItemCautionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return StorageItemCaution;
		}
		#endregion

		#region CREATEMANY
		/// <summary>
		/// The returned list holds new service objects built from the entities that InsertMany
		/// returns, so the caller's input objects keep their original IDs and audit values. A null
		/// item in the input adds a blank entity to the batch.
		/// </summary>
		public List<StorageItemCautionSO> InsertManyStorageItemCaution(List<StorageItemCautionSO> StorageItemCaution)
		{
            List<StorageItemCautionSO> returnVal = new List<StorageItemCautionSO>();
            try
            {
                List<StorageItemCaution> inObj = new List<StorageItemCaution>();
                foreach (StorageItemCautionSO b in StorageItemCaution)
                {
                    StorageItemCaution temp = new StorageItemCaution();
                    TranslateStorageItemCautionServiceObjectToBusinessEntity(b, ref temp);
                    inObj.Add(temp);
                }

                List<StorageItemCaution> objBE = (new StorageItemCautionDataController().InsertMany(inObj));
                foreach (StorageItemCaution b in objBE)
                {
                    StorageItemCautionSO temp = new StorageItemCautionSO();
                    TranslateStorageItemCautionBusinessEntityToServiceObject(b, ref temp);
                    returnVal.Add(temp);
                }

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StorageItemCautionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnVal;
		}
		#endregion

		#region UPDATE

		/// <summary>
		/// All ten mapped fields go to UpdateOne, including CreatedOn and CreatedBy, so the caller
		/// must send the stored creation values along with the changes.
		/// </summary>
		public void UpdateStorageItemCaution(StorageItemCautionSO StorageItemCaution)
		{
            try
            {
                StorageItemCaution objBE = new StorageItemCaution();
                TranslateStorageItemCautionServiceObjectToBusinessEntity(StorageItemCaution, ref objBE);
                new StorageItemCautionDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StorageItemCautionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
		}


		#endregion

		#region UPDATEMANY
		/// <summary>
		/// Converts the full list first and then makes one UpdateMany call. A null list throws in
		/// the loop, and the exception is logged and rethrown.
		/// </summary>
		public void UpdateManyStorageItemCaution(List<StorageItemCautionSO> StorageItemCaution)
		{
            try
            {
                List<StorageItemCaution> objBE = new List<StorageItemCaution>();
                foreach (StorageItemCautionSO b in StorageItemCaution)
                {
                    StorageItemCaution temp = new StorageItemCaution();
                    TranslateStorageItemCautionServiceObjectToBusinessEntity(b, ref temp);
                    objBE.Add(temp);
                }
                new StorageItemCautionDataController().UpdateMany(objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StorageItemCautionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
		}
		#endregion

		#region DELETE

		/// <summary>
		/// Sends the whole translated record to DeleteOne, not only its StorageItemCautionID.
		/// </summary>
		public void DeleteStorageItemCaution(StorageItemCautionSO StorageItemCaution)
		{
            try
            {
                StorageItemCaution objBE = new StorageItemCaution();
                TranslateStorageItemCautionServiceObjectToBusinessEntity(StorageItemCaution, ref objBE);
                new StorageItemCautionDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StorageItemCautionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
		}
		#endregion

		#region DELETEMANY
		/// <summary>
		/// Same shape as UpdateManyStorageItemCaution: one entity per input item, then a single
		/// DeleteMany call.
		/// </summary>
		public void DeleteManyStorageItemCaution(List<StorageItemCautionSO> StorageItemCaution)
		{
            try
            {
                List<StorageItemCaution> objBE = new List<StorageItemCaution>();
                foreach (StorageItemCautionSO b in StorageItemCaution)
                {
                    StorageItemCaution temp = new StorageItemCaution();
                    TranslateStorageItemCautionServiceObjectToBusinessEntity(b, ref temp);
                    objBE.Add(temp);
                }
                new StorageItemCautionDataController().DeleteMany(objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StorageItemCautionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
		}
		#endregion

		#region SEARCH
		
		/// <summary>
		/// The search parameter reaches the controller unchanged. Conversion of the matches happens
		/// inside the try, so its failures are logged too.
		/// </summary>
		public List<StorageItemCautionSO> StorageItemCautionSearch(WCFSearchParameter parameter)
		{
			try{

				List<StorageItemCautionSO> returnVal = new List<StorageItemCautionSO>();
                List<StorageItemCaution> objBE = (new StorageItemCautionDataController().Search(parameter));
				foreach(StorageItemCaution b in objBE){
					StorageItemCautionSO temp = new StorageItemCautionSO();
					TranslateStorageItemCautionBusinessEntityToServiceObject(b, ref temp);
					returnVal.Add(temp);
				}
				return returnVal;
			}
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StorageItemCautionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
		}
		#endregion

		#region SEARCHBYFIELD
		/// <summary>
		/// Looks up records whose searchField matches any of the given values. The values are first
		/// passed to a helper, and extraParameter is forwarded to the controller untouched; callers
		/// that omit it send an empty string.
		/// </summary>
		public List<StorageItemCautionSO> GetManyStorageItemCautionsByField( List<string> searchValues, string searchField, string extraParameter = "")
		{
			try
			{
				List<StorageItemCautionSO> returnVal = new List<StorageItemCautionSO>();
				// HelperMethods.XMLStringBuilder receives the fixed name "HazardObject", the field
				// name and the value list. Its result goes to the controller together with the
				// same field name and extraParameter.
				List<StorageItemCaution> objBE = (new StorageItemCautionDataController().GetManyStorageItemCautionsByField(HelperMethods.XMLStringBuilder("HazardObject", searchField, searchValues), searchField, extraParameter));

				foreach (StorageItemCaution b in objBE)
				{
					StorageItemCautionSO temp = new StorageItemCautionSO();
					TranslateStorageItemCautionBusinessEntityToServiceObject(b, ref temp);
					returnVal.Add(temp);
				}
				return returnVal;
			}
			catch (Exception ex)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		#endregion

		#region XMLPROCESS
		/// <summary>
		/// Translates the whole batch, then makes one controller call. The output is built from the
		/// entity list the controller returns, not from the input, so IDs or other values the
		/// controller sets appear only in the result.
		/// </summary>
		public List<StorageItemCautionSO> ProcessManyStorageItemCautionXML(List<StorageItemCautionSO> items)
		{
			List<StorageItemCautionSO> returnVal = new List<StorageItemCautionSO>();
			try
			{
				List<StorageItemCaution> intVal = new List<StorageItemCaution>();
				foreach(var c in items){
					StorageItemCaution temp = new StorageItemCaution();
					TranslateStorageItemCautionServiceObjectToBusinessEntity(c, ref temp);
					intVal.Add(temp);
				}
				List<StorageItemCaution> objBE = (new StorageItemCautionDataController().ProcessManyStorageItemCautionXML(intVal));
				foreach (StorageItemCaution b in objBE)
				{
					StorageItemCautionSO temp = new StorageItemCautionSO();
					TranslateStorageItemCautionBusinessEntityToServiceObject(b, ref temp);
					returnVal.Add(temp);
				}
			}
			catch (Exception ex)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return returnVal;
		}
		#endregion

		#endregion


		#region TranslateMethods
		/// <summary>
		/// Copies all ten fields from the entity into the existing service object, including the
		/// audit fields. The reference itself is never replaced.
		/// </summary>
		private void TranslateStorageItemCautionBusinessEntityToServiceObject(StorageItemCaution _objBE, ref StorageItemCautionSO _objSO)
		{
			// If either argument is null, the method returns without copying or throwing, and the
			// target keeps its previous values.
			if(_objBE != null  &&  _objSO != null)
			{
				_objSO.RCount = _objBE.RCount;
				_objSO.StorageItemCautionID = _objBE.StorageItemCautionID;
				_objSO.StorageItemID = _objBE.StorageItemID;
				_objSO.Caution = _objBE.Caution;
				_objSO.Flags = _objBE.Flags;
				_objSO.CreatedOn = _objBE.CreatedOn;
				_objSO.CreatedBy = _objBE.CreatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
				_objSO.ActionRequired = _objBE.ActionRequired;
				
			}
		}
		/// <summary>
		/// Reverse mapping used by every write path. The ID and all four audit fields come from the
		/// service object, so the controller receives exactly what the caller sent.
		/// </summary>
		private void TranslateStorageItemCautionServiceObjectToBusinessEntity(StorageItemCautionSO _objSO, ref StorageItemCaution _objBE)
		{
			if(_objBE != null  &&  _objSO != null)
			{
				_objBE.RCount = _objSO.RCount;
				_objBE.StorageItemCautionID = _objSO.StorageItemCautionID;
				_objBE.StorageItemID = _objSO.StorageItemID;
				_objBE.Caution = _objSO.Caution;
				_objBE.Flags = _objSO.Flags;
				_objBE.CreatedOn = _objSO.CreatedOn;
				_objBE.CreatedBy = _objSO.CreatedBy;
				_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
				_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
				_objBE.ActionRequired = _objSO.ActionRequired;
				
			}
		}
		#endregion

	}

}
