using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
	/// <summary>
	///Description:  Correspondent Service class for JobQCRule
	/// </summary>
	public class JobQCRuleService
	{
		#region GetJobQCRuleByID
		///<summary>
		///Get One JobQCRule based on its id
		///</summary>
		public JobQCRuleSO GetJobQCRuleByID(int id)
		{
			// This object is returned unchanged only if GetOne succeeds; a null record from GetOne
			// makes the translator throw, and that exception is logged and rethrown.
			JobQCRuleSO jobQCRuleSO = new JobQCRuleSO();

			try
			{
				//Get object from DB
				JobQCRule jobQCRule = new JobQCRuleDataController().GetOne(id);
				//Send jobQCRule object from Business Entities to Service Object
				TranslateLabsectionBOToSO(ref jobQCRule, ref jobQCRuleSO);
			}
			catch(Exception ex)
			{
				// The failure is logged and rethrown with a bare throw, which keeps the original
				// stack trace for the caller.
				BVLogger.LogException("Error in OblavanServiceLibrary JobQCRulesService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}

			return jobQCRuleSO;
			
		}
		#endregion 

		#region GetManyJobQCRule
		///<summary>
		///Get JobQCRuleList based on its criteria
		///</summary>
		public List<JobQCRuleSO> GetManyJobQCRule(List<int> id)
		{
			List<JobQCRuleSO> jobQCRuleSOList = new List<JobQCRuleSO>();

			try
			{
				//Get object from DB
				List<JobQCRule> jobQCRuleList = new JobQCRuleDataController().GetMany(id);
				foreach(JobQCRule jobQCRule in jobQCRuleList)
				{
					// The iteration variable is copied to a local because a foreach variable
					// cannot be passed by ref.
					JobQCRule jobQCRuleObject = jobQCRule;
					JobQCRuleSO jobQCRuleSO = new JobQCRuleSO();
					TranslateLabsectionBOToSO(ref jobQCRuleObject, ref jobQCRuleSO);
					jobQCRuleSOList.Add(jobQCRuleSO);
				}

				return jobQCRuleSOList;
					
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobQCRulesService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion

		#region GetAllJobQCRule
		///<summary>
		///Get GetAllJobQCRule
		///</summary>
		public List<JobQCRuleSO> GetAllJobQCRule()
		{
			List<JobQCRuleSO> jobQCRuleSOList = new List<JobQCRuleSO>();

			try
			{
				//Get object from DB
				List<JobQCRule> jobQCRuleList = new JobQCRuleDataController().GetAll();
				foreach(JobQCRule jobQCRule in jobQCRuleList)
				{
					JobQCRule jobQCRuleObject = jobQCRule;
					JobQCRuleSO jobQCRuleSO = new JobQCRuleSO();
					TranslateLabsectionBOToSO(ref jobQCRuleObject, ref jobQCRuleSO);
					jobQCRuleSOList.Add(jobQCRuleSO);
				}
				return jobQCRuleSOList;
					
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobQCRulesService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion 

		#region InsertJobQCRule
		///<summary>
		///Add one JobQCRule to the database
		///</summary>
		public JobQCRuleSO InsertJobQCRule(JobQCRuleSO jobQCRuleSO)
		{
			try
			{
				//Convert from service objects to Business Entities
				JobQCRule jobQCRuleBO = new JobQCRule();
				// A null argument skips the insert and returns null without an error.
				if(jobQCRuleSO != null)
				{
					TranslateLabsectionSOToBO(ref jobQCRuleSO, ref jobQCRuleBO);
					//Add to database
					jobQCRuleBO = new JobQCRuleDataController().InsertOne(jobQCRuleBO);
					// Only the creator, creation time and new key are copied back; every other
					// field keeps the value the client sent.
					jobQCRuleSO.CreatedBy = jobQCRuleBO.CreatedBy;
					jobQCRuleSO.CreatedOn = jobQCRuleBO.CreatedOn;
					// The caller's object is changed in place, so the new JobQCRuleID appears on
					// both the argument and the returned object.
					jobQCRuleSO.JobQCRuleID = jobQCRuleBO.JobQCRuleID;
				}
				return jobQCRuleSO;
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobQCRulesService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion 

		#region InsertManyJobQCRule
		///<summary>
		///Add many JobQCRule to the database
		///</summary>
		public List<JobQCRuleSO> InsertManyJobQCRule(List<JobQCRuleSO> jobQCRules)
		{
			// The result is built from the records InsertMany returns, so their order and count
			// follow the data controller, not the input list.
			List<JobQCRuleSO> resultSet = new List<JobQCRuleSO>();

			try
			{
				//Convert from service objects to Business Entities
				List<JobQCRule> jobQCRuleBOList = new List<JobQCRule>();
				// All items are translated before any insert, so a null item or a null list fails
				// before the database is touched.
				foreach (JobQCRuleSO jobQCRuleSOItem in jobQCRules)
				{
					JobQCRuleSO jobQCRuleSO = jobQCRuleSOItem;
					JobQCRule jobQCRuleBO = new JobQCRule();
					TranslateLabsectionSOToBO(ref jobQCRuleSO, ref jobQCRuleBO);
					jobQCRuleBOList.Add(jobQCRuleBO);
				}
				//Add to database
				foreach (JobQCRule jobQCRule in new JobQCRuleDataController().InsertMany(jobQCRuleBOList))	
				{
					JobQCRule jobQCRuleObject = jobQCRule;
					JobQCRuleSO jobQCRuleSO = new JobQCRuleSO();
					TranslateLabsectionBOToSO(ref jobQCRuleObject, ref jobQCRuleSO);
					resultSet.Add(jobQCRuleSO);	
				}
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobQCRulesService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
			return resultSet;
		}
		#endregion 

		#region UpdateJobQCRule
		///<summary>
		///Update one JobQCRule in the database
		///</summary>
		public void UpdateJobQCRule(JobQCRuleSO jobQCRuleSO)
		{
			try
			{
				//Convert from service objects to Business Entities
				JobQCRule jobQCRuleBO = new JobQCRule();
				// A null argument is silently ignored, and no update is attempted.
				if(jobQCRuleSO != null)
				{
					TranslateLabsectionSOToBO(ref jobQCRuleSO, ref jobQCRuleBO);
					//Update to database
					new JobQCRuleDataController().UpdateOne(jobQCRuleBO);
				}
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobQCRulesService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion 

		#region UpdateManyJobQCRule
		///<summary>
		///Update One List JobQCRule in the database
		///</summary>
		public void UpdateManyJobQCRule(List<JobQCRuleSO> jobQCRules)
		{
			try
			{
				//Convert from service objects to Business Entities
				List<JobQCRule> jobQCRuleBOList = new List<JobQCRule>();
				// Translation of the whole list finishes before UpdateMany is called, so a bad
				// item stops the batch before any write.
				foreach (JobQCRuleSO jobQCRuleSOItem in jobQCRules)
				{
					JobQCRuleSO jobQCRuleSO = jobQCRuleSOItem;
					JobQCRule jobQCRuleBO = new JobQCRule();
					TranslateLabsectionSOToBO(ref jobQCRuleSO, ref jobQCRuleBO);
					jobQCRuleBOList.Add(jobQCRuleBO);
				}
				//Update to database
				new JobQCRuleDataController().UpdateMany(jobQCRuleBOList);
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobQCRulesService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion 

		#region DeleteJobQCRule
		///<summary>
		///Delete one JobQCRule from the database
		///</summary>
		public void DeleteJobQCRule(JobQCRuleSO jobQCRuleSO)
		{
			try
			{
				//Convert from service objects to Business Entities
				JobQCRule jobQCRuleBO = new JobQCRule();
				if(jobQCRuleSO != null)
				{
					// Every field is mapped for the delete, not only JobQCRuleID, so DeleteOne
					// receives the full record.
					TranslateLabsectionSOToBO(ref jobQCRuleSO, ref jobQCRuleBO);
					//Delete from database
					new JobQCRuleDataController().DeleteOne(jobQCRuleBO);
				}
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobQCRulesService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion  

		#region DeleteManyJobQCRule
		///<summary>
		///Delete many JobQCRule from the database
		///</summary>
		public void DeleteManyJobQCRule(List<JobQCRuleSO> jobQCRuleSOList)
		{
			try
			{
				//Convert from service objects to Business Entities
				List<JobQCRule> jobQCRuleBOList = new List<JobQCRule>();
				// A null list throws here and is logged; an empty list passes an empty batch on to
				// DeleteMany.
				foreach (JobQCRuleSO jobQCRuleSOItem in jobQCRuleSOList)
				{
					JobQCRuleSO jobQCRuleSO = jobQCRuleSOItem;
					JobQCRule jobQCRuleBO = new JobQCRule();
					TranslateLabsectionSOToBO(ref jobQCRuleSO, ref jobQCRuleBO);
					jobQCRuleBOList.Add(jobQCRuleBO);
				} 
				//Delete from database
				new JobQCRuleDataController().DeleteMany(jobQCRuleBOList);
			}
			catch(Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobQCRulesService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion 

		#region JobQCRuleSearch
		///<summary>
		///Get JobQCRule List based on specified parameters
		///</summary>
		public List<JobQCRuleSO> JobQCRuleSearch(WCFSearchParameter parameter)
		{
			try
			{
				//Get object from DB
				List<JobQCRule> jobQCRuleList = new JobQCRuleDataController().Search(parameter);
				List<JobQCRuleSO> jobQCRuleSOList = new List<JobQCRuleSO>();
				foreach(JobQCRule jobQCRule in jobQCRuleList)
				{
					JobQCRule jobQCRuleObject = jobQCRule;
					JobQCRuleSO jobQCRuleSO = new JobQCRuleSO();
					TranslateLabsectionBOToSO(ref jobQCRuleObject, ref jobQCRuleSO);
					jobQCRuleSOList.Add(jobQCRuleSO);
				}
				return jobQCRuleSOList;
			}
			catch(Exception ex)
			{
				// The log text names CommonService, not JobQCRulesService, which matters when
				// tracing search failures in the logs.
				BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary",ex);
				throw;
			}
		}
		#endregion 

		#region Translators
		/// <summary>
		/// This method is used to Translate JobQCRule object from Business to service
		/// </summary>
		/// <param name="jobQCRule"></param>
		/// <param name="jobQCRuleSO"></param>
		static private void TranslateLabsectionBOToSO(ref JobQCRule jobQCRule, ref JobQCRuleSO jobQCRuleSO)
		{
			// This mapping and TranslateLabsectionSOToBO copy the same twelve fields, so a field
			// added to one must also be added to the other or it will be lost on the round trip.
			jobQCRuleSO.JobQCRuleID = jobQCRule.JobQCRuleID;
			jobQCRuleSO.JobID = jobQCRule.JobID;
			jobQCRuleSO.CreatedBy = jobQCRule.CreatedBy;
			jobQCRuleSO.CreatedOn = jobQCRule.CreatedOn;
			jobQCRuleSO.QCRuleSetID = jobQCRule.QCRuleSetID;
			jobQCRuleSO.QCRuleSetDetailID = jobQCRule.QCRuleSetDetailID;
			jobQCRuleSO.DepartmentID = jobQCRule.DepartmentID;
			jobQCRuleSO.FlagColour = jobQCRule.FlagColour;
			jobQCRuleSO.EquationPrefix = jobQCRule.EquationPrefix;
			jobQCRuleSO.Equation = jobQCRule.Equation;
			jobQCRuleSO.ErrorDescription = jobQCRule.ErrorDescription;
			jobQCRuleSO.Comments = jobQCRule.Comments;
		}

		/// <summary>
		/// This method is used to Translate JobQCRule object from Service To Business
		/// </summary>
		/// <param name="jobQCRuleSO"></param>
		/// <param name="jobQCRule"></param>
		static private void TranslateLabsectionSOToBO(ref JobQCRuleSO jobQCRuleSO, ref JobQCRule jobQCRule)
		{
			// Key and audit fields are taken straight from the client's object and passed on
			// unchanged to the data controller.
			jobQCRule.JobQCRuleID = jobQCRuleSO.JobQCRuleID;
			jobQCRule.JobID = jobQCRuleSO.JobID;
			jobQCRule.CreatedOn = jobQCRuleSO.CreatedOn;
			jobQCRule.CreatedBy = jobQCRuleSO.CreatedBy;
			jobQCRule.QCRuleSetID = jobQCRuleSO.QCRuleSetID;
			jobQCRule.QCRuleSetDetailID = jobQCRuleSO.QCRuleSetDetailID;
			jobQCRule.DepartmentID = jobQCRuleSO.DepartmentID;
			jobQCRule.FlagColour = jobQCRuleSO.FlagColour;
			jobQCRule.EquationPrefix = jobQCRuleSO.EquationPrefix;
			jobQCRule.Equation = jobQCRuleSO.Equation;
			jobQCRule.ErrorDescription = jobQCRuleSO.ErrorDescription;
			jobQCRule.Comments = jobQCRuleSO.Comments;
		}
		#endregion
	}
}
