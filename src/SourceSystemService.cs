/*
 * Maps SourceSystem records between the service-object form (SourceSystemSO) and the
 * business-entity form (SourceSystem), and hands every read, insert, update, delete and search to
 * a SourceSystemDataController. Each public method creates its own controller, translates its
 * input with one of the two private copy helpers, makes one controller call, and translates any
 * result back. The class has no fields, so calls share no state and can come in any order. Every
 * failure is logged through BVLogger and then rethrown unchanged, so callers still receive the
 * original exception.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
	#region SourceSystem service class

	/// <summary>
	/// SourceSystem service class
	/// </summary>
	public class SourceSystemService
	{		
		/// <summary>
		/// Get method for SourceSystem
		/// </summary>
		/// <param name="id">ID parameter of the SourceSystem</param>
		/// <returns>SourceSystemSO object having all the details of the input ID</returns>
		public SourceSystemSO GetSourceSystemBySourceSystemID(Int64 id )
		{
			// The result object is created before the lookup, so if GetOne returns null the
			// translator copies nothing and the caller gets an empty SourceSystemSO with default
			// values rather than null.
			SourceSystemSO _objSourceSystemSO = new SourceSystemSO();
			try
			{
				SourceSystemDataController _objSourceSystemDataController = new SourceSystemDataController();
				SourceSystem _objSourceSystem = new SourceSystem();
				_objSourceSystem = _objSourceSystemDataController.GetOne(id);
				TranslateSourceSystemBusinessEntityToServiceObject(_objSourceSystem, ref _objSourceSystemSO);
			}
			catch (Exception ex)
			{
				// The exception is logged first and then rethrown with "throw;", which keeps the
				// original stack trace, so nothing is swallowed here.
				BVLogger.LogException("Error in OblavanServiceLibrary SourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return _objSourceSystemSO;
		}
		
		/// <summary>
		/// Gets the SourceSystem for IDs List.
		/// </summary>
		/// <param name="id">System.Collections.Generic.List</param>
		/// <returns>System.Collections.Generic.List</returns>
		public List<SourceSystemSO> GetManySourceSystem(List<Int64> id)
		{
			// The output has one service object per entity, in the order GetMany returns them;
			// when no IDs match, the result is an empty list.
			List<SourceSystemSO> _listSourceSystemSO = new List<SourceSystemSO>();
			try
			{
				SourceSystemDataController _objSourceSystemDataController = new SourceSystemDataController();
				// If GetMany returned null, the foreach below would throw, and that exception
				// would be logged and rethrown like any other.
				List<SourceSystem> _objBEList = _objSourceSystemDataController.GetMany(id);
				foreach (SourceSystem _objSourceSystem in _objBEList)
				{
					SourceSystemSO _objSourceSystemSO = new SourceSystemSO();
					TranslateSourceSystemBusinessEntityToServiceObject(_objSourceSystem, ref _objSourceSystemSO);
					_listSourceSystemSO.Add(_objSourceSystemSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary SourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return _listSourceSystemSO;
		}
		
		/// <summary>
		/// Gets All SourceSystem
		/// </summary>
		/// <returns>System.Collections.Generic.List</returns>
		public List<SourceSystemSO> GetAllSourceSystem()
		{
			List<SourceSystemSO> _listSourceSystemSO = new List<SourceSystemSO>();
			try
			{
				SourceSystemDataController _objSourceSystemDataController = new SourceSystemDataController();
				List<SourceSystem> _objBEList = _objSourceSystemDataController.GetAll();
				foreach (SourceSystem _objSourceSystem in _objBEList)
				{
					SourceSystemSO _objSourceSystemSO = new SourceSystemSO();
					TranslateSourceSystemBusinessEntityToServiceObject(_objSourceSystem, ref _objSourceSystemSO);
					_listSourceSystemSO.Add(_objSourceSystemSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary SourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}

			return _listSourceSystemSO;
		}
		
		/// <summary>
		/// The caller's object is changed in place: after the insert, only CreatedBy, CreatedOn and
		/// SourceSystemID are copied back from the entity the controller returns, and that same
		/// instance is returned. Any other values the controller sets are not copied back.
		/// </summary>
		public SourceSystemSO InsertSourceSystem(SourceSystemSO SourceSystem)
		{
			try
			{
				SourceSystem _objSourceSystem = new SourceSystem();				
				TranslateSourceSystemServiceObjectToBusinessEntity(SourceSystem, ref _objSourceSystem);
				SourceSystemDataController _objSourceSystemDataController = new SourceSystemDataController();
				SourceSystem _result = _objSourceSystemDataController.InsertOne(_objSourceSystem);
				SourceSystem.CreatedBy = _result.CreatedBy;
				SourceSystem.CreatedOn = _result.CreatedOn;
				SourceSystem.SourceSystemID = _result.SourceSystemID;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary SourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return SourceSystem;
		}
		
		/// <summary>
		/// Unlike the single insert, this method returns new service objects built from the
		/// entities that InsertMany returns, not the caller's objects. The content and order of the
		/// result therefore follow the controller's output.
		/// </summary>
		public List<SourceSystemSO> InsertManySourceSystem(List<SourceSystemSO> SourceSystem)
		{
			List<SourceSystemSO> _listSourceSystemSO = new List<SourceSystemSO>();
			try
			{
				List<SourceSystem> _objBEList = new List<SourceSystem>();

				// A null item in the input is not rejected: the translator skips it, so an entity
				// with default values is still added to the batch. A null list makes the foreach
				// throw.
				foreach (SourceSystemSO _objSourceSystemSO in SourceSystem)
				{
					SourceSystem _objSourceSystem = new SourceSystem();					
					TranslateSourceSystemServiceObjectToBusinessEntity(_objSourceSystemSO, ref _objSourceSystem);
					_objBEList.Add(_objSourceSystem);				
				}
				SourceSystemDataController _objSourceSystemDataController = new SourceSystemDataController();
				List<SourceSystem> _result = _objSourceSystemDataController.InsertMany(_objBEList);

				foreach (SourceSystem _objSourceSystem in _result)
				{
					SourceSystemSO _objSourceSystemSO = new SourceSystemSO();
					TranslateSourceSystemBusinessEntityToServiceObject(_objSourceSystem, ref _objSourceSystemSO);							
					_listSourceSystemSO.Add(_objSourceSystemSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary SourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return _listSourceSystemSO;
		}
		
		/// <summary>
		/// All thirteen copied fields, including CreatedOn and CreatedBy, reach UpdateOne; which of
		/// them are written depends on the controller.
		/// </summary>
		public void UpdateSourceSystem(SourceSystemSO SourceSystem)
		{
			try
			{
				SourceSystem _objSourceSystem = new SourceSystem();
				TranslateSourceSystemServiceObjectToBusinessEntity(SourceSystem, ref _objSourceSystem);			
				SourceSystemDataController _objSourceSystemDataController = new SourceSystemDataController();
				_objSourceSystemDataController.UpdateOne(_objSourceSystem);	  
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary SourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		
		public void UpdateManySourceSystem(List<SourceSystemSO> SourceSystem)
		{
			try
			{
				// All items are translated first and then sent in one UpdateMany call. As with the
				// batch insert, a null item becomes a default-valued entity.
				List<SourceSystem> _objBEList = new List<SourceSystem>();

				foreach (SourceSystemSO _objSourceSystemSO in SourceSystem)
				{
					SourceSystem _objSourceSystem = new SourceSystem();					
					TranslateSourceSystemServiceObjectToBusinessEntity(_objSourceSystemSO, ref _objSourceSystem);
					_objBEList.Add(_objSourceSystem);				
				}
				SourceSystemDataController _objSourceSystemDataController = new SourceSystemDataController();				
				_objSourceSystemDataController.UpdateMany(_objBEList);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary SourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		
		/// <summary>
		/// The whole object is translated and passed, not only its ID, so DeleteOne receives every
		/// copied field.
		/// </summary>
		public void DeleteSourceSystem(SourceSystemSO SourceSystem)
		{
			try
			{
				SourceSystem _objSourceSystem = new SourceSystem();
				TranslateSourceSystemServiceObjectToBusinessEntity(SourceSystem, ref _objSourceSystem);
				SourceSystemDataController _objSourceSystemDataController = new SourceSystemDataController();
				_objSourceSystemDataController.DeleteOne(_objSourceSystem);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary SourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		
		public void DeleteManySourceSystem(List<SourceSystemSO> SourceSystem)
		{
			try
			{
				// The list is built the same way as in the batch update, then handed to DeleteMany
				// in a single call.
				List<SourceSystem> _objBEList = new List<SourceSystem>();

				foreach (SourceSystemSO _objSourceSystemSO in SourceSystem)
				{
					SourceSystem _objSourceSystem = new SourceSystem();					
					TranslateSourceSystemServiceObjectToBusinessEntity(_objSourceSystemSO, ref _objSourceSystem);
					_objBEList.Add(_objSourceSystem);				
				}
				SourceSystemDataController _objSourceSystemDataController = new SourceSystemDataController();
				_objSourceSystemDataController.DeleteMany(_objBEList);
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary SourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		
		/// <summary>
		/// Search method for SourceSystem
		/// </summary>
		/// <param name="parameter">WCFSearchParameter parameter is the input parameters for the search</param>
		/// <returns>Collection of SourceSystemSO objects for the input search criteria</returns>
		public List<SourceSystemSO> SourceSystemSearch(WCFSearchParameter parameter)
		{
			try
			{
				// Here the list is created and returned inside the try block; the effect matches
				// the other read methods, and errors are logged and rethrown the same way.
				List<SourceSystemSO> _listSourceSystemSO = new List<SourceSystemSO>();
				SourceSystemDataController _objSourceSystemDataController = new SourceSystemDataController();
				// The search criteria pass through unchanged, so which records match depends
				// entirely on how the controller reads the parameter's arrays.
				List<SourceSystem> _objBEList = _objSourceSystemDataController.Search(parameter);
				foreach (SourceSystem _objSourceSystem in _objBEList)
				{
					SourceSystemSO _objSourceSystemSO = new SourceSystemSO();								
					TranslateSourceSystemBusinessEntityToServiceObject(_objSourceSystem, ref _objSourceSystemSO);
					_listSourceSystemSO.Add(_objSourceSystemSO);
				}
				return _listSourceSystemSO;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary SourceSystemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		public List<SourceSystemSO> ProcessManySourceSystemXML(List<SourceSystemSO> items)
		{
			return new List<SourceSystemSO>();
		}
		/// <summary>
		/// Returns 0 when either argument is null or when the search finds nothing; otherwise it
		/// returns the SourceSystemID of the first result. If several records match, the rest are
		/// ignored.
		/// </summary>
		public Int64 Authenticate(string userName, string password)
		{
			if (userName == null || password == null)
			{
				return 0;
			}
			// The parameter arrays are given fixed lengths, and only SearchStrings[1] and
			// SearchStrings[2] are set; every other slot stays null. For example,
			// Authenticate("a", "b") searches with SearchStrings = {null, "a", "b", null, null,
			// null}.
			WCFSearchParameter parameter = new WCFSearchParameter();
			parameter.SearchObjects = new object[1];
			parameter.SearchInts = new int?[8];
			parameter.SearchStrings = new string[6];
			parameter.SearchBigInts = new Int64?[1];
			parameter.SearchStrings[1] = userName;
			parameter.SearchStrings[2] = password;
			// Any exception from the search has already been logged inside SourceSystemSearch and
			// passes straight out of this method.
			List<SourceSystemSO> _lstResult = this.SourceSystemSearch(parameter);
			// A match can carry SourceSystemID 0, which the caller cannot tell apart from "not
			// found".
			if (_lstResult.Count > 0)
			{
				return _lstResult[0].SourceSystemID;
			}
			return 0;
		}

		/// <summary>
		/// This method is used to translate the SourceSystem business entity object to SourceSystem service object
		/// </summary>
		/// <param name="_objBE">BraveNor.LIMS.DAL.BusinessEntities.SourceSystem is the input type</param>
		/// <param name="_objSO">BraveNor.LIMS.ServiceObjects.SourceSystemSO object that receives the values</param>
		private void TranslateSourceSystemBusinessEntityToServiceObject(SourceSystem _objBE, ref SourceSystemSO _objSO)
		{
			// If either argument is null, the method returns without copying anything. The ref
			// parameter is never reassigned, so only the existing object's properties change.
			if (_objBE != null && _objSO!=null)
			{
				// RCount is copied along with the record's own columns, so it goes in both
				// directions with the other twelve values.
				_objSO.RCount = _objBE.RCount;
				_objSO.SourceSystemID= _objBE.SourceSystemID;
				_objSO.SourceSystemName= _objBE.SourceSystemName;
				_objSO.UserName= _objBE.UserName;
				_objSO.UserPassward= _objBE.UserPassward;
				_objSO.ConnectionString= _objBE.ConnectionString;
				_objSO.MethodType= _objBE.MethodType;
				_objSO.Flags= _objBE.Flags;
				_objSO.Active= _objBE.Active;
				_objSO.LastUpdated= _objBE.LastUpdated;
				_objSO.LastUpdatedBy= _objBE.LastUpdatedBy;
				_objSO.CreatedOn= _objBE.CreatedOn;
				_objSO.CreatedBy= _objBE.CreatedBy;
			}
		}

		/// <summary>
		/// This method is used to translate the SourceSystem service object to SourceSystem business entity
		/// </summary>
		/// <param name="_objSO">BraveNor.LIMS.ServiceObjects.SourceSystemSO is the input type</param>
		/// <param name="_objBE">BraveNor.LIMS.DAL.BusinessEntities.SourceSystem object that receives the values</param>
		private void TranslateSourceSystemServiceObjectToBusinessEntity(SourceSystemSO _objSO, ref SourceSystem _objBE)
		{
			// The same thirteen fields are copied in reverse, so converting a service object to an
			// entity and back keeps every copied value. A field added to one helper must also be
			// added to the other, or it is lost in the round trip.
			if (_objBE != null && _objSO != null)
			{
				_objBE.RCount = _objSO.RCount;
				_objBE.SourceSystemID= _objSO.SourceSystemID;
				_objBE.SourceSystemName= _objSO.SourceSystemName;
				_objBE.UserName= _objSO.UserName;
				_objBE.UserPassward= _objSO.UserPassward;
				_objBE.ConnectionString= _objSO.ConnectionString;
				_objBE.MethodType= _objSO.MethodType;
				_objBE.Flags= _objSO.Flags;
				_objBE.Active= _objSO.Active;
				_objBE.LastUpdated= _objSO.LastUpdated;
				_objBE.LastUpdatedBy= _objSO.LastUpdatedBy;
				_objBE.CreatedOn= _objSO.CreatedOn;
				_objBE.CreatedBy= _objSO.CreatedBy;
			}
		}
	}

	#endregion
}
