/*
 * Exposes PortToLocation link records, each pairing a PortID with a LocationID, as
 * PortToLocationSO objects. Each method creates its own PortToLocationDataController and uses the
 * two private translators to move data between the entity and service shapes. Single and list
 * reads, inserts, updates, deletes, search and the XML batch follow one pattern: translate inputs,
 * call the controller once, then translate any results back. Errors are logged with BVLogger and
 * rethrown, so callers still see the original exception.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
	/// <summary>
	/// Holds no instance fields; each call works only with its own controller and local lists.
	/// </summary>
	public class PortToLocationService
	{
		/// <summary>A  List and Data Controller Method for Getting PortToLocation records By PortToLocation Id.</summary>
		public PortToLocationSO GetPortToLocationByPortToLocationID(int id)
		{
			// Allocated before the lookup so that, when GetOne yields null, the translator copies
			// nothing and the method returns a PortToLocationSO with default values rather than
			// null.
			PortToLocationSO _objSO = new PortToLocationSO();
			try
			{
				PortToLocationDataController _objDC = new PortToLocationDataController();
				PortToLocation _objBE = _objDC.GetOne(id);
				TranslatePortToLocationBusinessEntityToServiceObject(_objBE, ref _objSO);
			}
			catch (Exception _ex)
			{
				// Logging here keeps a record at the service layer; the bare throw that follows
				// preserves the original stack trace for the caller.
				BVLogger.LogException("Error in OblavanServiceLibrary PortToLocationService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
			return (_objSO);
		}

		/// <summary>A Service layer method for SELECT records By List of ID from PortToLocation table.</summary>
		public List<PortToLocationSO> GetManyPortToLocation(List<int> id)
		{
			List<PortToLocationSO> _listObj = new List<PortToLocationSO>();
			try
			{
				PortToLocationDataController _objDC = new PortToLocationDataController();
				// The output has one entry per entity that GetMany returns, in its order; its size
				// depends on the controller, not on how many ids were requested.
				foreach (PortToLocation _objBE in _objDC.GetMany(id))
				{
					PortToLocationSO _objSO = new PortToLocationSO();
					TranslatePortToLocationBusinessEntityToServiceObject(_objBE, ref _objSO);
					_listObj.Add(_objSO);
				}
			}
			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortToLocationService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
			return (_listObj);
		}

		/// <summary>A Service layer method for SELECT all records from PortToLocation table.</summary>
		public List<PortToLocationSO> GetAllPortToLocation()
		{
			// Returned even when GetAll yields nothing, so callers get an empty list instead of
			// null.
			List<PortToLocationSO> _listObj = new List<PortToLocationSO>();
			try
			{
				PortToLocationDataController _objDC = new PortToLocationDataController();
				foreach (PortToLocation _objBE in _objDC.GetAll())
				{
					PortToLocationSO _objSO = new PortToLocationSO();
					TranslatePortToLocationBusinessEntityToServiceObject(_objBE, ref _objSO);
					_listObj.Add(_objSO);
				}
			}
			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortToLocationService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
			return (_listObj);
		}

		/// <summary> A Service layer method for INSERT a record in PortToLocation table.</summary>
		public PortToLocationSO InsertPortToLocation(PortToLocationSO PortToLocation)
		{
			try
			{
				PortToLocationDataController _objDC = new PortToLocationDataController();
				PortToLocation _objBE = new PortToLocation();
				// The full service object is copied, including PortID, LocationID and any audit
				// values the caller filled in.
				TranslatePortToLocationServiceObjectToBusinessEntity(PortToLocation, ref _objBE);
				// The entity returned by InsertOne replaces the local one, so the fields read next
				// reflect the controller's result.
				_objBE = _objDC.InsertOne(_objBE);
				// Only CreatedBy, CreatedOn and PortToLocationID are copied back onto the caller's
				// object, and that same object is returned. For example, a link sent with PortID 5
				// and LocationID 9 comes back with those values plus the new PortToLocationID.
				PortToLocation.CreatedBy = _objBE.CreatedBy;
				PortToLocation.CreatedOn = _objBE.CreatedOn;
				PortToLocation.PortToLocationID = _objBE.PortToLocationID;
			}
			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortToLocationService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
			return (PortToLocation);
		}
		
		/// <summary> A Service layer method for INSERT Many records in PortToLocation table.</summary>
		public List<PortToLocationSO> InsertManyPortToLocation(List<PortToLocationSO> PortToLocation)
		{
			// New service objects are built from InsertMany's result; the input items are not
			// modified, unlike the single insert.
			List<PortToLocationSO> _retListSO = new List<PortToLocationSO>();
			try
			{
				List<PortToLocation> _listBE = new List<PortToLocation>();
				// Translation of the whole batch finishes before the controller is called, so a
				// null list throws here and nothing is sent. A null element passes the translator
				// untouched and still adds a default entity.
				foreach (PortToLocationSO item in PortToLocation)
				{
					PortToLocation _objBE = new PortToLocation();
					TranslatePortToLocationServiceObjectToBusinessEntity(item, ref _objBE);
					_listBE.Add(_objBE);
				}
				PortToLocationDataController _objDC = new PortToLocationDataController();
				foreach (PortToLocation item in _objDC.InsertMany(_listBE))
				{
					PortToLocationSO _objSO = new PortToLocationSO();
					TranslatePortToLocationBusinessEntityToServiceObject(item, ref _objSO);
					_retListSO.Add(_objSO);
				}
			}

			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortToLocationService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
			return (_retListSO);
		}

		/// <summary> A Service layer method for UPDATE a record in PortToLocation table.</summary>
		public void UpdatePortToLocation(PortToLocationSO PortToLocation)
		{
			try
			{
				PortToLocationDataController _objDC = new PortToLocationDataController();
				PortToLocation _objBE = new PortToLocation();
				// All ten properties are translated, so a partial PortToLocationSO overwrites the
				// stored record with whatever defaults it carries.
				TranslatePortToLocationServiceObjectToBusinessEntity(PortToLocation, ref _objBE);
				_objDC.UpdateOne(_objBE);
			}

			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortToLocationService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
		}

		/// <summary> A Service layer method for UPDATE Many records in PortToLocation table.</summary>
		public void UpdateManyPortToLocation(List<PortToLocationSO> PortToLocation)
		{
			try
			{
				List<PortToLocation> _listBE = new List<PortToLocation>();
				foreach (PortToLocationSO item in PortToLocation)
				{
					PortToLocation _objBE = new PortToLocation();
					TranslatePortToLocationServiceObjectToBusinessEntity(item, ref _objBE);
					_listBE.Add(_objBE);
				}

				PortToLocationDataController _objDC = new PortToLocationDataController();
				// The whole batch goes to UpdateMany in one call once every item has been
				// converted.
				_objDC.UpdateMany(_listBE);
			}

			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortToLocationService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
		}

		/// <summary> A Service layer method for DELETE a record in PortToLocation table.</summary>
		public void DeletePortToLocation(PortToLocationSO PortToLocation)
		{
			try
			{
				PortToLocationDataController _objDC = new PortToLocationDataController();
				PortToLocation _objBE = new PortToLocation();
				TranslatePortToLocationServiceObjectToBusinessEntity(PortToLocation, ref _objBE);
				// DeleteOne receives the complete entity built from the service object, not only
				// its PortToLocationID.
				_objDC.DeleteOne(_objBE);
			}

			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortToLocationService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
		}

		/// <summary> A Service layer method for DELETE Many records in PortToLocation table.</summary>
		public void DeleteManyPortToLocation(List<PortToLocationSO> PortToLocation)
		{
			try
			{
				List<PortToLocation> _listBE = new List<PortToLocation>();
				foreach (PortToLocationSO item in PortToLocation)
				{
					PortToLocation _objBE = new PortToLocation();
					TranslatePortToLocationServiceObjectToBusinessEntity(item, ref _objBE);
					_listBE.Add(_objBE);
				}

				PortToLocationDataController _objDC = new PortToLocationDataController();
				_objDC.DeleteMany(_listBE);
			}

			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortToLocationService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
		}

		/// <summary> A Service layer method for SEARCH records in PortToLocation table.</summary>
		public List<PortToLocationSO> PortToLocationSearch(WCFSearchParameter parameter)
		{
			try
			{
				PortToLocationDataController _objDC = new PortToLocationDataController();
				// The parameter reaches the controller untouched; any filtering it describes is
				// applied there.
				List<PortToLocation> _listBE = _objDC.Search(parameter);
				List<PortToLocationSO> _listObj = new List<PortToLocationSO>();
				foreach (PortToLocation _objBE in _listBE)
				{
					PortToLocationSO _objSO = new PortToLocationSO();
					TranslatePortToLocationBusinessEntityToServiceObject(_objBE, ref _objSO);
					_listObj.Add(_objSO);
				}
				// Returning inside the try means the method only ends with this list or with the
				// rethrown exception.
				return (_listObj);
			}
			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortToLocationService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
		}

		/// <summary> A Service layer method for processing XML records.</summary>
		public List<PortToLocationSO> ProcessManyPortToLocationXML(List<PortToLocationSO> items)
		{
			List<PortToLocationSO> _retListSO = new List<PortToLocationSO>();
			try
			{
				List<PortToLocation> _listBE = new List<PortToLocation>();
				foreach (PortToLocationSO item in items)
				{
					PortToLocation _objBE = new PortToLocation();
					TranslatePortToLocationServiceObjectToBusinessEntity(item, ref _objBE);
					_listBE.Add(_objBE);
				}
				PortToLocationDataController _objDC = new PortToLocationDataController();
				// The returned list is built from the controller's output rather than from the
				// items passed in.
				foreach (PortToLocation item in _objDC.ProcessManyPortToLocationXML(_listBE))
				{
					PortToLocationSO _objSO = new PortToLocationSO();
					TranslatePortToLocationBusinessEntityToServiceObject(item, ref _objSO);
					_retListSO.Add(_objSO);
				}
			}

			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
			return (_retListSO);
		}

		#region -- Translators Methods --

		/// <summary>A Translator Method for PortToLocation Class, to Copy property values between Business Layer and Service Layer.</summary>
		private void TranslatePortToLocationBusinessEntityToServiceObject(PortToLocation _objBE, ref PortToLocationSO _objSO)
		{
			// Both references must be non-null for any field to be copied; otherwise the target is
			// left as it was. The ten properties copied here match those of the reverse
			// translator.
			if (_objBE != null && _objSO != null)
			{
				_objSO.RCount = _objBE.RCount;
				_objSO.PortToLocationID = _objBE.PortToLocationID;
				_objSO.PortID = _objBE.PortID;
				_objSO.LocationID = _objBE.LocationID;
				_objSO.Flags = _objBE.Flags;
				_objSO.CreatedOn = _objBE.CreatedOn;
				_objSO.CreatedBy = _objBE.CreatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
				_objSO.ActionRequired = _objBE.ActionRequired;
			}
		}

		/// <summary>A Translator Method for PortToLocation Class, to Copy property values between Service Layer and Business Layer.</summary>
		private void TranslatePortToLocationServiceObjectToBusinessEntity(PortToLocationSO _objSO, ref PortToLocation _objBE)
		{
			// Any property added to PortToLocation or PortToLocationSO needs a line here and one
			// in the translator above; leaving out one direction drops that field silently on the
			// path through it.
			if (_objBE != null && _objSO != null)
			{
				_objBE.RCount = _objSO.RCount;
				_objBE.PortToLocationID = _objSO.PortToLocationID;
				_objBE.PortID = _objSO.PortID;
				_objBE.LocationID = _objSO.LocationID;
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
