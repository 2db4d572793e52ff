/*
 * Provides the same create, read, update, delete and search operations for repetition types,
 * translating RepetitionTypeSO service objects to RepetitionType business entities and passing
 * them to RepetitionTypeDataController. Each public method makes a new controller, performs one
 * controller call, and maps any returned entities back into newly created service objects. Field
 * mapping lives only in the two private translators, and every failure is logged through BVLogger
 * and rethrown. There is no XML batch operation here.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
	#region Using Directives

	using BraveNor.LIMS.DAL;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.ServiceObjects;
	using System.Collections.Generic;
	using BraveNor.Utilities;
	using System;
    using BraveNor.LIMS.DAL.BusinessLogic;

	#endregion


	/// <summary>
	/// Has no fields, so calls on one instance are independent; each method constructs its own data
	/// controller.
	/// </summary>
	public class RepetitionTypeService
	{
		#region Read Operations
		/// <summary>
		/// A null entity from GetOne leaves the translator idle, so the result is an empty
		/// RepetitionTypeSO rather than null.
		/// </summary>
		public RepetitionTypeSO GetRepetitionTypeByRepetitionTypeID(int id)
		{
			RepetitionTypeSO oTempSO = new RepetitionTypeSO();
			try
			{
				var oBE = new RepetitionTypeDataController().GetOne(id);
				TranslateRepetitionTypeBusinessEntityToServiceObject(oBE, ref oTempSO);
			}
			catch (Exception ex)
			{
				// Logging happens before the bare rethrow, so each failure appears in the log once
				// per service call and the caller still receives the original exception.
				BVLogger.LogException("Error in OblavanServiceLibrary RepetitionTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return oTempSO;
		}
		/// <summary>
		/// The returned list mirrors what GetMany yields, so missing IDs simply produce fewer
		/// entries.
		/// </summary>
		public List<RepetitionTypeSO> GetManyRepetitionType(List<int> id)
		{
			List<RepetitionTypeSO> oLstTempSO = new List<RepetitionTypeSO>();
			try
			{
				var oLstBE = new RepetitionTypeDataController().GetMany(id);
				foreach (var oBE in oLstBE)
				{
					RepetitionTypeSO oTempSO = new RepetitionTypeSO();
					TranslateRepetitionTypeBusinessEntityToServiceObject(oBE, ref oTempSO);
					oLstTempSO.Add(oTempSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary RepetitionTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return oLstTempSO;
		}
		/// <summary>
		/// An empty table gives an empty list, never null, because the list is created before the
		/// controller is called.
		/// </summary>
		public List<RepetitionTypeSO> GetAllRepetitionType()
		{
			List<RepetitionTypeSO> oLstTempSO = new List<RepetitionTypeSO>();
			try
			{
				var oLstBE = new RepetitionTypeDataController().GetAll();
				foreach (var oBE in oLstBE)
				{
					RepetitionTypeSO oTempSO = new RepetitionTypeSO();
					TranslateRepetitionTypeBusinessEntityToServiceObject(oBE, ref oTempSO);
					oLstTempSO.Add(oTempSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary RepetitionTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return oLstTempSO;
		}
		#endregion

		#region Process Operations
		/// <summary>
		/// Returns the caller's own object after writing back only CreatedBy, CreatedOn and the
		/// generated RepetitionTypeID from the inserted entity.
		/// </summary>
		public RepetitionTypeSO InsertRepetitionType(RepetitionTypeSO RepetitionType)
		{
			try
			{
				RepetitionType oBE = new RepetitionType();
				TranslateRepetitionTypeServiceObjectToBusinessEntity(RepetitionType, ref oBE);
				var result = new RepetitionTypeDataController().InsertOne(oBE);
				RepetitionType.CreatedBy = result.CreatedBy;
				RepetitionType.CreatedOn = result.CreatedOn;
				RepetitionType.RepetitionTypeID = result.RepetitionTypeID;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary RepetitionTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return RepetitionType;
		}
		/// <summary>
		/// All inputs are translated first and inserted in one InsertMany call; the returned
		/// objects are new, so the caller's input list keeps its original IDs.
		/// </summary>
		public List<RepetitionTypeSO> InsertManyRepetitionType(List<RepetitionTypeSO> RepetitionType)
		{
			List<RepetitionTypeSO> oLstTempSO = new List<RepetitionTypeSO>();
			try
			{
				List<RepetitionType> lstRecordsBE = new List<RepetitionType>();
				foreach (RepetitionTypeSO oSO in RepetitionType)
				{
					RepetitionType oBE = new RepetitionType();
					TranslateRepetitionTypeServiceObjectToBusinessEntity(oSO, ref oBE);
					lstRecordsBE.Add(oBE);
				}
				var oLstBE = new RepetitionTypeDataController().InsertMany(lstRecordsBE);
				foreach (var oBE in oLstBE)
				{
					RepetitionTypeSO oTempSO = new RepetitionTypeSO();
					TranslateRepetitionTypeBusinessEntityToServiceObject(oBE, ref oTempSO);
					oLstTempSO.Add(oTempSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary RepetitionTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return oLstTempSO;
		}
		#endregion

		#region Update Operations
		/// <summary>
		/// The complete object, audit fields included, is translated and handed to UpdateOne, so
		/// values left at defaults are sent as they are.
		/// </summary>
		public void UpdateRepetitionType(RepetitionTypeSO RepetitionType)
		{
			try
			{
				RepetitionType oBE = new RepetitionType();
				TranslateRepetitionTypeServiceObjectToBusinessEntity(RepetitionType, ref oBE);
				new RepetitionTypeDataController().UpdateOne(oBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary RepetitionTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		/// <summary>
		/// Translation of the whole list finishes before UpdateMany is called, so a failure during
		/// translation means the controller is never reached.
		/// </summary>
		public void UpdateManyRepetitionType(List<RepetitionTypeSO> RepetitionType)
		{
			try
			{
				List<RepetitionType> lstRecordsBE = new List<RepetitionType>();
				foreach (RepetitionTypeSO oSO in RepetitionType)
				{
					RepetitionType oBE = new RepetitionType();
					TranslateRepetitionTypeServiceObjectToBusinessEntity(oSO, ref oBE);
					lstRecordsBE.Add(oBE);
				}
				new RepetitionTypeDataController().UpdateMany(lstRecordsBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary RepetitionTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		#endregion

		#region Delete Operations
		/// <summary>
		/// The entity is built from every mapped field before DeleteOne, not from the ID alone.
		/// </summary>
		public void DeleteRepetitionType(RepetitionTypeSO RepetitionType)
		{
			try
			{
				RepetitionType oBE = new RepetitionType();
				TranslateRepetitionTypeServiceObjectToBusinessEntity(RepetitionType, ref oBE);
				new RepetitionTypeDataController().DeleteOne(oBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary RepetitionTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		/// <summary>
		/// A null list fails in the foreach and is logged and rethrown; an empty list is still
		/// passed to DeleteMany.
		/// </summary>
		public void DeleteManyRepetitionType(List<RepetitionTypeSO> RepetitionType)
		{
			try
			{
				List<RepetitionType> lstRecordsBE = new List<RepetitionType>();
				foreach (RepetitionTypeSO oSO in RepetitionType)
				{
					RepetitionType oBE = new RepetitionType();
					TranslateRepetitionTypeServiceObjectToBusinessEntity(oSO, ref oBE);
					lstRecordsBE.Add(oBE);
				}
				new RepetitionTypeDataController().DeleteMany(lstRecordsBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary RepetitionTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		#endregion

		#region Search Operations
		/// <summary>
		/// Search criteria go to the controller unchanged; this method only maps each result into a
		/// new service object.
		/// </summary>
		public List<RepetitionTypeSO> RepetitionTypeSearch(WCFSearchParameter parameter)
		{
			try
			{
				List<RepetitionTypeSO> lstRecords = new List<RepetitionTypeSO>();
				var oLstBE = new RepetitionTypeDataController().Search(parameter);
				foreach (var oBE in oLstBE)
				{
					RepetitionTypeSO oTempSO = new RepetitionTypeSO();
					TranslateRepetitionTypeBusinessEntityToServiceObject(oBE, ref oTempSO);
					lstRecords.Add(oTempSO);
				}
				return lstRecords;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary RepetitionTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		#endregion
		/// <summary>
		/// Entity-to-service mapping for the eight shared fields. A new property must be added here
		/// and in the reverse translator or it will not cross the service boundary.
		/// </summary>
		private void TranslateRepetitionTypeBusinessEntityToServiceObject(RepetitionType _objBE, ref RepetitionTypeSO _objSO)
		{
			if ((_objBE != null) && (_objSO != null))
			{
				_objSO.RCount = _objBE.RCount;
				_objSO.RepetitionTypeID = _objBE.RepetitionTypeID;
				_objSO.RepetitionTypeName = _objBE.RepetitionTypeName;
				_objSO.Flags = _objBE.Flags;
				_objSO.CreatedOn = _objBE.CreatedOn;
				_objSO.CreatedBy = _objBE.CreatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
			}
		}
		/// <summary>
		/// Reverse mapping used by insert, update and delete; if either argument is null the target
		/// is left as constructed.
		/// </summary>
		private void TranslateRepetitionTypeServiceObjectToBusinessEntity(RepetitionTypeSO _objSO, ref RepetitionType _objBE)
		{
			if ((_objBE != null) && (_objSO != null))
			{
				_objBE.RCount = _objSO.RCount;
				_objBE.RepetitionTypeID = _objSO.RepetitionTypeID;
				_objBE.RepetitionTypeName = _objSO.RepetitionTypeName;
				_objBE.Flags = _objSO.Flags;
				_objBE.CreatedOn = _objSO.CreatedOn;
				_objBE.CreatedBy = _objSO.CreatedBy;
				_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
				_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
			}
		}
	}
}
