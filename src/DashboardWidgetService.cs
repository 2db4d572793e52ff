/*
 * Reads and writes dashboard-widget assignment rows by converting between DashboardWidget entities
 * and DashboardWidgetSO objects. Each public method creates its own DashboardWidgetDataController,
 * converts with the two private translators, and on failure logs through BVLogger and rethrows the
 * original exception. GetDashboardWidgetByDashboardID builds a search parameter and routes it
 * through DashboardWidgetSearch. DashboardService calls it to attach widgets to a dashboard. No
 * fields are kept, so calls are independent of each other.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Code generated via framework.")]
	public class DashboardWidgetService
	{
		/// <summary>
		/// Reads one assignment by ID into a new DashboardWidgetSO, created before the try and
		/// filled in place by the translator.
		/// </summary>
		public DashboardWidgetSO GetDashboardWidgetByDashboardWidgetID(int id)
		{
			DashboardWidgetSO _objSO = new DashboardWidgetSO();
			try
			{
				DashboardWidget _objBE;
				DashboardWidgetDataController _objController = new DashboardWidgetDataController();
				_objBE = _objController.GetOne(id);
				TranslateDashboardWidgetBusinessEntityToServiceObject(_objBE, ref _objSO);
			}
			catch (Exception _e)
			{
				// Logs with a fixed text naming this class, then throw; rethrows the original
				// exception with its stack trace. Every method here uses the same pattern.
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardWidgetService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
			return _objSO;
		}

		/// <summary>
		/// Makes one controller call for the whole ID list. The result has one object per returned
		/// entity, in the controller's order.
		/// </summary>
		public List<DashboardWidgetSO> GetManyDashboardWidget(List<int> id)
		{
			List<DashboardWidgetSO> _objListSO =
			new List<DashboardWidgetSO>();
			try
			{
				DashboardWidgetDataController _objController = new DashboardWidgetDataController();
				List<DashboardWidget> _objListBE;
				_objListBE = _objController.GetMany(id);
				foreach (DashboardWidget _objEntity in _objListBE)
				{
					DashboardWidgetSO _objSO = new DashboardWidgetSO();
					TranslateDashboardWidgetBusinessEntityToServiceObject(_objEntity, ref _objSO);
					_objListSO.Add(_objSO);
				}
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardWidgetService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
			return _objListSO;
		}

		/// <summary>
		/// Returns every assignment across all dashboards. An empty controller result gives an
		/// empty list.
		/// </summary>
		public List<DashboardWidgetSO> GetAllDashboardWidget()
		{
			List<DashboardWidgetSO> _objListSO =
			new List<DashboardWidgetSO>();
			try
			{
				DashboardWidgetDataController _objController = new DashboardWidgetDataController();
				List<DashboardWidget> _objListBE;
				_objListBE = _objController.GetAll();
				foreach (DashboardWidget _objEntity in _objListBE)
				{
					DashboardWidgetSO _objSO = new DashboardWidgetSO();
					TranslateDashboardWidgetBusinessEntityToServiceObject(_objEntity, ref _objSO);
					_objListSO.Add(_objSO);
				}
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardWidgetService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
			return _objListSO;
		}

		/// <summary>
		/// Inserts one assignment and writes CreatedBy, CreatedOn and the new DashboardWidgetID
		/// back onto the caller's object, which is returned. Other fields are not refreshed from
		/// the stored row.
		/// </summary>
		public DashboardWidgetSO InsertDashboardWidget(DashboardWidgetSO DashboardWidget)
		{
			try
			{
				DashboardWidget _objBE = new DashboardWidget();
				TranslateDashboardWidgetServiceObjectToBusinessEntity(DashboardWidget, ref _objBE);
				DashboardWidgetDataController _objController = new DashboardWidgetDataController();
				DashboardWidget _objResult = _objController.InsertOne(_objBE);
				DashboardWidget.CreatedBy = _objResult.CreatedBy;
				DashboardWidget.CreatedOn = _objResult.CreatedOn;
				DashboardWidget.DashboardWidgetID = _objResult.DashboardWidgetID;
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardWidgetService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
			return DashboardWidget;
		}

		/// <summary>
		/// Converts every input before the single InsertMany call, then returns new objects built
		/// from the returned entities. The inputs themselves are not updated.
		/// </summary>
		public List<DashboardWidgetSO> InsertManyDashboardWidget(List<DashboardWidgetSO> DashboardWidget)
		{
			List<DashboardWidgetSO> _objListSO =
			new List<DashboardWidgetSO>();
			try
			{
				List<DashboardWidget> _objListBE =
				new List<DashboardWidget>();
				foreach (DashboardWidgetSO DashboardWidgetSO in DashboardWidget)
				{
					DashboardWidget _objBE = new DashboardWidget();
					TranslateDashboardWidgetServiceObjectToBusinessEntity(DashboardWidgetSO, ref _objBE);
					_objListBE.Add(_objBE);
				}
				DashboardWidgetDataController _objController = new DashboardWidgetDataController();
				List<DashboardWidget> _objListResult = _objController.InsertMany(_objListBE);
				foreach (DashboardWidget _objEntity in _objListResult)
				{
					DashboardWidgetSO _DashboardWidgetSOResult = new DashboardWidgetSO();
					TranslateDashboardWidgetBusinessEntityToServiceObject(_objEntity, ref _DashboardWidgetSOResult);
					_objListSO.Add(_DashboardWidgetSOResult);
				}
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardWidgetService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
			return _objListSO;
		}

		/// <summary>
		/// Passes all eighteen mapped fields to UpdateOne, and the controller decides which ones
		/// are written. A null RCount is sent as 0.
		/// </summary>
		public void UpdateDashboardWidget(DashboardWidgetSO DashboardWidget)
		{
			try
			{
				DashboardWidget _objBE = new DashboardWidget();
				TranslateDashboardWidgetServiceObjectToBusinessEntity(DashboardWidget, ref _objBE);
				DashboardWidgetDataController _objController = new DashboardWidgetDataController();
				_objController.UpdateOne(_objBE);
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardWidgetService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
		}

		/// <summary>
		/// Conversion of every item finishes before UpdateMany runs, so an exception while
		/// converting any item sends nothing.
		/// </summary>
		public void UpdateManyDashboardWidget(List<DashboardWidgetSO> DashboardWidget)
		{
			try
			{
				List<DashboardWidget> _objListBE =
				new List<DashboardWidget>();
				foreach (DashboardWidgetSO DashboardWidgetSO in DashboardWidget)
				{
					DashboardWidget _objBE = new DashboardWidget();
					TranslateDashboardWidgetServiceObjectToBusinessEntity(DashboardWidgetSO, ref _objBE);
					_objListBE.Add(_objBE);
				}
				DashboardWidgetDataController _objController = new DashboardWidgetDataController();
				_objController.UpdateMany(_objListBE);
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardWidgetService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
		}

		/// <summary>
		/// Deletes using an entity built from every mapped field of the caller's object. DeleteOne
		/// decides which fields identify the row.
		/// </summary>
		public void DeleteDashboardWidget(DashboardWidgetSO DashboardWidget)
		{
			try
			{
				DashboardWidget _objBE = new DashboardWidget();
				TranslateDashboardWidgetServiceObjectToBusinessEntity(DashboardWidget, ref _objBE);
				DashboardWidgetDataController _objController = new DashboardWidgetDataController();
				_objController.DeleteOne(_objBE);
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardWidgetService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
		}

		/// <summary>
		/// As with the batch update, all items are converted before DeleteMany is called, so a
		/// conversion exception sends nothing.
		/// </summary>
		public void DeleteManyDashboardWidget(List<DashboardWidgetSO> DashboardWidget)
		{
			try
			{
				List<DashboardWidget> _objListBE =
				new List<DashboardWidget>();
				foreach (DashboardWidgetSO DashboardWidgetSO in DashboardWidget)
				{
					DashboardWidget _objBE = new DashboardWidget();
					TranslateDashboardWidgetServiceObjectToBusinessEntity(DashboardWidgetSO, ref _objBE);
					_objListBE.Add(_objBE);
				}
				DashboardWidgetDataController _objController = new DashboardWidgetDataController();
				_objController.DeleteMany(_objListBE);
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardWidgetService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
		}

		/// <summary>
		/// Hands the caller's parameters to the controller unchanged and converts each hit.
		/// GetDashboardWidgetByDashboardID builds its filter and relies on this method.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code generated via framework.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Code generated via framework.")]
		public List<DashboardWidgetSO> DashboardWidgetSearch(WCFSearchParameter parameters)
		{
			try
			{
				List<DashboardWidgetSO> _objListSO =
				new List<DashboardWidgetSO>();
				DashboardWidgetDataController _objController = new DashboardWidgetDataController();
				List<DashboardWidget> _objListBE;
				_objListBE = _objController.Search(parameters);
				foreach (DashboardWidget _objEntity in _objListBE)
				{
					DashboardWidgetSO _objSO = new DashboardWidgetSO();
					TranslateDashboardWidgetBusinessEntityToServiceObject(_objEntity, ref _objSO);
					_objListSO.Add(_objSO);
				}
				return _objListSO;
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardWidgetService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
		}



		/// <summary>
		///     Gets a list of widgets that are assigned to a dashboard
		/// </summary>
		public List<DashboardWidgetSO> GetDashboardWidgetByDashboardID(int dashboardID)
		{
			try
			{
				// Only SearchInts[1] receives a value, the dashboard ID. Every other slot stays
				// null because new arrays of int?, string, DateTime? and object start out null.
				var parameters = new WCFSearchParameter();
				// All four arrays are allocated, so Search receives non-null arrays even though
				// only SearchInts carries a value.
				parameters.SearchObjects = new object[2];
				parameters.SearchInts = new int?[15];
				// For dashboard 7, the parameter carries SearchInts[1] = 7 and nothing else.
				parameters.SearchInts[1] = dashboardID;
				parameters.SearchStrings = new string[7];
				parameters.SearchDates = new DateTime?[2];
				// Returns whatever DashboardWidgetSearch converts, so the result has the same
				// shape and order as a direct search.
				return DashboardWidgetSearch(parameters);
			}
			catch (Exception e)
			{
				// A failure inside DashboardWidgetSearch has already been logged there, so it is
				// logged a second time here before rethrowing.
				BVLogger.LogException("Error in OblavanServiceLibrary " +
									  "DashboardWidgetService Class -> " +
									  "BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
		}

		/// <summary>
		/// Copies all eighteen mapped fields onto the given object in place, including layout
		/// values such as Width, Height, CssClass, CssStyle and Sequence. The Widget property that
		/// DashboardService attaches is not copied here.
		/// </summary>
		private void TranslateDashboardWidgetBusinessEntityToServiceObject(DashboardWidget _objBE, ref DashboardWidgetSO _objSO)
		{
			_objSO.RCount = _objBE.RCount;
			_objSO.DashboardWidgetID = _objBE.DashboardWidgetID;
			_objSO.DashboardID = _objBE.DashboardID;
			_objSO.WidgetID = _objBE.WidgetID;
			_objSO.Flags = _objBE.Flags;
			_objSO.Active = _objBE.Active;
			_objSO.Width = _objBE.Width;
			_objSO.Height = _objBE.Height;
			_objSO.CssClass = _objBE.CssClass;
			_objSO.CssStyle = _objBE.CssStyle;
			_objSO.PrimaryTable = _objBE.PrimaryTable;
			_objSO.Sequence = _objBE.Sequence;
			_objSO.Default = _objBE.Default;
			_objSO.UserName = _objBE.UserName;
			_objSO.CreatedBy = _objBE.CreatedBy;
			_objSO.CreatedOn = _objBE.CreatedOn;
			_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
			_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
		}

		/// <summary>
		/// This reverse copy is used by every insert, update and delete. A null RCount becomes 0,
		/// so null gives 0 and 3 stays 3. The other seventeen fields pass across unchanged.
		/// </summary>
		private void TranslateDashboardWidgetServiceObjectToBusinessEntity(DashboardWidgetSO _objSO, ref DashboardWidget _objBE)
		{
			_objBE.RCount = _objSO.RCount ?? 0;
			_objBE.DashboardWidgetID = _objSO.DashboardWidgetID;
			_objBE.DashboardID = _objSO.DashboardID;
			_objBE.WidgetID = _objSO.WidgetID;
			_objBE.Flags = _objSO.Flags;
			_objBE.Active = _objSO.Active;
			_objBE.Width = _objSO.Width;
			_objBE.Height = _objSO.Height;
			_objBE.CssClass = _objSO.CssClass;
			_objBE.CssStyle = _objSO.CssStyle;
			_objBE.PrimaryTable = _objSO.PrimaryTable;
			_objBE.Sequence = _objSO.Sequence;
			_objBE.Default = _objSO.Default;
			_objBE.UserName = _objSO.UserName;
			_objBE.CreatedBy = _objSO.CreatedBy;
			_objBE.CreatedOn = _objSO.CreatedOn;
			_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
			_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
		}

	}
}
