/*
 * Translates client records, client contacts, client configurations and client mappings between
 * the data-layer entity types and the ServiceObjects types, and passes each request on to a
 * matching data controller. Read methods fetch entities from a controller and copy each one into a
 * new service object through the static Translate helpers. Write methods first copy the incoming
 * service object into a new entity, then call the controller's insert, update or delete, and
 * inserts copy some of the returned values back onto the caller's object. The class has no fields,
 * so calls need no set order and share no state. Each method that reaches a data controller logs
 * any exception through BVLogger and rethrows it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Each public method builds its own data controller per call, so an instance of this class can
    /// be reused or shared freely; nothing carries over between calls.
    /// </summary>
    public class ClientService
    {
        #region Service for Clients

        /// <summary>
        /// GetAllClients
        /// </summary>
        /// <returns></returns>
        public List<ClientSO> GetAllClients()
        {
            // The try block only adds logging; the exception still reaches the caller through the
            // rethrow below.
            try
            {
                // Starts empty, so a controller that returns no rows yields an empty list rather
                // than null.
                List<ClientSO> clientSO = new List<ClientSO>();
                var clientBO = new ClientDataController().GetAll();
                // A null result from GetAll would throw here at the foreach; that exception is
                // logged and rethrown by the catch below.
                foreach (var client in clientBO)
                {
                    // A foreach iteration variable is read-only and cannot be passed by ref, so it
                    // is copied into a local first.
                    var c = client;
                    var clientSo = new ClientSO();
                    // Copies every mapped field from the entity onto the fresh ClientSO; the
                    // helper does nothing when the entity is null, which would leave a
                    // default-valued ClientSO in the list.
                    TranslateClientBOToSO(ref c, ref clientSo);
                    clientSO.Add(clientSo);
                }
                return clientSO;
            }
            catch (Exception ex)
            {
                // Records the exception with a fixed message before it leaves the service layer.
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace, unlike throw ex.
                throw;
            }
        }

        /// <summary>
        /// GetAllClientsByLocationID
        /// </summary>
        /// <returns></returns>
        public List<ClientSO> GetAllClientsByLocationID(int locationID)
        {
            try
            {
                List<ClientSO> clientSO = new List<ClientSO>();
                // Keeps only the rows whose LocationID equals the argument; for example, rows with
                // LocationID 1, 3 and 3 give two results for locationID 3, and an unmatched ID
                // gives an empty list.
                var clientBO = new ClientDataController().GetAll().Where(x => x.LocationID == locationID);
                foreach (var client in clientBO)
                {
                    var c = client;
                    var clientSo = new ClientSO();
                    TranslateClientBOToSO(ref c, ref clientSo);
                    clientSO.Add(clientSo);
                }
                return clientSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// GetManyClientsByClientID
        /// </summary>
        /// <param name="clientID"></param>
        /// <returns></returns>
        public List<ClientSO> GetManyClientsByClientID(List<int> clientID)
        {
            try
            {
                List<ClientSO> clientSO = new List<ClientSO>();
                // The list of IDs is handed to the controller unchanged; no duplicate removal or
                // null check happens here.
                var clientBO = new ClientDataController().GetMany(clientID);
                foreach (var client in clientBO)
                {
                    var c = client;
                    var clientSo = new ClientSO();
                    TranslateClientBOToSO(ref c, ref clientSo);
                    clientSO.Add(clientSo);
                }
                return clientSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// GetManyClientsByClientIDsString
        /// </summary>
        /// <param name="clientids"></param>
        /// <returns></returns>
        public List<ClientSO> GetManyClientsByClientIDsString(string clientids)
        {
            try
            {
                List<ClientSO> clientSO = new List<ClientSO>();
                // The ID string goes to the controller as it is, with no parsing or checking here.
                // Unlike GetClientByIDs, this method does not test the result for null before the
                // loop.
                var clientBO = new ClientDataController().GetManyClientByClientIds(clientids);
                foreach (var client in clientBO)
                {
                    var c = client;
                    var clientSo = new ClientSO();
                    TranslateClientBOToSO(ref c, ref clientSo);
                    clientSO.Add(clientSo);
                }
                return clientSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// GetClientByID
        /// </summary>
        /// <param name="clientID"></param>
        /// <returns></returns>
        public ClientSO GetClientByID(int clientID)
        {
            try
            {
                // Created before the lookup so that a missing client still returns an object, not
                // null.
                ClientSO clientSO = new ClientSO();
                ClientDataController obj = new ClientDataController();
                var clientBO = obj.GetOne(clientID);
                // When GetOne returns null, the caller gets the default ClientSO from above, with
                // ClientID still at its default, rather than null or an exception.
                if (null != clientBO)
                {
                    // clientBO is a local, so it can be passed by ref directly without the copy
                    // the loops need.
                    TranslateClientBOToSO(ref clientBO, ref clientSO);
                }
                return clientSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// GetClientByIDs
        /// </summary>
        /// <param name="clientIDs"></param>
        /// <returns></returns>
        public List<ClientSO> GetClientByIDs(string clientIDs)
        {
            // Declared outside the try so it is in scope for the return; the catch always
            // rethrows, so the return only runs on success.
            List<ClientSO> listClients = new List<ClientSO>();
            try
            {
                ClientDataController obj = new ClientDataController();
                var listClientBO = obj.GetManyClientByClientIds(clientIDs);
                // A null result from the controller gives an empty list here instead of an
                // exception from the foreach.
                if (listClientBO != null)
                {
                    foreach (var client in listClientBO)
                    {
                        ClientSO clientSO = new ClientSO();
                        var clientBO = client;
                        TranslateClientBOToSO(ref clientBO, ref clientSO);
                        listClients.Add(clientSO);
                    }
                }
                return listClients;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// ClientSearch
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<ClientSO> ClientSearch(WCFSearchParameter domainObject)
        {
            try
            {
                List<ClientSO> clientSO = new List<ClientSO>();
                // The search parameter is passed through unchanged; every filter and paging rule
                // is applied by the controller.
                var clientBO = new ClientDataController().Search(domainObject);
                foreach (var client in clientBO)
                {
                    var c = client;
                    var clientSo = new ClientSO();
                    TranslateClientBOToSO(ref c, ref clientSo);
                    clientSO.Add(clientSo);
                }
                return clientSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// InsertClient
        /// </summary>
        /// <param name="clientSO"></param>
        /// <returns></returns>
        public ClientSO InsertClient(ClientSO clientSO)
        {
            try
            {
                // Created even when the input is null, but then never used in that case.
                var clientBO = new Client();
                // A null input skips the insert and returns null to the caller.
                if (null != clientSO)
                {
                    // Copies every field, including ClientID and the audit fields, from the
                    // service object into the new entity.
                    TranslateClientSOToBO(ref clientSO, ref clientBO);
                    // The entity returned by InsertOne replaces the local one, so values set
                    // during the insert can be read back below.
                    clientBO = new ClientDataController().InsertOne(clientBO);
                    // Only the ID and creation audit fields are copied back onto the caller's
                    // object; for example, if the returned entity has ClientID 57, the caller's
                    // ClientSO now has ClientID 57, and every other field keeps what the caller
                    // sent.
                    clientSO.ClientID = clientBO.ClientID;
                    clientSO.CreatedOn = clientBO.CreatedOn;
                    clientSO.CreatedBy = clientBO.CreatedBy;
                }
                // Returns the same instance the caller passed in, now updated, not a new object.
                return clientSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// UpdateClient
        /// </summary>
        /// <param name="clientSO"></param>
        public void UpdateClient(ClientSO clientSO)
        {
            try
            {
                var clientBO = new Client();
                // A null input makes the update a silent no-op.
                if (null != clientSO)
                {
                    TranslateClientSOToBO(ref clientSO, ref clientBO);
                    // The whole translated entity is passed, so every mapped field on the service
                    // object, including audit fields, is sent to UpdateOne as the caller set it.
                    new ClientDataController().UpdateOne(clientBO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteClient
        /// </summary>
        /// <param name="clientSO"></param>
        public void DeleteClient(ClientSO clientSO)
        {
            try
            {
                // The entity is built from the full service object even though the delete receives
                // all of it; which fields DeleteOne uses is decided by the controller.
                var clientBO = new Client();
                if (null != clientSO)
                {
                    TranslateClientSOToBO(ref clientSO, ref clientBO);
                    new ClientDataController().DeleteOne(clientBO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// ClientContactSearch
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<ClientContactSO> ClientContactSearch(WCFSearchParameter domainObject)
        {
            // Declared outside the try so the return after the catch can reach it.
            List<ClientContactSO> listClientContacts = new List<ClientContactSO>();
            try
            {
                ClientContactDataController obj = new ClientContactDataController();
                var listClientContactBO = obj.Search(domainObject);
                foreach (var clientContact in listClientContactBO)
                {
                    // This search maps fields inline instead of calling
                    // TranslateClientContactBOToSO, so RCount, Title, MiddleName, Gender and
                    // ActionRequired stay at their defaults on the results; a field added to the
                    // contact types has to be added here as well as in the translators.
                    listClientContacts.Add(new ClientContactSO()
                    {
                        Active = clientContact.Active,
                        Attention = clientContact.Attention,
                        FirstName = clientContact.FirstName,
                        LastName = clientContact.LastName,
                        CreatedBy = clientContact.CreatedBy,
                        CreatedOn = clientContact.CreatedOn,
                        LastUpdatedOn = clientContact.LastUpdatedOn,
                        LastUpdatedBy = clientContact.LastUpdatedBy,
                        LocationID = clientContact.LocationID,
                        ClientContactID = clientContact.ClientContactID,
                        ClientID = clientContact.ClientID,
                        Copies = clientContact.Copies,
                        Flags = clientContact.Flags,
                        PrimaryAddressID = clientContact.PrimaryAddressID,
                        ClientContactTypeID = clientContact.ClientContactTypeID,
                        BelongsTo = clientContact.BelongsTo,
                        RecordID = clientContact.RecordID
                    });
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Only reached on success, because the catch always rethrows.
            return listClientContacts;
        }

        /// <summary>
        /// TranslateClientBOToSO
        /// </summary>
        /// <param name="client"></param>
        /// <param name="clientSO"></param>
        public static void TranslateClientBOToSO(ref Client client, ref ClientSO clientSO)
        {
            // A null entity leaves clientSO untouched; clientSO itself is not checked and must be
            // non-null, which every caller here ensures by creating it first.
            if (null != client)
            {
                clientSO.RCount = client.RCount;
                clientSO.ClientID = client.ClientID;
                clientSO.Active = client.Active;
                clientSO.ClientZigNo = client.ClientZigNo;
                clientSO.Flags = client.Flags;
                clientSO.ClientName = client.ClientName;
                clientSO.CreatedBy = client.CreatedBy;
                clientSO.CreatedOn = client.CreatedOn;
                clientSO.LastUpdatedBy = client.LastUpdatedBy;
                clientSO.LastUpdatedOn = client.LastUpdatedOn;
                clientSO.LocationID = client.LocationID;
                clientSO.SplitSuffix = client.SplitSuffix;
                clientSO.MakeSplitStandardCount = client.MakeSplitStandardCount;
                clientSO.MakeSplitStandardCount = client.MakeSplitStandardCount;
                clientSO.IncludeSubJobPLog = client.IncludeSubJobPLog;
                clientSO.SieveSpecification = client.SieveSpecification;
                //Modified for Client EntryNotes
                clientSO.CashClient = client.IsCashClient;
                // The two types name these flags differently: IsCashClient feeds CashClient and
                // RequiresInvoiceMerge feeds InvoiceMerge, so renaming either property means
                // changing both this method and TranslateClientSOToBO.
                clientSO.InvoiceMerge = client.RequiresInvoiceMerge;
                clientSO.TAT = client.TAT;
                clientSO.ShortName = client.ShortName;
                clientSO.ResponsibleUnit = client.ResponsibleUnit;
                clientSO.TaxCode = client.TaxCode;
                clientSO.ClientFlexNo = client.ClientFlexNo;
                clientSO.TaxCode2 = client.TaxCode2;
                clientSO.Rating = client.Rating;
                clientSO.StatusID = client.StatusID;
            }
        }

        /// <summary>
        /// TranslateClientSOToBO
        /// </summary>
        /// <param name="clientSO"></param>
        /// <param name="client"></param>
        public static void TranslateClientSOToBO(ref ClientSO clientSO, ref Client client)
        {
            client.RCount = clientSO.RCount;
            // ClientID and the creation audit fields are copied as well, so an update or delete
            // acts on whatever ID the caller's object carries.
            client.ClientID = clientSO.ClientID;
            client.Active = clientSO.Active;
            client.ClientZigNo = clientSO.ClientZigNo;
            client.Flags = clientSO.Flags;
            client.ClientName = clientSO.ClientName;
            client.CreatedBy = clientSO.CreatedBy;
            client.CreatedOn = clientSO.CreatedOn;
            client.LastUpdatedBy = clientSO.LastUpdatedBy;
            client.LastUpdatedOn = clientSO.LastUpdatedOn;
            client.LocationID = clientSO.LocationID;
            client.SplitSuffix = clientSO.SplitSuffix;
            client.MakeSplitStandardCount = clientSO.MakeSplitStandardCount;
            client.IncludeSubJobPLog = clientSO.IncludeSubJobPLog;
            client.SieveSpecification = clientSO.SieveSpecification;
            //Modified for Client EntryNotes
            client.IsCashClient = clientSO.CashClient;
            client.RequiresInvoiceMerge = clientSO.InvoiceMerge;
            client.TAT = clientSO.TAT;
            client.ShortName = clientSO.ShortName;
            client.ResponsibleUnit = clientSO.ResponsibleUnit;
            client.TaxCode = clientSO.TaxCode;
            client.ClientFlexNo = clientSO.ClientFlexNo;
            client.TaxCode2 = clientSO.TaxCode2;
            client.Rating = clientSO.Rating;
            client.StatusID = clientSO.StatusID;
        }

        #endregion Service for Clients

        #region Service for ClientContacts

        /// <summary>
        /// GetAllClientContacts
        /// </summary>
        /// <returns></returns>
        public List<ClientContactSO> GetAllClientContacts()
        {
            try
            {
                List<ClientContactSO> clientContactSO = new List<ClientContactSO>();
                var clientContactBO = new ClientContactDataController().GetAll();
                // A foreach over a null result would throw, and the catch would log and rethrow
                // it.
                foreach (var clientContact in clientContactBO)
                {
                    // Copied to a local so it can be passed by ref, since the iteration variable
                    // is read-only.
                    var c = clientContact;
                    var clientContactSo = new ClientContactSO();
                    TranslateClientContactBOToSO(ref c, ref clientContactSo);
                    clientContactSO.Add(clientContactSo);
                }
                return clientContactSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// GetAllClientContactByClientID
        /// </summary>
        /// <returns></returns>
        public List<ClientContactSO> GetAllClientContactByClientID(int clientID)
        {
            try
            {
                List<ClientContactSO> clientContactSO = new List<ClientContactSO>();
                // Filters the rows GetAll returns on ClientID; a client with no contacts gives an
                // empty list.
                var clientContactBO = new ClientContactDataController().GetAll().Where(x => x.ClientID == clientID);
                foreach (var clientContact in clientContactBO)
                {
                    var c = clientContact;
                    var clientContactSo = new ClientContactSO();
                    TranslateClientContactBOToSO(ref c, ref clientContactSo);
                    clientContactSO.Add(clientContactSo);
                }
                return clientContactSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// GetAllClientContactByLocationID
        /// </summary>
        /// <returns></returns>
        public List<ClientContactSO> GetAllClientContactByLocationID(int locationID)
        {
            try
            {
                List<ClientContactSO> clientContactSO = new List<ClientContactSO>();
                // Same pattern as the ClientID filter above, keyed on LocationID instead.
                var clientContactBO = new ClientContactDataController().GetAll().Where(x => x.LocationID == locationID);
                foreach (var clientContact in clientContactBO)
                {
                    var c = clientContact;
                    var clientContactSo = new ClientContactSO();
                    TranslateClientContactBOToSO(ref c, ref clientContactSo);
                    clientContactSO.Add(clientContactSo);
                }
                return clientContactSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// GetClientContactByID
        /// </summary>
        /// <param name="clientContactID"></param>
        /// <returns></returns>
        public ClientContactSO GetClientContactByID(int clientContactID)
        {
            try
            {
                // Created first so that a contact that is not found still comes back as a
                // default-valued object, not null.
                ClientContactSO clientContactSO = new ClientContactSO();
                ClientContactDataController obj = new ClientContactDataController();
                var clientContactBO = obj.GetOne(clientContactID);
                // Unlike TranslateClientBOToSO, the contact translator has no null check of its
                // own, so this guard is what prevents a NullReferenceException on a missing
                // contact.
                if (null != clientContactBO)
                {
                    TranslateClientContactBOToSO(ref clientContactBO, ref clientContactSO);
                }
                return clientContactSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// InsertClientContact
        /// </summary>
        /// <param name="clientContactSO"></param>
        /// <returns></returns>
        public ClientContactSO InsertClientContact(ClientContactSO clientContactSO)
        {
            try
            {
                var clientContactBO = new ClientContact();
                // A null input skips the insert, and the method then returns null.
                if (null != clientContactSO)
                {
                    TranslateClientContactSOToBO(ref clientContactSO, ref clientContactBO);
                    // The entity returned by the controller replaces the local one, so the values
                    // read back below come from the inserted entity.
                    clientContactBO = new ClientContactDataController().InsertOne(clientContactBO);
                    // Only the ID and creation audit fields are written back; for example, if
                    // InsertOne returns ClientContactID 12, the caller's object now has 12 and
                    // otherwise holds what it sent.
                    clientContactSO.ClientContactID = clientContactBO.ClientContactID;
                    clientContactSO.CreatedOn = clientContactBO.CreatedOn;
                    clientContactSO.CreatedBy = clientContactBO.CreatedBy;
                }
                return clientContactSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// UpdateClientContact
        /// </summary>
        /// <param name="clientContactSO"></param>
        public void UpdateClientContact(ClientContactSO clientContactSO)
        {
            try
            {
                var clientContactBO = new ClientContact();
                // A null input makes the update a no-op with no error.
                if (null != clientContactSO)
                {
                    TranslateClientContactSOToBO(ref clientContactSO, ref clientContactBO);
                    new ClientContactDataController().UpdateOne(clientContactBO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates a contact and then rebuilds its phone/email and address links. Each child
        /// collection is handled only when it is non-null, and the contact's ClientContactID must
        /// already be set because it keys the link rows.
        /// </summary>
        public void UpdateClientContactWithDetails(ClientContactSO clientContactSO)
        {
            try
            {
                // Returns early on null, so nothing below runs and no exception is raised.
                if (clientContactSO == null)
                    return;

                var clientContactBO = new ClientContact();
                TranslateClientContactSOToBO(ref clientContactSO, ref clientContactBO);
                // The contact row is written before any child rows. If a later step throws, this
                // update has already been sent, and nothing here undoes it.
                new ClientContactDataController().UpdateOne(clientContactBO);

                // A null PhoneEmails collection leaves the contact's existing phone/email links as
                // they are; an empty non-null collection still runs the removal below and so
                // clears every link.
                if (clientContactSO.PhoneEmails != null)
                {
                    // ToList runs the translation at once, so the whole list of new PhoneEmail
                    // entities exists before InsertMany is called.
                    var phoneEmails = clientContactSO.PhoneEmails.Select(x =>
                    {
                        var phEmail = new PhoneEmail();
                        // The lambda parameter x is a local of the lambda, so passing it by ref is
                        // allowed, and any reassignment by the helper stays inside the lambda.
                        PhoneEmailService.TranslatePhoneEmailSOToBO(ref x, ref phEmail);
                        return phEmail;
                    }
                    ).ToList();

                    // Link objects are built from the PhoneEmailID values on the rows InsertMany
                    // returns; for example, if contact 12 sends two entries and they come back
                    // with IDs 40 and 41, the links are (12, 40) and (12, 41).
                    var lstPhoneEmail = new PhoneEmailDataController().InsertMany(phoneEmails).Select(
                        x =>
                            new ClientContactToPhoneEmail() { ClientContactID = clientContactSO.ClientContactID, PhoneEmailID = x.PhoneEmailID }).ToList();

                    // The contact's existing phone/email links are removed only after the new
                    // phone/email rows are inserted and the new links are built, and just before
                    // those links are written.
                    new ClientContactDataController().RemoveClientContactToPhoneEmail(clientContactSO.ClientContactID);
                    // Writes every new link in one call; the list holds exactly one link per row
                    // returned from InsertMany.
                    new ClientContactToPhoneEmailDataController().InsertMany(lstPhoneEmail);
                }

                // A null Addresses collection leaves address links untouched; an empty one removes
                // them all and maps none.
                if (clientContactSO.Addresses != null)
                {

                    // Translates every supplied address into a new Address entity; ToList forces
                    // this before the insert.
                    var addresses = clientContactSO.Addresses.Select(x =>
                    {
                        var address = new Address();
                        AddressService.TranslateAddressSOToBO(ref x, ref address);
                        return address;
                    }).ToList();

                    // The returned list supplies the AddressID values used in the mapping loop
                    // below.
                    var lstAddress = new AddressDataController().InsertMany(addresses);

                    // One controller instance serves both the removal and every mapping call that
                    // follows.
                    var clientContactCntrller = new ClientContactDataController();
                    // The contact's existing address links are removed before the new ones are
                    // mapped, so the final set is exactly the addresses just inserted.
                    clientContactCntrller.RemoveClientContactToAddress(clientContactSO.ClientContactID);

                    foreach (var address in lstAddress)
                    {
                        // Links are written one at a time, one call per inserted address, unlike
                        // the single batch insert used for phone/email links.
                        clientContactCntrller.MapClientContactToAddress(address.AddressID, clientContactSO.ClientContactID);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteClientContact
        /// </summary>
        /// <param name="clientContactSO"></param>
        public void DeleteClientContact(ClientContactSO clientContactSO)
        {
            try
            {
                var clientContactBO = new ClientContact();
                // A null input makes the delete a no-op.
                if (null != clientContactSO)
                {
                    TranslateClientContactSOToBO(ref clientContactSO, ref clientContactBO);
                    // The translated entity carries every field of the service object,
                    // ClientContactID included, into the delete call.
                    new ClientContactDataController().DeleteOne(clientContactBO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// TranslateClientContactBOToSO
        /// </summary>
        /// <param name="clientContact"></param>
        /// <param name="clientContactSO"></param>
        static void TranslateClientContactBOToSO(ref ClientContact clientContact, ref ClientContactSO clientContactSO)
        {
            clientContactSO.RCount = clientContact.RCount;
            clientContactSO.ClientContactID = clientContact.ClientContactID;
            clientContactSO.ClientID = clientContact.ClientID;
            clientContactSO.PrimaryAddressID = clientContact.PrimaryAddressID;
            clientContactSO.Active = clientContact.Active;
            clientContactSO.Copies = clientContact.Copies;
            clientContactSO.Flags = clientContact.Flags;
            clientContactSO.FirstName = clientContact.FirstName;
            clientContactSO.LastName = clientContact.LastName;
            clientContactSO.Attention = clientContact.Attention;
            clientContactSO.CreatedBy = clientContact.CreatedBy;
            clientContactSO.CreatedOn = clientContact.CreatedOn;
            clientContactSO.LastUpdatedBy = clientContact.LastUpdatedBy;
            clientContactSO.LastUpdatedOn = clientContact.LastUpdatedOn;
            clientContactSO.LocationID = clientContact.LocationID;
            clientContactSO.Title = clientContact.Title;
            clientContactSO.MiddleName = clientContact.MiddleName;
            clientContactSO.BelongsTo = clientContact.BelongsTo;
            clientContactSO.RecordID = clientContact.RecordID;
            clientContactSO.Gender = clientContact.Gender;
            //Added for Client EntryNotes
            clientContactSO.ClientContactTypeID = clientContact.ClientContactTypeID;
            clientContactSO.ActionRequired = clientContact.ActionRequired;
        }

        /// <summary>
        /// TranslateClientContactSOToBO
        /// </summary>
        /// <param name="clientContactSO"></param>
        /// <param name="clientContact"></param>
        static void TranslateClientContactSOToBO(ref ClientContactSO clientContactSO, ref ClientContact clientContact)
        {
            clientContact.RCount = clientContactSO.RCount;
            clientContact.ClientContactID = clientContactSO.ClientContactID;
            clientContact.ClientID = clientContactSO.ClientID;
            clientContact.PrimaryAddressID = clientContactSO.PrimaryAddressID;
            clientContact.Active = clientContactSO.Active;
            clientContact.Copies = clientContactSO.Copies;
            clientContact.Flags = clientContactSO.Flags;
            clientContact.FirstName = clientContactSO.FirstName;
            clientContact.LastName = clientContactSO.LastName;
            clientContact.Attention = clientContactSO.Attention;
            clientContact.CreatedBy = clientContactSO.CreatedBy;
            clientContact.CreatedOn = clientContactSO.CreatedOn;
            clientContact.LastUpdatedBy = clientContactSO.LastUpdatedBy;
            clientContact.LastUpdatedOn = clientContactSO.LastUpdatedOn;
            clientContact.LocationID = clientContactSO.LocationID;
            clientContact.Title = clientContactSO.Title;
            clientContact.MiddleName = clientContactSO.MiddleName;
            clientContact.BelongsTo = clientContactSO.BelongsTo;
            clientContact.RecordID = clientContactSO.RecordID;
            clientContact.Gender = clientContactSO.Gender;
            //Added for Client EntryNotes
            clientContact.ClientContactTypeID = clientContactSO.ClientContactTypeID;
            clientContact.ActionRequired = clientContactSO.ActionRequired;
        }

        #endregion Service for ClientContacts

        #region Service for ClientContactToReport
        /// <summary>
        /// ProcessManyClientContactXML
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<ClientContactSO> ProcessManyClientContactXML(List<ClientContactSO> items)
        {
            // Declared before the try so it can be returned after the catch block.
            List<ClientContactSO> list = new List<ClientContactSO>();
            try
            {
                List<ClientContact> ccList = new List<ClientContact>();
                // A null items list throws at this foreach; the catch logs the exception and
                // rethrows it.
                foreach (ClientContactSO obj in items)
                {
                    ClientContact objClientContact = new ClientContact();
                    // This path uses the instance-level, null-checking translator, so a null
                    // element in items gives a default-valued entity instead of an exception.
                    TranslateClientContactServiceObjectToBusinessEntity(obj, ref objClientContact);
                    ccList.Add(objClientContact);
                }
                ClientContactDataController objClientContactDataController = new ClientContactDataController();
                // The returned entities are translated back, so the caller receives new ClientSO
                // objects rather than its own inputs.
                foreach (ClientContact item in objClientContactDataController.ProcessManyClientContactXML(ccList))
                {
                    ClientContact listItem = item;
                    ClientContactSO lstSO = new ClientContactSO();
                    // Copies the same fields as TranslateClientContactBOToSO, but only when both
                    // arguments are non-null.
                    TranslateClientContactBusinessEntityToServiceObject(listItem, ref lstSO);
                    list.Add(lstSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }

        /// <summary>
        /// TranslateClientContactBusinessEntityToServiceObject
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateClientContactBusinessEntityToServiceObject(ClientContact _objBE, ref ClientContactSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ClientContactID = _objBE.ClientContactID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.ClientID = _objBE.ClientID;
                _objSO.PrimaryAddressID = _objBE.PrimaryAddressID;
                _objSO.Copies = _objBE.Copies;
                _objSO.Attention = _objBE.Attention;
                _objSO.Flags = _objBE.Flags;
                _objSO.Active = _objBE.Active;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.FirstName = _objBE.FirstName;
                _objSO.LastName = _objBE.LastName;
                _objSO.Title = _objBE.Title;
                _objSO.MiddleName = _objBE.MiddleName;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.Gender = _objBE.Gender;
                _objSO.ClientContactTypeID = _objBE.ClientContactTypeID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// TranslateClientContactServiceObjectToBusinessEntity
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateClientContactServiceObjectToBusinessEntity(ClientContactSO _objSO, ref ClientContact _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ClientContactID = _objSO.ClientContactID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.ClientID = _objSO.ClientID;
                _objBE.PrimaryAddressID = _objSO.PrimaryAddressID;
                _objBE.Copies = _objSO.Copies;
                _objBE.Attention = _objSO.Attention;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.FirstName = _objSO.FirstName;
                _objBE.LastName = _objSO.LastName;
                _objBE.Title = _objSO.Title;
                _objBE.MiddleName = _objSO.MiddleName;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.Gender = _objSO.Gender;
                _objBE.ClientContactTypeID = _objSO.ClientContactTypeID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion

        #region ClientConfiguration

        /// <summary>
        /// Inserts a configuration row and writes only the new ClientConfigurationID back onto the
        /// caller's object; a null input returns null without any insert.
        /// </summary>
        public ClientConfigurationSO InsertClientConfiguration(ClientConfigurationSO clientConfigurationSO)
        {
            try
            {
                var clientConfigurationBO = new ClientConfiguration();
                if (null != clientConfigurationSO)
                {
                    // Copies the ID, client, type, key, value and audit fields, so the insert
                    // sends whatever audit values the caller set.
                    TranslateClientConfigurationSOToBO(ref clientConfigurationSO, ref clientConfigurationBO);
                    clientConfigurationBO = new ClientConfigurationDataController().InsertOne(clientConfigurationBO);
                    // For example, if the returned entity has ClientConfigurationID 8, the
                    // caller's object now has 8; CreatedOn and CreatedBy are not read back, unlike
                    // InsertClient.
                    clientConfigurationSO.ClientConfigurationID = clientConfigurationBO.ClientConfigurationID;
                }
                return clientConfigurationSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null input skips the update without error; otherwise every mapped field is sent to
        /// UpdateOne.
        /// </summary>
        public void UpdateClientConfiguration(ClientConfigurationSO clientConfigurationSO)
        {
            try
            {
                var clientConfigurationBO = new ClientConfiguration();
                if (null != clientConfigurationSO)
                {
                    TranslateClientConfigurationSOToBO(ref clientConfigurationSO, ref clientConfigurationBO);
                    new ClientConfigurationDataController().UpdateOne(clientConfigurationBO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null input is ignored; otherwise the full translated entity is passed to DeleteOne.
        /// </summary>
        public void DeleteClientConfiguration(ClientConfigurationSO clientConfigurationSO)
        {
            try
            {
                var clientConfigurationBO = new ClientConfiguration();
                if (null != clientConfigurationSO)
                {
                    TranslateClientConfigurationSOToBO(ref clientConfigurationSO, ref clientConfigurationBO);
                    new ClientConfigurationDataController().DeleteOne(clientConfigurationBO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Wraps the controller search in the same translate-each-row loop used by the client
        /// reads.
        /// </summary>
        public List<ClientConfigurationSO> ClientConfigurationSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ClientConfigurationSO> listClientConfigSO = new List<ClientConfigurationSO>();
                // The result is typed as a List, so no conversion is needed before the loop; a
                // null result would throw at the foreach and be logged and rethrown.
                List<ClientConfiguration> listClientConfigBO = new ClientConfigurationDataController().Search(parameter);
                foreach (var item in listClientConfigBO)
                {
                    // Copied into a local because the translator takes the entity by ref.
                    var c = item;
                    var clientConfigSO = new ClientConfigurationSO();
                    TranslateClientConfigurationBOToSO(ref c, ref clientConfigSO);
                    listClientConfigSO.Add(clientConfigSO);
                }
                return listClientConfigSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// No null checks; the search loop always supplies a non-null entity element and a new
        /// service object.
        /// </summary>
        private static void TranslateClientConfigurationBOToSO(ref ClientConfiguration clientConfiguration, ref ClientConfigurationSO clientConfigurationSO)
        {
            clientConfigurationSO.ClientConfigurationID = clientConfiguration.ClientConfigurationID;
            clientConfigurationSO.ClientID = clientConfiguration.ClientID;
            clientConfigurationSO.ClientConfigTypeID = clientConfiguration.ClientConfigTypeID;
            clientConfigurationSO.Key = clientConfiguration.Key;
            clientConfigurationSO.Value = clientConfiguration.Value;
            clientConfigurationSO.CreatedBy = clientConfiguration.CreatedBy;
            clientConfigurationSO.CreatedOn = clientConfiguration.CreatedOn;
            clientConfigurationSO.LastUpdatedBy = clientConfiguration.LastUpdatedBy;
            clientConfigurationSO.LastUpdatedOn = clientConfiguration.LastUpdatedOn;
        }

        /// <summary>
        /// Both arguments must be non-null; each caller here checks the service object first and
        /// creates the entity itself.
        /// </summary>
        private static void TranslateClientConfigurationSOToBO(ref ClientConfigurationSO clientConfigurationSO, ref ClientConfiguration clientConfiguration)
        {
            clientConfiguration.ClientConfigurationID = clientConfigurationSO.ClientConfigurationID;
            clientConfiguration.ClientID = clientConfigurationSO.ClientID;
            clientConfiguration.ClientConfigTypeID = clientConfigurationSO.ClientConfigTypeID;
            clientConfiguration.Key = clientConfigurationSO.Key;
            clientConfiguration.Value = clientConfigurationSO.Value;
            clientConfiguration.CreatedBy = clientConfigurationSO.CreatedBy;
            clientConfiguration.CreatedOn = clientConfigurationSO.CreatedOn;
            clientConfiguration.LastUpdatedBy = clientConfigurationSO.LastUpdatedBy;
            clientConfiguration.LastUpdatedOn = clientConfigurationSO.LastUpdatedOn;
        }

        #endregion

        #region ClientMapping

        /// <summary>
        /// Returns every client mapping, each translated to a new ClientMappingSO with only four
        /// fields filled in.
        /// </summary>
        public List<ClientMappingSO> GetAllClientClientMapping()
        {
            try
            {
                List<ClientMappingSO> lstSO = new List<ClientMappingSO>();
                // Each row is copied into a new service object, and a null result would surface as
                // a logged and rethrown exception.
                var lstBE = new ClientMappingDataController().GetAll();
                foreach (var item in lstBE)
                {
                    var stdBO = item;
                    var stdSO = new ClientMappingSO();
                    TranslateClientMappingBEToSO(stdBO, ref stdSO);
                    lstSO.Add(stdSO);
                }
                return lstSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The controller does the filtering on belongsTo and clientID; no matching rows gives an
        /// empty list.
        /// </summary>
        public List<ClientMappingSO> GetClientMappingByBelongsToAndByClientID(string belongsTo, int clientID)
        {
            try
            {
                List<ClientMappingSO> lstSO = new List<ClientMappingSO>();
                var lstBE = new ClientMappingDataController().GetClientMappingByBelongsToAndByClientID(belongsTo, clientID);
                foreach (var item in lstBE)
                {
                    var temp = item;
                    var tempSO = new ClientMappingSO();
                    TranslateClientMappingBEToSO(temp, ref tempSO);
                    lstSO.Add(tempSO);
                }
                return lstSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The same as the two-key lookup above, with recordID added as a third filter passed
        /// straight to the controller.
        /// </summary>
        public List<ClientMappingSO> GetClientMappingByBelongsToAndByClientIDAndByRecordID(string belongsTo, int clientID, int recordID)
        {
            try
            {
                List<ClientMappingSO> lstSO = new List<ClientMappingSO>();
                var lstBE = new ClientMappingDataController().GetClientMappingByBelongsToAndByClientIDAndByRecordID(belongsTo, clientID, recordID);
                foreach (var item in lstBE)
                {
                    var temp = item;
                    var tempSO = new ClientMappingSO();
                    TranslateClientMappingBEToSO(temp, ref tempSO);
                    lstSO.Add(tempSO);
                }
                return lstSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Has no null guard, unlike the other inserts: a null stdSO throws a
        /// NullReferenceException inside the translator, which is logged and rethrown.
        /// </summary>
        public ClientMappingSO InsertClientMapping(ClientMappingSO stdSO)
        {
            try
            {
                var stdBO = new ClientMapping();
                // Only BelongsTo, ClientID, RecordID and LastUpdatedOn reach the entity; every
                // other property of the new ClientMapping keeps its default.
                TranslateClientMappingSOToBE(stdSO, ref stdBO);
                stdBO = new ClientMappingDataController().InsertOne(stdBO);
                // Overwrites those four fields on the caller's own object with the values from the
                // returned entity, so the caller sees the stored values.
                TranslateClientMappingBEToSO(stdBO, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the same instance the caller passed in.
            return stdSO;
        }

        /// <summary>
        /// Translates and inserts the whole list in one call, and then returns new service objects
        /// built from the controller's result, not the caller's inputs.
        /// </summary>
        public List<ClientMappingSO> InsertManyClientMapping(List<ClientMappingSO> listSO)
        {
            List<ClientMappingSO> lstSO = new List<ClientMappingSO>();
            try
            {
                List<ClientMapping> listBE = new List<ClientMapping>();
                // A null listSO throws here, and a null element throws inside the translator; both
                // are logged and rethrown.
                foreach (var item in listSO)
                {
                    var tempBE = new ClientMapping();
                    TranslateClientMappingSOToBE(item, ref tempBE);
                    listBE.Add(tempBE);
                }
                // One batch call for the whole list; an empty input list still reaches the
                // controller.
                List<ClientMapping> lstTemp = new ClientMappingDataController().InsertMany(listBE);
                foreach (var item in lstTemp)
                {
                    var tempBO = item;
                    var tempSO = new ClientMappingSO();
                    // Each returned entity gets a fresh ClientMappingSO, so the count of results
                    // follows the controller's result, not the input.
                    TranslateClientMappingBEToSO(tempBO, ref tempSO);
                    lstSO.Add(tempSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        public void DeleteClientMapping(ClientMappingSO objSO)
        {
            try
            {
                var objBE = new ClientMapping();
                // Builds the delete entity from the same four fields; a null objSO throws inside
                // the translator.
                TranslateClientMappingSOToBE(objSO, ref objBE);
                new ClientMappingDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first and deletes them in one controller call, so a translation
        /// failure on any item stops the call before anything is deleted.
        /// </summary>
        public void DeleteManyClientMapping(List<ClientMappingSO> listSO)
        {
            try
            {
                List<ClientMapping> list = new List<ClientMapping>();
                foreach (var item in listSO)
                {
                    var tempBE = new ClientMapping();
                    TranslateClientMappingSOToBE(item, ref tempBE);
                    list.Add(tempBE);
                }
                // Receives the complete translated list in one call.
                new ClientMappingDataController().DeleteMany(list);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies only these four fields; a field added to the mapping types is dropped on the way
        /// to the data layer until it is added here. Neither argument is null-checked.
        /// </summary>
        private void TranslateClientMappingSOToBE(ClientMappingSO _objSO, ref ClientMapping _objBE)
        {
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.ClientID = _objSO.ClientID;
            _objBE.RecordID = _objSO.RecordID;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        }

        /// <summary>
        /// The mirror of TranslateClientMappingSOToBE, copying the same four fields back; both
        /// arguments must be non-null.
        /// </summary>
        private void TranslateClientMappingBEToSO(ClientMapping _objBE, ref ClientMappingSO _objSO)
        {
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.ClientID = _objBE.ClientID;
            _objSO.RecordID = _objBE.RecordID;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }

        #endregion
    }
}
