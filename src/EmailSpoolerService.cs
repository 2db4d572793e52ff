/*
 * Converts email spooler records between the service-facing EmailSpoolerSO shape and the
 * EmailSpooler business entity, and hands storage work to EmailSpoolerDataController. Each public
 * method builds a new data controller for the call, translates inputs into entities, and
 * translates returned entities back into service objects. Failures are logged through BVLogger and
 * rethrown, so callers still receive the original exception. The searches can also attach
 * EmailSpoolerDetailSO children: EmailSpoolerIDs are gathered from the primary results, then the
 * matching details are fetched from EmailSpoolerDetailService in a single call and attached to
 * their parent by ID.
 */
#region namespace

using System;
using System.Collections.Generic;
using System.ServiceModel;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessLogic;
using System.Linq;

#endregion

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so nothing carries over between calls and one instance can serve any number
    /// of requests.
    /// </summary>
    public class EmailSpoolerService
    {
        #region Insert
        /// <summary>
        /// Copies stdSO into a new entity and inserts it. The entity that InsertOne returns is then
        /// copied back onto the caller's own stdSO, overwriting every mapped field, and that same
        /// object is returned.
        /// </summary>
        public EmailSpoolerSO InsertEmailSpooler(EmailSpoolerSO stdSO)
        {
            try
            {
                EmailSpooler emailspooler = new EmailSpooler();
                TranslateServiceObjectToBusinessEntity(stdSO, ref emailspooler);
                // The local reference is replaced by the controller's result, so the copy-back
                // reflects what the insert produced rather than what was sent.
                emailspooler = new EmailSpoolerDataController().InsertOne(emailspooler);
                TranslateBusinessEntityToServiceObject(emailspooler, ref stdSO);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", e);
                // A bare throw keeps the original stack trace after logging, unlike throw e.
                throw;
            }

            return stdSO;
        }

        /// <summary>
        /// Translates the whole input list before anything is inserted, so a null entry fails
        /// before the controller is called. The returned list follows the order of the entities
        /// InsertMany returns, not the input order.
        /// </summary>
        public List<EmailSpoolerSO> InsertManyEmailSpoolers(List<EmailSpoolerSO> stdItems)
        {
            List<EmailSpoolerSO> retItems = new List<EmailSpoolerSO>();
            try
            {
                List<EmailSpooler> items = new List<EmailSpooler>();
                foreach (EmailSpoolerSO stdSO in stdItems)
                {
                    EmailSpooler std = new EmailSpooler();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref std);

                    items.Add(std);
                }

                // Every result is a new service object. The caller's input objects are not
                // updated, which differs from the single InsertEmailSpooler.
                foreach (EmailSpooler item in new EmailSpoolerDataController().InsertMany(items))
                {
                    EmailSpoolerSO stdSO = new EmailSpoolerSO();
                    TranslateBusinessEntityToServiceObject(item, ref stdSO);
                    retItems.Add(stdSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return retItems;
        }
        #endregion
        #region Get

        /// <summary>
        /// If GetOne yields null, the translator dereferences it and throws NullReferenceException,
        /// which is logged and rethrown. No empty object is returned.
        /// </summary>
        public EmailSpoolerSO GetEmailSpoolerByID(long id)
        {
            EmailSpoolerSO stdSO = new EmailSpoolerSO();
            try
            {
                EmailSpooler item = new EmailSpoolerDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(item, ref stdSO);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return stdSO;
        }

        /// <summary>
        /// The list of IDs goes to the controller in one call. Results appear in the order GetMany
        /// yields them, which need not match the ID order.
        /// </summary>
        public List<EmailSpoolerSO> GetManyEmailSpoolers(List<long> id)
        {
            List<EmailSpoolerSO> retItems = new List<EmailSpoolerSO>();
            try
            {
                foreach (EmailSpooler item in new EmailSpoolerDataController().GetMany(id))
                {
                    EmailSpoolerSO stdSO = new EmailSpoolerSO();
                    TranslateBusinessEntityToServiceObject(item, ref stdSO);
                    retItems.Add(stdSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return retItems;
        }

        public List<EmailSpoolerSO> GetAllEmailSpoolers()
        {
            List<EmailSpoolerSO> retItems = new List<EmailSpoolerSO>();
            try
            {
                foreach (EmailSpooler item in new EmailSpoolerDataController().GetAll())
                {
                    EmailSpoolerSO stdSO = new EmailSpoolerSO();
                    TranslateBusinessEntityToServiceObject(item, ref stdSO);
                    retItems.Add(stdSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return retItems;
        }

        /// <summary>
        /// Plain search: passing null for the ID names turns off ID collection, and the dictionary
        /// that comes back is discarded.
        /// </summary>
        public List<EmailSpoolerSO> EmailSpoolerSearch(WCFSearchParameter parameter)
        {
            try
            {
                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
                return EmailSpoolerSearchFunction(parameter, null, out items);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> " +
                    "BraveNor.SInspect.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Search that can also load children. Only the name "EmailSpoolerDetail" is acted on and
        /// other names are silently ignored. A null extendedItems throws at the first loop.
        /// </summary>
        public List<EmailSpoolerSO> EmailSpoolerSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                /* extendedItems Construction Start*/
                List<string> IDsRequired = new List<string>();
                foreach (var extendedItem in extendedItems)
                {
                    if (extendedItem == "EmailSpoolerDetail")
                    {
                        // Deduplicates, so several detail requests still register the
                        // EmailSpoolerID key only once.
                        if (!IDsRequired.Contains("EmailSpoolerID"))
                            IDsRequired.Add("EmailSpoolerID");
                    }
                }
                /* extendedItems Construction End*/

                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
                List<EmailSpoolerSO> retItems = EmailSpoolerSearchFunction(parameter, IDsRequired, out items);

                if (IDsRequired != null)
                {
                    List<EmailSpoolerDetailSO> secondaryExtendeds = null;

                    // Walks extendedItems again rather than IDsRequired, so a repeated
                    // "EmailSpoolerDetail" entry repeats the fetch and appends the same details a
                    // second time.
                    foreach (var extendedItem in extendedItems)
                    {
                        int index = -1;
                        if (extendedItem == "EmailSpoolerDetail")
                        {
                            // The key always exists here, because the first loop registered it and
                            // EmailSpoolerSearchFunction seeded it with a list. When the search
                            // matched nothing, that list is empty and the detail lookup receives
                            // no IDs.
                            if (items["EmailSpoolerID"] != null)
                            {
                                secondaryExtendeds = new EmailSpoolerDetailService().
                                    GetManyEmailSpoolerDetailByEmailSpoolerID(items["EmailSpoolerID"]);
                            }

                            foreach (var secondaryExtended in secondaryExtendeds)
                            {
                                // Each detail goes to the first result with the same
                                // EmailSpoolerID, and details with no matching result are dropped.
                                // For example, with results whose IDs are 5 and 9, a detail for 9
                                // gets index 1 and is appended to retItems[1].
                                index = retItems.FindIndex(p => p.EmailSpoolerID == secondaryExtended.EmailSpoolerID);
                                if (index >= 0)
                                {
                                    // The child list is created only when a detail arrives, so a
                                    // spooler with no details keeps whatever value a new
                                    // EmailSpoolerSO starts with.
                                    if (retItems[index].EmailSpoolerDetailSOs == null)
                                        retItems[index].EmailSpoolerDetailSOs = new List<EmailSpoolerDetailSO>();
                                    retItems[index].EmailSpoolerDetailSOs.Add(secondaryExtended);
                                }
                            }
                        }
                    }
                }
                return retItems;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> " +
                    "BraveNor.SInspect.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Runs the controller search, translates each hit, and fills items with the string IDs the
        /// callers need for follow-up lookups. For example, hits with IDs 12 and 40 and IDsRequired
        /// holding "EmailSpoolerID" give items["EmailSpoolerID"] = ["12", "40"].
        /// </summary>
        private List<EmailSpoolerSO> EmailSpoolerSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // Assigned first so the out parameter is set on the normal return path, even when
                // IDsRequired is null.
                items = new Dictionary<string, List<string>>();

                bool IDsRequiredFlag = false;
                if (IDsRequired != null)
                {
                    IDsRequiredFlag = true;
                    foreach (var item in IDsRequired)
                    {
                        // The guard stops a repeated name from making Dictionary.Add throw.
                        if (!items.ContainsKey(item))
                        {
                            items.Add(item, new List<string>());
                        }
                    }
                }
                List<EmailSpoolerSO> retItems = new List<EmailSpoolerSO>();

                foreach (EmailSpooler item in new EmailSpoolerDataController().Search(parameter))
                {
                    EmailSpoolerSO stdSO = new EmailSpoolerSO();
                    TranslateBusinessEntityToServiceObject(item, ref stdSO);
                    retItems.Add(stdSO);

                    if (IDsRequiredFlag)
                    {
                        foreach (var IDRequired in IDsRequired)
                        {
                            // Only "EmailSpoolerID" gets values. Any other registered name keeps
                            // an empty list.
                            if (IDRequired == "EmailSpoolerID")
                                items[IDRequired].Add(stdSO.EmailSpoolerID.ToString());
                        }
                    }
                }

                return retItems;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> " +
                    "BraveNor.SInspect.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Finds spoolers by owner type and record IDs. The record IDs go to the data layer as one
        /// string built by HelperMethods.XMLStringBuilder, then every found spooler's details are
        /// loaded in a single call and split out per spooler.
        /// </summary>
        public List<EmailSpoolerSO> GetManyEmailSpoolerByBelongsToAndRecordIDs(string belongsTo, List<string> recordIDs)
        {
            try
            {
                List<EmailSpoolerSO> retItems = new List<EmailSpoolerSO>();
                List<EmailSpooler> tempItems = new EmailSpoolerDataController()
                    .GetManyEmailSpoolerByBelongsToAndRecordIDs(belongsTo, HelperMethods.XMLStringBuilder("EmailSpoolerDetail", "RecordID", recordIDs));

                List<EmailSpoolerDetailSO> secondaryExtendeds = null;
                // The detail lookup is skipped when nothing was found, which leaves
                // secondaryExtendeds null. The loop below still dereferences tempItems, so a null
                // result throws there and the exception is logged and rethrown.
                if (tempItems != null && tempItems.Count > 0)
                {
                    secondaryExtendeds = new EmailSpoolerDetailService()
                        .GetManyEmailSpoolerDetailByEmailSpoolerID(tempItems
                        .Select(o => o.EmailSpoolerID.ToString()).ToList());
                }

                foreach (var item in tempItems)
                {
                    EmailSpoolerSO emailspooler = new EmailSpoolerSO();
                    TranslateBusinessEntityToServiceObject(item, ref emailspooler);

                    // The null-conditional covers the case where no details were fetched. Where is
                    // lazy, so Count() and the foreach below each scan the full detail list again.
                    IEnumerable<EmailSpoolerDetailSO> retSecondaryExtendeds = secondaryExtendeds?.Where(
                        e => e.EmailSpoolerID == item.EmailSpoolerID);
                    if (retSecondaryExtendeds != null && retSecondaryExtendeds.Count() > 0)
                    {
                        // A spooler with no matching details keeps the property untouched, rather
                        // than getting an empty list.
                        emailspooler.EmailSpoolerDetailSOs = new List<EmailSpoolerDetailSO>();
                        foreach (var retSecondaryExtended in retSecondaryExtendeds)
                        {
                            emailspooler.EmailSpoolerDetailSOs.Add(retSecondaryExtended);
                        }
                    }

                    retItems.Add(emailspooler);
                }
                return retItems;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        #endregion

        #region Update

        /// <summary>
        /// Builds a fresh entity from every mapped field of stdSO and passes it to UpdateOne.
        /// Nothing is copied back, so the caller's object is unchanged.
        /// </summary>
        public void UpdateEmailSpooler(EmailSpoolerSO stdSO)
        {
            try
            {
                EmailSpooler emailspooler = new EmailSpooler();
                TranslateServiceObjectToBusinessEntity(stdSO, ref emailspooler);
                new EmailSpoolerDataController().UpdateOne(emailspooler);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Translates all items first, then sends them in a single UpdateMany call. A null entry
        /// fails before the controller is reached.
        /// </summary>
        public void UpdateManyEmailSpoolers(List<EmailSpoolerSO> stdItems)
        {
            try
            {
                List<EmailSpooler> items = new List<EmailSpooler>();
                foreach (EmailSpoolerSO stdSO in stdItems)
                {
                    EmailSpooler std = new EmailSpooler();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref std);

                    items.Add(std);
                }

                new EmailSpoolerDataController().UpdateMany(items);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Passes the XML text unchanged to the controller and maps whatever entities it returns. A
        /// null or empty result gives an empty list, not null.
        /// </summary>
        public List<EmailSpoolerSO> UpdateEmailSpoolersXML(string specsXML)
        {
            List<EmailSpoolerSO> retItems = new List<EmailSpoolerSO>();
            try
            {
                List<EmailSpooler> tempItems = new EmailSpoolerDataController().UpdateEmailSpoolersXML(specsXML);
                if (tempItems != null && tempItems.Count > 0)
                {
                    foreach (EmailSpooler item in tempItems)
                    {
                        EmailSpoolerSO stdSO = new EmailSpoolerSO();
                        TranslateBusinessEntityToServiceObject(item, ref stdSO);
                        retItems.Add(stdSO);
                    }
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return retItems;
        }
        #endregion

        #region Delete

        /// <summary>
        /// Sends a full translated entity to DeleteOne, not just the ID.
        /// </summary>
        public void DeleteEmailSpooler(EmailSpoolerSO stdSO)
        {
            try
            {
                EmailSpooler emailspooler = new EmailSpooler();
                TranslateServiceObjectToBusinessEntity(stdSO, ref emailspooler);
                new EmailSpoolerDataController().DeleteOne(emailspooler);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Same translate-then-batch pattern as UpdateManyEmailSpoolers, with one DeleteMany call
        /// for the whole list.
        /// </summary>
        public void DeleteManyEmailSpoolers(List<EmailSpoolerSO> stdItems)
        {
            try
            {
                List<EmailSpooler> items = new List<EmailSpooler>();
                foreach (EmailSpoolerSO stdSO in stdItems)
                {
                    EmailSpooler std = new EmailSpooler();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref std);

                    items.Add(std);
                }

                new EmailSpoolerDataController().DeleteMany(items);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerService Class -> " +
                    "BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Copies the twenty mapped fields onto an existing service object and leaves
        /// EmailSpoolerDetailSOs alone. A field added to either type has to be added here and in
        /// the reverse translator, or it will be lost on that side.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(EmailSpooler _objBE, ref EmailSpoolerSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.SentBy = _objBE.SentBy;
            _objSO.SentOn = _objBE.SentOn;
            _objSO.EmailSpoolerID = _objBE.EmailSpoolerID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.Flags = _objBE.Flags;
            _objSO.FromAddress = _objBE.FromAddress;
            _objSO.ToAddress = _objBE.ToAddress;
            _objSO.Subject = _objBE.Subject;
            _objSO.Body = _objBE.Body;
            _objSO.ResponseMessage = _objBE.ResponseMessage;
            _objSO.IsSent = _objBE.IsSent;
            _objSO.EmailAttachment = _objBE.EmailAttachment;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.CCAddress = _objBE.CCAddress;
            _objSO.BCCAddress = _objBE.BCCAddress;
        }
        /// <summary>
        /// Mirror of the method above: the same twenty fields, copied into the caller-supplied
        /// entity. A null _objSO throws NullReferenceException, and because callers translate
        /// inside their try blocks, that exception is logged and rethrown.
        /// </summary>
        private void TranslateServiceObjectToBusinessEntity(EmailSpoolerSO _objSO, ref EmailSpooler _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.SentBy = _objSO.SentBy;
            _objBE.SentOn = _objSO.SentOn;
            _objBE.EmailSpoolerID = _objSO.EmailSpoolerID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.Flags = _objSO.Flags;
            _objBE.FromAddress = _objSO.FromAddress;
            _objBE.ToAddress = _objSO.ToAddress;
            _objBE.Subject = _objSO.Subject;
            _objBE.Body = _objSO.Body;
            _objBE.ResponseMessage = _objSO.ResponseMessage;
            _objBE.IsSent = _objSO.IsSent;
            _objBE.EmailAttachment = _objSO.EmailAttachment;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.CCAddress = _objSO.CCAddress;
            _objBE.BCCAddress = _objSO.BCCAddress;
        }
        #endregion
    }
}
