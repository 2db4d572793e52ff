/*
 * Stores and reads integration message records by mapping between a service object and its
 * data-layer entity and passing the entity to a data controller for get, search, insert, update
 * and delete. Every method except LoadTOCMJob creates a fresh controller per call, translates
 * field by field through the two private translators, and on any exception logs through BVLogger
 * and rethrows. LoadTOCMJob authenticates the caller against SourceSystemService, builds a
 * "Received" record around the incoming XML, and stores it through
 * InsertOblavanIntegrationService. It reports success or failure as a returned string instead of
 * throwing. No state is held between calls.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
	#region OblavanIntegrationService service class

	/// <summary>
	/// OblavanIntegrationService service class
	/// </summary>
	public class OblavanIntegrationServiceService
	{		
		/// <summary>
		/// Get method for OblavanIntegrationService
		/// </summary>
		/// <param name="id">ID parameter of the OblavanIntegrationService</param>
		/// <returns>OblavanIntegrationServiceSO object having all the details of the input ID</returns>
		public OblavanIntegrationServiceSO GetOblavanIntegrationServiceByOblavanIntegrationServiceID(Int64 id )
		{
			// Created before the try so that a null from GetOne still yields an object. The
			// translator copies nothing when the entity is null, so the caller would then get a
			// default-valued service object rather than null.
			OblavanIntegrationServiceSO _objOblavanIntegrationServiceSO = new OblavanIntegrationServiceSO();
			try
			{
				OblavanIntegrationServiceDataController _objOblavanIntegrationServiceDataController = new OblavanIntegrationServiceDataController();
				OblavanIntegrationService _objOblavanIntegrationService = new OblavanIntegrationService();
				_objOblavanIntegrationService = _objOblavanIntegrationServiceDataController.GetOne(id);
				TranslateOblavanIntegrationServiceBusinessEntityToServiceObject(_objOblavanIntegrationService, ref _objOblavanIntegrationServiceSO);
			}
			catch (Exception ex)
			{
				// The bare throw rethrows the original exception with its stack trace after
				// logging, so callers still see and must handle the failure.
				BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationServiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return _objOblavanIntegrationServiceSO;
		}
		
		/// <summary>
		/// Gets the OblavanIntegrationService for IDs List.
		/// </summary>
		/// <param name="id">System.Collections.Generic.List</param>
		/// <returns>System.Collections.Generic.List</returns>
		public List<OblavanIntegrationServiceSO> GetManyOblavanIntegrationService(List<Int64> id)
		{
			// Starts empty, so an empty result from GetMany returns an empty list rather than
			// null.
			List<OblavanIntegrationServiceSO> _listOblavanIntegrationServiceSO = new List<OblavanIntegrationServiceSO>();
			try
			{
				OblavanIntegrationServiceDataController _objOblavanIntegrationServiceDataController = new OblavanIntegrationServiceDataController();
				// One service object is produced per entity the controller returns, in the
				// controller's order. An ID with no match simply yields no entry, and no count
				// check is made against the input list.
				List<OblavanIntegrationService> _objBEList = _objOblavanIntegrationServiceDataController.GetMany(id);
				foreach (OblavanIntegrationService _objOblavanIntegrationService in _objBEList)
				{
					OblavanIntegrationServiceSO _objOblavanIntegrationServiceSO = new OblavanIntegrationServiceSO();
					TranslateOblavanIntegrationServiceBusinessEntityToServiceObject(_objOblavanIntegrationService, ref _objOblavanIntegrationServiceSO);
					_listOblavanIntegrationServiceSO.Add(_objOblavanIntegrationServiceSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationServiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return _listOblavanIntegrationServiceSO;
		}
		
		/// <summary>
		/// Gets All OblavanIntegrationService
		/// </summary>
		/// <returns>System.Collections.Generic.List</returns>
		public List<OblavanIntegrationServiceSO> GetAllOblavanIntegrationService()
		{
			List<OblavanIntegrationServiceSO> _listOblavanIntegrationServiceSO = new List<OblavanIntegrationServiceSO>();
			try
			{
				OblavanIntegrationServiceDataController _objOblavanIntegrationServiceDataController = new OblavanIntegrationServiceDataController();
				// Same translate-per-entity loop as GetManyOblavanIntegrationService, with no
				// filter applied here.
				List<OblavanIntegrationService> _objBEList = _objOblavanIntegrationServiceDataController.GetAll();
				foreach (OblavanIntegrationService _objOblavanIntegrationService in _objBEList)
				{
					OblavanIntegrationServiceSO _objOblavanIntegrationServiceSO = new OblavanIntegrationServiceSO();
					TranslateOblavanIntegrationServiceBusinessEntityToServiceObject(_objOblavanIntegrationService, ref _objOblavanIntegrationServiceSO);
					_listOblavanIntegrationServiceSO.Add(_objOblavanIntegrationServiceSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationServiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}

			return _listOblavanIntegrationServiceSO;
		}
		
		/// <summary>
		/// Returns the same instance it was given, mutated in place, rather than a new object built
		/// from the stored entity.
		/// </summary>
		public OblavanIntegrationServiceSO InsertOblavanIntegrationService(OblavanIntegrationServiceSO OblavanIntegrationService)
		{
			try
			{
				OblavanIntegrationService _objOblavanIntegrationService = new OblavanIntegrationService();				
				TranslateOblavanIntegrationServiceServiceObjectToBusinessEntity(OblavanIntegrationService, ref _objOblavanIntegrationService);
				OblavanIntegrationServiceDataController _objOblavanIntegrationServiceDataController = new OblavanIntegrationServiceDataController();
				OblavanIntegrationService _result = _objOblavanIntegrationServiceDataController.InsertOne(_objOblavanIntegrationService);
				// Only these three values are copied back from the controller's result; any other
				// field the controller sets on insert is not reflected in the returned object. For
				// example, a caller passing ID 0 gets back its own object with
				// OblavanIntegrationServiceID set to the value the controller assigned.
				OblavanIntegrationService.CreatedBy = _result.CreatedBy;
				OblavanIntegrationService.CreatedOn = _result.CreatedOn;
				OblavanIntegrationService.OblavanIntegrationServiceID = _result.OblavanIntegrationServiceID;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationServiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return OblavanIntegrationService;
		}
		/// <summary>
		/// Returns "Success", "Failed" for a rejected login, or an exception message; it never
		/// throws. The record is declared outside both try blocks so the first catch can mark it
		/// and the second block can store it.
		/// </summary>
		public string LoadTOCMJob(string userName, string password, string tocmXML)
		{
			string _result = String.Empty;
			// Starting at 0 keeps both the record building and the insert gated on a positive ID.
			// If Authenticate throws, the ID stays 0 and nothing is stored.
			Int64 sourceSystemId = 0;
			OblavanIntegrationServiceSO _tmpTOCMRecord = new OblavanIntegrationServiceSO();
			try
			{
				SourceSystemService _objSourceSystemService = new SourceSystemService();
				sourceSystemId = _objSourceSystemService.Authenticate(userName, password);
				// Only an ID above zero counts as authenticated. A zero or negative result returns
				// "Failed" and stores no record of the attempt.
				if (sourceSystemId > 0)
				{
					_tmpTOCMRecord.SourceSystemID = sourceSystemId;
					// These fixed values mark the record as an unprocessed TOCM message with no
					// retries used; MessageXML carries the caller's payload unchanged.
					_tmpTOCMRecord.DestinationSystem= "TOCM";
					_tmpTOCMRecord.IsProcessed = false;
					_tmpTOCMRecord.Active = true;
					_tmpTOCMRecord.MaxRetry = 0;
					_tmpTOCMRecord.Action = "Received";
					_tmpTOCMRecord.MessageType = "LoadTOCMJob";
					_tmpTOCMRecord.MessageXML = tocmXML;
					_tmpTOCMRecord.ReceivedBy = "Oblavan Integration";
					// ReceivedOn and CreatedOn each read local time separately, so the two can
					// differ slightly.
					_tmpTOCMRecord.ReceivedOn = DateTime.Now;
					_tmpTOCMRecord.CreatedBy = "Oblavan Integration";
					_tmpTOCMRecord.CreatedOn = DateTime.Now;

					// Set before the insert runs; if storing fails in the second block, this is
					// overwritten with that exception's message.
					_result = "Success";
				}
				else
				{
					_result = "Failed";
				}

			}
			catch (Exception ex)
			{
				// The record is marked inactive and failed here, but it is stored only if
				// sourceSystemId was already positive when the exception occurred. A failure
				// inside Authenticate itself leaves the ID at 0, so no record is written.
				_result = ex.Message;
				_tmpTOCMRecord.Active = false;
				_tmpTOCMRecord.Action = "Failed";
				_tmpTOCMRecord.ErrorDescription = ex.Message;
			}
			// A separate try keeps storage failures from escaping. InsertOblavanIntegrationService
			// has already logged the exception before rethrowing, and this catch turns it into the
			// returned string.
			try
			{
				if (sourceSystemId > 0)
				{
					// The returned object is discarded; the assigned ID lands on _tmpTOCMRecord
					// but is not used further.
					InsertOblavanIntegrationService(_tmpTOCMRecord);
				}
			}
			catch (Exception ex)
			{
				_result = ex.Message;
			}
			return _result;
		}
		
		/// <summary>
		/// Unlike the single insert, the input objects are not updated. The result is a new list of
		/// service objects built from the entities the controller returns. A null element in the
		/// input passes through the translator untouched, so a blank entity is queued in its place.
		/// </summary>
		public List<OblavanIntegrationServiceSO> InsertManyOblavanIntegrationService(List<OblavanIntegrationServiceSO> OblavanIntegrationService)
		{
			List<OblavanIntegrationServiceSO> _listOblavanIntegrationServiceSO = new List<OblavanIntegrationServiceSO>();
			try
			{
				List<OblavanIntegrationService> _objBEList = new List<OblavanIntegrationService>();

				foreach (OblavanIntegrationServiceSO _objOblavanIntegrationServiceSO in OblavanIntegrationService)
				{
					OblavanIntegrationService _objOblavanIntegrationService = new OblavanIntegrationService();					
				TranslateOblavanIntegrationServiceServiceObjectToBusinessEntity(_objOblavanIntegrationServiceSO, ref _objOblavanIntegrationService);
				_objBEList.Add(_objOblavanIntegrationService);				
				}
				OblavanIntegrationServiceDataController _objOblavanIntegrationServiceDataController = new OblavanIntegrationServiceDataController();
				// All entities go to the controller in one call, after the whole list has been
				// translated.
				List<OblavanIntegrationService> _result = _objOblavanIntegrationServiceDataController.InsertMany(_objBEList);

				foreach (OblavanIntegrationService _objOblavanIntegrationService in _result)
				{
					OblavanIntegrationServiceSO _objOblavanIntegrationServiceSO = new OblavanIntegrationServiceSO();
					TranslateOblavanIntegrationServiceBusinessEntityToServiceObject(_objOblavanIntegrationService, ref _objOblavanIntegrationServiceSO);							
					_listOblavanIntegrationServiceSO.Add(_objOblavanIntegrationServiceSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationServiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return _listOblavanIntegrationServiceSO;
		}
		
		/// <summary>
		/// Every field is copied from the service object, so any field the caller left at its
		/// default is sent to the controller with that default value.
		/// </summary>
		public void UpdateOblavanIntegrationService(OblavanIntegrationServiceSO OblavanIntegrationService)
		{
			try
			{
				OblavanIntegrationService _objOblavanIntegrationService = new OblavanIntegrationService();
				TranslateOblavanIntegrationServiceServiceObjectToBusinessEntity(OblavanIntegrationService, ref _objOblavanIntegrationService);			
				OblavanIntegrationServiceDataController _objOblavanIntegrationServiceDataController = new OblavanIntegrationServiceDataController();
				_objOblavanIntegrationServiceDataController.UpdateOne(_objOblavanIntegrationService);	  
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationServiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		
		/// <summary>
		/// Translates the whole list first, then makes a single controller call. An empty list
		/// still creates a controller and passes it an empty list.
		/// </summary>
		public void UpdateManyOblavanIntegrationService(List<OblavanIntegrationServiceSO> OblavanIntegrationService)
		{
			try
			{
				List<OblavanIntegrationService> _objBEList = new List<OblavanIntegrationService>();

				foreach (OblavanIntegrationServiceSO _objOblavanIntegrationServiceSO in OblavanIntegrationService)
				{
					OblavanIntegrationService _objOblavanIntegrationService = new OblavanIntegrationService();					
					TranslateOblavanIntegrationServiceServiceObjectToBusinessEntity(_objOblavanIntegrationServiceSO, ref _objOblavanIntegrationService);
					_objBEList.Add(_objOblavanIntegrationService);				
				}
				OblavanIntegrationServiceDataController _objOblavanIntegrationServiceDataController = new OblavanIntegrationServiceDataController();				
				_objOblavanIntegrationServiceDataController.UpdateMany(_objBEList);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationServiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		
		/// <summary>
		/// The full record is translated and handed over; which of its fields the controller uses
		/// to find the row is decided there.
		/// </summary>
		public void DeleteOblavanIntegrationService(OblavanIntegrationServiceSO OblavanIntegrationService)
		{
			try
			{
				OblavanIntegrationService _objOblavanIntegrationService = new OblavanIntegrationService();
				TranslateOblavanIntegrationServiceServiceObjectToBusinessEntity(OblavanIntegrationService, ref _objOblavanIntegrationService);
				OblavanIntegrationServiceDataController _objOblavanIntegrationServiceDataController = new OblavanIntegrationServiceDataController();
				_objOblavanIntegrationServiceDataController.DeleteOne(_objOblavanIntegrationService);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationServiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		
		/// <summary>
		/// As with the other batch methods, translation of all items completes before the single
		/// controller call.
		/// </summary>
		public void DeleteManyOblavanIntegrationService(List<OblavanIntegrationServiceSO> OblavanIntegrationService)
		{
			try
			{
				List<OblavanIntegrationService> _objBEList = new List<OblavanIntegrationService>();

				foreach (OblavanIntegrationServiceSO _objOblavanIntegrationServiceSO in OblavanIntegrationService)
				{
					OblavanIntegrationService _objOblavanIntegrationService = new OblavanIntegrationService();					
					TranslateOblavanIntegrationServiceServiceObjectToBusinessEntity(_objOblavanIntegrationServiceSO, ref _objOblavanIntegrationService);
					_objBEList.Add(_objOblavanIntegrationService);				
				}
				OblavanIntegrationServiceDataController _objOblavanIntegrationServiceDataController = new OblavanIntegrationServiceDataController();
				_objOblavanIntegrationServiceDataController.DeleteMany(_objBEList);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationServiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		
		/// <summary>
		/// Search method for OblavanIntegrationService
		/// </summary>
		/// <param name="parameter">WCFSearchParameter parameter is the input parameters for the search</param>
		/// <returns>Collection of OblavanIntegrationServiceSO objects for the input search criteria</returns>
		public List<OblavanIntegrationServiceSO> OblavanIntegrationServiceSearch(WCFSearchParameter parameter)
		{
			try
			{
				// Declared and returned inside the try, but the behavior matches the other list
				// methods: an empty search result returns an empty list.
				List<OblavanIntegrationServiceSO> _listOblavanIntegrationServiceSO = new List<OblavanIntegrationServiceSO>();
				OblavanIntegrationServiceDataController _objOblavanIntegrationServiceDataController = new OblavanIntegrationServiceDataController();
				// The search parameter is passed through unchanged; no validation happens here.
				List<OblavanIntegrationService> _objBEList = _objOblavanIntegrationServiceDataController.Search(parameter);
				foreach (OblavanIntegrationService _objOblavanIntegrationService in _objBEList)
				{
					OblavanIntegrationServiceSO _objOblavanIntegrationServiceSO = new OblavanIntegrationServiceSO();								
					TranslateOblavanIntegrationServiceBusinessEntityToServiceObject(_objOblavanIntegrationService, ref _objOblavanIntegrationServiceSO);
					_listOblavanIntegrationServiceSO.Add(_objOblavanIntegrationServiceSO);
				}
				return _listOblavanIntegrationServiceSO;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary OblavanIntegrationServiceService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		
		/// <summary>
		/// This method is used to translate the OblavanIntegrationService business entity object to OblavanIntegrationService service object
		/// </summary>
		/// <param name="_objBE">BraveNor.LIMS.DAL.BusinessEntities.OblavanIntegrationService is the input type</param>
		/// <param name="_objSO">BraveNor.LIMS.ServiceObjects.OblavanIntegrationServiceSO object that receives the values</param>
		private void TranslateOblavanIntegrationServiceBusinessEntityToServiceObject(OblavanIntegrationService _objBE, ref OblavanIntegrationServiceSO _objSO)
		{
			// If either argument is null, the method returns without copying anything and without
			// error. Only properties are written, so the ref parameter's target object is never
			// replaced. RCount is copied along with the record's own fields.
			if (_objBE != null && _objSO!=null)
			{
				_objSO.RCount = _objBE.RCount;
				_objSO.OblavanIntegrationServiceID= _objBE.OblavanIntegrationServiceID;
				_objSO.MessageXML= _objBE.MessageXML;
				_objSO.SourceSystemID= _objBE.SourceSystemID;
				_objSO.DestinationSystem= _objBE.DestinationSystem;
				_objSO.JobID= _objBE.JobID;
				_objSO.SourceJobID= _objBE.SourceJobID;
				_objSO.MessageType= _objBE.MessageType;
				_objSO.Action= _objBE.Action;
				_objSO.Flags= _objBE.Flags;
				_objSO.IsProcessed= _objBE.IsProcessed;
				_objSO.ErrorDescription= _objBE.ErrorDescription;
				_objSO.LocationID= _objBE.LocationID;
				_objSO.Active= _objBE.Active;
				_objSO.MaxRetry= _objBE.MaxRetry;
				_objSO.ReceivedOn= _objBE.ReceivedOn;
				_objSO.ReceivedBy= _objBE.ReceivedBy;
				_objSO.ProcessedOn= _objBE.ProcessedOn;
				_objSO.ProcessedBy= _objBE.ProcessedBy;
				_objSO.CreatedOn= _objBE.CreatedOn;
				_objSO.CreatedBy= _objBE.CreatedBy;
				_objSO.LastUpdatedOn= _objBE.LastUpdatedOn;
				_objSO.LastUpdatedBy= _objBE.LastUpdatedBy;
			}
		}

		/// <summary>
		/// This method is used to translate the OblavanIntegrationService service object to OblavanIntegrationService business entity
		/// </summary>
		/// <param name="_objSO">BraveNor.LIMS.ServiceObjects.OblavanIntegrationServiceSO is the input type</param>
		/// <param name="_objBE">BraveNor.LIMS.DAL.BusinessEntities.OblavanIntegrationService object that receives the values</param>
		private void TranslateOblavanIntegrationServiceServiceObjectToBusinessEntity(OblavanIntegrationServiceSO _objSO, ref OblavanIntegrationService _objBE)
		{
			// The field list mirrors the translator above. A property added to one type needs a
			// line in both translators, or its value is silently lost when a record passes through
			// this service.
			if (_objBE != null && _objSO != null)
			{
				_objBE.RCount = _objSO.RCount;
				_objBE.OblavanIntegrationServiceID= _objSO.OblavanIntegrationServiceID;
				_objBE.MessageXML= _objSO.MessageXML;
				_objBE.SourceSystemID= _objSO.SourceSystemID;
				_objBE.DestinationSystem= _objSO.DestinationSystem;
				_objBE.JobID= _objSO.JobID;
				_objBE.SourceJobID= _objSO.SourceJobID;
				_objBE.MessageType= _objSO.MessageType;
				_objBE.Action= _objSO.Action;
				_objBE.Flags= _objSO.Flags;
				_objBE.IsProcessed= _objSO.IsProcessed;
				_objBE.ErrorDescription= _objSO.ErrorDescription;
				_objBE.LocationID= _objSO.LocationID;
				_objBE.Active= _objSO.Active;
				_objBE.MaxRetry= _objSO.MaxRetry;
				_objBE.ReceivedOn= _objSO.ReceivedOn;
				_objBE.ReceivedBy= _objSO.ReceivedBy;
				_objBE.ProcessedOn= _objSO.ProcessedOn;
				_objBE.ProcessedBy= _objSO.ProcessedBy;
				_objBE.CreatedOn= _objSO.CreatedOn;
				_objBE.CreatedBy= _objSO.CreatedBy;
				_objBE.LastUpdatedOn= _objSO.LastUpdatedOn;
				_objBE.LastUpdatedBy= _objSO.LastUpdatedBy;
			}
		}
	}
			
		#endregion		
	 }
