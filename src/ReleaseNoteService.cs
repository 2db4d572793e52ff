/*
 * Exposes create, read, update, delete, search and XML-batch operations for release notes by
 * converting between ReleaseNoteSO service objects and ReleaseNote business entities and handing
 * the entities to ReleaseNoteDataController. Every public method follows the same path: translate
 * the incoming service objects to entities, call one controller method, then translate any
 * returned entities back into new service objects. The two private translators at the end are the
 * only place where fields are mapped, so both directions must stay in step. Failures in any step
 * are logged through BVLogger and rethrown unchanged.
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
	/// Holds no fields and each method builds its own ReleaseNoteDataController, so instances share
	/// no state between calls.
	/// </summary>
	public class ReleaseNoteService
	{
		#region Read Operations
		/// <summary>
		/// If GetOne yields null, the translator skips the copy and the caller receives a
		/// default-constructed ReleaseNoteSO rather than null, so callers cannot test for a missing
		/// record with a null check.
		/// </summary>
		public ReleaseNoteSO GetReleaseNoteByReleaseNoteID(int id)
		{
			ReleaseNoteSO oTempSO = new ReleaseNoteSO();
			try
			{
				var oBE = new ReleaseNoteDataController().GetOne(id);
				TranslateReleaseNoteBusinessEntityToServiceObject(oBE, ref oTempSO);
			}
			catch (Exception ex)
			{
				// The bare throw rethrows the original exception with its stack trace intact after
				// logging, so callers still see the data-layer failure.
				BVLogger.LogException("Error in OblavanServiceLibrary ReleaseNoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return oTempSO;
		}
		/// <summary>
		/// Results come back in whatever order and count the controller returns; nothing here
		/// matches them to the requested IDs or removes duplicates.
		/// </summary>
		public List<ReleaseNoteSO> GetManyReleaseNote(List<int> id)
		{
			List<ReleaseNoteSO> oLstTempSO = new List<ReleaseNoteSO>();
			try
			{
				var oLstBE = new ReleaseNoteDataController().GetMany(id);
				foreach (var oBE in oLstBE)
				{
					ReleaseNoteSO oTempSO = new ReleaseNoteSO();
					TranslateReleaseNoteBusinessEntityToServiceObject(oBE, ref oTempSO);
					oLstTempSO.Add(oTempSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary ReleaseNoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return oLstTempSO;
		}
		public List<ReleaseNoteSO> GetAllReleaseNote()
		{
			List<ReleaseNoteSO> oLstTempSO = new List<ReleaseNoteSO>();
			try
			{
				var oLstBE = new ReleaseNoteDataController().GetAll();
				foreach (var oBE in oLstBE)
				{
					ReleaseNoteSO oTempSO = new ReleaseNoteSO();
					TranslateReleaseNoteBusinessEntityToServiceObject(oBE, ref oTempSO);
					oLstTempSO.Add(oTempSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary ReleaseNoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return oLstTempSO;
		}
		#endregion

		#region Process Operations
		/// <summary>
		/// Unlike InsertManyReleaseNote, this mutates and returns the same object the caller passed
		/// in rather than a new one.
		/// </summary>
		public ReleaseNoteSO InsertReleaseNote(ReleaseNoteSO ReleaseNote)
		{
			try
			{
				ReleaseNote oBE = new ReleaseNote();
				TranslateReleaseNoteServiceObjectToBusinessEntity(ReleaseNote, ref oBE);
				var result = new ReleaseNoteDataController().InsertOne(oBE);
				// Only CreatedBy, CreatedOn and the new ReleaseNoteID are copied back from the
				// stored entity; any other values the data layer sets stay unseen on the returned
				// object.
				ReleaseNote.CreatedBy = result.CreatedBy;
				ReleaseNote.CreatedOn = result.CreatedOn;
				ReleaseNote.ReleaseNoteID = result.ReleaseNoteID;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary ReleaseNoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return ReleaseNote;
		}
		/// <summary>
		/// Returns fresh service objects built from the controller's result, so the caller's input
		/// objects are not updated with generated IDs. A null list throws inside the foreach, which
		/// is logged and rethrown; an empty list still reaches InsertMany.
		/// </summary>
		public List<ReleaseNoteSO> InsertManyReleaseNote(List<ReleaseNoteSO> ReleaseNote)
		{
			List<ReleaseNoteSO> oLstTempSO = new List<ReleaseNoteSO>();
			try
			{
				List<ReleaseNote> lstRecordsBE = new List<ReleaseNote>();
				foreach (ReleaseNoteSO oSO in ReleaseNote)
				{
					ReleaseNote oBE = new ReleaseNote();
					TranslateReleaseNoteServiceObjectToBusinessEntity(oSO, ref oBE);
					lstRecordsBE.Add(oBE);
				}
				var oLstBE = new ReleaseNoteDataController().InsertMany(lstRecordsBE);
				foreach (var oBE in oLstBE)
				{
					ReleaseNoteSO oTempSO = new ReleaseNoteSO();
					TranslateReleaseNoteBusinessEntityToServiceObject(oBE, ref oTempSO);
					oLstTempSO.Add(oTempSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary ReleaseNoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return oLstTempSO;
		}
		#endregion

		#region Update Operations
		/// <summary>
		/// Every mapped field, including CreatedOn and CreatedBy, is sent to UpdateOne, so the
		/// caller must supply a fully populated object and not just the changed fields.
		/// </summary>
		public void UpdateReleaseNote(ReleaseNoteSO ReleaseNote)
		{
			try
			{
				ReleaseNote oBE = new ReleaseNote();
				TranslateReleaseNoteServiceObjectToBusinessEntity(ReleaseNote, ref oBE);
				new ReleaseNoteDataController().UpdateOne(oBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary ReleaseNoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		public void UpdateManyReleaseNote(List<ReleaseNoteSO> ReleaseNote)
		{
			try
			{
				List<ReleaseNote> lstRecordsBE = new List<ReleaseNote>();
				foreach (ReleaseNoteSO oSO in ReleaseNote)
				{
					ReleaseNote oBE = new ReleaseNote();
					TranslateReleaseNoteServiceObjectToBusinessEntity(oSO, ref oBE);
					lstRecordsBE.Add(oBE);
				}
				new ReleaseNoteDataController().UpdateMany(lstRecordsBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary ReleaseNoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		#endregion

		#region Delete Operations
		/// <summary>
		/// The whole service object is translated before DeleteOne, even though only the entity is
		/// handed over; which fields identify the row is decided inside the controller.
		/// </summary>
		public void DeleteReleaseNote(ReleaseNoteSO ReleaseNote)
		{
			try
			{
				ReleaseNote oBE = new ReleaseNote();
				TranslateReleaseNoteServiceObjectToBusinessEntity(ReleaseNote, ref oBE);
				new ReleaseNoteDataController().DeleteOne(oBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary ReleaseNoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		public void DeleteManyReleaseNote(List<ReleaseNoteSO> ReleaseNote)
		{
			try
			{
				List<ReleaseNote> lstRecordsBE = new List<ReleaseNote>();
				foreach (ReleaseNoteSO oSO in ReleaseNote)
				{
					ReleaseNote oBE = new ReleaseNote();
					TranslateReleaseNoteServiceObjectToBusinessEntity(oSO, ref oBE);
					lstRecordsBE.Add(oBE);
				}
				new ReleaseNoteDataController().DeleteMany(lstRecordsBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary ReleaseNoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		#endregion

		#region Search Operations
		/// <summary>
		/// The list is returned from inside the try block, so a failure while translating results
		/// is logged the same way as a failure in Search.
		/// </summary>
		public List<ReleaseNoteSO> ReleaseNoteSearch(WCFSearchParameter parameter)
		{
			try
			{
				List<ReleaseNoteSO> lstRecords = new List<ReleaseNoteSO>();
				var oLstBE = new ReleaseNoteDataController().Search(parameter);
				foreach (var oBE in oLstBE)
				{
					ReleaseNoteSO oTempSO = new ReleaseNoteSO();
					TranslateReleaseNoteBusinessEntityToServiceObject(oBE, ref oTempSO);
					lstRecords.Add(oTempSO);
				}
				return lstRecords;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary ReleaseNoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		#endregion

		#region Process XML
		/// <summary>
		/// Same translate, call, translate-back path as InsertManyReleaseNote, but routed to the
		/// controller's ProcessManyReleaseNoteXML; the returned list holds new objects built from
		/// the controller's output.
		/// </summary>
		public List<ReleaseNoteSO> ProcessManyReleaseNoteXML(List<ReleaseNoteSO> items)
		{
			List<ReleaseNoteSO> oLstTempSO = new List<ReleaseNoteSO>();
			try
			{
				List<ReleaseNote> lstRecordsBE = new List<ReleaseNote>();
				foreach (ReleaseNoteSO oSO in items)
				{
					ReleaseNote oBE = new ReleaseNote();
					TranslateReleaseNoteServiceObjectToBusinessEntity(oSO, ref oBE);
					lstRecordsBE.Add(oBE);
				}
				var oLstBE = new ReleaseNoteDataController().ProcessManyReleaseNoteXML(lstRecordsBE);
				foreach (var oBE in oLstBE)
				{
					ReleaseNoteSO oTempSO = new ReleaseNoteSO();
					TranslateReleaseNoteBusinessEntityToServiceObject(oBE, ref oTempSO);
					oLstTempSO.Add(oTempSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return oLstTempSO;
		}
		#endregion
		/// <summary>
		/// Copies every mapped field from entity to service object. A field added to either type is
		/// dropped silently until it is added here and in the reverse translator.
		/// </summary>
		private void TranslateReleaseNoteBusinessEntityToServiceObject(ReleaseNote _objBE, ref ReleaseNoteSO _objSO)
		{
			// When either side is null the method does nothing, leaving the target with its
			// default values instead of throwing.
			if ((_objBE != null) && (_objSO != null))
			{
				_objSO.RCount = _objBE.RCount;
				_objSO.ReleaseNoteID = _objBE.ReleaseNoteID;
				_objSO.VersionNo = _objBE.VersionNo;
				_objSO.Description = _objBE.Description;
				_objSO.ReleasedOn = _objBE.ReleasedOn;
				_objSO.ReleasedBy = _objBE.ReleasedBy;
				_objSO.ReleaseNotes = _objBE.ReleaseNotes;
				_objSO.ReleaseNotesFileName = _objBE.ReleaseNotesFileName;
				_objSO.Flags = _objBE.Flags;
				_objSO.CreatedOn = _objBE.CreatedOn;
				_objSO.CreatedBy = _objBE.CreatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
				// ActionRequired is mapped for release notes only; RepetitionTypeService has no
				// equivalent field.
				_objSO.ActionRequired=_objBE.ActionRequired;
			}
		}
		/// <summary>
		/// Mirror of the entity-to-service mapping, used by every write path; RCount and the audit
		/// fields travel back to the data layer as well.
		/// </summary>
		private void TranslateReleaseNoteServiceObjectToBusinessEntity(ReleaseNoteSO _objSO, ref ReleaseNote _objBE)
		{
			if ((_objBE != null) && (_objSO != null))
			{
				_objBE.RCount = _objSO.RCount;
				_objBE.ReleaseNoteID = _objSO.ReleaseNoteID;
				_objBE.VersionNo = _objSO.VersionNo;
				_objBE.Description = _objSO.Description;
				_objBE.ReleasedOn = _objSO.ReleasedOn;
				_objBE.ReleasedBy = _objSO.ReleasedBy;
				_objBE.ReleaseNotes = _objSO.ReleaseNotes;
				_objBE.ReleaseNotesFileName = _objSO.ReleaseNotesFileName;
				_objBE.Flags = _objSO.Flags;
				_objBE.CreatedOn = _objSO.CreatedOn;
				_objBE.CreatedBy = _objSO.CreatedBy;
				_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
				_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
				_objBE.ActionRequired=_objSO.ActionRequired;
			}
		}
	}
}
