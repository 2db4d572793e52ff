/*
 * Translates phone/email records, phone/email types and the link rows that tie phone/emails to
 * client contacts or addresses between service objects (the SO classes) and business entities, and
 * hands each request to the matching data controller. Read methods fetch entities, copy each one
 * field by field into a new service object and return the list. Write methods copy the incoming
 * service object into a fresh entity and call the controller; where a generated key or audit value
 * comes back, it is copied onto the caller's object. Every public data call runs inside a try
 * block that logs the exception and rethrows it unchanged. A fresh data controller is created for
 * each call, so the class holds no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless façade over the phone/email data controllers; instances can be created per request
    /// because no fields are kept.
    /// </summary>
    public class PhoneEmailService
    {
        #region "Public methods"

        /// <summary>
        /// Returns every phone/email record as a new list of service objects; when the controller
        /// returns no rows the result is an empty list, not null.
        /// </summary>
        public List<PhoneEmailSO> GetAllPhoneEmail()
        {
            try
            {
                List<PhoneEmailSO> phoneEmailListSO = new List<PhoneEmailSO>();
                List<PhoneEmail> phoneEmailList = new PhoneEmailDataController().GetAll();

                foreach (PhoneEmail item in phoneEmailList)
                {
                    // A foreach iteration variable cannot be passed by ref, so it is copied to a
                    // local first; the copy refers to the same entity object.
                    PhoneEmail phoneEmail = item;
                    PhoneEmailSO phoneEmailSO = new PhoneEmailSO();
                    // Fills the new service object's properties from the entity; the ref modifiers
                    // do not replace either object, they only let the translator set properties on
                    // them.
                    TranslatePhoneEmailBOToSO(ref phoneEmail, ref phoneEmailSO);
                    phoneEmailListSO.Add(phoneEmailSO);
                }

                return phoneEmailListSO;
            }
            catch (Exception ex)
            {
                // Logs the failure before rethrowing; the bare throw keeps the original exception
                // type and stack trace for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        ///     Gets all Phonenumber from <see cref="PhoneEmail" /> entity.
        /// </summary>
        /// <param name="locationID">location id</param>
        /// <returns>PhoneEmail SO list</returns>
        public List<PhoneEmailSO> GetPhoneEmailByLocationID(int locationID)
        {
            try
            {
                List<PhoneEmailSO> phoneEmailListSO = new List<PhoneEmailSO>();
                // Loads every record and filters by LocationID in memory, so the cost grows with
                // the whole table rather than with one location; a location with no records yields
                // an empty list.
                List<PhoneEmail> phoneEmailList = new PhoneEmailDataController().GetAll().Where(x => x.LocationID == locationID).ToList();

                foreach (PhoneEmail item in phoneEmailList)
                {
                    PhoneEmail phoneEmail = item;
                    PhoneEmailSO phoneEmailSO = new PhoneEmailSO();
                    TranslatePhoneEmailBOToSO(ref phoneEmail, ref phoneEmailSO);
                    phoneEmailListSO.Add(phoneEmailSO);
                }

                return phoneEmailListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        ///     gets the phone email by ID.
        /// </summary>
        /// <param name="phoneTypeID">phone email ID</param>
        /// <returns>PhoneEmail SO</returns>
        public PhoneEmailSO GetPhoneEmailByID(int phoneTypeID)
        {
            try
            {
                // The service object is created before the lookup, so an unknown ID returns an
                // empty object with default property values instead of null.
                PhoneEmailSO phoneEmailSO = new PhoneEmailSO();

                PhoneEmail phoneEmail = new PhoneEmailDataController().GetOne(phoneTypeID);
               
                // Translation runs only when the controller found a row; callers must test a field
                // such as PhoneEmailID to tell a miss from a hit.
                if (phoneEmail != null)
                {
                    TranslatePhoneEmailBOToSO(ref phoneEmail, ref phoneEmailSO);
                }

                return phoneEmailSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }


        /// <summary>
        ///     Inserts the phone email.
        /// </summary>
        /// <param name="phoneEmailSO">PhoneEmail SO</param>
        /// <returns>PhoneEmail SO</returns>
        public PhoneEmailSO InsertPhoneEmail(PhoneEmailSO phoneEmailSO)
        {
            try
            {
                // This placeholder entity is replaced by the controller's return value after
                // insert; a null input skips the whole block and the method returns null.
                PhoneEmail phoneEmail = new PhoneEmail();
                if (phoneEmailSO != null)
                {
                    TranslatePhoneEmailSOToBO(ref phoneEmailSO, ref phoneEmail);
                    // InsertOne returns the stored entity, which is read back for its generated
                    // key and audit fields.
                    phoneEmail = new PhoneEmailDataController().InsertOne(phoneEmail);
                    // Only the new ID and the creation audit fields are copied back onto the
                    // caller's object; other values the data layer may have changed are not
                    // copied.
                    phoneEmailSO.PhoneEmailID = phoneEmail.PhoneEmailID;
                    phoneEmailSO.CreatedOn = phoneEmail.CreatedOn;
                    phoneEmailSO.CreatedBy = phoneEmail.CreatedBy;

                }
                // Returns the same instance the caller passed in, now updated with the inserted
                // record's ID, CreatedOn and CreatedBy.
                return phoneEmailSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }


        /// <summary>
        ///     Updates the phone email.
        /// </summary>
        /// <param name="phoneEmailSO">PhoneEmail SO</param>
        public void UpdatePhoneEmail(PhoneEmailSO phoneEmailSO)
        {
            try
            {
                PhoneEmail phoneEmail = new PhoneEmail();
                // A null service object is ignored silently, so nothing is updated and no error is
                // raised.
                if (phoneEmailSO != null)
                {
                    TranslatePhoneEmailSOToBO(ref phoneEmailSO, ref phoneEmail);
                    // Every field, including CreatedBy and CreatedOn, comes from the caller's
                    // object, so it must hold the full current record, not just the changed
                    // values.
                    new PhoneEmailDataController().UpdateOne(phoneEmail);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService lass -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        ///     Deletes the phone email.
        /// </summary>
        /// <param name="phoneEmailSO">PhoneEmail SO</param>
        public void DeletePhoneEmail(PhoneEmailSO phoneEmailSO)
        {
            try
            {
                PhoneEmail phoneEmail = new PhoneEmail();
                // As with update, a null argument causes no delete and no exception.
                if (phoneEmailSO != null)
                {
                    TranslatePhoneEmailSOToBO(ref phoneEmailSO, ref phoneEmail);
                    // The whole translated entity is handed to DeleteOne, so the caller's
                    // PhoneEmailID must be set.
                    new PhoneEmailDataController().DeleteOne(phoneEmail);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        ///     Search phone email list based on the input parameter
        /// </summary>
        /// <param name="obj">WCFSearchParameter</param>
        public List<PhoneEmailSO> PhoneEmailSearch(WCFSearchParameter obj)
        {
            try
            {
                List<PhoneEmailSO> phoneEmailListSO = new List<PhoneEmailSO>();
                // The search parameter is passed straight to the data controller; this method only
                // translates the rows it returns.
                List<PhoneEmail> phoneEmailList = new PhoneEmailDataController().PhoneEmailSearch(obj);

                foreach (PhoneEmail item in phoneEmailList)
                {
                    PhoneEmail phoneEmail = item;
                    PhoneEmailSO phoneEmailSO = new PhoneEmailSO();
                    TranslatePhoneEmailBOToSO(ref phoneEmail, ref phoneEmailSO);
                    phoneEmailListSO.Add(phoneEmailSO);
                }

                return phoneEmailListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        ///     Translate PhoneEmail BO To SO
        /// </summary>
        /// <param name="phoneEmail">PhoneEmail</param>
        /// <param name="phoneEmailSO">PhoneEmail SO</param>
        private static void TranslatePhoneEmailBOToSO(ref PhoneEmail phoneEmail, ref PhoneEmailSO phoneEmailSO)
        {
            // Copies the fourteen shared fields, AddressID included, but not ActionRequired;
            // neither argument may be null because no check is made here.
            phoneEmailSO.RCount = phoneEmail.RCount;
            phoneEmailSO.PhoneEmailID = phoneEmail.PhoneEmailID;
            phoneEmailSO.Active = phoneEmail.Active;
            phoneEmailSO.PhoneEmailName = phoneEmail.PhoneEmailName;
            phoneEmailSO.Extension = phoneEmail.Extension;
            phoneEmailSO.Flags = phoneEmail.Flags;
            phoneEmailSO.PhoneEmailTypeID = phoneEmail.PhoneEmailTypeID;
            phoneEmailSO.CreatedBy = phoneEmail.CreatedBy;
            phoneEmailSO.CreatedOn = phoneEmail.CreatedOn;
            phoneEmailSO.LastUpdatedBy = phoneEmail.LastUpdatedBy;
            phoneEmailSO.LastUpdatedOn = phoneEmail.LastUpdatedOn;
            phoneEmailSO.LocationID = phoneEmail.LocationID;
            phoneEmailSO.AddressID = phoneEmail.AddressID;
            phoneEmailSO.ClientContactID = phoneEmail.ClientContactID;
        }

        /// <summary>
        ///     Translate PhoneEmail SO To BO
        /// </summary>
        /// <param name="phoneEmailSO">PhoneEmail SO</param>
        /// <param name="phoneEmail">PhoneEmail</param>
        public static void TranslatePhoneEmailSOToBO(ref PhoneEmailSO phoneEmailSO, ref PhoneEmail phoneEmail)
        {
            // Public static mirror of the BO-to-SO copy with the same fourteen fields, so other
            // classes can reuse it; a null argument throws NullReferenceException.
            phoneEmail.RCount = phoneEmailSO.RCount;
            phoneEmail.PhoneEmailID = phoneEmailSO.PhoneEmailID;
            phoneEmail.Active = phoneEmailSO.Active;
            phoneEmail.PhoneEmailName = phoneEmailSO.PhoneEmailName;
            phoneEmail.Extension = phoneEmailSO.Extension;
            phoneEmail.Flags = phoneEmailSO.Flags;
            phoneEmail.PhoneEmailTypeID = phoneEmailSO.PhoneEmailTypeID;
            phoneEmail.CreatedBy = phoneEmailSO.CreatedBy;
            phoneEmail.CreatedOn = phoneEmailSO.CreatedOn;
            phoneEmail.LastUpdatedBy = phoneEmailSO.LastUpdatedBy;
            phoneEmail.LastUpdatedOn = phoneEmailSO.LastUpdatedOn;
            phoneEmail.LocationID = phoneEmailSO.LocationID;
            phoneEmail.AddressID = phoneEmailSO.AddressID;
            phoneEmail.ClientContactID = phoneEmailSO.ClientContactID;
        }

        /// <summary>
        /// Sends all items to the data controller's batch method in one call and returns the rows
        /// it produces, translated back into service objects. The batch result decides the output,
        /// so the returned list need not line up one-to-one with the input.
        /// </summary>
        public List<PhoneEmailSO> ProcessManyPhoneEmailXML(List<PhoneEmailSO> items)
        {
            List<PhoneEmailSO> phoneEmailSOs = new List<PhoneEmailSO>();
            try
            {
                //lets start with phone email
                List<PhoneEmail> phoneEmails = new List<PhoneEmail>();
                // Uses the ActionRequired-aware translator, so each item's requested action
                // reaches the batch call; a null items list throws here and is logged by the catch
                // below.
                foreach (PhoneEmailSO item in items)
                {
                    PhoneEmail objBE = new PhoneEmail();
                    TranslatePhoneEmailServiceObjectToBusinessEntity(item, ref objBE);
                    phoneEmails.Add(objBE);
                }
                PhoneEmailDataController dataController = new PhoneEmailDataController();
                // The returned entities are what the caller gets back, including their IDs and
                // ActionRequired values.
                List<PhoneEmail> objBEs = dataController.ProcessManyPhoneEmailXML(phoneEmails);
                foreach (PhoneEmail objBE in objBEs)
                {
                    PhoneEmailSO objSO = new PhoneEmailSO();
                    TranslatePhoneEmailBusinessEntityToServiceObject(objBE, ref objSO);
                    phoneEmailSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
            return phoneEmailSOs;
        }

        /// <summary>
        /// Runs one phone/email batch per distinct ClientContactID, then writes link rows for the
        /// records that batch reports as inserted. The mapper list argument is not read. For
        /// example, items with contact IDs 7, 7 and 9 form two groups; if group 7 comes back as
        /// rows A (Insert) and B (Update), only A gets a link row (7, A.PhoneEmailID). All returned
        /// rows, grouped by contact, make up the result.
        /// </summary>
        public List<PhoneEmailSO> ProcessManyPhoneEmailXML(List<PhoneEmailSO> items, List<ClientContactToPhoneEmailSO> mapperList)
        {
            List<PhoneEmailSO> phoneEmailSOs = new List<PhoneEmailSO>();
            try
            {
                //lets start with phone email
                List<PhoneEmail> initiallyInsertedPhoneEmails = new List<PhoneEmail>();
                // Collects every group's batch output so the translation to service objects
                // happens once after all groups are processed.
                List<PhoneEmail> totalInsertedPhoneEmails = new List<PhoneEmail>();
                //Group the items by ClientContactID
                var groupedPhoneEmailItems = items.GroupBy(x => x.ClientContactID);
                // One controller serves all groups; a failure in a later group leaves the calls
                // already made for earlier groups in place, and the exception is logged and
                // rethrown.
                PhoneEmailDataController dataController = new PhoneEmailDataController();
                foreach (var groupedPhoneEmailItem in groupedPhoneEmailItems)
                {
                    // The same list is reused for each group, so clearing it keeps one contact's
                    // items out of the next contact's batch.
                    initiallyInsertedPhoneEmails.Clear();
                    //initially insert all phone emails.
                    foreach (PhoneEmailSO item in groupedPhoneEmailItem)
                    {
                        PhoneEmail objBE = new PhoneEmail();
                        TranslatePhoneEmailServiceObjectToBusinessEntity(item, ref objBE);
                        initiallyInsertedPhoneEmails.Add(objBE);
                    }
                    // Each group is a separate batch call, so n distinct contact IDs mean n round
                    // trips to the data controller.
                    List<PhoneEmail> objBEs = dataController.ProcessManyPhoneEmailXML(initiallyInsertedPhoneEmails);

                    //add to total list later to be mapped.
                    totalInsertedPhoneEmails.AddRange(objBEs);

                    //Lets insert the Client Contact to Phone email details.
                    ClientContactToPhoneEmailDataController clientContactToPhoneEmailDataController = new ClientContactToPhoneEmailDataController();
                    // Built fresh for every group, so link rows are sent only for the contact
                    // currently being processed.
                    List<ClientContactToPhoneEmail> clientContactToPhoneEmails = new List<ClientContactToPhoneEmail>();
                    foreach (var objBE in objBEs)
                    {
                        // The group key is written back onto each returned entity because the link
                        // mapping reads ClientContactID from the entity, not from the original
                        // service object.
                        objBE.ClientContactID = groupedPhoneEmailItem.Key;

                        // Exact, case-sensitive match on the action string; rows marked with any
                        // other action get no new link row.
                        if (objBE.ActionRequired == "Insert")
                        {
                            var mappedClientContactToPhoneEmail = MapClientContactToPhoneEmailWithoutInsert(objBE);
                            // Each new link row is given -1 as its ContactToPhoneEmailID before
                            // being passed to the link batch.
                            mappedClientContactToPhoneEmail.ContactToPhoneEmailID = -1;
                            clientContactToPhoneEmails.Add(mappedClientContactToPhoneEmail);
                        }
                    }
                    // Skips the link batch call entirely when the group produced no inserted rows.
                    if (clientContactToPhoneEmails.Count > 0)
                    {
                        clientContactToPhoneEmailDataController.ProcessManyClientContactToPhoneEmailXML(clientContactToPhoneEmails);
                    }
                }

                //Now convert the BEs To SOs
                foreach (PhoneEmail objBE in totalInsertedPhoneEmails)
                {
                    // Uses the ActionRequired-aware translator, so callers can see which action
                    // the data layer reported for each row.
                    PhoneEmailSO objSO = new PhoneEmailSO();
                    TranslatePhoneEmailBusinessEntityToServiceObject(objBE, ref objSO);
                    phoneEmailSOs.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
            // Returned only after every group succeeded; on failure the exception propagates and
            // no partial list is returned.
            return phoneEmailSOs;
        }

        /// <summary>
        /// Builds a link entity from an already-stored phone/email without saving it; the caller
        /// decides when to persist it.
        /// </summary>
        public ClientContactToPhoneEmail MapClientContactToPhoneEmailWithoutInsert(PhoneEmail insertedItem)
        {
            ClientContactToPhoneEmail clientContactToPhoneEmailtoInsert = new ClientContactToPhoneEmail();
            // The explicit int conversion needs ClientContactID to hold a value the cast accepts;
            // otherwise this line throws.
            clientContactToPhoneEmailtoInsert.ClientContactID = (int)insertedItem.ClientContactID;
            clientContactToPhoneEmailtoInsert.PhoneEmailID = insertedItem.PhoneEmailID;
            // ActionRequired is copied from the phone/email row, so the link row carries the same
            // action string.
            clientContactToPhoneEmailtoInsert.ActionRequired = insertedItem.ActionRequired;
            return clientContactToPhoneEmailtoInsert;
        }

        /// <summary>
        /// Follows the same single-batch path as the one-argument overload; the address mapper list
        /// is not read and no address link rows are written here.
        /// </summary>
        public List<PhoneEmailSO> ProcessManyPhoneEmailXML(List<PhoneEmailSO> items, List<AddressToPhoneEmailSO> mapperList)
        {
            List<PhoneEmailSO> phoneEmailSOs = new List<PhoneEmailSO>();
            try
            {
                //lets start with phone email
                List<PhoneEmail> phoneEmails = new List<PhoneEmail>();
                foreach (PhoneEmailSO item in items)
                {
                    PhoneEmail objBE = new PhoneEmail();
                    TranslatePhoneEmailServiceObjectToBusinessEntity(item, ref objBE);
                    phoneEmails.Add(objBE);
                }
                PhoneEmailDataController dataController = new PhoneEmailDataController();
                // One batch call for all items, whatever their addresses.
                List<PhoneEmail> objBEs = dataController.ProcessManyPhoneEmailXML(phoneEmails);
                foreach (PhoneEmail objBE in objBEs)
                {
                    PhoneEmailSO objSO = new PhoneEmailSO();
                    TranslatePhoneEmailBusinessEntityToServiceObject(objBE, ref objSO);
                    phoneEmailSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
            return phoneEmailSOs;
        }

        /// <summary>
        /// Copies the batch-path fields, ActionRequired included; AddressID is not among the fields
        /// copied here.
        /// </summary>
        private void TranslatePhoneEmailBusinessEntityToServiceObject(PhoneEmail _objBE, ref PhoneEmailSO _objSO)
        {
            // When either object is null the method returns without doing anything, so the target
            // keeps its default values.
            if ((_objBE != null) && (_objSO != null))
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.PhoneEmailID=_objBE.PhoneEmailID;
                _objSO.PhoneEmailName= _objBE.PhoneEmailName;
             _objSO.PhoneEmailTypeID=_objBE.PhoneEmailTypeID;
            _objSO.Extension=_objBE.Extension;
            _objSO.Flags=_objBE.Flags;
            _objSO.Active=_objBE.Active;

            _objSO.LastUpdatedOn=_objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy=_objBE.LastUpdatedBy;
            _objSO.CreatedOn=_objBE.CreatedOn;
            _objSO.CreatedBy=_objBE.CreatedBy;
            _objSO.LocationID=_objBE.LocationID;
            _objSO.ClientContactID = _objBE.ClientContactID;
            // ActionRequired is what lets the client-contact overload pick out the rows to link.
            _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Reverse of the batch-path copy, carrying ActionRequired to the entity so the data
        /// controller sees the requested action; AddressID is not copied.
        /// </summary>
        private void TranslatePhoneEmailServiceObjectToBusinessEntity(PhoneEmailSO _objSO, ref PhoneEmail _objBE)
        {
            // A null source or target makes the call do nothing, leaving the target entity as
            // constructed.
            if ((_objBE != null) && (_objSO != null))
            {
            _objBE.RCount = _objSO.RCount;
                _objBE.PhoneEmailID = _objSO.PhoneEmailID;
                _objBE.PhoneEmailName = _objSO.PhoneEmailName;
                _objBE.PhoneEmailTypeID = _objSO.PhoneEmailTypeID;
                _objBE.Extension = _objSO.Extension;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;

                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.ClientContactID = _objSO.ClientContactID;
            _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        /// <summary>
        /// Copies the four link fields from entity to service object, doing nothing if either side
        /// is null.
        /// </summary>
        private void TranslateClientContactToPhoneEmailBusinessEntityToServiceObject(ClientContactToPhoneEmail _objBE, ref ClientContactToPhoneEmailSO _objSO)
        {
            if ((_objBE != null) && (_objSO != null))
            {
                _objSO.ContactToPhoneEmailID = _objBE.ContactToPhoneEmailID;
                _objSO.ClientContactID = _objBE.ClientContactID;
                _objSO.PhoneEmailID = _objBE.PhoneEmailID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Copies the four link fields from service object to entity, with the same null guard as
        /// its counterpart.
        /// </summary>
        private void TranslateClientContactToPhoneEmailServiceObjectToBusinessEntity(ClientContactToPhoneEmailSO _objSO, ref ClientContactToPhoneEmail _objBE)
        {
            if ((_objBE != null) && (_objSO != null))
            {
                _objBE.ContactToPhoneEmailID = _objSO.ContactToPhoneEmailID;
                _objBE.ClientContactID = _objSO.ClientContactID;
                _objBE.PhoneEmailID = _objSO.PhoneEmailID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }


        #endregion

        #region "PhoneEmailType"

        /// <summary>
        ///     gets all phoneEmailType.
        /// </summary>
        /// <returns>PhoneEmailType</returns>
        public List<PhoneEmailTypeSO> GetAllPhoneEmailType()
        {
            try
            {
                List<PhoneEmailTypeSO> phoneEmailTypeListSO = new List<PhoneEmailTypeSO>();
                // Returns every phone/email type; an empty controller result gives an empty list.
                List<PhoneEmailType> phoneEmailTypeList = new PhoneEmailTypeDataController().GetAll();

                foreach (PhoneEmailType item in phoneEmailTypeList)
                {
                    PhoneEmailType phoneEmailType = item;
                    PhoneEmailTypeSO phoneEmailTypeSO = new PhoneEmailTypeSO();
                    TranslatePhoneEmailTypeBOToSO(ref phoneEmailType, ref phoneEmailTypeSO);
                    phoneEmailTypeListSO.Add(phoneEmailTypeSO);
                }

                return phoneEmailTypeListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        ///     gets all phoneEmailType.
        /// </summary>
        /// <param name="locationID">location id</param>
        /// <returns>PhoneEmailType</returns>
        public List<PhoneEmailTypeSO> GetAllPhoneEmailTypeLocationID(int locationID)
        {
            try
            {
                List<PhoneEmailTypeSO> phoneEmailTypeListSO = new List<PhoneEmailTypeSO>();
                // Loads every type row and filters by LocationID in memory, as the phone/email
                // location lookup does.
                List<PhoneEmailType> phoneEmailTypeList = new PhoneEmailTypeDataController().GetAll().Where(x => x.LocationID == locationID).ToList();

                foreach (PhoneEmailType item in phoneEmailTypeList)
                {
                    PhoneEmailType phoneEmailType = item;
                    PhoneEmailTypeSO phoneEmailTypeSO = new PhoneEmailTypeSO();
                    TranslatePhoneEmailTypeBOToSO(ref phoneEmailType, ref phoneEmailTypeSO);
                    phoneEmailTypeListSO.Add(phoneEmailTypeSO);
                }

                return phoneEmailTypeListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        ///     gets the phone email type by ID.
        /// </summary>
        /// <param name="phoneEmailTypeID">phone email type ID</param>
        /// <returns>PhoneEmailType</returns>
        public PhoneEmailTypeSO GetPhoneEmailTypeByID(int phoneEmailTypeID)
        {
            try
            {
                // Created before the lookup, so an unknown type ID returns an empty object rather
                // than null.
                PhoneEmailTypeSO phoneEmailTypeSO = new PhoneEmailTypeSO();

                PhoneEmailType phoneEmailType = new PhoneEmailTypeDataController().GetOne(phoneEmailTypeID);

                // Only a found row is translated; otherwise the default object from above is
                // returned.
                if (phoneEmailType != null)
                {
                    TranslatePhoneEmailTypeBOToSO(ref phoneEmailType, ref phoneEmailTypeSO);
                }

                return phoneEmailTypeSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }


        /// <summary>
        ///     Inserts the phone email type.
        /// </summary>
        /// <param name="phoneEmailTypeSO">PhoneEmailType SO</param>
        public PhoneEmailTypeSO InsertPhoneEmailType(PhoneEmailTypeSO phoneEmailTypeSO)
        {
            try
            {
                // Replaced by the controller's stored entity after insert; a null argument returns
                // null without touching the database.
                var phoneEmailType = new PhoneEmailType();
                if (phoneEmailTypeSO != null)
                {
                    TranslatePhoneEmailTypeSOToBO(ref phoneEmailTypeSO, ref phoneEmailType);
                    phoneEmailType = new PhoneEmailTypeDataController().InsertOne(phoneEmailType);
                    // Copies back only the generated key and creation audit fields onto the
                    // caller's object.
                    phoneEmailTypeSO.PhoneEmailTypeID = phoneEmailType.PhoneEmailTypeID;
                    phoneEmailTypeSO.CreatedOn = phoneEmailType.CreatedOn;
                    phoneEmailTypeSO.CreatedBy = phoneEmailType.CreatedBy;
                }
                return phoneEmailTypeSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }


        /// <summary>
        ///     Updates the phone email type.
        /// </summary>
        /// <param name="phoneEmailTypeSO">phoneEmailTypeSO</param>
        public void UpdatePhoneEmailType(PhoneEmailTypeSO phoneEmailTypeSO)
        {
            try
            {
                // A null argument is ignored and nothing is updated.
                var phoneEmailType = new PhoneEmailType();
                if (phoneEmailTypeSO != null)
                {
                    TranslatePhoneEmailTypeSOToBO(ref phoneEmailTypeSO, ref phoneEmailType);
                    // All eight type fields come from the caller's object, so it must describe the
                    // full record.
                    new PhoneEmailTypeDataController().UpdateOne(phoneEmailType);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        ///     Deletes the phone email type.
        /// </summary>
        /// <param name="phoneEmailTypeSO">phoneEmailTypeSO</param>

        public void DeletePhoneEmailType(PhoneEmailTypeSO phoneEmailTypeSO)
        {
            try
            {
                // A null argument is ignored and nothing is deleted.
                var phoneEmailType = new PhoneEmailType();
                if (phoneEmailTypeSO != null)
                {
                    TranslatePhoneEmailTypeSOToBO(ref phoneEmailTypeSO, ref phoneEmailType);
                    new PhoneEmailTypeDataController().DeleteOne(phoneEmailType);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        ///     Search phone email type list based on the input parameter
        /// </summary>
        /// <param name="obj">WCFSearchParameter</param>
        /// <returns>PhoneEmailTypeSO</returns>
        public List<PhoneEmailTypeSO> PhoneEmailTypeSearch(WCFSearchParameter obj)
        {
            try
            {
                var phoneEmailTypeListSO = new List<PhoneEmailTypeSO>();
                // Calls the type controller's general Search, unlike the phone/email search, which
                // uses a dedicated method.
                List<PhoneEmailType> phoneEmailTypeList = new PhoneEmailTypeDataController().Search(obj);

                foreach (PhoneEmailType item in phoneEmailTypeList)
                {
                    PhoneEmailType phoneEmailType = item;
                    PhoneEmailTypeSO phoneEmailTypeSO = new PhoneEmailTypeSO();
                    TranslatePhoneEmailTypeBOToSO(ref phoneEmailType, ref phoneEmailTypeSO);
                    phoneEmailTypeListSO.Add(phoneEmailTypeSO);
                }

                return phoneEmailTypeListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        ///     Translate PhoneEmailType BO To SO
        /// </summary>
        /// <param name="phoneEmailType">PhoneEmailType</param>
        /// <param name="phoneEmailTypeSO">PhoneEmailType SO</param>
        private static void TranslatePhoneEmailTypeBOToSO(ref PhoneEmailType phoneEmailType, ref PhoneEmailTypeSO phoneEmailTypeSO)
        {
            // Copies eight fields; no null check, so both arguments must be non-null.
            phoneEmailTypeSO.RCount = phoneEmailType.RCount;
            phoneEmailTypeSO.PhoneEmailTypeID = phoneEmailType.PhoneEmailTypeID;
            phoneEmailTypeSO.DisplayName = phoneEmailType.DisplayName;
            phoneEmailTypeSO.CreatedBy = phoneEmailType.CreatedBy;
            phoneEmailTypeSO.CreatedOn = phoneEmailType.CreatedOn;
            phoneEmailTypeSO.LastUpdatedBy = phoneEmailType.LastUpdatedBy;
            phoneEmailTypeSO.LastUpdatedOn = phoneEmailType.LastUpdatedOn;
            phoneEmailTypeSO.LocationID = phoneEmailType.LocationID;
        }

        /// <summary>
        ///     Translate PhoneEmailType SO To BO
        /// </summary>
        /// <param name="phoneEmailTypeSO">PhoneEmailType SO</param>
        /// <param name="phoneEmailType">PhoneEmailType</param>
        private static void TranslatePhoneEmailTypeSOToBO(ref PhoneEmailTypeSO phoneEmailTypeSO, ref PhoneEmailType phoneEmailType)
        {
            // Mirror of the copy above, and private here unlike the public phone/email SO-to-BO
            // translator.
            phoneEmailType.RCount = phoneEmailTypeSO.RCount;
            phoneEmailType.PhoneEmailTypeID = phoneEmailTypeSO.PhoneEmailTypeID;
            phoneEmailType.DisplayName = phoneEmailTypeSO.DisplayName;
            phoneEmailType.CreatedBy = phoneEmailTypeSO.CreatedBy;
            phoneEmailType.CreatedOn = phoneEmailTypeSO.CreatedOn;
            phoneEmailType.LastUpdatedBy = phoneEmailTypeSO.LastUpdatedBy;
            phoneEmailType.LastUpdatedOn = phoneEmailTypeSO.LastUpdatedOn;
            phoneEmailType.LocationID = phoneEmailTypeSO.LocationID;
        }
        #endregion

        #region "ClientContactToPhoneEmail"
        /// <summary>
        /// Insert a Client Contact To Phone Email
        /// </summary>
        /// <param name="clientContactToPhoneEmailSO">ClientContactToPhoneEmail SO</param>
        /// <returns>ClientContactToPhoneEmail SO</returns>
        public ClientContactToPhoneEmailSO InsertClientContactToPhoneEmail(ClientContactToPhoneEmailSO clientContactToPhoneEmailSO)
        {
            try
            {
                // Only the two key columns are set on the new link; a null argument returns null
                // with no insert.
                var clientContactToPhoneEmail = new ClientContactToPhoneEmail();
                if (clientContactToPhoneEmailSO != null)
                {
                    clientContactToPhoneEmail.ClientContactID = clientContactToPhoneEmailSO.ClientContactID;
                    clientContactToPhoneEmail.PhoneEmailID = clientContactToPhoneEmailSO.PhoneEmailID;

                    // The stored link returned by InsertOne supplies the generated
                    // ContactToPhoneEmailID.
                    clientContactToPhoneEmail = new ClientContactToPhoneEmailDataController().InsertOne(clientContactToPhoneEmail);
                    // Copies the generated link ID onto the caller's object, which is then
                    // returned.
                    clientContactToPhoneEmailSO.ContactToPhoneEmailID = clientContactToPhoneEmail.ContactToPhoneEmailID;
                }
                return clientContactToPhoneEmailSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }
        /// <summary>
        /// Deletes a contact-to-phone/email link identified by the contact and phone/email IDs
        /// rather than by the link's own ID.
        /// </summary>
        public void RemoveClientContactToPhoneEmail(ClientContactToPhoneEmailSO clientContactToPhoneEmailSO)
        {
            try
            {
                var clientContactToPhoneEmail = new ClientContactToPhoneEmail();
                if (clientContactToPhoneEmailSO != null)
                {
                    // ContactToPhoneEmailID is left unset, so the delete depends on the
                    // ClientContactID and PhoneEmailID pair.
                    clientContactToPhoneEmail.ClientContactID = clientContactToPhoneEmailSO.ClientContactID;
                    clientContactToPhoneEmail.PhoneEmailID = clientContactToPhoneEmailSO.PhoneEmailID;
                    // A null argument never reaches this call, so it causes no delete and no
                    // error.
                    new ClientContactToPhoneEmailDataController().DeleteOne(clientContactToPhoneEmail);
                }
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }
        #endregion

        #region "AddressToPhoneEmail"
        /// <summary>
        /// Insert an Address To Phone Email
        /// </summary>
        /// <param name="addressToPhoneEmailSO">AddressToPhoneEmail SO</param>
        /// <returns>AddressToPhoneEmail SO</returns>
        public AddressToPhoneEmailSO InsertAddressToPhoneEmail(AddressToPhoneEmailSO addressToPhoneEmailSO)
        {
            try
            {
                // Only PhoneEmailID and AddressID are set; a null argument returns null with no
                // insert.
                var addressToPhoneEmail = new AddressToPhoneEmail();
                if (addressToPhoneEmailSO != null)
                {
                    addressToPhoneEmail.PhoneEmailID = addressToPhoneEmailSO.PhoneEmailID;
                    addressToPhoneEmail.AddressID = addressToPhoneEmailSO.AddressID;
                    // The stored entity returned by InsertOne supplies the generated
                    // AddressToPhoneEmailID, which is copied back next.
                    addressToPhoneEmail = new AddressToPhoneEmailDataController().InsertOne(addressToPhoneEmail);
                    addressToPhoneEmailSO.AddressToPhoneEmailID = addressToPhoneEmail.AddressToPhoneEmailID;
                }
                return addressToPhoneEmailSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }
        /// <summary>
        /// Deletes an address-to-phone/email link identified by the address and phone/email IDs
        /// rather than by the link's own ID.
        /// </summary>
        public void RemoveAddressToPhoneEmail(AddressToPhoneEmailSO addressToPhoneEmailSO)
        {
            try
            {
                var addressToPhoneEmail = new AddressToPhoneEmail();
                if (addressToPhoneEmailSO != null)
                {
                    addressToPhoneEmail.PhoneEmailID = addressToPhoneEmailSO.PhoneEmailID;
                    addressToPhoneEmail.AddressID = addressToPhoneEmailSO.AddressID;
                    // Only the two key IDs are set on the entity passed to DeleteOne; a null
                    // argument skips the call silently.
                    new AddressToPhoneEmailDataController().DeleteOne(addressToPhoneEmail);
                }
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PhoneEmailService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }
        #endregion
    }
}
