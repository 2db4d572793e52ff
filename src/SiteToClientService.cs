/*
 * Maps site-to-client link records between SiteToClientSO and the SiteToClient entity used by
 * SiteToClientDataController, copying SiteID, SiteToClientID and ClientID by hand in each method.
 * Each public method creates a new controller and passes it a mapped entity, a list of them or key
 * values. Where the controller returns entities, they are mapped back into new service objects. A
 * link can be read by its own id or by a client and site pair, and deleted by a service object or
 * a site and client pair. No state is kept between calls, and every method logs exceptions through
 * BVLogger and rethrows them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// All mapping is written inline and there is no translator helper, so a new field has to be
    /// added to every copy block below.
    /// </summary>
    public class SiteToClientService
    {
        #region "Select Methods"
        //calls the GetOne method from the SiteToClientDataController in the DataAccessLayer
     
        public SiteToClientSO GetSiteToClientByID(int id)
        {
            SiteToClientSO siteToClientSO = new SiteToClientSO();

            try
            {
                // The result is used without a null check, so the lookup must find an entity;
                // otherwise the exception raised by the copy is logged and rethrown like any
                // other.
                SiteToClient site = new SiteToClientDataController().GetOne(id);

                siteToClientSO.SiteID = site.SiteID;
                siteToClientSO.SiteToClientID = site.SiteToClientID;
                siteToClientSO.ClientID = site.ClientID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteToClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return siteToClientSO;
        }

        /// <summary>
        /// Takes the client id first and the site id second and passes them to the controller in
        /// that order; the same no-null-check rule as GetSiteToClientByID applies.
        /// </summary>
        public SiteToClientSO GetSiteToClientByClientIDAndBySiteID(int clientID, int siteID)
        {
            SiteToClientSO siteToClientSO = new SiteToClientSO();

            try
            {
                SiteToClient site = new SiteToClientDataController().GetSiteToClientByClientIDAndBySiteID(clientID, siteID);
                siteToClientSO.SiteID = site.SiteID;
                siteToClientSO.SiteToClientID = site.SiteToClientID;
                siteToClientSO.ClientID = site.ClientID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteToClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return siteToClientSO;
        }

        //calls the GetMany method from the SiteToClientDataController in the DataAccessLayer
        public List<SiteToClientSO> GetManySiteToClients(List<int> id)
        {
            List<SiteToClientSO> siteToClientSOs = new List<SiteToClientSO>();

            try
            {
                List<SiteToClient> sites = new SiteToClientDataController().GetMany(id);

                // One SiteToClientSO is produced per returned entity, in the controller's order.
                foreach (SiteToClient site in sites)
                {
                    SiteToClientSO siteToClientSO = new SiteToClientSO();
                    siteToClientSO.SiteID = site.SiteID;
                    siteToClientSO.SiteToClientID = site.SiteToClientID;
                    siteToClientSO.ClientID = site.ClientID;
                    
                    siteToClientSOs.Add(siteToClientSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteToClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return siteToClientSOs;
        }

        //calls the GetAll method from the SiteToClientDataController in the DataAccessLayer
        public List<SiteToClientSO> GetAllSiteToClients()
        {
            List<SiteToClientSO> siteToClientSOs = new List<SiteToClientSO>();

            try
            {
                List<SiteToClient> sites = new SiteToClientDataController().GetAll();

                // An empty table gives an empty list, because the list is created before the
                // controller is called.
                foreach (SiteToClient site in sites)
                {
                    SiteToClientSO siteToClientSO = new SiteToClientSO();
                    siteToClientSO.SiteID = site.SiteID;
                    siteToClientSO.SiteToClientID = site.SiteToClientID;
                    siteToClientSO.ClientID = site.ClientID;

                    siteToClientSOs.Add(siteToClientSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteToClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return siteToClientSOs;
        }

        #endregion

        #region "Insert Methods"
        //calls the InsertOne method from the SiteToClientDataController in the DataAccessLayer
        public SiteToClientSO InsertSiteToClient(SiteToClientSO siteToClient)
        {
            try
            {
                // SiteToClientID is not set on the new entity, so the insert sends only the site
                // and client. The id that InsertOne returns is then written onto the caller's
                // object, which is changed in place and returned.
                SiteToClient siteToClientBE = new SiteToClient();
                siteToClientBE.SiteID = siteToClient.SiteID;
                siteToClientBE.ClientID = siteToClient.ClientID;

                SiteToClient siteToClientReturned = new SiteToClientDataController().InsertOne(siteToClientBE);

                siteToClient.SiteToClientID = siteToClientReturned.SiteToClientID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteToClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return siteToClient;
        }

        //calls the InserMany method from the SiteToClientDataController in the DataAccessLayer
        public List<SiteToClientSO> InsertManySiteToClients(List<SiteToClientSO> siteToClients)
        {
            List<SiteToClientSO> siteToClientSOs = new List<SiteToClientSO>();

            try
            {
                List<SiteToClient> siteToClientBEs = new List<SiteToClient>();
                foreach (SiteToClientSO siteToClientSO in siteToClients)
                {
                    SiteToClient siteToClientBE = new SiteToClient();
                    siteToClientBE.SiteID = siteToClientSO.SiteID;
                    // Unlike InsertSiteToClient, the bulk path also passes each caller-supplied
                    // SiteToClientID to InsertMany.
                    siteToClientBE.SiteToClientID = siteToClientSO.SiteToClientID;
                    siteToClientBE.ClientID = siteToClientSO.ClientID;
                    siteToClientBEs.Add(siteToClientBE);
                }

                // The returned list is rebuilt from the controller's entities, so the caller's
                // objects do not receive new ids; read them from the result instead.
                List<SiteToClient> sitesReturned = new SiteToClientDataController().InsertMany(siteToClientBEs);

                foreach (SiteToClient site in sitesReturned)
                {
                    SiteToClientSO siteToClientSO = new SiteToClientSO();
                    siteToClientSO.SiteID = site.SiteID;
                    siteToClientSO.SiteToClientID = site.SiteToClientID;
                    siteToClientSO.ClientID = site.ClientID;
                   
                    siteToClientSOs.Add(siteToClientSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteToClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return siteToClientSOs;
        }
        #endregion

        #region "Update Methods"
        //calls the UpdateOne method from the SiteToClientDataController in the DataAccessLayer
        public void UpdateSiteToClient(SiteToClientSO siteToClients)
        {
            try
            {
                //to update one, we would translate the SO to the BE and pass that into updateOne method
                SiteToClient src = new SiteToClient();

                // All three fields, SiteToClientID included, are passed to UpdateOne.
                src.SiteID = siteToClients.SiteID;
                src.SiteToClientID = siteToClients.SiteToClientID;
                src.ClientID = siteToClients.ClientID;

                new SiteToClientDataController().UpdateOne(src);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteToClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //calls the UpdateMany method from the SiteToClientDataController in the DataAccessLayer
        public void UpdateManySiteToClients(List<SiteToClientSO> siteToClients)
        {
            try
            {
                //to update many, we would translate the List<SO> to the List<BE> and pass that into UpdateMany method
                List<SiteToClient> srcBEs = new List<SiteToClient>();
                // An empty input list still calls UpdateMany, with an empty list.
                foreach (SiteToClientSO srcSO in siteToClients)
                {
                    SiteToClient srcBE = new SiteToClient();

                    srcBE.SiteID = srcSO.SiteID;
                    srcBE.SiteToClientID = srcSO.SiteToClientID;
                    srcBE.ClientID = srcSO.ClientID;

                    srcBEs.Add(srcBE);
                }
                new SiteToClientDataController().UpdateMany(srcBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteToClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region "Delete Methods"
        //calls the DeleteOne method from the SiteToClientDataController in the DataAccessLayer
        public void DeleteSiteToClient(SiteToClientSO siteToClient)
        {
            try
            {
                //to delete one, we would translate the SO to the BE and pass that into DeleteOne method
                SiteToClient siteToClientBE = new SiteToClient();

                // All three fields are mapped, even though the overload below deletes by site and
                // client alone.
                siteToClientBE.SiteID = siteToClient.SiteID;
                siteToClientBE.SiteToClientID = siteToClient.SiteToClientID;
                siteToClientBE.ClientID = siteToClient.ClientID;

                new SiteToClientDataController().DeleteOne(siteToClientBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteToClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes by the site and client pair without a service object. The site comes first here,
        /// the reverse of GetSiteToClientByClientIDAndBySiteID, and is passed to the controller in
        /// the same order.
        /// </summary>
        public void DeleteSiteToClient(int siteID, int clientID)
        {
            try
            {
                new SiteToClientDataController().DeleteOne(siteID, clientID);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteToClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //calls the DeleteMany method from the SiteToClientDataController in the DataAccessLayer
        public void DeleteManySiteToClients(List<SiteToClientSO> siteToClients)
        {
            try
            {
                //to delete many, we would translate the List<SO> to the List<BE> and pass that into DeleteMany method
                List<SiteToClient> srcBEs = new List<SiteToClient>();
                // Each element is dereferenced directly, so a null entry in the list raises an
                // exception before DeleteMany is called, and nothing in the batch is sent.
                foreach (SiteToClientSO srcSO in siteToClients)
                {
                    SiteToClient srcBE = new SiteToClient();
                    srcBE.SiteID = srcSO.SiteID;
                    srcBE.SiteToClientID = srcSO.SiteToClientID;
                    srcBE.ClientID = srcSO.ClientID;
                    
                    srcBEs.Add(srcBE);
                }
                // The whole batch goes to DeleteMany in one call, so any exception from it is
                // logged once for the batch and then rethrown.
                new SiteToClientDataController().DeleteMany(srcBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteToClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
    }
}
