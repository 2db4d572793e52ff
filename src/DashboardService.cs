/*
 * Reads and writes dashboard records by converting between the data layer's Dashboard entities and
 * DashboardSO objects. Each public method creates its own DashboardDataController and converts
 * with the two private translators at the end of the class. On any exception it logs through
 * BVLogger and rethrows. The class keeps no fields, so calls share no state and need no order. The
 * IncludingDetails methods start from the plain reads here and then attach access, widget and
 * per-user widget lists from the sibling services, with one lookup per dashboard and per widget.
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
	public class DashboardService
	{
		/// <summary>
		/// Reads one dashboard by ID and returns a fresh DashboardSO that the translator fills in
		/// place. The entity itself is never handed out.
		/// </summary>
		public DashboardSO GetDashboardByDashboardID(int id)
		{
			DashboardSO _objSO = new DashboardSO();
			try
			{
				Dashboard _objBE;
				DashboardDataController _objController = new DashboardDataController();
				_objBE = _objController.GetOne(id);
				TranslateDashboardBusinessEntityToServiceObject(_objBE, ref _objSO);
			}
			catch (Exception _e)
			{
				// Logs with a fixed text naming the class. Then throw; rethrows the original
				// exception with its stack trace intact, so callers still see the failure. Every
				// method in the class follows this pattern.
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
			return _objSO;
		}

		/// <summary>
		/// Makes one controller call for the whole ID list and converts each returned entity. The
		/// output holds one DashboardSO per entity, in the controller's order, and any handling of
		/// missing or repeated IDs happens inside GetMany.
		/// </summary>
		public List<DashboardSO> GetManyDashboard(List<int> id)
		{
			List<DashboardSO> _objListSO =
			new List<DashboardSO>();
			try
			{
				DashboardDataController _objController = new DashboardDataController();
				List<Dashboard> _objListBE;
				_objListBE = _objController.GetMany(id);
				foreach (Dashboard _objEntity in _objListBE)
				{
					DashboardSO _objSO = new DashboardSO();
					TranslateDashboardBusinessEntityToServiceObject(_objEntity, ref _objSO);
					_objListSO.Add(_objSO);
				}
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
			return _objListSO;
		}

		/// <summary>
		/// Uses the same conversion loop over every dashboard. If the controller returns none, the
		/// result is an empty list.
		/// </summary>
		public List<DashboardSO> GetAllDashboard()
		{
			List<DashboardSO> _objListSO =
			new List<DashboardSO>();
			try
			{
				DashboardDataController _objController = new DashboardDataController();
				List<Dashboard> _objListBE;
				_objListBE = _objController.GetAll();
				foreach (Dashboard _objEntity in _objListBE)
				{
					DashboardSO _objSO = new DashboardSO();
					TranslateDashboardBusinessEntityToServiceObject(_objEntity, ref _objSO);
					_objListSO.Add(_objSO);
				}
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
			return _objListSO;
		}


		/// <summary>
		/// Only the per-user widget list is filtered by userName; accesses and assigned widgets are
		/// the same for every caller. The number of calls grows with the data. With 3 dashboards
		/// that each have 2 widgets and 1 user widget, each dashboard needs 1 access lookup, 1
		/// widget list, 2 widget reads, 1 user list and 1 widget read, which is 6 calls. That makes
		/// 18 calls, plus the initial GetAllDashboard.
		/// </summary>
		public List<DashboardSO> GetAllDashboardsIncludingDetails(string userName)
		{
			try
			{
				var dashboards = GetAllDashboard();
				var dashboardAccessSvc = new DashboardAccessService();
				var dashboardWidgetSvc = new DashboardWidgetService();
				var dashboardWidgetUserSvc = new DashboardWidgetUserService();
				var widgetSvc = new WidgetService();
				foreach (var dashboard in dashboards)
				{
					dashboard.DashboardAccesses = dashboardAccessSvc.GetDashboardAccessesByDashboardID(dashboard.DashboardID);
					dashboard.DashboardWidgets = dashboardWidgetSvc.GetDashboardWidgetByDashboardID(dashboard.DashboardID);
					// Attaches the full widget record to each assignment. GetValueOrDefault passes
					// a null WidgetID on as 0.
					foreach (var dashboardWidget in dashboard.DashboardWidgets)
					{
						dashboardWidget.Widget = widgetSvc.GetWidgetByWidgetID(dashboardWidget.WidgetID.GetValueOrDefault());
					}
					dashboard.DashboardWidgetUsers = dashboardWidgetUserSvc.GetDashboardWidgetUsersByDashboardIDAndUserName(
						dashboard.DashboardID, userName);
					// These are the user-specific rows despite the loop variable's name, and each
					// one gets its widget record the same way.
					foreach (var dashboardWidget in dashboard.DashboardWidgetUsers)
					{
						dashboardWidget.Widget = widgetSvc.GetWidgetByWidgetID(dashboardWidget.WidgetID.GetValueOrDefault());
					}
				}

				return dashboards;
			}
			catch (Exception e)
			{
				// A failure inside GetAllDashboard or DashboardWidgetService is logged there first
				// and then logged again here.
				BVLogger.LogException("Error in OblavanServiceLibrary " +
									  "DashboardService Class -> " +
									  "BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
		}

		/// <summary>
		/// Attaches only the access list to each dashboard, with one lookup per dashboard. Widget
		/// and user-widget lists are not set here.
		/// </summary>
		public List<DashboardSO> GetAllDashboardsIncludingAccessDetails()
		{
			try
			{
				var dashboards = GetAllDashboard();
				var dashboardAccessSvc = new DashboardAccessService();
	
				foreach (var dashboard in dashboards)
				{
					dashboard.DashboardAccesses = dashboardAccessSvc.GetDashboardAccessesByDashboardID(dashboard.DashboardID);
				}

				return dashboards;
			}
			catch (Exception e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
									  "DashboardService Class -> " +
									  "BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
		}

		/// <summary>
		/// Runs the same child lookups as GetAllDashboardsIncludingDetails for one dashboard, with
		/// the user widget list filtered by userName.
		/// </summary>
		public DashboardSO GetDashboardByDashboardIDIncludingDetails(int dashboardID, string userName)
		{
			try
			{
				var dashboard = GetDashboardByDashboardID(dashboardID);
				var dashboardAccessSvc = new DashboardAccessService();
				var dashboardWidgetSvc = new DashboardWidgetService();
				var dashboardWidgetUserSvc = new DashboardWidgetUserService();
				var widgetSvc = new WidgetService();
				dashboard.DashboardAccesses = dashboardAccessSvc.GetDashboardAccessesByDashboardID(dashboard.DashboardID);
				dashboard.DashboardWidgets = dashboardWidgetSvc.GetDashboardWidgetByDashboardID(dashboard.DashboardID);
				foreach (var dashboardWidget in dashboard.DashboardWidgets)
				{
					dashboardWidget.Widget = widgetSvc.GetWidgetByWidgetID(dashboardWidget.WidgetID.GetValueOrDefault());
				}
				dashboard.DashboardWidgetUsers =
					dashboardWidgetUserSvc.GetDashboardWidgetUsersByDashboardIDAndUserName(dashboard.DashboardID, userName);
				foreach (var dashboardWidget in dashboard.DashboardWidgetUsers)
				{
					dashboardWidget.Widget = widgetSvc.GetWidgetByWidgetID(dashboardWidget.WidgetID.GetValueOrDefault());
				}
				return dashboard;
			}
			catch (Exception e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
									  "DashboardService Class -> " +
									  "BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
		}
		
		
		
		/// <summary>
		/// Inserts the dashboard and then writes CreatedBy, CreatedOn and the new DashboardID back
		/// onto the caller's own object, which is what gets returned. Other fields, such as
		/// LastUpdatedOn, are not refreshed from the stored row.
		/// </summary>
		public DashboardSO InsertDashboard(DashboardSO Dashboard)
		{
			try
			{
				Dashboard _objBE = new Dashboard();
				TranslateDashboardServiceObjectToBusinessEntity(Dashboard, ref _objBE);
				DashboardDataController _objController = new DashboardDataController();
				Dashboard _objResult = _objController.InsertOne(_objBE);
				Dashboard.CreatedBy = _objResult.CreatedBy;
				Dashboard.CreatedOn = _objResult.CreatedOn;
				Dashboard.DashboardID = _objResult.DashboardID;
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
			return Dashboard;
		}

		/// <summary>
		/// All inputs are converted before the single InsertMany call. Unlike InsertDashboard, the
		/// inputs are left untouched, and the result is a new list built from the entities the
		/// controller returns.
		/// </summary>
		public List<DashboardSO> InsertManyDashboard(List<DashboardSO> Dashboard)
		{
			List<DashboardSO> _objListSO =
			new List<DashboardSO>();
			try
			{
				List<Dashboard> _objListBE =
				new List<Dashboard>();
				foreach (DashboardSO DashboardSO in Dashboard)
				{
					Dashboard _objBE = new Dashboard();
					TranslateDashboardServiceObjectToBusinessEntity(DashboardSO, ref _objBE);
					_objListBE.Add(_objBE);
				}
				DashboardDataController _objController = new DashboardDataController();
				List<Dashboard> _objListResult = _objController.InsertMany(_objListBE);
				foreach (Dashboard _objEntity in _objListResult)
				{
					DashboardSO _DashboardSOResult = new DashboardSO();
					TranslateDashboardBusinessEntityToServiceObject(_objEntity, ref _DashboardSOResult);
					_objListSO.Add(_DashboardSOResult);
				}
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
			return _objListSO;
		}

		/// <summary>
		/// Every mapped field goes to UpdateOne, and the controller decides which of them are
		/// written and how the row is matched. A null RCount is sent as 0.
		/// </summary>
		public void UpdateDashboard(DashboardSO Dashboard)
		{
			try
			{
				Dashboard _objBE = new Dashboard();
				TranslateDashboardServiceObjectToBusinessEntity(Dashboard, ref _objBE);
				DashboardDataController _objController = new DashboardDataController();
				_objController.UpdateOne(_objBE);
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
		}

		/// <summary>
		/// All items are converted before UpdateMany runs, so an exception while converting any
		/// item means nothing is sent.
		/// </summary>
		public void UpdateManyDashboard(List<DashboardSO> Dashboard)
		{
			try
			{
				List<Dashboard> _objListBE =
				new List<Dashboard>();
				foreach (DashboardSO DashboardSO in Dashboard)
				{
					Dashboard _objBE = new Dashboard();
					TranslateDashboardServiceObjectToBusinessEntity(DashboardSO, ref _objBE);
					_objListBE.Add(_objBE);
				}
				DashboardDataController _objController = new DashboardDataController();
				_objController.UpdateMany(_objListBE);
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
		}

		/// <summary>
		/// Builds a full entity from the caller's object, and DeleteOne decides which fields
		/// identify the row.
		/// </summary>
		public void DeleteDashboard(DashboardSO Dashboard)
		{
			try
			{
				Dashboard _objBE = new Dashboard();
				TranslateDashboardServiceObjectToBusinessEntity(Dashboard, ref _objBE);
				DashboardDataController _objController = new DashboardDataController();
				_objController.DeleteOne(_objBE);
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
		}

		/// <summary>
		/// As with UpdateManyDashboard, conversion finishes before DeleteMany, so a conversion
		/// exception sends nothing.
		/// </summary>
		public void DeleteManyDashboard(List<DashboardSO> Dashboard)
		{
			try
			{
				List<Dashboard> _objListBE =
				new List<Dashboard>();
				foreach (DashboardSO DashboardSO in Dashboard)
				{
					Dashboard _objBE = new Dashboard();
					TranslateDashboardServiceObjectToBusinessEntity(DashboardSO, ref _objBE);
					_objListBE.Add(_objBE);
				}
				DashboardDataController _objController = new DashboardDataController();
				_objController.DeleteMany(_objListBE);
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
		}

		/// <summary>
		/// Passes the caller's WCFSearchParameter to the controller unchanged and converts each
		/// hit. The meaning of the parameter slots is defined by the controller's Search.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code generated via framework.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Code generated via framework.")]
		public List<DashboardSO> DashboardSearch(WCFSearchParameter parameters)
		{
			try
			{
				List<DashboardSO> _objListSO =
				new List<DashboardSO>();
				DashboardDataController _objController = new DashboardDataController();
				List<Dashboard> _objListBE;
				_objListBE = _objController.Search(parameters);
				foreach (Dashboard _objEntity in _objListBE)
				{
					DashboardSO _objSO = new DashboardSO();
					TranslateDashboardBusinessEntityToServiceObject(_objEntity, ref _objSO);
					_objListSO.Add(_objSO);
				}
				return _objListSO;
			}
			catch (Exception _e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary " +
				"DashboardService Class -> " +
				"BraveNor.LIMS.ServicesLibrary", _e);
				throw;
			}
		}

		
#region User-defined Functions
		/// <summary>
		/// Copies all nine fields onto the given DashboardSO in place. Child lists such as
		/// DashboardAccesses are not touched.
		/// </summary>
		private void TranslateDashboardBusinessEntityToServiceObject(Dashboard _objBE, ref DashboardSO _objSO)
		{
			_objSO.RCount = _objBE.RCount;
			_objSO.DashboardID = _objBE.DashboardID;
			_objSO.DashboardName = _objBE.DashboardName;
			_objSO.Flags = _objBE.Flags;
			_objSO.Active = _objBE.Active;
			_objSO.CreatedBy = _objBE.CreatedBy;
			_objSO.CreatedOn = _objBE.CreatedOn;
			_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
			_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
		}

		/// <summary>
		/// This reverse copy is used by every write path. ?? 0 turns a null RCount on the service
		/// object into 0 on the entity, so null gives 0 and 5 stays 5. The other eight fields pass
		/// across unchanged.
		/// </summary>
		private void TranslateDashboardServiceObjectToBusinessEntity(DashboardSO _objSO, ref Dashboard _objBE)
		{
			_objBE.RCount = _objSO.RCount ?? 0;
			_objBE.DashboardID = _objSO.DashboardID;
			_objBE.DashboardName = _objSO.DashboardName;
			_objBE.Flags = _objSO.Flags;
			_objBE.Active = _objSO.Active;
			_objBE.CreatedBy = _objSO.CreatedBy;
			_objBE.CreatedOn = _objSO.CreatedOn;
			_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
			_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
		}

#endregion
	}
}
