/*
 * Converts report batch event records between data-layer entities and service objects, and drives
 * report preparation for saved batch events. Every CRUD and search method creates its own data
 * controller, translates each entity or service object field by field, and on failure logs the
 * exception and rethrows it. The extended search collects event IDs during the base search, then
 * attaches the Spec link rows for those IDs to the matching results. The reporting region saves
 * batch events from XML, walks their report events, templates and layouts, and hands each usable
 * combination to GenerateReport. GenerateReport resolves layout settings from layout JSON,
 * template JSON and a settings dictionary, then builds the report parameter list for the job's
 * division.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Reporting.WinForms;
using BraveNor.Utilities;
using s2ws;
using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;
using ServiceObjects = BraveNor.LIMS.ServiceObjects;
using s2reports;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary {
    // Inside the namespace, so that it is found before the namespace BraveNor.LIMS.BusinessLogic.
    using BusinessLogic = BraveNor.LIMS.DAL.BusinessLogic;

   /// <summary>
   /// Holds no fields; each call builds its own controllers and service instances, so callers need
   /// no call order and calls share no state.
   /// </summary>
   public class ReportBatchEventService {
      /// <summary>
      /// If GetOne yields null, the translator's null guard leaves the new service object
      /// untouched, so the caller gets a default-valued object rather than null.
      /// </summary>
      public ServiceObjects.ReportBatchEventSO GetReportBatchEventByReportBatchEventID(int id) {
         ServiceObjects.ReportBatchEventSO objSO = new ServiceObjects.ReportBatchEventSO();
         try {
            BusinessEntities.ReportBatchEvent objBE = new BusinessLogic.ReportBatchEventDataController().GetOne(id);
            this.TranslateReportBatchEventBusinessEntityToServiceObject(objBE, ref objSO);
         } catch (Exception ex) {
            // The bare throw rethrows the original exception with its stack trace, so callers
            // still see the failure after it has been logged; every catch block in this class does
            // the same.
            BVLogger.LogException("Error in OblavanServiceLibrary ReportBatchEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
            throw;
         }

         return objSO;

      }

      /// <summary>
      /// The result has one service object per entity that GetMany returns, in that order; the ID
      /// list is passed through as given, so its order and length do not shape the result.
      /// </summary>
      public List<ServiceObjects.ReportBatchEventSO> GetManyReportBatchEvent(List<int> id) {
         List<ServiceObjects.ReportBatchEventSO> plSO = new List<ServiceObjects.ReportBatchEventSO>();
         try {
            foreach (BusinessEntities.ReportBatchEvent objBE in new BusinessLogic.ReportBatchEventDataController().GetMany(id)) {
               ServiceObjects.ReportBatchEventSO objSO = new ServiceObjects.ReportBatchEventSO();
               this.TranslateReportBatchEventBusinessEntityToServiceObject(objBE, ref objSO);
               plSO.Add(objSO);
            }
         } catch (Exception ex) {
            BVLogger.LogException("Error in OblavanServiceLibrary ReportBatchEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
            throw;
         }
         return plSO;
      }

      /// <summary>
      /// Builds a fresh service object for every entity GetAll returns; an empty table gives an
      /// empty list, not null.
      /// </summary>
      public List<ServiceObjects.ReportBatchEventSO> GetAllReportBatchEvent() {
         List<ServiceObjects.ReportBatchEventSO> plSO = new List<ServiceObjects.ReportBatchEventSO>();
         try {
            foreach (BusinessEntities.ReportBatchEvent objBE in new BusinessLogic.ReportBatchEventDataController().GetAll()) {
               ServiceObjects.ReportBatchEventSO objSO = new ServiceObjects.ReportBatchEventSO();
               this.TranslateReportBatchEventBusinessEntityToServiceObject(objBE, ref objSO);
               plSO.Add(objSO);
            }
         } catch (Exception ex) {
            BVLogger.LogException("Error in OblavanServiceLibrary ReportBatchEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
            throw;
         }
         return plSO;
      }

      /// <summary>
      /// Changes the caller's object in place and returns that same instance, rather than building
      /// a new one from the saved entity.
      /// </summary>
      public ServiceObjects.ReportBatchEventSO InsertReportBatchEvent(ServiceObjects.ReportBatchEventSO ReportBatchEvent) {
         try {

            BusinessEntities.ReportBatchEvent objBE = new BusinessEntities.ReportBatchEvent();
            TranslateReportBatchEventServiceObjectToBusinessEntity(ReportBatchEvent, ref objBE);
            BusinessEntities.ReportBatchEvent objSavedBE = new BusinessLogic.ReportBatchEventDataController().InsertOne(objBE);
            // Only the creator, creation time and new ID are copied back from the saved entity;
            // every other field keeps the value the caller sent.
            ReportBatchEvent.CreatedBy = objSavedBE.CreatedBy;
            ReportBatchEvent.CreatedOn = objSavedBE.CreatedOn;
            ReportBatchEvent.ReportBatchEventID = objSavedBE.ReportBatchEventID;
         } catch (Exception ex) {
            BVLogger.LogException("Error in OblavanServiceLibrary ReportBatchEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
            throw;
         }
         return ReportBatchEvent;
      }

      /// <summary>
      /// Returns new service objects built from what InsertMany hands back, so the objects in the
      /// caller's list keep their old values, including their IDs.
      /// </summary>
      public List<ServiceObjects.ReportBatchEventSO> InsertManyReportBatchEvent(List<ServiceObjects.ReportBatchEventSO> ReportBatchEvent) {
         List<ServiceObjects.ReportBatchEventSO> plSO = new List<ServiceObjects.ReportBatchEventSO>();
         try {
            List<BusinessEntities.ReportBatchEvent> plBE = new List<BusinessEntities.ReportBatchEvent>();
            foreach (ServiceObjects.ReportBatchEventSO objSO in ReportBatchEvent) {
               BusinessEntities.ReportBatchEvent objBE = new BusinessEntities.ReportBatchEvent();
               TranslateReportBatchEventServiceObjectToBusinessEntity(objSO, ref objBE);
               plBE.Add(objBE);
            }
            // The insert runs only after every input has been translated, so the controller gets
            // the whole batch in one call.
            foreach (BusinessEntities.ReportBatchEvent objBE in new BusinessLogic.ReportBatchEventDataController().InsertMany(plBE)) {
               ServiceObjects.ReportBatchEventSO objSO = new ServiceObjects.ReportBatchEventSO();
               TranslateReportBatchEventBusinessEntityToServiceObject(objBE, ref objSO);
               plSO.Add(objSO);
            }

         } catch (Exception ex) {
            BVLogger.LogException("Error in OblavanServiceLibrary ReportBatchEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
            throw;
         }
         return plSO;
      }

      /// <summary>
      /// Returns nothing, so any audit fields the data layer sets during the update never reach the
      /// caller's object.
      /// </summary>
      public void UpdateReportBatchEvent(ServiceObjects.ReportBatchEventSO ReportBatchEvent) {
         try {
            BusinessEntities.ReportBatchEvent objBE = new BusinessEntities.ReportBatchEvent();
            TranslateReportBatchEventServiceObjectToBusinessEntity(ReportBatchEvent, ref objBE);
            new BusinessLogic.ReportBatchEventDataController().UpdateOne(objBE);
         } catch (Exception ex) {
            BVLogger.LogException("Error in OblavanServiceLibrary ReportBatchEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
            throw;
         }
      }

      /// <summary>
      /// All inputs are translated first and then sent to UpdateMany in a single call.
      /// </summary>
      public void UpdateManyReportBatchEvent(List<ServiceObjects.ReportBatchEventSO> ReportBatchEvent) {
         try {
            List<BusinessEntities.ReportBatchEvent> plBE = new List<BusinessEntities.ReportBatchEvent>();
            foreach (ServiceObjects.ReportBatchEventSO objSO in ReportBatchEvent) {
               BusinessEntities.ReportBatchEvent objBE = new BusinessEntities.ReportBatchEvent();
               TranslateReportBatchEventServiceObjectToBusinessEntity(objSO, ref objBE);
               plBE.Add(objBE);
            }
            new BusinessLogic.ReportBatchEventDataController().UpdateMany(plBE);
         } catch (Exception ex) {
            BVLogger.LogException("Error in OblavanServiceLibrary ReportBatchEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
            throw;
         }
      }

      /// <summary>
      /// Passes the XML text unchanged to the controller and translates whatever entities it
      /// returns; SaveAndGenerateReport depends on this list to decide which reports to prepare.
      /// </summary>
      public List<ServiceObjects.ReportBatchEventSO> UpdateReportBatchEventsXML(string strXML) {
         List<ServiceObjects.ReportBatchEventSO> plSO = new List<ServiceObjects.ReportBatchEventSO>();
         try {
            List<BusinessEntities.ReportBatchEvent> plBE = new BusinessLogic.ReportBatchEventDataController().UpdateReportBatchEventsXML(strXML);
            foreach (BusinessEntities.ReportBatchEvent objBE in plBE) {
               ServiceObjects.ReportBatchEventSO objSO = new ServiceObjects.ReportBatchEventSO();
               TranslateReportBatchEventBusinessEntityToServiceObject(objBE, ref objSO);
               plSO.Add(objSO);
            }
         } catch (Exception ex) {
            BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
            throw;
         }
         return plSO;
      }

      /// <summary>
      /// The whole service object is translated before DeleteOne gets it, so every mapped field
      /// travels with the delete request.
      /// </summary>
      public void DeleteReportBatchEvent(ServiceObjects.ReportBatchEventSO ReportBatchEvent) {
         try {
            BusinessEntities.ReportBatchEvent objBE = new BusinessEntities.ReportBatchEvent();
            TranslateReportBatchEventServiceObjectToBusinessEntity(ReportBatchEvent, ref objBE);
            new BusinessLogic.ReportBatchEventDataController().DeleteOne(objBE);
         } catch (Exception ex) {
            BVLogger.LogException("Error in OblavanServiceLibrary ReportBatchEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
            throw;
         }
      }

      /// <summary>
      /// Builds the full entity batch first and then makes a single DeleteMany call, as the other
      /// batch writers do.
      /// </summary>
      public void DeleteManyReportBatchEvent(List<ServiceObjects.ReportBatchEventSO> ReportBatchEvent) {
         try {
            List<BusinessEntities.ReportBatchEvent> plBE = new List<BusinessEntities.ReportBatchEvent>();
            foreach (ServiceObjects.ReportBatchEventSO split in ReportBatchEvent) {
               BusinessEntities.ReportBatchEvent objBE = new BusinessEntities.ReportBatchEvent();
               TranslateReportBatchEventServiceObjectToBusinessEntity(split, ref objBE);
               plBE.Add(objBE);
            }
            new BusinessLogic.ReportBatchEventDataController().DeleteMany(plBE);
         } catch (Exception ex) {
            BVLogger.LogException("Error in OblavanServiceLibrary ReportBatchEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
            throw;
         }
      }

      /// <summary>
      /// Passing null for the required IDs turns off ID collection; the dictionary created here is
      /// replaced by the out argument, so it is never read.
      /// </summary>
      public List<ServiceObjects.ReportBatchEventSO> ReportBatchEventSearch(ServiceObjects.WCFSearchParameter parameter) {
         try {
            Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
            return ReportBatchEventSearchFunction(parameter, null, out items);

         } catch (Exception ex) {
            BVLogger.LogException("Error in OblavanServiceLibrary ReportBatchEventService Class -> BraveNor.LIMS.ServicesLibrary", ex);
            throw;
         }
      }

      /// <summary>
      /// Each extended item name decides which IDs the base search must collect; "Spec" needs
      /// ReportBatchEventID, and the Contains check adds it only once, so ["Spec","Spec","Other"]
      /// gives one entry.
      /// </summary>
      public List<ServiceObjects.ReportBatchEventSO> ReportBatchEventSearch(ServiceObjects.WCFSearchParameter parameter, List<string> extendedItems) {
         try {
            List<string> IDsRequired = new List<string>();
            #region Get SO Search Parameters
            foreach (string ExtItem in extendedItems) {
               if (ExtItem == "Spec" && !IDsRequired.Contains("ReportBatchEventID"))
                  IDsRequired.Add("ReportBatchEventID");
            }
            #endregion

            #region Retrieve the value for required attributes
            Dictionary<string, List<string>> retrievedIDItems = new Dictionary<string, List<string>>();
            List<ServiceObjects.ReportBatchEventSO> plSO;
            // The base search fills retrievedIDItems with one list per required ID name, in the
            // same order as plSO.
            plSO = ReportBatchEventSearchFunction(parameter, IDsRequired, out retrievedIDItems);
            #endregion

            #region Retrieving extended items        
            if (IDsRequired != null) {
               foreach (string ExtItem in extendedItems) {
                  int pos = -1;
                  switch (ExtItem) {
                     case "Spec":
                        List<ServiceObjects.LinkTableSO> linkList = null;
                        // All collected event IDs go to one link table query for the
                        // ReportBatchEvent to Spec pairing, instead of one query per event.
                        if (retrievedIDItems["ReportBatchEventID"]  != null)
                           linkList = new DataItemWrapperService().GetLinkTableSOsByParameters("ReportBatchEvent", "Spec", retrievedIDItems["ReportBatchEventID"]);

                        foreach (ServiceObjects.LinkTableSO linkTableSO in linkList) {
                           // Link rows are matched to results by comparing each event ID's text
                           // with SourceID; for example event 42 matches SourceID "42", and a row
                           // with no matching event gives -1 and is skipped.
                           pos = plSO.FindIndex(p => p.ReportBatchEventID.ToString() == linkTableSO.SourceID);
                           if (pos >= 0) {
                              // The list is created on first match, so events with no link rows
                              // keep the AssignedSpecList they were built with.
                              if (plSO[pos].AssignedSpecList == null)
                                 plSO[pos].AssignedSpecList = new List<ServiceObjects.LinkTableSO>();
                              plSO[pos].AssignedSpecList.Add(linkTableSO);
                           }
                        }
                        break;
                     default:
                        break;
                  }
               }
            }
            #endregion

            return plSO;

         } catch (Exception ex) {
            BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", ex);
            throw;
         }
      }

      /// <summary>
      /// The out dictionary is assigned before anything else, so a caller with null IDsRequired
      /// still gets an empty dictionary back.
      /// </summary>
      public List<ServiceObjects.ReportBatchEventSO> ReportBatchEventSearchFunction(ServiceObjects.WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items) {
         try {
            #region Create the retrieved IDs Lists
            items = new Dictionary<string, List<string>>();
            bool RetrieveIDValues = false;
            // Any non-null list turns collection on, even an empty one; duplicate names are
            // reduced to one key each.
            if (IDsRequired != null) {
               RetrieveIDValues = true;
               foreach (string reqItem in IDsRequired) {
                  if (!items.ContainsKey(reqItem))
                     items.Add(reqItem, new List<string>());
               }
            }
            #endregion

            List<ServiceObjects.ReportBatchEventSO> plSO = new List<ServiceObjects.ReportBatchEventSO>();
            // Each search result is translated and appended, and then its requested ID values are
            // appended to the matching lists, so list positions match positions in plSO.
            foreach (BusinessEntities.ReportBatchEvent objBE in new BusinessLogic.ReportBatchEventDataController().Search(parameter)) {
               ServiceObjects.ReportBatchEventSO objSO = new ServiceObjects.ReportBatchEventSO();
               TranslateReportBatchEventBusinessEntityToServiceObject(objBE, ref objSO);
               plSO.Add(objSO);

               #region Extracting the values for Required IDs
               if (RetrieveIDValues) {
                  foreach (string reqItem in IDsRequired) {
                     switch (reqItem) {
                        // ReportBatchEventID is the only name this switch fills; any other
                        // requested name keeps an empty list.
                        case "ReportBatchEventID":
                           items[reqItem].Add(objSO.ReportBatchEventID.ToString());
                           break;
                     }
                  }
               }
               #endregion


            }
            return plSO;

         } catch (Exception ex) {
            BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
            throw;
         }


      }

      /// <summary>
      /// Works like InsertManyReportBatchEvent, but sends the batch through
      /// ProcessManyReportBatchEventXML and returns new objects built from what that call returns.
      /// </summary>
      public List<ServiceObjects.ReportBatchEventSO> ProcessManyReportBatchEventXML(List<ServiceObjects.ReportBatchEventSO> items) {
         List<ServiceObjects.ReportBatchEventSO> plSO = new List<ServiceObjects.ReportBatchEventSO>();
         try {
            List<BusinessEntities.ReportBatchEvent> plBE = new List<BusinessEntities.ReportBatchEvent>();
            foreach (ServiceObjects.ReportBatchEventSO objSO in items) {
               BusinessEntities.ReportBatchEvent objBE = new BusinessEntities.ReportBatchEvent();
               TranslateReportBatchEventServiceObjectToBusinessEntity(objSO, ref objBE);
               plBE.Add(objBE);
            }

            foreach (BusinessEntities.ReportBatchEvent objBE in new BusinessLogic.ReportBatchEventDataController().ProcessManyReportBatchEventXML(plBE)) {
               ServiceObjects.ReportBatchEventSO objSO = new ServiceObjects.ReportBatchEventSO();
               TranslateReportBatchEventBusinessEntityToServiceObject(objBE, ref objSO);
               plSO.Add(objSO);
            }
         } catch (Exception ex) {
            BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
            throw;
         }

         return plSO;
      }

      /// <summary>
      /// Copies the same 19 fields that the reverse translator copies; AssignedSpecList is not
      /// among them. A null source or target is skipped silently, and the target is only changed,
      /// never replaced.
      /// </summary>
      private void TranslateReportBatchEventBusinessEntityToServiceObject(BusinessEntities.ReportBatchEvent _objBE, ref ServiceObjects.ReportBatchEventSO _objSO) {
         if ((_objBE != null) && (_objSO != null)) {
            _objSO.RCount = _objBE.RCount;
            _objSO.ReportBatchEventID = _objBE.ReportBatchEventID;
            _objSO.Title = _objBE.Title;
            _objSO.Description = _objBE.Description;
            _objSO.ReportType = _objBE.ReportType;
            _objSO.ReportingTemplateID = _objBE.ReportingTemplateID;
            _objSO.EmailTemplateID = _objBE.EmailTemplateID;
            _objSO.ShowDetail = _objBE.ShowDetail;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.DivisionID = _objBE.DivisionID;
            _objSO.Active = _objBE.Active;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.RecordID = _objBE.RecordID;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.ActionRequired = _objBE.ActionRequired;
         }
      }

      /// <summary>
      /// Mirror of the entity-to-object mapping; a field added to either type has to be added to
      /// both translators, or it will be lost on a round trip.
      /// </summary>
      private void TranslateReportBatchEventServiceObjectToBusinessEntity(ServiceObjects.ReportBatchEventSO _objSO, ref BusinessEntities.ReportBatchEvent _objBE) {
         if ((_objBE != null) && (_objSO != null)) {
            _objBE.RCount = _objSO.RCount;
            _objBE.ReportBatchEventID = _objSO.ReportBatchEventID;
            _objBE.Title = _objSO.Title;
            _objBE.Description = _objSO.Description;
            _objBE.ReportType = _objSO.ReportType;
            _objBE.ReportingTemplateID = _objSO.ReportingTemplateID;
            _objBE.EmailTemplateID = _objSO.EmailTemplateID;
            _objBE.ShowDetail = _objSO.ShowDetail;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.DivisionID = _objSO.DivisionID;
            _objBE.Active = _objSO.Active;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.RecordID = _objSO.RecordID;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.ActionRequired = _objSO.ActionRequired;
         }
      }

      #region Reporting
      /// <summary>
      /// Saving comes first, and the saved batch events it returns decide which reports are
      /// prepared; the generated report list and error buffer are shared by every GenerateReport
      /// call made here.
      /// </summary>
      public void SaveAndGenerateReport(string strXML, long jobID, List<long> selectedSampleIDs, List<int> clientIDs, ServiceObjects.ReportFileType reportFileType, short divisionID, int locationID, Dictionary<string, string> reportSettings, bool reportPerSample, string generatedBy, DateTime utcGeneratedOn) {
         List<ServiceObjects.ReportBatchEventSO> rptBtcEventSOList = UpdateReportBatchEventsXML(strXML);

         List<ServiceObjects.JobReportsSO> generatedReportList = new List<ServiceObjects.JobReportsSO>();
         StringBuilder sbReportError = new StringBuilder();
         // With no saved batch events, no job lookup or report work happens.
         if (rptBtcEventSOList != null && rptBtcEventSOList.Count > 0) {
            ServiceObjects.JobSO selectedJob = new JobService().GetJobByID(jobID, null);
            // The job's division wins, and the divisionID argument is used only when the job has
            // none; for example a job division of null with an argument of 5 gives 5.
            short divisioID = selectedJob.DivisionID.GetValueOrDefault(divisionID);
            foreach (ServiceObjects.ReportBatchEventSO rptBtcEventSO in rptBtcEventSOList) {
               // Only batch events with ShowDetail set lead on to report events.
               if (rptBtcEventSO.ShowDetail) {
                  List<ServiceObjects.ReportEventSO> rptEvntList = new ReportEventService().GetManyReportEventsByReportBatchEventID(rptBtcEventSO.ReportBatchEventID);
                  
                  if (rptEvntList != null && rptEvntList.Count() > 0) {
                     //generate the reports
                     List<ServiceObjects.ReportingTemplateSO> rptTemplSOList = new ReportingTemplateService().GetManyReportingTemplate(rptEvntList.Where(r => (r.Flags.GetValueOrDefault(0) & 128) != 128 && r.ReportingTemplateID.HasValue).Select(r => r.ReportingTemplateID.Value).ToList());

                     // Uses the same bit-128 filter as the template query, so every event looped
                     // here could have had its template fetched.
                     foreach (ServiceObjects.ReportEventSO rptEvntSO in rptEvntList.Where(r => ((r.Flags.GetValueOrDefault(0) & 128) != 128))) {
                        if (rptEvntSO.ReportingTemplateID.HasValue) {
                           // The null-conditional lookup means a null template list, or a template
                           // missing from it, skips the event.
                           ServiceObjects.ReportingTemplateSO rptTemplSO = rptTemplSOList?.Find(r => r.ReportingTemplateID == rptEvntSO.ReportingTemplateID.Value);
                           if (rptTemplSO != null) {
                              String width;
                              string height;
                              if (rptTemplSO.LayoutID.HasValue) {
                                 // The template's LayoutID selects a name-value set entry whose
                                 // Value1 holds the layout text, which is passed on to
                                 // GenerateReport as reportFileName.
                                 var report = new NameValueSetService().GetNameValueSetDetailByID(rptTemplSO.LayoutID.Value);
                                 if (report != null) {
                                    var reportFileName = report.Value1;
                                    if (!string.IsNullOrEmpty(reportFileName)) {
                                       string reportServerPath = string.Empty;
                                       string reportFileNameFormat = string.Empty;
                                       var reportParameters = report.Value4;
                                       // Value4 needs at least two ';'-separated parts; for
                                       // example "W8.5;H11" gives width "8.5" and height "11"
                                       // after the letters are removed.
                                       if (!string.IsNullOrEmpty(reportParameters) && reportParameters.Split(';').Count() > 1) {
                                          width = reportParameters.Split(';')[0].Replace("W", "");
                                          height = reportParameters.Split(';')[1].Replace("H", "");
                                       }

                                       ServiceObjects.ClientSO client = null;
                                       // The event's RecordID is used as a client ID; without one
                                       // the client stays null, and later becomes ClientID "-1" in
                                       // the report parameters.
                                       if (rptEvntSO.RecordID.HasValue) {
                                          client = new ClientService().GetClientByID((int) rptEvntSO.RecordID.Value);
                                       }
                                       // Each report is tied to its report event by passing
                                       // "ReportEvent" as the owner type and the event's
                                       // ReportEventID as the record ID.
                                       this.GenerateReport(selectedJob, selectedSampleIDs, rptTemplSO, reportSettings, client, reportFileName, reportFileType, "ReportEvent", rptEvntSO.ReportEventID, rptEvntSO.Title, rptEvntSO.ReportType, reportPerSample, divisioID, generatedReportList, sbReportError);
                                    }
                                 }
                              }
                           }
                        }
                     }
                  }

               }
            }
         }
      }

      /// <summary>
      /// Resolves the layout settings, builds the report parameters for the division, fills the
      /// layout name from the settings when it is empty, and loads the selected samples when a
      /// per-sample report asks for SampleID; it then returns true.
      /// </summary>
      private bool GenerateReport(ServiceObjects.JobSO jobSO, List<long> selectedSampleIDs, ServiceObjects.ReportingTemplateSO reportingTemplate, Dictionary<string, string> reportSettings, ServiceObjects.ClientSO client, string reportNameFromTemplateLayout, ServiceObjects.ReportFileType selectedReportType, string belongsTo, long recordID, string reportTitle, string reportType, bool reportPerSample, short divisionID, List<ServiceObjects.JobReportsSO> generatedReportList, StringBuilder sbReportError) {
         String reportLayoutNameLayout = string.Empty;
         String reportServerPathLayout = string.Empty;
         Boolean isPotraitLayout = true;
         String reportFileTypeLayout = string.Empty;
         String reportFileNameFormatLayout = string.Empty;
         String reportParameters = string.Empty;
         String pageWidth = string.Empty;
         String pageHeight = string.Empty;
         RetrieveReportSettingFromTemplate(reportingTemplate, reportSettings, reportNameFromTemplateLayout, out reportLayoutNameLayout, out reportServerPathLayout, out isPotraitLayout, out reportFileTypeLayout, out reportFileNameFormatLayout, out reportParameters, out pageWidth, out pageHeight);

         List<ReportParameter> reportParameterList = new List<ReportParameter>();
         // Divisions 3, 5 and 6 get either the default set of JobID, BelongsTo, RecordID and
         // ClientID, or the list named in the layout's parameters; every other division gets JobID
         // only.
         switch (divisionID) {
            case (short) 3:
            case (short) 5:
            case (short) 6:
               if(string.IsNullOrEmpty(reportParameters)) {
                  reportParameterList.AddRange(new List<ReportParameter>() {
                  new ReportParameter("JobID", jobSO.JobID.ToString()),
                  new ReportParameter("BelongsTo", belongsTo),
                  new ReportParameter("RecordID", recordID.ToString()),
                  new ReportParameter("ClientID", client==null?"-1":client.ClientID.ToString())
                  });
               } else {
                  reportParameterList = this.GetReportParameterList(jobSO.JobID, reportParameters, client, belongsTo, recordID.ToString());
               }
               break;
            default:
               reportParameterList.Add(new ReportParameter("JobID", jobSO.JobID.ToString()));
               break;
         }

         // The ReportName setting is used only when neither the layout JSON nor the layout text
         // produced a name.
         if (string.IsNullOrEmpty(reportLayoutNameLayout) && reportSettings.ContainsKey("ReportName")) {
            reportLayoutNameLayout = reportSettings["ReportName"];
         }

         // Matches "SampleID" exactly after splitting on commas, without trimming;
         // "JobID,SampleID" matches but "JobID, SampleID" does not.
         if (reportPerSample && !string.IsNullOrEmpty(reportParameters) && reportParameters.Split(',').ToList<string>().Contains("SampleID")) {
            new SampleService().GetManySamples(selectedSampleIDs);
         }

         return true;
      }

      /// <summary>
      /// Every out value is set to a default first, so each one has a value whichever branch runs.
      /// The layout text is tried as JSON; if that fails, the catch branch treats it as a plain
      /// file name and falls back to the settings dictionary.
      /// </summary>
      private void RetrieveReportSettingFromTemplate(ServiceObjects.ReportingTemplateSO reportingTemplate, Dictionary<string, string> reportSettings, string reportNameFromTemplateLayout, out string reportLayoutNameLayout, out string reportServerPathLayout, out Boolean isPotraitLayout, out string reportFileTypeLayout, out string reportFileNameFormatLayout, out string reportParameters, out String pageWidth, out String pageHeight) {
         reportLayoutNameLayout = string.Empty;
         reportServerPathLayout = string.Empty;
         isPotraitLayout = true;
         reportFileTypeLayout = string.Empty;
         reportFileNameFormatLayout = string.Empty;
         reportParameters = string.Empty;
         pageWidth = string.Empty;
         pageHeight = string.Empty;
         try {
            // If the layout text is not JSON for this type, parsing throws, or a null result makes
            // the member access below throw, and either way control moves to the legacy catch
            // branch.
            ReportSettingDataSO reportSettingDataSO = JsonConvert.DeserializeObject<ReportSettingDataSO>(reportNameFromTemplateLayout);
            ReportSettingDataSO reportSettingDataSOFromTemplate = null;
            if (reportingTemplate != null && reportingTemplate.JSONData != null) {
               reportSettingDataSOFromTemplate = JsonConvert.DeserializeObject<ReportSettingDataSO>(reportingTemplate.JSONData);
            }

            // With no ReportFileName in the JSON, the whole layout text becomes the layout name.
            if (string.IsNullOrEmpty(reportSettingDataSO.ReportFileName)) {
               reportLayoutNameLayout = reportNameFromTemplateLayout;
            } else {
               reportLayoutNameLayout = reportSettingDataSO.ReportFileName;
            }

            // Server path precedence is the layout JSON first, then the ReportServerPath setting,
            // otherwise empty.
            if (string.IsNullOrEmpty(reportSettingDataSO.ServerPath)) {
               if (reportSettings != null && reportSettings.ContainsKey("ReportServerPath")) {
                  reportServerPathLayout = reportSettings["ReportServerPath"];
               }
            } else {
               reportServerPathLayout = reportSettingDataSO.ServerPath;
            }

            //Filename format hiearchy ReportLayout > SettingSection > ReportTemplateDetail
            if (string.IsNullOrEmpty(reportSettingDataSO.ReportFileNameFormat) && reportSettings.ContainsKey("ReportFileNameFormat")) {
               //use setting section
               reportFileNameFormatLayout = reportSettings["ReportFileNameFormat"];
               // The template's non-empty format overrides the setting; for example layout empty,
               // setting "X" and template "Y" gives "Y", and with an empty template format it
               // gives "X".
               if (reportSettingDataSOFromTemplate != null && !string.IsNullOrEmpty(reportSettingDataSOFromTemplate.ReportFileNameFormat)) {
                  //reporttemplated detail overrides setting section
                  reportFileNameFormatLayout = reportSettingDataSOFromTemplate.ReportFileNameFormat;
               }
            } else {
               // Reached when the layout JSON has a format or the settings lack the key; the
               // layout value, which may be empty, is used unless the template JSON has a
               // non-empty format.
               reportFileNameFormatLayout = reportSettingDataSO.ReportFileNameFormat;
               if (reportSettingDataSOFromTemplate != null && !string.IsNullOrEmpty(reportSettingDataSOFromTemplate.ReportFileNameFormat)) {
                  //reporttemplated detail overrides report layout
                  reportFileNameFormatLayout = reportSettingDataSOFromTemplate.ReportFileNameFormat;
               }
            }

            // File type comes from the layout JSON, then the settings; the template JSON is not
            // checked for it.
            if (string.IsNullOrEmpty(reportSettingDataSO.ReportFileType) && reportSettings.ContainsKey("ReportFileType")) {
               reportFileTypeLayout = reportSettings["ReportFileType"];
            } else {
               reportFileTypeLayout = reportSettingDataSO.ReportFileType;
            }
            // Parameters, page width and page height come only from the layout JSON, and an empty
            // value stays empty.
            if (string.IsNullOrEmpty(reportSettingDataSO.ReportParameters)) {
               reportParameters = string.Empty;
            } else {
               reportParameters = reportSettingDataSO.ReportParameters;
            }
            if (string.IsNullOrEmpty(reportSettingDataSO.ReportPageWidth)) {
               pageWidth = string.Empty;
            } else {
               pageWidth = reportSettingDataSO.ReportPageWidth;
            }
            if (string.IsNullOrEmpty(reportSettingDataSO.ReportPageHeight)) {
               pageHeight = string.Empty;
            } else {
               pageHeight = reportSettingDataSO.ReportPageHeight;
            }

            // Text equal to TRUE in any letter case sets portrait, any other non-empty text sets
            // landscape, and empty text keeps the default of true.
            if (!string.IsNullOrEmpty(reportSettingDataSO.IsPortrait.ToString())) {
               isPotraitLayout = reportSettingDataSO.IsPortrait.ToString().ToUpper().Equals("TRUE");
            }
         } catch {
            //use old reporttemplate determination logic < 12.10
            reportLayoutNameLayout = reportNameFromTemplateLayout;

            // Legacy path: the layout text is the layout name, and the path, format and file type
            // come from the settings dictionary when it has those keys.
            if (reportSettings != null && reportSettings.ContainsKey("ReportServerPath")) {
               reportServerPathLayout = reportSettings["ReportServerPath"];
            }
            if (reportSettings.ContainsKey("ReportFileNameFormat")) {
               reportFileNameFormatLayout = reportSettings["ReportFileNameFormat"];
            }
            if (reportSettings.ContainsKey("ReportFileType")) {
               reportFileTypeLayout = reportSettings["ReportFileType"];
            }

            //FileName Format of ReportTemplate Section > JSONData overrides ReportLayout > Setting Section
            try {
               // Even on the legacy path, a non-empty format in the template JSON wins; a parse
               // failure here is swallowed, so the settings format stands.
               ReportSettingDataSO reportSettingDataSO = null;
               if (reportingTemplate != null && !string.IsNullOrEmpty(reportingTemplate.JSONData)) {
                  reportSettingDataSO = JsonConvert.DeserializeObject<ReportSettingDataSO>(reportingTemplate.JSONData);
                  if (!string.IsNullOrEmpty(reportSettingDataSO.ReportFileNameFormat)) {
                     reportFileNameFormatLayout = reportSettingDataSO.ReportFileNameFormat;
                  }
               }
            } catch {
            }

         }
      }

      /// <summary>
      /// Splits the names on commas and keeps their order; names must match exactly and
      /// case-sensitively, unknown names are ignored, and repeated names add repeated parameters.
      /// For example "JobID,ClientID" with no client gives JobID and ClientID "-1".
      /// </summary>
      private List<ReportParameter> GetReportParameterList(long jobID, string reportParameters, ServiceObjects.ClientSO selectedClient, string belongsTo, string recordID) {
         List<ReportParameter> reportParameterList = new List<ReportParameter>();
         foreach (string reportParameterWanted in reportParameters.Split(',').ToList<string>()) {
            switch (reportParameterWanted) {
               case "JobID":
                  reportParameterList.Add(new ReportParameter("JobID", jobID.ToString()));
                  break;
               case "BelongsTo":
                  reportParameterList.Add(new ReportParameter("BelongsTo", belongsTo));
                  break;
               case "RecordID":
                  reportParameterList.Add(new ReportParameter("RecordID", recordID.ToString()));
                  break;
               case "ClientID":
                  reportParameterList.Add(new ReportParameter("ClientID", selectedClient == null ? "-1" : selectedClient.ClientID.ToString()));
                  break;
            }
         }
         return reportParameterList;
      }
      #endregion

   }
}
