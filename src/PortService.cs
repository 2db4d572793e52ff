/*
 * Exposes Port records to callers as PortSO objects by creating a PortDataController inside each
 * call and converting between the Port entity and PortSO with the two private translators. Reads
 * fetch entities from the controller and translate each one into a new PortSO. Writes translate
 * each PortSO into a new Port before handing it to the controller. No state is kept between calls.
 * Any exception is logged through BVLogger and then rethrown unchanged.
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
	/// Holds no fields, so every value used by a method lives in that call's locals.
	/// </summary>
	public class PortService
	{
		/// <summary>A  List and Data Controller Method for Getting Port records By Port Id.</summary>
		public PortSO GetPortByPortID(int id)
		{
			// Created before the try so that, if GetOne returns null, the translator skips copying
			// and the caller receives a PortSO holding default values instead of null.
			PortSO _objSO = new PortSO();
			try
			{
				PortDataController _objDC = new PortDataController();
				Port _objBE = _objDC.GetOne(id);
				TranslatePortBusinessEntityToServiceObject(_objBE, ref _objSO);
			}
			catch (Exception _ex)
			{
				// Failures are recorded once at this layer, while the bare throw below passes the
				// original exception and its stack trace on to the caller.
				BVLogger.LogException("Error in OblavanServiceLibrary PortService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
			return (_objSO);
		}

		/// <summary>A Service layer method for SELECT records By List of ID from Port table.</summary>
		public List<PortSO> GetManyPort(List<int> id)
		{
			List<PortSO> _listObj = new List<PortSO>();
			try
			{
				PortDataController _objDC = new PortDataController();
				// One PortSO is added for each entity GetMany yields, in the same order, so the
				// result length follows the controller's output, not the length of id.
				foreach (Port _objBE in _objDC.GetMany(id))
				{
					PortSO _objSO = new PortSO();
					TranslatePortBusinessEntityToServiceObject(_objBE, ref _objSO);
					_listObj.Add(_objSO);
				}
			}
			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
			return (_listObj);
		}

		/// <summary>A Service layer method for SELECT all records from Port table.</summary>
		public List<PortSO> GetAllPort()
		{
			// Built before the loop and returned as is, so an empty table gives an empty list
			// rather than null.
			List<PortSO> _listObj = new List<PortSO>();
			try
			{
				PortDataController _objDC = new PortDataController();
				foreach (Port _objBE in _objDC.GetAll())
				{
					PortSO _objSO = new PortSO();
					TranslatePortBusinessEntityToServiceObject(_objBE, ref _objSO);
					_listObj.Add(_objSO);
				}
			}
			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
			return (_listObj);
		}

		/// <summary> A Service layer method for INSERT a record in Port table.</summary>
		public PortSO InsertPort(PortSO Port)
		{
			try
			{
				PortDataController _objDC = new PortDataController();
				Port _objBE = new Port();
				// The whole PortSO, including any PortID and audit fields the caller set, is
				// copied into the entity before InsertOne.
				TranslatePortServiceObjectToBusinessEntity(Port, ref _objBE);
				// _objBE is replaced by the entity InsertOne returns, so the values read below
				// come from the controller's result rather than from the input.
				_objBE = _objDC.InsertOne(_objBE);
				// Only CreatedBy, CreatedOn and PortID are written back onto the caller's own
				// object, which is then returned. Other fields, such as LastUpdatedOn, keep the
				// values the caller sent.
				Port.CreatedBy = _objBE.CreatedBy;
				Port.CreatedOn = _objBE.CreatedOn;
				Port.PortID = _objBE.PortID;
			}
			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
			return (Port);
		}
		
		/// <summary> A Service layer method for INSERT Many records in Port table.</summary>
		public List<PortSO> InsertManyPort(List<PortSO> Port)
		{
			// Unlike InsertPort, the result holds new PortSO objects built from InsertMany's
			// output, and the objects passed in are not changed.
			List<PortSO> _retListSO = new List<PortSO>();
			try
			{
				List<Port> _listBE = new List<Port>();
				// Every item is translated before the controller is created, so a null list fails
				// at this foreach before anything reaches the data layer. A null item is not
				// rejected: the translator skips it and a Port with default values is still added.
				foreach (PortSO item in Port)
				{
					Port _objBE = new Port();
					TranslatePortServiceObjectToBusinessEntity(item, ref _objBE);
					_listBE.Add(_objBE);
				}
				PortDataController _objDC = new PortDataController();
				foreach (Port item in _objDC.InsertMany(_listBE))
				{
					PortSO _objSO = new PortSO();
					TranslatePortBusinessEntityToServiceObject(item, ref _objSO);
					_retListSO.Add(_objSO);
				}
			}

			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
			return (_retListSO);
		}

		/// <summary> A Service layer method for UPDATE a record in Port table.</summary>
		public void UpdatePort(PortSO Port)
		{
			try
			{
				PortDataController _objDC = new PortDataController();
				Port _objBE = new Port();
				// Every field is copied across, so the caller must send a complete PortSO with its
				// PortID. Fields left at their defaults reach UpdateOne unchanged.
				TranslatePortServiceObjectToBusinessEntity(Port, ref _objBE);
				_objDC.UpdateOne(_objBE);
			}

			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
		}

		/// <summary> A Service layer method for UPDATE Many records in Port table.</summary>
		public void UpdateManyPort(List<PortSO> Port)
		{
			try
			{
				List<Port> _listBE = new List<Port>();
				foreach (PortSO item in Port)
				{
					Port _objBE = new Port();
					TranslatePortServiceObjectToBusinessEntity(item, ref _objBE);
					_listBE.Add(_objBE);
				}

				PortDataController _objDC = new PortDataController();
				// The translated list is handed over in a single call only after all items have
				// been built.
				_objDC.UpdateMany(_listBE);
			}

			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
		}

		/// <summary> A Service layer method for DELETE a record in Port table.</summary>
		public void DeletePort(PortSO Port)
		{
			try
			{
				PortDataController _objDC = new PortDataController();
				Port _objBE = new Port();
				// DeleteOne receives the complete translated entity, not only the PortID.
				TranslatePortServiceObjectToBusinessEntity(Port, ref _objBE);
				_objDC.DeleteOne(_objBE);
			}

			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
		}

		/// <summary> A Service layer method for DELETE Many records in Port table.</summary>
		public void DeleteManyPort(List<PortSO> Port)
		{
			try
			{
				List<Port> _listBE = new List<Port>();
				foreach (PortSO item in Port)
				{
					Port _objBE = new Port();
					TranslatePortServiceObjectToBusinessEntity(item, ref _objBE);
					_listBE.Add(_objBE);
				}

				PortDataController _objDC = new PortDataController();
				_objDC.DeleteMany(_listBE);
			}

			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
		}

		/// <summary> A Service layer method for SEARCH records in Port table.</summary>
		public List<PortSO> PortSearch(WCFSearchParameter parameter)
		{
			try
			{
				PortDataController _objDC = new PortDataController();
				// The search parameter is passed through unchanged; no filtering or checking
				// happens at this layer.
				List<Port> _listBE = _objDC.Search(parameter);
				List<PortSO> _listObj = new List<PortSO>();
				foreach (Port _objBE in _listBE)
				{
					PortSO _objSO = new PortSO();
					TranslatePortBusinessEntityToServiceObject(_objBE, ref _objSO);
					_listObj.Add(_objSO);
				}
				// The return sits inside the try, so every outcome is either this list or a
				// rethrown exception.
				return (_listObj);
			}
			catch (Exception _ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary PortService Class -> BraveNor.LIMS.ServicesLibrary", _ex);
				throw;
			}
		}

		/// <summary> A Service layer method for processing XML records.</summary>
		public List<PortSO> ProcessManyPortXML(List<PortSO> items)
		{
			List<PortSO> _retListSO = new List<PortSO>();
			try
			{
				List<Port> _listBE = new List<Port>();
				foreach (PortSO item in items)
				{
					Port _objBE = new Port();
					TranslatePortServiceObjectToBusinessEntity(item, ref _objBE);
					_listBE.Add(_objBE);
				}
				PortDataController _objDC = new PortDataController();
				// The translation back uses what the controller returns, not the input list, so
				// each returned PortSO reflects the controller's result for that entity.
				foreach (Port item in _objDC.ProcessManyPortXML(_listBE))
				{
					PortSO _objSO = new PortSO();
					TranslatePortBusinessEntityToServiceObject(item, ref _objSO);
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

		/// <summary>A Translator Method for Port Class, to Copy property values between Business Layer and Service Layer.</summary>
		private void TranslatePortBusinessEntityToServiceObject(Port _objBE, ref PortSO _objSO)
		{
			// A null on either side skips all copying without raising an error. The same sixteen
			// properties are copied here and in the reverse translator, so a PortSO keeps its
			// values over a round trip.
			if (_objBE != null && _objSO != null)
			{
				_objSO.RCount = _objBE.RCount;
				_objSO.PortID = _objBE.PortID;
                _objSO.PortType = _objBE.PortType;
				_objSO.PortName = _objBE.PortName;
				_objSO.Description = _objBE.Description;
				_objSO.Latitude = _objBE.Latitude;
				_objSO.Longitude = _objBE.Longitude;
				_objSO.ParentID = _objBE.ParentID;
				_objSO.Active = _objBE.Active;
				_objSO.Flags = _objBE.Flags;
				_objSO.CreatedOn = _objBE.CreatedOn;
				_objSO.CreatedBy = _objBE.CreatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
				_objSO.Country = _objBE.Country;
				_objSO.ActionRequired = _objBE.ActionRequired;
			}
		}

		/// <summary>A Translator Method for Port Class, to Copy property values between Service Layer and Business Layer.</summary>
		private void TranslatePortServiceObjectToBusinessEntity(PortSO _objSO, ref Port _objBE)
		{
			// When a property is added to Port or PortSO, it must be added here and in the
			// translator above. A field missing from one direction is silently dropped on that
			// path.
			if (_objBE != null && _objSO != null)
			{
				_objBE.RCount = _objSO.RCount;
				_objBE.PortID = _objSO.PortID;
                _objBE.PortType = _objSO.PortType;
				_objBE.PortName = _objSO.PortName;
				_objBE.Description = _objSO.Description;
				_objBE.Latitude = _objSO.Latitude;
				_objBE.Longitude = _objSO.Longitude;
				_objBE.ParentID = _objSO.ParentID;
				_objBE.Active = _objSO.Active;
				_objBE.Flags = _objSO.Flags;
				_objBE.CreatedOn = _objSO.CreatedOn;
				_objBE.CreatedBy = _objSO.CreatedBy;
				_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
				_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
				_objBE.Country = _objSO.Country;
				_objBE.ActionRequired = _objSO.ActionRequired;
			}
		}
		#endregion
	}
}
