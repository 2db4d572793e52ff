/*
 * Provides get, insert, update, delete and search operations for job template finalize records by
 * converting between JobTemplateFinalizeSO and the JobTemplateFinalize business entity. Each
 * storage step goes to a new JobTemplateFinalizeDataController. Results are converted back one by
 * one through the entity-to-service-object translator, and inputs go through the reverse
 * translator before any write. Single and list variants share that translation, and the list
 * versions hand the whole converted list to the data controller in one call. The class holds no
 * state. Every public method logs failures through BVLogger and rethrows with a bare throw so the
 * original stack trace survives.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;


namespace BraveNor.LIMS.ServicesLibrary
{
	public class JobTemplateFinalizeService
	{
		/// <summary>
		/// Returns the translated record only if both the lookup and the translation succeed. A
		/// null from GetOne surfaces as a NullReferenceException inside the translator, which is
		/// logged and rethrown.
		/// </summary>
		public JobTemplateFinalizeSO GetJobTemplateFinalizeByID(int id)
		{
			JobTemplateFinalizeSO objSO = new JobTemplateFinalizeSO();
			try
			{
				JobTemplateFinalize objBE = new JobTemplateFinalizeDataController().GetOne(id);
				TranslateJobTemplateFinalizeBusinessEntityToServiceObject(objBE, ref objSO);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateFinalizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// Produces one service object per returned entity, in the data controller's order. No
		/// matches yield an empty list rather than null.
		/// </summary>
		public List<JobTemplateFinalizeSO> GetManyJobTemplateFinalize(List<int> id)
		{
			List<JobTemplateFinalizeSO> listSO = new List<JobTemplateFinalizeSO>();
			try
			{
				List<JobTemplateFinalize> listBE = new JobTemplateFinalizeDataController().GetMany(id);
				foreach (JobTemplateFinalize objBE in listBE)
				{
					JobTemplateFinalizeSO objSO = new JobTemplateFinalizeSO();
					TranslateJobTemplateFinalizeBusinessEntityToServiceObject(objBE, ref objSO);
					listSO.Add(objSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateFinalizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return listSO;
		}
		/// <summary>
		/// Uses the same loop as GetManyJobTemplateFinalize over everything GetAll returns.
		/// </summary>
		public List<JobTemplateFinalizeSO> GetAllJobTemplateFinalize()
		{
			List<JobTemplateFinalizeSO> listSO = new List<JobTemplateFinalizeSO>();
			try
			{
				List<JobTemplateFinalize> listBE = new JobTemplateFinalizeDataController().GetAll();
				foreach (JobTemplateFinalize objBE in listBE)
				{
					JobTemplateFinalizeSO objSO = new JobTemplateFinalizeSO();
					TranslateJobTemplateFinalizeBusinessEntityToServiceObject(objBE, ref objSO);
					listSO.Add(objSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateFinalizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return listSO;
		}
		/// <summary>
		/// The passed-in object is updated in place and returned. Only CreatedBy, CreatedOn and
		/// JobTemplateFinalizeID are taken from the entity InsertOne returns. For example, a record
		/// sent with ID 0 returns as the same instance holding the ID found on that returned
		/// entity, while its other fields keep the caller's values.
		/// </summary>
		public JobTemplateFinalizeSO InsertJobTemplateFinalize(JobTemplateFinalizeSO JobTemplateFinalize)
		{
			try
			{
				JobTemplateFinalize objBE = new JobTemplateFinalize();
				TranslateJobTemplateFinalizeServiceObjectToBusinessEntity(JobTemplateFinalize, ref objBE);
				JobTemplateFinalize objReturn = new JobTemplateFinalizeDataController().InsertOne(objBE);
				JobTemplateFinalize.CreatedBy = objReturn.CreatedBy;
				JobTemplateFinalize.CreatedOn = objReturn.CreatedOn;
				JobTemplateFinalize.JobTemplateFinalizeID = objReturn.JobTemplateFinalizeID;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateFinalizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return JobTemplateFinalize;
		}
		/// <summary>
		/// Returns fresh service objects built from InsertMany's result instead of the inputs, so
		/// the caller's list is untouched and the output count and order follow what InsertMany
		/// returns. Translation of all inputs finishes before the single InsertMany call, so a null
		/// entry stops the batch before anything is sent.
		/// </summary>
		public List<JobTemplateFinalizeSO> InsertManyJobTemplateFinalize(List<JobTemplateFinalizeSO> JobTemplateFinalize)
		{
			List<JobTemplateFinalizeSO> listSO = new List<JobTemplateFinalizeSO>();
			try
			{
				List<JobTemplateFinalize> listObjBE = new List<JobTemplateFinalize>();
				foreach(JobTemplateFinalizeSO JobTemplateFinalizeSO in JobTemplateFinalize)
				{
					JobTemplateFinalize objBE = new JobTemplateFinalize();
					TranslateJobTemplateFinalizeServiceObjectToBusinessEntity(JobTemplateFinalizeSO, ref objBE);
					listObjBE.Add(objBE);
				}
				List<JobTemplateFinalize> listBE = new JobTemplateFinalizeDataController().InsertMany(listObjBE);
				foreach (JobTemplateFinalize objBE in listBE)
				{
					JobTemplateFinalizeSO objSO = new JobTemplateFinalizeSO();
					TranslateJobTemplateFinalizeBusinessEntityToServiceObject(objBE, ref objSO);
					listSO.Add(objSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateFinalizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return listSO;
		}
		/// <summary>
		/// Sends every mapped field from the caller, including the ID and creation fields, to
		/// UpdateOne as given.
		/// </summary>
		public void UpdateJobTemplateFinalize(JobTemplateFinalizeSO JobTemplateFinalize)
		{
			try
			{
				JobTemplateFinalize objBE = new JobTemplateFinalize();
				TranslateJobTemplateFinalizeServiceObjectToBusinessEntity(JobTemplateFinalize, ref objBE);
				new JobTemplateFinalizeDataController().UpdateOne(objBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateFinalizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		/// <summary>
		/// Converts the full list first, then calls UpdateMany once. A null item throws during
		/// conversion, and no update is sent.
		/// </summary>
		public void UpdateManyJobTemplateFinalize(List<JobTemplateFinalizeSO> JobTemplateFinalize)
		{
			try
			{
				List<JobTemplateFinalize> listObjBE = new List<JobTemplateFinalize>();
				foreach(JobTemplateFinalizeSO JobTemplateFinalizeSO in JobTemplateFinalize)
				{
					JobTemplateFinalize objBE = new JobTemplateFinalize();
					TranslateJobTemplateFinalizeServiceObjectToBusinessEntity(JobTemplateFinalizeSO, ref objBE);
					listObjBE.Add(objBE);
				}
				new JobTemplateFinalizeDataController().UpdateMany(listObjBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateFinalizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		/// <summary>
		/// Translates the complete object rather than only its ID before passing it to DeleteOne.
		/// </summary>
		public void DeleteJobTemplateFinalize(JobTemplateFinalizeSO JobTemplateFinalize)
		{
			try
			{
				JobTemplateFinalize objBE = new JobTemplateFinalize();
				TranslateJobTemplateFinalizeServiceObjectToBusinessEntity(JobTemplateFinalize, ref objBE);
				new JobTemplateFinalizeDataController().DeleteOne(objBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateFinalizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		/// <summary>
		/// Uses the same convert-then-send pattern as the bulk update, finishing with one
		/// DeleteMany call.
		/// </summary>
		public void DeleteManyJobTemplateFinalize(List<JobTemplateFinalizeSO> JobTemplateFinalize)
		{
			try
			{
				List<JobTemplateFinalize> listObjBE = new List<JobTemplateFinalize>();
				foreach(JobTemplateFinalizeSO JobTemplateFinalizeSO in JobTemplateFinalize)
				{
					JobTemplateFinalize objBE = new JobTemplateFinalize();
					TranslateJobTemplateFinalizeServiceObjectToBusinessEntity(JobTemplateFinalizeSO, ref objBE);
					listObjBE.Add(objBE);
				}
				new JobTemplateFinalizeDataController().DeleteMany(listObjBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateFinalizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}

		/// <summary>
		/// Passes the search parameter through unchanged. The result list is built and returned
		/// inside the try, with the same effect as declaring it outside.
		/// </summary>
		public List<JobTemplateFinalizeSO> JobTemplateFinalizeSearch(WCFSearchParameter parameter)
		{
			try
			{
				List<JobTemplateFinalizeSO> listSO = new List<JobTemplateFinalizeSO>();
				List<JobTemplateFinalize> listBE = new JobTemplateFinalizeDataController().Search(parameter);
				foreach (JobTemplateFinalize objBE in listBE)
				{
					JobTemplateFinalizeSO objSO = new JobTemplateFinalizeSO();
					TranslateJobTemplateFinalizeBusinessEntityToServiceObject(objBE, ref objSO);
					listSO.Add(objSO);
				}
				return listSO;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateFinalizeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		/// <summary>
		/// Copies 12 properties from the entity onto the service object, replacing the target's
		/// values. A property added to either type must be added here and in the reverse
		/// translator, or that path loses it.
		/// </summary>
		private void TranslateJobTemplateFinalizeBusinessEntityToServiceObject(JobTemplateFinalize _objBE, ref JobTemplateFinalizeSO _objSO)
		{
			_objSO.RCount = _objBE.RCount;
			_objSO.CreatedBy = _objBE.CreatedBy;
			_objSO.CreatedOn = _objBE.CreatedOn;
			_objSO.ElementSymbol = _objBE.ElementSymbol;
			_objSO.Entry = _objBE.Entry;
			_objSO.Flags = _objBE.Flags;
			_objSO.JobTemplateFinalizeID = _objBE.JobTemplateFinalizeID;
			_objSO.JobTemplateID = _objBE.JobTemplateID;
			_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
			_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
			_objSO.LocationID = _objBE.LocationID;
			_objSO.SampleNumber = _objBE.SampleNumber;
		}
		/// <summary>
		/// Mirrors the entity-to-object translator over the same 12 properties. It also copies the
		/// ID and creation fields, so writes carry whatever the caller supplied for them.
		/// </summary>
		private void TranslateJobTemplateFinalizeServiceObjectToBusinessEntity(JobTemplateFinalizeSO _objSO, ref JobTemplateFinalize _objBE)
		{
			_objBE.RCount = _objSO.RCount;
			_objBE.CreatedBy = _objSO.CreatedBy;
			_objBE.CreatedOn = _objSO.CreatedOn;
			_objBE.ElementSymbol = _objSO.ElementSymbol;
			_objBE.Entry = _objSO.Entry;
			_objBE.Flags = _objSO.Flags;
			_objBE.JobTemplateFinalizeID = _objSO.JobTemplateFinalizeID;
			_objBE.JobTemplateID = _objSO.JobTemplateID;
			_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
			_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
			_objBE.LocationID = _objSO.LocationID;
			_objBE.SampleNumber = _objSO.SampleNumber;
		}
	}
}
