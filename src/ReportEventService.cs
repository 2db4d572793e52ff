/*
 * Gives callers report events as service objects, converting between them and the data-layer
 * entities that a data controller reads and writes. Each public method creates its own data
 * controller and maps data with the two private translate methods. On failure it logs the
 * exception and rethrows it. Search runs the controller's search once and records the ids of the
 * events it finds. It then loads their items, orders and linked specs from other services in
 * parallel and attaches each one to the matching event.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessEntities;
using BeServicesLibrary = BraveNor.LIMS.DAL.BusinessLogic;        
using System.Threading.Tasks;
    

namespace BraveNor.LIMS.ServicesLibrary
{
	
	/// <summary>
	/// Has no fields, so nothing is shared between calls and one instance can serve many callers;
	/// each method's work depends only on its arguments and on what the data controller returns.
	/// </summary>
	public class ReportEventService
	{
		#region Access_GET		
		
		
		/// <summary>
		/// Returns a new, empty service object rather than null if the controller yields no entity,
		/// because the translate method skips copying when the entity is null.
		/// </summary>
		public ReportEventSO GetReportEventByReportEventID(Int32 id)
        {
			
			ReportEventSO _objSO = new ReportEventSO();
            try
            {
				ReportEvent _objBE = new BeServicesLibrary.ReportEventDataController().GetOne(id);
                TranslateReportEventBusinessEntityToServiceObject(_objBE, ref _objSO); 
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace after the exception has been logged,
                // so callers still see where the failure arose.
                throw;;
            }
				
			
            return _objSO;
        }
		
		
		/// <summary>
		/// The slot counts and positions are read by the data controller's Search: the batch id
		/// goes into SearchInts[1] and the string "ReportEventID" into SearchStrings[4], so moving
		/// either value changes what is searched. Asking for all three extended items makes every
		/// returned event carry its items, orders and linked specs.
		/// </summary>
		public List<ReportEventSO> GetManyReportEventsByReportBatchEventID(int reportBatchEventID)
        {
            WCFSearchParameter parameters = new WCFSearchParameter();
            parameters.SearchObjects = new object[1];
            parameters.SearchInts = new int?[11];
            parameters.SearchStrings = new string[5];
            parameters.SearchBigInts = new long?[1];
            parameters.SearchInts[1] = reportBatchEventID;
            parameters.SearchStrings[4] = "ReportEventID";
            List<string> extendedItems = new List<string> { "ReportEventItem", "ReportEventOrder", "Spec" };
            return ReportEventSearch(parameters, extendedItems);

        }

		/// <summary>
		/// Produces one service object per entity the controller returns, in the controller's
		/// order; ids with no stored event add nothing to the result.
		/// </summary>
		public List<ReportEventSO> GetManyReportEvent(List<int> id)
        {
            List<ReportEventSO> _objSOList = new List<ReportEventSO>();
            try
            {
				List<ReportEvent> _objBEList = new BeServicesLibrary.ReportEventDataController().GetMany(id);
                foreach (var item in _objBEList)
                {
					ReportEventSO _objSO = new ReportEventSO();
                    TranslateReportEventBusinessEntityToServiceObject(item, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;;
            }
				
			
            return _objSOList;
        }
		/// <summary>
		/// Loads every stored report event with no filter, so the cost grows with the size of the
		/// table.
		/// </summary>
		public List<ReportEventSO> GetAllReportEvent()
        {
            List<ReportEventSO> _objSOList = new List<ReportEventSO>();
            try
            {
				List<ReportEvent> _objBEList = new BeServicesLibrary.ReportEventDataController().GetAll();
                foreach (var item in _objBEList)
                {
					ReportEventSO _objSO = new ReportEventSO();
                    TranslateReportEventBusinessEntityToServiceObject(item, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;;
            }
				
			
            return _objSOList;
        }
		#endregion Access_GET	
		
		#region Access_POST_PUT		
		/// <summary>
		/// The caller's object is copied into a new entity and inserted. Only CreatedBy, CreatedOn
		/// and the new ReportEventID are then written back onto the caller's own object, which is
		/// the one returned. Any other value the insert sets stays on the entity.
		/// </summary>
		public ReportEventSO InsertReportEvent(ReportEventSO ReportEvent)
        {
			try
            {
				ReportEvent _objBE = new ReportEvent();
				
				TranslateReportEventServiceObjectToBusinessEntity(ReportEvent,ref _objBE);

                _objBE = new BeServicesLibrary.ReportEventDataController().InsertOne(_objBE);
				ReportEvent.CreatedBy = _objBE.CreatedBy;
				ReportEvent.CreatedOn = _objBE.CreatedOn;
				ReportEvent.ReportEventID = _objBE.ReportEventID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;;
            }
            return ReportEvent;
		}
		
		
		/// <summary>
		/// Unlike the single insert, this builds new service objects from the entities the
		/// controller returns, so the caller's list items stay unchanged and the result shows every
		/// mapped field as returned.
		/// </summary>
		public List<ReportEventSO> InsertManyReportEvent(List<ReportEventSO> ReportEvent)
        {
			List<ReportEventSO> _objSOList = new List<ReportEventSO>(); 
			try
            {
				List<ReportEvent> _objBEList = new List<ReportEvent>(); 
				foreach (var item in ReportEvent)
                {
					ReportEvent _objBE = new ReportEvent();
					TranslateReportEventServiceObjectToBusinessEntity(item,ref _objBE);
					_objBEList.Add(_objBE);
                }

				_objBEList = new BeServicesLibrary.ReportEventDataController().InsertMany(_objBEList);
				foreach (var item in _objBEList)
                {
				    ReportEventSO _objSO = new ReportEventSO();
                    TranslateReportEventBusinessEntityToServiceObject(item, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;;
            }
            return _objSOList; 
		}
			
		
		/// <summary>
		/// The controller receives an entity built from every mapped field of the object; fields
		/// not listed in the translate method never reach it.
		/// </summary>
		public void UpdateReportEvent(ReportEventSO ReportEvent)
        { 
            try
            {
				ReportEvent _objBE = new ReportEvent();
				
				TranslateReportEventServiceObjectToBusinessEntity(ReportEvent,ref _objBE);

                new BeServicesLibrary.ReportEventDataController().UpdateOne(_objBE);
    
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;;
            }
        }
		
		
		/// <summary>
		/// All items are translated first and the controller gets the whole list in a single call.
		/// </summary>
		public void UpdateManyReportEvent(List<ReportEventSO> ReportEvent)
        { 
			try
            {
				List<ReportEvent> _objBEList = new List<ReportEvent>();
				foreach (var item in ReportEvent)
                {
					ReportEvent _objBE = new ReportEvent();
	                TranslateReportEventServiceObjectToBusinessEntity(item,ref _objBE);
					_objBEList.Add(_objBE);
				}

				new BeServicesLibrary.ReportEventDataController().UpdateMany(_objBEList);
    
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;;
            }
       }		
		#endregion Access_POST_PUT		
		
		#region Access_DELETE		
		
		/// <summary>
		/// Deletion is handed the fully translated entity, not only its ReportEventID.
		/// </summary>
		public void DeleteReportEvent(ReportEventSO ReportEvent)
        { 
            try
            {
				ReportEvent _objBE = new ReportEvent();
				
				TranslateReportEventServiceObjectToBusinessEntity(ReportEvent,ref _objBE);

                new BeServicesLibrary.ReportEventDataController().DeleteOne(_objBE);
    
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;;
            }
        }
		
		
		public void DeleteManyReportEvent(List<ReportEventSO> ReportEvent)
        { 
			try
            {
				List<ReportEvent> _objBEList = new List<ReportEvent>();
				foreach (var item in ReportEvent)
                {
					ReportEvent _objBE = new ReportEvent();
	                TranslateReportEventServiceObjectToBusinessEntity(item,ref _objBE);
					_objBEList.Add(_objBE);
				}

				new BeServicesLibrary.ReportEventDataController().DeleteMany(_objBEList);
    
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;;
            }
       }		
		#endregion Access_DELETE		
		
		#region Access_SEARCH
		
		/// <summary>
		/// Passing null for the required ids means no id lists are collected and nothing related is
		/// attached; the out dictionary is discarded.
		/// </summary>
		public List<ReportEventSO> ReportEventSearch(WCFSearchParameter parameter)
        {
            try
            {
                Dictionary<string, List<string>> items;
                return ReportEventSearchFunction(parameter, null, out items);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The first loop maps each requested extended item to the id it needs. All three known
        /// names need ReportEventID, and the Contains check keeps it once: for
        /// ["Spec","ReportEventItem"] idsRequired ends as ["ReportEventID"]. Unknown names are
        /// ignored and add nothing.
        /// </summary>
        public List<ReportEventSO> ReportEventSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                List<string> idsRequired = new List<string>();
                foreach (string item in extendedItems ?? new List<string>())
                {
                    switch (item)
                    {
                        case "ReportEventItem":
                        case "ReportEventOrder":
                        case "Spec":
                            if (!idsRequired.Contains("ReportEventID")) idsRequired.Add("ReportEventID");
                            break;

                        default:
                            break;
                    }
                }
                // This empty dictionary is replaced by the one the search function assigns through
                // its out parameter.
                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
                List<ReportEventSO> foundList = ReportEventSearchFunction(parameter, idsRequired, out items);

                // With no extended items nothing is loaded, and the result matches the
                // single-argument overload.
                if (extendedItems != null)
                {
                    // Parallel.Invoke runs the three actions and waits for all of them. Each
                    // action only reads foundList and writes its own property on the found
                    // objects, so no two actions write the same field. If an action throws, the
                    // exceptions are wrapped in an AggregateException that the catch below logs
                    // and rethrows.
                    Parallel.Invoke(
                       () =>
                       {
                           // Each action checks for its own name, so a loader that was not
                           // requested does no work.
                           if (extendedItems.Contains("ReportEventItem"))
                           {
                               int i = -1;
                               List<ReportEventItemSO> subList = null;
                               // The key is present here because requesting ReportEventItem made
                               // the first loop add ReportEventID to idsRequired.
                               if(items["ReportEventID"] != null)
                               {
                                   subList = (new ReportEventItemService()).GetManyReportEventItemByReportEventID(items["ReportEventID"]);
                               }

                               foreach (ReportEventItemSO item in subList)
                               {
                                   // FindIndex scans the found list for every child, so the work
                                   // grows with events times children. For found events 7 and 9,
                                   // an item with ReportEventID 9 gives index 1. A child with no
                                   // matching event is dropped.
                                   i = foundList.FindIndex(p => p.ReportEventID == item.ReportEventID);
                                   if (i >= 0)
                                   {
                                       // The list is created only when the first child arrives, so
                                       // an event without children keeps a null
                                       // ReportEventItemSOs, not an empty list.
                                       if (foundList[i].ReportEventItemSOs == null) foundList[i].ReportEventItemSOs = new List<ReportEventItemSO>();
                                       foundList[i].ReportEventItemSOs.Add(item);
                                   }


                               }

                           }

                       },
                      () =>
                      {
                          // Orders follow the same pattern as items, filling ReportEventOrderSOs
                          // and leaving it null for events that have no orders.
                          if (extendedItems.Contains("ReportEventOrder"))
                          {
                              int i = -1;
                              List<ReportEventOrderSO> subList = null;
                              if (items["ReportEventID"] != null)
                              {
                                  subList = (new ReportEventOrderService()).GetManyReportEventOrderByReportEventID(items["ReportEventID"]);
                              }

                              foreach (ReportEventOrderSO item in subList)
                              {
                                  i = foundList.FindIndex(p => p.ReportEventID == item.ReportEventID);
                                  if (i >= 0)
                                  {
                                      if (foundList[i].ReportEventOrderSOs == null) foundList[i].ReportEventOrderSOs = new List<ReportEventOrderSO>();
                                      foundList[i].ReportEventOrderSOs.Add(item);
                                  }


                              }

                          }
                      },
                         () =>
                         {
                             if (extendedItems.Contains("Spec"))
                             {
                                 int i = -1;
                                 List<LinkTableSO> subList = null;
                                 if (items["ReportEventID"] != null)
                                 {
                                     // Specs come back as link-table rows from source
                                     // "ReportEvent" to "Spec", selected by the collected id
                                     // strings.
                                     subList = (new DataItemWrapperService()).GetLinkTableSOsByParameters("ReportEvent", "Spec", items["ReportEventID"]);
                                 }

                                 foreach (LinkTableSO item in subList)
                                 {
                                     // SourceID is a string, so the event id is turned into text
                                     // before comparing: id 42 matches SourceID "42".
                                     i = foundList.FindIndex(p => p.ReportEventID.ToString() == item.SourceID);
                                     if (i >= 0)
                                     {
                                         // As with the other loaders, AssignedSpecList stays null
                                         // for events that have no linked spec.
                                         if (foundList[i].AssignedSpecList == null) foundList[i].AssignedSpecList = new List<LinkTableSO>();
                                         foundList[i].AssignedSpecList.Add(item);
                                     }


                                 }

                             }

                         }

                    );
                }

                return foundList;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs one search and translates each hit. For every name in IDsRequired it also collects
        /// that hit's value as a string in items. Only "ReportEventID" is recognized, so any other
        /// name gets an empty list. For hits with ids 3 and 5, items["ReportEventID"] becomes
        /// ["3","5"].
        /// </summary>
        private List<ReportEventSO> ReportEventSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // The out parameter is assigned first, before any call that can throw, so it is
                // set on every normal return.
                items = new Dictionary<string, List<string>>();
                bool searchItems = false;

                if (IDsRequired != null)
                {
                    searchItems = true;
                    foreach (string item in IDsRequired)
                    {
                        // A repeated name creates its key only once.
                        if (!items.ContainsKey(item))
                        {
                            items.Add(item, new List<string>());
                        }
                    }
                }

                List<ReportEventSO> reportEventSOList = new List<ReportEventSO>();
                List<DAL.BusinessEntities.ReportEvent> foundList = new DAL.BusinessLogic.ReportEventDataController().Search(parameter);

                foreach (DAL.BusinessEntities.ReportEvent obj in foundList)
                {
                    ReportEventSO reportEventSO = new ReportEventSO();
                    TranslateReportEventBusinessEntityToServiceObject(obj, ref reportEventSO);

                    reportEventSOList.Add(reportEventSO);

                    if (searchItems)
                    {
                        // The inner loop runs once per entry in IDsRequired, so a name listed
                        // twice adds each id twice to the same list.
                        foreach (string item in IDsRequired)
                        {
                            switch (item)
                            {
                                case "ReportEventID":
                                    items[item].Add(reportEventSO.ReportEventID.ToString());
                                    break;
                            }

                        }
                    }

                }

                return reportEventSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }
        #endregion Access_SEARCH
        #region Extensibility_Methods
        /// <summary>
        /// The whole list goes to the controller's ProcessManyReportEventXML in one call. The
        /// result is built from the entities it returns, not from the input list.
        /// </summary>
        public List<ReportEventSO> ProcessManyReportEventXML(List<ReportEventSO> items)
        {
            List<ReportEventSO> soList = new List<ReportEventSO>();
            try
            {
                List<ReportEvent> beList = new List<ReportEvent>();
                foreach (var item in items)
                {
                    ReportEvent obj = new ReportEvent();
                    TranslateReportEventServiceObjectToBusinessEntity(item, ref obj);
                    beList.Add(obj);
                }

                List<BraveNor.LIMS.DAL.BusinessEntities.ReportEvent> resultList = new BeServicesLibrary.ReportEventDataController().ProcessManyReportEventXML(beList);
                foreach (var item in resultList)
                {
                    ReportEventSO so = new ReportEventSO();
                    TranslateReportEventBusinessEntityToServiceObject(item, ref so);
                    soList.Add(so);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;;
            }
            return soList;
        }
        #endregion Extensibility_Methods	
		#region Translate_Methods		
		/// <summary>
		/// Copies the listed scalar fields one by one. If either side is null, nothing is copied.
		/// The child collections (ReportEventItemSOs, ReportEventOrderSOs, AssignedSpecList) are
		/// left untouched, so only the search with extended items fills them.
		/// </summary>
		private void TranslateReportEventBusinessEntityToServiceObject(ReportEvent _objBE,ref ReportEventSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
				
				
				_objSO.RCount = _objBE.RCount;
				
				
				
				// ReportEventID is the value the search uses to collect ids and to match children
				// to their event.
				_objSO.ReportEventID = _objBE.ReportEventID;
				
				_objSO.ReportBatchEventID = _objBE.ReportBatchEventID;
				
				_objSO.Title = _objBE.Title;
				
				_objSO.Description = _objBE.Description;
				
				_objSO.ReportType = _objBE.ReportType;
				
				_objSO.ReportingTemplateID = _objBE.ReportingTemplateID;
				
				_objSO.EmailTemplateID = _objBE.EmailTemplateID;
				
				_objSO.UseGlobal = _objBE.UseGlobal;
				
				_objSO.BelongsTo = _objBE.BelongsTo;
				
				_objSO.RecordID = _objBE.RecordID;
				
				_objSO.JobReportsID = _objBE.JobReportsID;
				
				_objSO.Flags = _objBE.Flags;
				
				_objSO.CreatedBy = _objBE.CreatedBy;
				
				_objSO.CreatedOn = _objBE.CreatedOn;
				
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
				
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				
				_objSO.ActionRequired = _objBE.ActionRequired;
				
				
			}
            
        }
		
		
		/// <summary>
		/// Copies the same field set as the method above in the other direction, so a field added
		/// to only one of them would be lost on the way in or the way out. No child collection is
		/// carried over, so inserts and updates never send items, orders or specs to the
		/// controller.
		/// </summary>
		private void TranslateReportEventServiceObjectToBusinessEntity(ReportEventSO _objSO,ref ReportEvent _objBE)
        {
            
			
			if (_objBE != null && _objSO != null)
            {
				_objBE.RCount = _objSO.RCount;
				
				_objBE.ReportEventID = _objSO.ReportEventID;
				
				_objBE.ReportBatchEventID = _objSO.ReportBatchEventID;
				
				_objBE.Title = _objSO.Title;
				
				_objBE.Description = _objSO.Description;
				
				_objBE.ReportType = _objSO.ReportType;
				
				_objBE.ReportingTemplateID = _objSO.ReportingTemplateID;
				
				_objBE.EmailTemplateID = _objSO.EmailTemplateID;
				
				_objBE.UseGlobal = _objSO.UseGlobal;
				
				_objBE.BelongsTo = _objSO.BelongsTo;
				
				_objBE.RecordID = _objSO.RecordID;
				
				_objBE.JobReportsID = _objSO.JobReportsID;
				
				_objBE.Flags = _objSO.Flags;
				
				// CreatedBy and CreatedOn are taken from the incoming object, so an update passes
				// the caller's values for them to the controller.
				_objBE.CreatedBy = _objSO.CreatedBy;
				
				_objBE.CreatedOn = _objSO.CreatedOn;
				
				_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
				
				_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
				
				_objBE.ActionRequired = _objSO.ActionRequired;
             }
            
        }
		#endregion Translate_Methods	
    }
}
