using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
	/// <summary>
	///Description:  Correspondent Service class for JobNormaliseSet
	/// </summary>
	public class JobNormaliseSetService
	{
		#region GetJobNormaliseSetByID
		///<summary>
		///Get One JobNormaliseSet based on its id
		///</summary>
		public JobNormaliseSetSO GetJobNormaliseSetByID(int id)
		{
			// The empty object is returned as is only if GetOne returns normally; if GetOne
			// returns null, the translator dereferences it and the NullReferenceException is
			// logged and rethrown.
			JobNormaliseSetSO jobNormaliseSetSO = new JobNormaliseSetSO();

			try
			{
				//Get object from DB
				JobNormaliseSet jobNormaliseSet = new JobNormaliseSetDataController().GetOne(id);
				//Send jobNormaliseSet object from Business Entities to Service Object
				TranslateLabsectionBOToSO(ref jobNormaliseSet, ref jobNormaliseSetSO);
			}
			catch(Exception ex)
			{
				// Every failure is logged here and then rethrown with a bare throw, so the caller
				// sees the original exception and stack trace; nothing is swallowed.
				BVLogger.LogException("Error in OblavanServiceLibrary JobNormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}

			return jobNormaliseSetSO;
			
		}
		#endregion 

		#region GetManyJobNormaliseSet
		///<summary>
		///Get JobNormaliseSetList based on its criteria
		///</summary>
		public List<JobNormaliseSetSO> GetManyJobNormaliseSet(List<int> id)
		{
			List<JobNormaliseSetSO> jobNormaliseSetSOList = new List<JobNormaliseSetSO>();

			try
			{
				//Get object from DB
				List<JobNormaliseSet> jobNormaliseSetList = new JobNormaliseSetDataController().GetMany(id);
				foreach(JobNormaliseSet jobNormaliseSet in jobNormaliseSetList)
				{
					// A foreach iteration variable cannot be passed by ref, so it is copied into a
					// local first; the copy refers to the same record.
					JobNormaliseSet jobNormaliseSetObject = jobNormaliseSet;
					JobNormaliseSetSO jobNormaliseSetSO = new JobNormaliseSetSO();
					// Each stored record gets its own new transport object, so no two entries in
					// the result share an instance.
					TranslateLabsectionBOToSO(ref jobNormaliseSetObject, ref jobNormaliseSetSO);
					jobNormaliseSetSOList.Add(jobNormaliseSetSO);
				}

				return jobNormaliseSetSOList;
					
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobNormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion

		#region GetAllJobNormaliseSet
		///<summary>
		///Get GetAllJobNormaliseSet
		///</summary>
		public List<JobNormaliseSetSO> GetAllJobNormaliseSet()
		{
			List<JobNormaliseSetSO> jobNormaliseSetSOList = new List<JobNormaliseSetSO>();

			try
			{
				//Get object from DB
				List<JobNormaliseSet> jobNormaliseSetList = new JobNormaliseSetDataController().GetAll();
				foreach(JobNormaliseSet jobNormaliseSet in jobNormaliseSetList)
				{
					JobNormaliseSet jobNormaliseSetObject = jobNormaliseSet;
					JobNormaliseSetSO jobNormaliseSetSO = new JobNormaliseSetSO();
					TranslateLabsectionBOToSO(ref jobNormaliseSetObject, ref jobNormaliseSetSO);
					jobNormaliseSetSOList.Add(jobNormaliseSetSO);
				}
				return jobNormaliseSetSOList;
					
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobNormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion 

		#region InsertJobNormaliseSet
		///<summary>
		///Add one JobNormaliseSet to the database
		///</summary>
		public JobNormaliseSetSO InsertJobNormaliseSet(JobNormaliseSetSO jobNormaliseSetSO)
		{
			try
			{
				//Convert from service objects to Business Entities
				JobNormaliseSet jobNormaliseSetBO = new JobNormaliseSet();
				// A null argument skips the database call entirely and null is returned to the
				// caller, without an error.
				if(jobNormaliseSetSO != null)
				{
					TranslateLabsectionSOToBO(ref jobNormaliseSetSO, ref jobNormaliseSetBO);
					//Add to database
					jobNormaliseSetBO = new JobNormaliseSetDataController().InsertOne(jobNormaliseSetBO);
					// Only the creator, creation time and key are copied back from the stored
					// record; any other value set by InsertOne is not returned to the caller.
					jobNormaliseSetSO.CreatedBy = jobNormaliseSetBO.CreatedBy;
					jobNormaliseSetSO.CreatedOn = jobNormaliseSetBO.CreatedOn;
					// The caller's own object is changed in place and returned, so the new
					// JobNormaliseSetID is visible both on the argument and on the result.
					jobNormaliseSetSO.JobNormaliseSetID = jobNormaliseSetBO.JobNormaliseSetID;
				}
				return jobNormaliseSetSO;
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobNormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion 

		#region InsertManyJobNormaliseSet
		///<summary>
		///Add many JobNormaliseSet to the database
		///</summary>
		public List<JobNormaliseSetSO> InsertManyJobNormaliseSet(List<JobNormaliseSetSO> jobNormaliseSets)
		{
			// The result is built from what InsertMany returns, not from the input list, so its
			// order and count follow the data controller.
			List<JobNormaliseSetSO> resultSet = new List<JobNormaliseSetSO>();

			try
			{
				//Convert from service objects to Business Entities
				List<JobNormaliseSet> jobNormaliseSetBOList = new List<JobNormaliseSet>();
				// The whole input list is converted before anything is written, so a translation
				// failure means InsertMany is never called; a null list throws here and is logged.
				foreach (JobNormaliseSetSO jobNormaliseSetSOItem in jobNormaliseSets)
				{
					JobNormaliseSetSO jobNormaliseSetSO = jobNormaliseSetSOItem;
					JobNormaliseSet jobNormaliseSetBO = new JobNormaliseSet();
					TranslateLabsectionSOToBO(ref jobNormaliseSetSO, ref jobNormaliseSetBO);
					jobNormaliseSetBOList.Add(jobNormaliseSetBO);
				}
				//Add to database
				foreach (JobNormaliseSet jobNormaliseSet in new JobNormaliseSetDataController().InsertMany(jobNormaliseSetBOList))	
				{
					JobNormaliseSet jobNormaliseSetObject = jobNormaliseSet;
					JobNormaliseSetSO jobNormaliseSetSO = new JobNormaliseSetSO();
					TranslateLabsectionBOToSO(ref jobNormaliseSetObject, ref jobNormaliseSetSO);
					resultSet.Add(jobNormaliseSetSO);	
				}
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobNormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
			return resultSet;
		}
		#endregion 

		#region UpdateJobNormaliseSet
		///<summary>
		///Update one JobNormaliseSet in the database
		///</summary>
		public void UpdateJobNormaliseSet(JobNormaliseSetSO jobNormaliseSetSO)
		{
			try
			{
				//Convert from service objects to Business Entities
				JobNormaliseSet jobNormaliseSetBO = new JobNormaliseSet();
				// A null argument is ignored and nothing is written, unlike the list methods,
				// which fail on a null list.
				if(jobNormaliseSetSO != null)
				{
					TranslateLabsectionSOToBO(ref jobNormaliseSetSO, ref jobNormaliseSetBO);
					//Update to database
					new JobNormaliseSetDataController().UpdateOne(jobNormaliseSetBO);
				}
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobNormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion 

		#region UpdateManyJobNormaliseSet
		///<summary>
		///Update One List JobNormaliseSet in the database
		///</summary>
		public void UpdateManyJobNormaliseSet(List<JobNormaliseSetSO> jobNormaliseSets)
		{
			try
			{
				//Convert from service objects to Business Entities
				List<JobNormaliseSet> jobNormaliseSetBOList = new List<JobNormaliseSet>();
				// Every item is translated before UpdateMany is called, so one null item aborts
				// the whole batch before any row is touched.
				foreach (JobNormaliseSetSO jobNormaliseSetSOItem in jobNormaliseSets)
				{
					JobNormaliseSetSO jobNormaliseSetSO = jobNormaliseSetSOItem;
					JobNormaliseSet jobNormaliseSetBO = new JobNormaliseSet();
					TranslateLabsectionSOToBO(ref jobNormaliseSetSO, ref jobNormaliseSetBO);
					jobNormaliseSetBOList.Add(jobNormaliseSetBO);
				}
				//Update to database
				new JobNormaliseSetDataController().UpdateMany(jobNormaliseSetBOList);
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobNormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion 

		#region DeleteJobNormaliseSet
		///<summary>
		///Delete one JobNormaliseSet from the database
		///</summary>
		public void DeleteJobNormaliseSet(JobNormaliseSetSO jobNormaliseSetSO)
		{
			try
			{
				//Convert from service objects to Business Entities
				JobNormaliseSet jobNormaliseSetBO = new JobNormaliseSet();
				if(jobNormaliseSetSO != null)
				{
					// The full record is translated even though a delete may need only the key, so
					// DeleteOne receives every mapped field.
					TranslateLabsectionSOToBO(ref jobNormaliseSetSO, ref jobNormaliseSetBO);
					//Delete from database
					new JobNormaliseSetDataController().DeleteOne(jobNormaliseSetBO);
				}
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobNormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion  

		#region DeleteManyJobNormaliseSet
		///<summary>
		///Delete many JobNormaliseSet from the database
		///</summary>
		public void DeleteManyJobNormaliseSet(List<JobNormaliseSetSO> jobNormaliseSetSOList)
		{
			try
			{
				//Convert from service objects to Business Entities
				List<JobNormaliseSet> jobNormaliseSetBOList = new List<JobNormaliseSet>();
				// An empty list still reaches DeleteMany with an empty batch; a null list throws
				// when enumerated and is logged.
				foreach (JobNormaliseSetSO jobNormaliseSetSOItem in jobNormaliseSetSOList)
				{
					JobNormaliseSetSO jobNormaliseSetSO = jobNormaliseSetSOItem;
					JobNormaliseSet jobNormaliseSetBO = new JobNormaliseSet();
					TranslateLabsectionSOToBO(ref jobNormaliseSetSO, ref jobNormaliseSetBO);
					jobNormaliseSetBOList.Add(jobNormaliseSetBO);
				} 
				//Delete from database
				new JobNormaliseSetDataController().DeleteMany(jobNormaliseSetBOList);
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobNormaliseSetsService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion 

		#region JobNormaliseSetSearch
		///<summary>
		///Get JobNormaliseSet List based on specified parameters
		///</summary>
		public List<JobNormaliseSetSO> JobNormaliseSetSearch(WCFSearchParameter parameter)
		{
			try
			{
				//Get object from DB
				List<JobNormaliseSet> jobNormaliseSetList = new JobNormaliseSetDataController().Search(parameter);
				List<JobNormaliseSetSO> jobNormaliseSetSOList = new List<JobNormaliseSetSO>();
				foreach(JobNormaliseSet jobNormaliseSet in jobNormaliseSetList)
				{
					JobNormaliseSet jobNormaliseSetObject = jobNormaliseSet;
					JobNormaliseSetSO jobNormaliseSetSO = new JobNormaliseSetSO();
					TranslateLabsectionBOToSO(ref jobNormaliseSetObject, ref jobNormaliseSetSO);
					jobNormaliseSetSOList.Add(jobNormaliseSetSO);
				}
				return jobNormaliseSetSOList;
			}
			catch(Exception ex)
			{
				// This log text names CommonService rather than this class, so search logs for
				// that text when tracing a failed search.
				BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion 

		#region Translators
		/// <summary>
		/// This method is used to Translate JobNormaliseSet object from Business to service
		/// </summary>
		/// <param name="jobNormaliseSet"></param>
		/// <param name="jobNormaliseSetSO"></param>
		static private void TranslateLabsectionBOToSO(ref JobNormaliseSet jobNormaliseSet, ref JobNormaliseSetSO jobNormaliseSetSO)
		{
			// RCount is copied to the transport object here, but TranslateLabsectionSOToBO does
			// not copy it back, so it is read-only from the client's side.
			jobNormaliseSetSO.RCount = jobNormaliseSet.RCount;
			jobNormaliseSetSO.JobNormaliseSetID = jobNormaliseSet.JobNormaliseSetID;
			jobNormaliseSetSO.JobID = jobNormaliseSet.JobID;
			jobNormaliseSetSO.CreatedBy = jobNormaliseSet.CreatedBy;
			jobNormaliseSetSO.CreatedOn = jobNormaliseSet.CreatedOn;
			jobNormaliseSetSO.NormaliseSetID = jobNormaliseSet.NormaliseSetID;
		}

		/// <summary>
		/// This method is used to Translate JobNormaliseSet object from Service To Business
		/// </summary>
		/// <param name="jobNormaliseSetSO"></param>
		/// <param name="jobNormaliseSet"></param>
		static private void TranslateLabsectionSOToBO(ref JobNormaliseSetSO jobNormaliseSetSO, ref JobNormaliseSet jobNormaliseSet)
		{
			// The key, creator and creation time all come from the client, so whatever the client
			// sends in these fields is what the data controller receives.
			jobNormaliseSet.JobNormaliseSetID = jobNormaliseSetSO.JobNormaliseSetID;
			jobNormaliseSet.JobID = jobNormaliseSetSO.JobID;
			jobNormaliseSet.CreatedOn = jobNormaliseSetSO.CreatedOn;
			jobNormaliseSet.CreatedBy = jobNormaliseSetSO.CreatedBy;
			jobNormaliseSet.NormaliseSetID = jobNormaliseSetSO.NormaliseSetID;
		}
		#endregion
	}
}
