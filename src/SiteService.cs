/*
 * Maps site records between the SiteSO objects handed to callers and the Site entities used by
 * SiteDataController, and forwards each select, insert, update, delete and search call to a new
 * controller instance. Data going in is copied from SiteSO to Site, either inline or through
 * TranslateSiteServiceObjectToBusinessEntity, then passed to the controller. Results come back the
 * other way, inline or through TranslateSiteBusinessEntityToServiceObject. The class holds no
 * fields, so calls share no state and need no particular order. Each public method logs any
 * exception with BVLogger and rethrows it, so callers still see the original failure.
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
    /// Each method creates its own SiteDataController, so an instance of this class carries nothing
    /// from one call to the next.
    /// </summary>
    public class SiteService
    {
        #region "Select Methods"
        //calls the GetOne method from the SiteDataController in the DataAccessLayer
        public SiteSO GetSiteByID(int id)
        {
            // This object is created before the lookup, so an unknown id returns an empty SiteSO
            // with default values rather than null; callers must check its fields to detect a
            // miss.
            SiteSO siteSO = new SiteSO();

            try
            {
                Site site = new SiteDataController().GetOne(id);

                // RCount and ParentID are not copied here and keep their defaults, while
                // SiteSearch results carry both.
                if (site != null)
                {
                    siteSO.Active = site.Active;
                    siteSO.CreatedBy = site.CreatedBy;
                    siteSO.CreatedOn = site.CreatedOn;
                    siteSO.LastUpdatedBy = site.LastUpdatedBy;
                    siteSO.LastUpdatedOn = site.LastUpdatedOn;
                    siteSO.SiteID = site.SiteID;
                    siteSO.SiteName = site.SiteName;
                    siteSO.LocationID = site.LocationID;
                    siteSO.Flags = site.Flags;
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // After logging, `throw;` rethrows the same exception with its original stack
                // trace, so the data-layer failure reaches the caller unchanged.
                throw;
            }

            return siteSO;
        }

        //calls the GetMany method from the SiteDataController in the DataAccessLayer
        public List<SiteSO> GetManySites(List<int> id)
        {
            List<SiteSO> siteSOs = new List<SiteSO>();

            try
            {
                // One SiteSO is produced per returned Site, in the controller's order; an empty
                // result gives an empty list.
                List<Site> sites = new SiteDataController().GetMany(id);

                foreach (Site site in sites)
                {
                    SiteSO siteSO = new SiteSO();
                    // RCount is copied but ParentID is not, so ParentID keeps its default in these
                    // results.
                    siteSO.RCount = site.RCount;
                    siteSO.Active = site.Active;
                    siteSO.CreatedBy = site.CreatedBy;
                    siteSO.CreatedOn = site.CreatedOn;
                    siteSO.LastUpdatedBy = site.LastUpdatedBy;
                    siteSO.LastUpdatedOn = site.LastUpdatedOn;
                    siteSO.SiteID = site.SiteID;
                    siteSO.SiteName = site.SiteName;
                    siteSO.LocationID = site.LocationID;
                    siteSO.Flags = site.Flags;

                    siteSOs.Add(siteSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return siteSOs;
        }

        //calls the GetAll method from the SiteDataController in the DataAccessLayer
        public List<SiteSO> GetAllSites()
        {
            List<SiteSO> siteSOs = new List<SiteSO>();

            try
            {
                List<Site> sites = new SiteDataController().GetAll();

                foreach (Site site in sites)
                {
                    SiteSO siteSO = new SiteSO();
                    // Same field set as GetManySites: RCount is carried over and ParentID is not.
                    siteSO.RCount = site.RCount;
                    siteSO.Active = site.Active;
                    siteSO.CreatedBy = site.CreatedBy;
                    siteSO.CreatedOn = site.CreatedOn;
                    siteSO.LastUpdatedBy = site.LastUpdatedBy;
                    siteSO.LastUpdatedOn = site.LastUpdatedOn;
                    siteSO.SiteID = site.SiteID;
                    siteSO.SiteName = site.SiteName;
                    siteSO.LocationID = site.LocationID;
                    siteSO.Flags = site.Flags;

                    siteSOs.Add(siteSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return siteSOs;
        }

        #endregion

        #region "Insert Methods"
        //calls the InsertOne method from the SiteDataController in the DataAccessLayer
        public SiteSO InsertSite(SiteSO site)
        {
            try
            {
                // The entity is built field by field rather than through
                // TranslateSiteServiceObjectToBusinessEntity, so the caller's RCount and ParentID
                // are not passed to InsertOne.
                Site siteBE = new Site();
                siteBE.Active = site.Active;
                siteBE.CreatedBy = site.CreatedBy;
                siteBE.CreatedOn = site.CreatedOn;
                siteBE.LastUpdatedBy = site.LastUpdatedBy;
                siteBE.LastUpdatedOn = site.LastUpdatedOn;
                siteBE.SiteID = site.SiteID;
                siteBE.SiteName = site.SiteName;
                siteBE.LocationID = site.LocationID;
                siteBE.Flags = site.Flags;

                Site siteReturned = new SiteDataController().InsertOne(siteBE);

                // Only CreatedBy, CreatedOn and SiteID are written back, and they go onto the
                // caller's own object, which is changed in place and returned; other values the
                // insert may set are not reflected.
                site.CreatedBy = siteReturned.CreatedBy;
                site.CreatedOn = siteReturned.CreatedOn;
                site.SiteID = siteReturned.SiteID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return site;
        }

        //calls the InserMany method from the SiteDataController in the DataAccessLayer
        public List<SiteSO> InsertManySites(List<SiteSO> sites)
        {
            List<SiteSO> siteSOs = new List<SiteSO>();

            try
            {
                List<Site> siteBEs = new List<Site>();
                foreach (SiteSO siteSO in sites)
                {
                    Site siteBE = new Site();
                    // Unlike InsertSite, this path uses the translator, so RCount and ParentID are
                    // sent as well.
                    TranslateSiteServiceObjectToBusinessEntity(siteSO, ref siteBE);
                    siteBEs.Add(siteBE);
                }

                // The result is built from what InsertMany returns, not from the input, so its
                // count and order follow the controller and the caller's SiteSO objects are left
                // unchanged.
                List<Site> sitesReturned = new SiteDataController().InsertMany(siteBEs);

                foreach (Site siteBE in sitesReturned)
                {
                    SiteSO siteSO = new SiteSO();
                    TranslateSiteBusinessEntityToServiceObject(siteBE, ref siteSO);
                    siteSOs.Add(siteSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return siteSOs;
        }
        #endregion

        #region "Update Methods"
        //calls the UpdateOne method from the SiteDataController in the DataAccessLayer
        public void UpdateSite(SiteSO site)
        {
            try
            {
                //to update one, we would translate the SO to the BE and pass that into updateOne method
                Site siteBE = new Site();
                // The translator copies all eleven mapped fields, SiteID included, so UpdateOne
                // receives the full object as the caller supplied it.
                TranslateSiteServiceObjectToBusinessEntity(site, ref siteBE);
                new SiteDataController().UpdateOne(siteBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //calls the UpdateMany method from the SiteDataController in the DataAccessLayer
        public void UpdateManySites(List<SiteSO> sites)
        {
            try
            {
                //to update many, we would translate the List<SO> to the List<BE> and pass that into UpdateMany method
                List<Site> siteBEs = new List<Site>();
                // An empty input list still reaches UpdateMany, as an empty entity list.
                foreach (SiteSO siteSO in sites)
                {
                    Site siteBE = new Site();
                    TranslateSiteServiceObjectToBusinessEntity(siteSO, ref siteBE);
                    siteBEs.Add(siteBE);
                }
                new SiteDataController().UpdateMany(siteBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region "Delete Methods"
        //calls the DeleteOne method from the SiteDataController in the DataAccessLayer
        public void DeleteSite(SiteSO site)
        {
            try
            {
                //to delete one, we would translate the SO to the BE and pass that into DeleteOne method
                Site siteBE = new Site();
                // The whole object is translated; which of its fields the delete relies on is
                // decided by DeleteOne.
                TranslateSiteServiceObjectToBusinessEntity(site, ref siteBE);
                new SiteDataController().DeleteOne(siteBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //calls the DeleteMany method from the SiteDataController in the DataAccessLayer
        public void DeleteManySites(List<SiteSO> sites)
        {
            try
            {
                //to delete many, we would translate the List<SO> to the List<BE> and pass that into DeleteMany method
                List<Site> siteBEs = new List<Site>();
                foreach (SiteSO siteSO in sites)
                {
                    Site siteBE = new Site();
                    // If an element is null the translator leaves siteBE at its defaults, and that
                    // default Site is still added to the batch.
                    TranslateSiteServiceObjectToBusinessEntity(siteSO, ref siteBE);
                    siteBEs.Add(siteBE);
                }
                new SiteDataController().DeleteMany(siteBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region "Search Methods"
        //calls the Search method from the SiteDataController in the DataAccessLayer
        public List<SiteSO> SiteSearch(WCFSearchParameter domainObject)
        {
            List<SiteSO> siteSOs = new List<SiteSO>();

            try
            {
                // The WCFSearchParameter is passed through as given, so all filtering happens in
                // the controller.
                List<Site> sites = new SiteDataController().Search(domainObject);

                foreach (Site site in sites)
                {
                    SiteSO siteSO = new SiteSO();
                    // Search results go through the translator, so they carry RCount and ParentID,
                    // which GetSiteByID leaves at their defaults.
                    TranslateSiteBusinessEntityToServiceObject(site, ref siteSO);
                    siteSOs.Add(siteSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SiteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return siteSOs;
        }
        #endregion

        #region "Translator Fucntions"
        /// <summary>
        /// Copies every mapped field from entity to service object. If either argument is null it
        /// returns without changing anything, so a null entity in a result list becomes an empty
        /// SiteSO rather than an exception.
        /// </summary>
        private void TranslateSiteBusinessEntityToServiceObject(Site _objBE, ref SiteSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.Active = _objBE.Active;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.SiteID = _objBE.SiteID;
                _objSO.SiteName = _objBE.SiteName;
                _objSO.Flags = _objBE.Flags;
                _objSO.ParentID = _objBE.ParentID;
            }
        }

        /// <summary>
        /// Mirrors the method above in the other direction, with the same null guard: a null SiteSO
        /// in an input list produces a default Site, which the callers here still send to the
        /// controller.
        /// </summary>
        private void TranslateSiteServiceObjectToBusinessEntity(SiteSO _objSO, ref Site _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.Active = _objSO.Active;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.SiteID = _objSO.SiteID;
                _objBE.SiteName = _objSO.SiteName;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Flags = _objSO.Flags;
                _objBE.ParentID = _objSO.ParentID;
            }
        }
        #endregion
    }
}
