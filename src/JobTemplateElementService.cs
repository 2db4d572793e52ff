/*
 * Provides get, insert, update, delete and search operations for job template elements by
 * converting between JobTemplateElementSO and the JobTemplateElement business entity. Each storage
 * step goes to a new JobTemplateElementDataController. Reads pass every entity through the
 * entity-to-service-object translator, and writes pass every service object through the reverse
 * translator. The plural methods loop that same translation over lists. The class has no fields,
 * so calls share no state and need no particular order. Every public method logs any exception
 * with BVLogger and rethrows it with a bare throw, which keeps the original exception and stack
 * trace for the caller.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;


namespace BraveNor.LIMS.ServicesLibrary
{
	public class JobTemplateElementService
	{
		/// <summary>
		/// The result object is created before the try but is returned only when the lookup and
		/// translation both succeed. If GetOne yields null, reading its properties in the
		/// translator throws a NullReferenceException, which is logged and rethrown like any other
		/// error.
		/// </summary>
		public JobTemplateElementSO GetJobTemplateElementByID(int id)
		{
			JobTemplateElementSO objSO = new JobTemplateElementSO();
			try
			{
				JobTemplateElement objBE = new JobTemplateElementDataController().GetOne(id);
				TranslateJobTemplateElementBusinessEntityToServiceObject(objBE, ref objSO);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// The result holds one service object per entity that GetMany returns, in the order it
		/// returns them. An empty result gives an empty list, not null.
		/// </summary>
		public List<JobTemplateElementSO> GetManyJobTemplateElement(List<int> id)
		{
			List<JobTemplateElementSO> listSO = new List<JobTemplateElementSO>();
			try
			{
				List<JobTemplateElement> listBE = new JobTemplateElementDataController().GetMany(id);
				foreach (JobTemplateElement objBE in listBE)
				{
					JobTemplateElementSO objSO = new JobTemplateElementSO();
					TranslateJobTemplateElementBusinessEntityToServiceObject(objBE, ref objSO);
					listSO.Add(objSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return listSO;
		}
		/// <summary>
		/// Uses the same conversion loop as GetManyJobTemplateElement, applied to every entity
		/// GetAll returns.
		/// </summary>
		public List<JobTemplateElementSO> GetAllJobTemplateElement()
		{
			List<JobTemplateElementSO> listSO = new List<JobTemplateElementSO>();
			try
			{
				List<JobTemplateElement> listBE = new JobTemplateElementDataController().GetAll();
				foreach (JobTemplateElement objBE in listBE)
				{
					JobTemplateElementSO objSO = new JobTemplateElementSO();
					TranslateJobTemplateElementBusinessEntityToServiceObject(objBE, ref objSO);
					listSO.Add(objSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return listSO;
		}
		/// <summary>
		/// The caller's object is both the input and the return value. After the insert, only
		/// CreatedBy, CreatedOn and JobTemplateElementID are copied back from the entity the data
		/// controller returns. Any other value that entity carries is not reflected. For example,
		/// an element sent with ID 0 comes back as the same instance, now holding whatever
		/// JobTemplateElementID the returned entity has.
		/// </summary>
		public JobTemplateElementSO InsertJobTemplateElement(JobTemplateElementSO JobTemplateElement)
		{
			try
			{
				JobTemplateElement objBE = new JobTemplateElement();
				TranslateJobTemplateElementServiceObjectToBusinessEntity(JobTemplateElement, ref objBE);
				JobTemplateElement objReturn = new JobTemplateElementDataController().InsertOne(objBE);
				JobTemplateElement.CreatedBy = objReturn.CreatedBy;
				JobTemplateElement.CreatedOn = objReturn.CreatedOn;
				JobTemplateElement.JobTemplateElementID = objReturn.JobTemplateElementID;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return JobTemplateElement;
		}
		/// <summary>
		/// Unlike the single insert, this builds new service objects from the list InsertMany
		/// returns. The caller's input objects are left as they were, and the output order follows
		/// the data controller's result. All items go to the data controller in one call. A null
		/// entry makes the translation throw before InsertMany is reached, so nothing is sent.
		/// </summary>
		public List<JobTemplateElementSO> InsertManyJobTemplateElement(List<JobTemplateElementSO> JobTemplateElement)
		{
			List<JobTemplateElementSO> listSO = new List<JobTemplateElementSO>();
			try
			{
				List<JobTemplateElement> listObjBE = new List<JobTemplateElement>();
				foreach(JobTemplateElementSO JobTemplateElementSO in JobTemplateElement)
				{
					JobTemplateElement objBE = new JobTemplateElement();
					TranslateJobTemplateElementServiceObjectToBusinessEntity(JobTemplateElementSO, ref objBE);
					listObjBE.Add(objBE);
				}
				List<JobTemplateElement> listBE = new JobTemplateElementDataController().InsertMany(listObjBE);
				foreach (JobTemplateElement objBE in listBE)
				{
					JobTemplateElementSO objSO = new JobTemplateElementSO();
					TranslateJobTemplateElementBusinessEntityToServiceObject(objBE, ref objSO);
					listSO.Add(objSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return listSO;
		}
		/// <summary>
		/// Every mapped field, including CreatedBy, CreatedOn and the ID, comes from the caller's
		/// object and is passed to UpdateOne as given. Only changed values are not singled out.
		/// </summary>
		public void UpdateJobTemplateElement(JobTemplateElementSO JobTemplateElement)
		{
			try
			{
				JobTemplateElement objBE = new JobTemplateElement();
				TranslateJobTemplateElementServiceObjectToBusinessEntity(JobTemplateElement, ref objBE);
				new JobTemplateElementDataController().UpdateOne(objBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		/// <summary>
		/// Builds the whole entity list before a single UpdateMany call. A null item throws during
		/// translation, and then no update is sent.
		/// </summary>
		public void UpdateManyJobTemplateElement(List<JobTemplateElementSO> JobTemplateElement)
		{
			try
			{
				List<JobTemplateElement> listObjBE = new List<JobTemplateElement>();
				foreach(JobTemplateElementSO JobTemplateElementSO in JobTemplateElement)
				{
					JobTemplateElement objBE = new JobTemplateElement();
					TranslateJobTemplateElementServiceObjectToBusinessEntity(JobTemplateElementSO, ref objBE);
					listObjBE.Add(objBE);
				}
				new JobTemplateElementDataController().UpdateMany(listObjBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		/// <summary>
		/// The whole object, not just its ID, is translated and handed to DeleteOne.
		/// </summary>
		public void DeleteJobTemplateElement(JobTemplateElementSO JobTemplateElement)
		{
			try
			{
				JobTemplateElement objBE = new JobTemplateElement();
				TranslateJobTemplateElementServiceObjectToBusinessEntity(JobTemplateElement, ref objBE);
				new JobTemplateElementDataController().DeleteOne(objBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		/// <summary>
		/// Follows the same build-then-send pattern as UpdateManyJobTemplateElement and ends in one
		/// DeleteMany call.
		/// </summary>
		public void DeleteManyJobTemplateElement(List<JobTemplateElementSO> JobTemplateElement)
		{
			try
			{
				List<JobTemplateElement> listObjBE = new List<JobTemplateElement>();
				foreach(JobTemplateElementSO JobTemplateElementSO in JobTemplateElement)
				{
					JobTemplateElement objBE = new JobTemplateElement();
					TranslateJobTemplateElementServiceObjectToBusinessEntity(JobTemplateElementSO, ref objBE);
					listObjBE.Add(objBE);
				}
				new JobTemplateElementDataController().DeleteMany(listObjBE);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}

		/// <summary>
		/// The search parameter is passed to the data controller unchanged. Here the list is built
		/// and returned inside the try, which gives the same result as the other methods, where the
		/// list is declared before the try.
		/// </summary>
		public List<JobTemplateElementSO> JobTemplateElementSearch(WCFSearchParameter parameter)
		{
			try
			{
				List<JobTemplateElementSO> listSO = new List<JobTemplateElementSO>();
				List<JobTemplateElement> listBE = new JobTemplateElementDataController().Search(parameter);
				foreach (JobTemplateElement objBE in listBE)
				{
					JobTemplateElementSO objSO = new JobTemplateElementSO();
					TranslateJobTemplateElementBusinessEntityToServiceObject(objBE, ref objSO);
					listSO.Add(objSO);
				}
				return listSO;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		/// <summary>
		/// Copies 24 properties from the entity onto the service object, overwriting whatever the
		/// target held. A property added to either type must be added here and in the reverse
		/// translator, or it is dropped on that path.
		/// </summary>
		private void TranslateJobTemplateElementBusinessEntityToServiceObject(JobTemplateElement _objBE, ref JobTemplateElementSO _objSO)
		{
			_objSO.RCount = _objBE.RCount;
			_objSO.AllowNegatives = _objBE.AllowNegatives;
			_objSO.AnalysisCode = _objBE.AnalysisCode;
			_objSO.CreatedBy = _objBE.CreatedBy;
			_objSO.CreatedOn = _objBE.CreatedOn;
			_objSO.DetectionLimit = _objBE.DetectionLimit;
			_objSO.DigestCode = _objBE.DigestCode;
			_objSO.ElementName = _objBE.ElementName;
			_objSO.ElementSymbol = _objBE.ElementSymbol;
			_objSO.Equation = _objBE.Equation;
			_objSO.EquationID = _objBE.EquationID;
			_objSO.Flags = _objBE.Flags;
			_objSO.JobTemplateElementID = _objBE.JobTemplateElementID;
			_objSO.JobTemplateID = _objBE.JobTemplateID;
			_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
			_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
			_objSO.LocationID = _objBE.LocationID;
			_objSO.PrintWorkSheet = _objBE.PrintWorkSheet;
			_objSO.Reported = _objBE.Reported;
			_objSO.ReportOrder = _objBE.ReportOrder;
			_objSO.ResultIncrement = _objBE.ResultIncrement;
			_objSO.SignificantFigure = _objBE.SignificantFigure;
			_objSO.UnitID = _objBE.UnitID;
			_objSO.WeightColumn = _objBE.WeightColumn;
		}
		/// <summary>
		/// Mirrors the entity-to-object translator with the same 24 properties. Because it also
		/// carries CreatedBy, CreatedOn and JobTemplateElementID from the caller, inserts, updates
		/// and deletes send whatever those hold.
		/// </summary>
		private void TranslateJobTemplateElementServiceObjectToBusinessEntity(JobTemplateElementSO _objSO, ref JobTemplateElement _objBE)
		{
			_objBE.RCount = _objSO.RCount;
			_objBE.AllowNegatives = _objSO.AllowNegatives;
			_objBE.AnalysisCode = _objSO.AnalysisCode;
			_objBE.CreatedBy = _objSO.CreatedBy;
			_objBE.CreatedOn = _objSO.CreatedOn;
			_objBE.DetectionLimit = _objSO.DetectionLimit;
			_objBE.DigestCode = _objSO.DigestCode;
			_objBE.ElementName = _objSO.ElementName;
			_objBE.ElementSymbol = _objSO.ElementSymbol;
			_objBE.Equation = _objSO.Equation;
			_objBE.EquationID = _objSO.EquationID;
			_objBE.Flags = _objSO.Flags;
			_objBE.JobTemplateElementID = _objSO.JobTemplateElementID;
			_objBE.JobTemplateID = _objSO.JobTemplateID;
			_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
			_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
			_objBE.LocationID = _objSO.LocationID;
			_objBE.PrintWorkSheet = _objSO.PrintWorkSheet;
			_objBE.Reported = _objSO.Reported;
			_objBE.ReportOrder = _objSO.ReportOrder;
			_objBE.ResultIncrement = _objSO.ResultIncrement;
			_objBE.SignificantFigure = _objSO.SignificantFigure;
			_objBE.UnitID = _objSO.UnitID;
			_objBE.WeightColumn = _objSO.WeightColumn;
		}
	}
}
