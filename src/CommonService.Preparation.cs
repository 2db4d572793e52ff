/*
 * Service methods that move preparation-related records between callers and the data layer:
 * preparation locations, ovens, pulverizers, PrepAdmin key and value rows, import/export rows, and
 * job-to-oven links. Each public method creates its own data controller per call, so no state is
 * shared between calls. Incoming service objects (SO) are copied field by field into business
 * entities by the private static Translate methods before a data controller stores them, and query
 * results are copied back into new SOs. Most methods log any exception through BVLogger and
 * rethrow it. GetMaxContainerCutOffID builds on PrepAdminSearch and turns the first matching
 * PrepValue into an int.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class CommonService
    {
        #region Preparation Location

        /// <summary>
        /// This method deletes PreparationLocation object
        /// </summary>
        /// <param name="preparationLocationSO">Passed PreparationLocationSO object to delete details from db</param>
        public void DeletePreparationLocation(PreparationLocationSO preparationLocationSO)
        {
            // A null preparationLocationSO is ignored without error, and no data controller is
            // created in that case.
            try
            {
                PreparationLocation preparationLocation = new PreparationLocation();

                if (preparationLocationSO != null)
                {
                    // The delete call receives a fresh entity filled from the SO, so whatever
                    // fields the SO carries are the fields DeleteOne sees.
                    TranslatePreparationLocationSOToBO(ref preparationLocationSO, ref preparationLocation);

                    PreparationLocationDataController preparationLocationData = new PreparationLocationDataController();
                    preparationLocationData.DeleteOne(preparationLocation);
                }
            }
            catch (Exception ex)
            {
                // Logging happens here, before the exception reaches the caller, so the failure is
                // recorded even if the caller swallows it.
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                // The bare throw rethrows the same exception object with its original stack trace
                // after it has been logged.
                throw;
            }
        }

        /// <summary>
        /// This method Searches the PreparationLocation records
        /// </summary>
        /// <param name="parameter">Passed PreparationLocation Search Parameter</param>
        /// <returns> Searched PreparationLocationSO List from DB</returns>
        public List<PreparationLocationSO> PreparationLocationSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<PreparationLocationSO> preparationLocationSOList = new List<PreparationLocationSO>();
                // Each row from Search becomes one new SO in the same order, so an empty search
                // result yields an empty list rather than null.
                foreach (PreparationLocation preparationLocation in new PreparationLocationDataController().Search(parameter))
                {
                    // A foreach iteration variable cannot be passed by ref, so the row is first
                    // copied into a local that the ref-taking translator can accept.
                    PreparationLocation preparationLocationBO = preparationLocation;
                    PreparationLocationSO preparationLocationSO = new PreparationLocationSO();
                    TranslatePreparationLocationBOToSO(ref preparationLocationBO, ref preparationLocationSO);
                    preparationLocationSOList.Add(preparationLocationSO);
                }

                return preparationLocationSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// private method to translate  PreparationLocation objects 
        /// </summary>
        /// <param name="PreparationLocation preparationLocation">Passed value translated to PreparationLocationSO</param>
        private static void TranslatePreparationLocationBOToSO(ref PreparationLocation preparationLocation, ref PreparationLocationSO preparationLocationSO)
        {
            // Copies the entity into the SO member by member, including RCount. The ref parameters
            // are only read and dereferenced, never reassigned, so the caller's SO instance is the
            // one that gets filled.
            preparationLocationSO.RCount = preparationLocation.RCount;
            preparationLocationSO.PreparationLocationID = preparationLocation.PreparationLocationID;
            preparationLocationSO.PreparationLocationName = preparationLocation.PreparationLocationName;
            preparationLocationSO.Active = preparationLocation.Active;
            preparationLocationSO.CreatedBy = preparationLocation.CreatedBy;
            preparationLocationSO.CreatedOn = preparationLocation.CreatedOn;
            preparationLocationSO.LastUpdatedBy = preparationLocation.LastUpdatedBy;
            preparationLocationSO.LastUpdatedOn = preparationLocation.LastUpdatedOn;
            preparationLocationSO.LocationID = preparationLocation.LocationID;
        }

        /// <summary>
        /// private method to translate PreparationLocationSO objects 
        /// </summary>
        /// <param name="PreparationLocationSO">Passed value translated to PreparationLocation</param>
        private static void TranslatePreparationLocationSOToBO(ref PreparationLocationSO preparationLocationSO, ref PreparationLocation preparationLocation)
        {
            // Mirror of the BO-to-SO copy over the same nine members. If a member is added to one
            // translator, it also needs adding here, or it will be lost on one direction of the
            // round trip.
            preparationLocation.RCount = preparationLocationSO.RCount;
            preparationLocation.PreparationLocationID = preparationLocationSO.PreparationLocationID;
            preparationLocation.PreparationLocationName = preparationLocationSO.PreparationLocationName;
            preparationLocation.Active = preparationLocationSO.Active;
            preparationLocation.CreatedBy = preparationLocationSO.CreatedBy;
            preparationLocation.CreatedOn = preparationLocationSO.CreatedOn;
            preparationLocation.LastUpdatedBy = preparationLocationSO.LastUpdatedBy;
            preparationLocation.LastUpdatedOn = preparationLocationSO.LastUpdatedOn;
            preparationLocation.LocationID = preparationLocationSO.LocationID;
        }

        #endregion

        #region Oven

        /// <summary>
        /// Returns every oven the data controller's GetAll yields, converted to OvenSO, with no
        /// filtering on Active or LocationID at this layer.
        /// </summary>
        public List<OvenSO> GetAllOvens()
        {
            try
            {
                List<OvenSO> ovenSOList = new List<OvenSO>();
                // The controller is constructed inline and used only for this single call.
                foreach (Oven oven in new OvenDataController().GetAll())
                {
                    Oven ovenBO = oven;
                    OvenSO ovenSO = new OvenSO();
                    TranslateOvenBOToSO(ref ovenBO, ref ovenSO);
                    ovenSOList.Add(ovenSO);
                }

                return ovenSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// Gets the Oven object for passed Id
        /// </summary>
        /// <param name="int ovenID">int ovenID</param>
        /// <returns> OvenSO object</returns>
        public OvenSO GetOvenByID(int ovenID)
        {
            try
            {
                // The SO is created before the lookup, so a missing oven still produces a non-null
                // OvenSO with default member values instead of null. Callers must inspect its
                // fields to detect "not found".
                OvenSO ovenSO = new OvenSO();
                Oven oven = new OvenDataController().GetOne(ovenID);

                // Translation runs only when GetOne returns an entity. Otherwise the empty ovenSO
                // from above is returned as is.
                if (oven != null)
                {
                    TranslateOvenBOToSO(ref oven, ref ovenSO);
                }

                return ovenSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// This method inserts passed Oven Data
        /// </summary>
        /// <param name="Oven ovenList">Passed value to be inserted</param>
        /// <returns> Inserted ovenList </returns>
        public OvenSO InsertOven(OvenSO ovenSO)
        {
            // Returns the same instance that was passed in, updated with OvenID, CreatedOn and
            // CreatedBy from the stored entity. A null argument returns null and stores nothing.
            try
            {
                Oven oven = new Oven();
                if (ovenSO != null)
                {
                    TranslateOvenSOToBO(ref ovenSO, ref oven);

                    // The entity returned by InsertOne replaces the local one, and the key and
                    // creation audit values are then read from it rather than from the values that
                    // were sent.
                    oven = new OvenDataController().InsertOne(oven);
                    // Only these three members are copied back. Any other value the data layer
                    // sets on insert, such as LastUpdatedOn, does not reach the caller's SO.
                    ovenSO.OvenID = oven.OvenID;
                    ovenSO.CreatedOn = oven.CreatedOn;
                    ovenSO.CreatedBy = oven.CreatedBy;
                }
                return ovenSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// This method updates passed a Oven Data
        /// </summary>
        /// <param name="Oven ovenSO">Passed Oven object to be updated</param>
        public void UpdateOven(OvenSO ovenSO)
        {
            try
            {
                // The entity is built entirely from the SO, so every member, including CreatedBy
                // and CreatedOn, is sent to UpdateOne exactly as the caller supplied it.
                Oven oven = new Oven();

                // Nothing happens for a null ovenSO, and no error is raised.
                if (ovenSO != null)
                {
                    TranslateOvenSOToBO(ref ovenSO, ref oven);

                    OvenDataController ovenData = new OvenDataController();
                    ovenData.UpdateOne(oven);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// This method deletes Oven object
        /// </summary>
        /// <param name="Oven ovenSO">Passed Oven object to delete details from db</param>
        public void DeleteOven(OvenSO ovenSO)
        {
            try
            {
                // As with update, the whole SO is translated before DeleteOne, so the caller must
                // supply at least the members the controller uses to find the row.
                Oven oven = new Oven();

                if (ovenSO != null)
                {
                    TranslateOvenSOToBO(ref ovenSO, ref oven);

                    OvenDataController ovenData = new OvenDataController();
                    ovenData.DeleteOne(oven);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// This method searches Oven
        /// </summary>
        /// <param name="parameter">Passed Oven Search Parameter</param>
        /// <returns> Searched OvenSO Object from DB</returns>
        public List<OvenSO> OvenSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<OvenSO> ovenSOList = new List<OvenSO>();
                // WCFSearchParameter is passed unchanged to the data controller, and the results
                // are translated one by one into OvenSO.
                foreach (Oven oven in new OvenDataController().Search(parameter))
                {
                    // The iteration variable is copied into a local because foreach variables
                    // cannot be passed by ref to TranslateOvenBOToSO.
                    Oven ovenBO = oven;
                    OvenSO ovenSO = new OvenSO();
                    TranslateOvenBOToSO(ref ovenBO, ref ovenSO);
                    ovenSOList.Add(ovenSO);
                }

                return ovenSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// Method inserts list of oven ids to jobtooven table with the passed jobID
        /// </summary>
        /// <param name="long jobID">long jobID</param>
        /// <param name="List<int> listOvenID">List<int> listOvenID</param>
        public void InsertJobToOvens(long jobID, List<int> listOvenID)
        {
            // One JobToOven row is inserted per list entry, in list order. A null or empty list
            // inserts nothing. Duplicate IDs in the list are each inserted, because no
            // de-duplication happens here.
            try
            {
                if (listOvenID != null)
                {
                    // A single controller instance is reused for every insert in the loop.
                    JobToOvenDataController jobToOvenDataController = new JobToOvenDataController();

                    foreach (int ovenID in listOvenID)
                    {
                        JobToOven jobToOven = new JobToOven();
                        jobToOven.JobID = jobID;
                        jobToOven.OvenID = ovenID;

                        // Each insert is a separate call. If one throws, the rows inserted before
                        // it are not removed by this method, and the exception goes to the catch
                        // below.
                        jobToOvenDataController.InsertOne(jobToOven);
                    }

                    // Clearing the local only drops this method's reference to the controller once
                    // the loop has finished.
                    jobToOvenDataController = null;
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method removes the passed jobID from all ovens in the jobtooven table
        /// </summary>
        /// <param name="long jobID">long jobID</param>
        public void RemoveJobFromAllOvens(long jobID)
        {
            try
            {
                // A single DeleteOne call is made with a JobToOven carrying the job ID and the
                // sentinel oven ID below.
                JobToOvenDataController jobToOvenDataController = new JobToOvenDataController();

                // Only JobID and OvenID are set. All other members keep the defaults of a new
                // JobToOven.
                JobToOven jobToOven = new JobToOven();
                jobToOven.JobID = jobID;
                jobToOven.OvenID = -1; // -1 means all ovens
                jobToOvenDataController.DeleteOne(jobToOven);
            }
            catch (Exception ex)
            {
                // The failure is logged and then rethrown unchanged.
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);    
                throw;
            }
        }

        /// <summary>
        /// private method to translate Oven objects 
        /// </summary>
        /// <param name="Oven oven">Passed value translated to OvenSO</param>
        private static void TranslateOvenBOToSO(ref Oven oven, ref OvenSO ovenSO)
        {
            // Member-by-member copy from the Oven entity into the SO, including RCount and
            // LocationID. The caller's SO is modified in place.
            ovenSO.RCount = oven.RCount;
            ovenSO.OvenID = oven.OvenID;
            ovenSO.Active = oven.Active;
            ovenSO.OvenName = oven.OvenName;
            ovenSO.OvenDescription = oven.OvenDescription;
            ovenSO.CreatedBy = oven.CreatedBy;
            ovenSO.CreatedOn = oven.CreatedOn;
            ovenSO.LastUpdatedBy = oven.LastUpdatedBy;
            ovenSO.LastUpdatedOn = oven.LastUpdatedOn;
            ovenSO.LocationID = oven.LocationID;
        }

        /// <summary>
        /// private method to translate OvenSO objects 
        /// </summary>
        /// <param name="OvenSO ovenSO">Passed value translated to Oven</param>
        private static void TranslateOvenSOToBO(ref OvenSO ovenSO, ref Oven oven)
        {
            // Reverse of TranslateOvenBOToSO over the same ten members. Keep both lists in step
            // when the entity changes.
            oven.RCount = ovenSO.RCount;
            oven.OvenID = ovenSO.OvenID;
            oven.Active = ovenSO.Active;
            oven.OvenName = ovenSO.OvenName;
            oven.OvenDescription = ovenSO.OvenDescription;
            oven.CreatedBy = ovenSO.CreatedBy;
            oven.CreatedOn = ovenSO.CreatedOn;
            oven.LastUpdatedBy = ovenSO.LastUpdatedBy;
            oven.LastUpdatedOn = ovenSO.LastUpdatedOn;
            oven.LocationID = ovenSO.LocationID;
        }
        #endregion

        #region Pulverizer
        /// <summary>
        /// Returns every pulverizer from GetAll as PulverizerSO, with no filtering applied here.
        /// </summary>
        public List<PulverizerSO> GetAllPulverizers()
        {
            try
            {
                List<PulverizerSO> pulverizerSOList = new List<PulverizerSO>();
                foreach (Pulverizer pulverizer in new PulverizerDataController().GetAll())
                {
                    // A local copy is needed because the foreach variable cannot be passed by ref.
                    Pulverizer pulverizerBO = pulverizer;
                    PulverizerSO pulverizerSO = new PulverizerSO();
                    TranslatePulverizerBOToSO(ref pulverizerBO, ref pulverizerSO);
                    pulverizerSOList.Add(pulverizerSO);
                }

                return pulverizerSOList;
            } 
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// Gets the Pulverizer object for passed Id
        /// </summary>
        /// <param name="int pulverizerID">int pulverizerID</param>
        /// <returns> PulverizerSO object</returns>
        public PulverizerSO GetPulverizerByID(int pulverizerID)
        {
            try
            {
                // Created up front, so a missing pulverizer gives back an SO with default member
                // values rather than null.
                PulverizerSO pulverizerSO = new PulverizerSO();
                Pulverizer pulverizer = new PulverizerDataController().GetOne(pulverizerID);

                // Translation runs only when the data controller found a row.
                if (pulverizer != null)
                {
                    TranslatePulverizerBOToSO(ref pulverizer, ref pulverizerSO);
                }

                return pulverizerSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// This method inserts passed Pulverizer Data
        /// </summary>
        /// <param name="Pulverizer pulverizerList">Passed value to be inserted</param>
        /// <returns> Inserted pulverizerList </returns>
        public PulverizerSO InsertPulverizer(PulverizerSO pulverizerSO)
        {
            // Returns the caller's instance with PulverizerID, CreatedOn and CreatedBy taken from
            // the entity returned by InsertOne. A null argument is returned as null without any
            // insert.
            try
            {
                Pulverizer pulverizer = new Pulverizer();
                if (pulverizerSO != null)
                {
                    TranslatePulverizerSOToBO(ref pulverizerSO, ref pulverizer);

                    // The stored entity returned by InsertOne is the source for the generated ID
                    // and the creation audit values copied below.
                    pulverizer = new PulverizerDataController().InsertOne(pulverizer);
                    pulverizerSO.PulverizerID = pulverizer.PulverizerID;
                    pulverizerSO.CreatedOn = pulverizer.CreatedOn;
                    pulverizerSO.CreatedBy = pulverizer.CreatedBy;
                }
                return pulverizerSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// This method updates passed a Pulverizer Data
        /// </summary>
        /// <param name="Pulverizer pulverizerList">Passed Pulverizer object to be updated</param>
        public void UpdatePulverizer(PulverizerSO pulverizerSO)
        {
            try
            {
                Pulverizer pulverizer = new Pulverizer();

                // A null pulverizerSO results in no call to the data layer.
                if (pulverizerSO != null)
                {
                    // All members, including the creation audit fields, come from the SO, so the
                    // caller must send the values it wants stored.
                    TranslatePulverizerSOToBO(ref pulverizerSO, ref pulverizer);

                    PulverizerDataController PulverizerData = new PulverizerDataController();
                    PulverizerData.UpdateOne(pulverizer);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// This method deletes Pulverizer object
        /// </summary>
        /// <param name="passed Pulverizer object to be deleted">Pulverizer pulverizerList</param>
        public void DeletePulverizer(PulverizerSO pulverizerSO)
        {
            try
            {
                Pulverizer pulverizer = new Pulverizer();

                // The full SO is translated, and DeleteOne receives that entity.
                if (pulverizerSO != null)
                {
                    TranslatePulverizerSOToBO(ref pulverizerSO, ref pulverizer);

                    PulverizerDataController PulverizerData = new PulverizerDataController();
                    PulverizerData.DeleteOne(pulverizer);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// This method searches Pulverizer list
        /// </summary>
        /// <param name="Pulverizer">Passed Pulverizer Search Parameter</param>
        /// <returns>List of Searched Pulverizer Object from DB</returns>
        public List<PulverizerSO> PulverizerSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<PulverizerSO> pulverizerSOList = new List<PulverizerSO>();
                // The search parameter is handed through untouched. Each result row becomes one
                // PulverizerSO in the returned list.
                foreach (Pulverizer pulverizer in new PulverizerDataController().Search(parameter))
                {
                    Pulverizer pulverizerBO = pulverizer;
                    PulverizerSO pulverizerSO = new PulverizerSO();
                    TranslatePulverizerBOToSO(ref pulverizerBO, ref pulverizerSO);
                    pulverizerSOList.Add(pulverizerSO);
                }

                return pulverizerSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// private method to translate Pulverizer objects 
        /// </summary>
        /// <param name="Pulverizer Pulverizer">Passed value translated to PulverizerSO</param>
        private static void TranslatePulverizerBOToSO(ref Pulverizer Pulverizer, ref PulverizerSO pulverizerSO)
        {
            // The source parameter here is named Pulverizer, the same as its type. Member access
            // on it reads from the passed instance.
            pulverizerSO.RCount = Pulverizer.RCount;
            pulverizerSO.PulverizerID = Pulverizer.PulverizerID;
            pulverizerSO.Active = Pulverizer.Active;
            pulverizerSO.PulverizerName = Pulverizer.PulverizerName;
            pulverizerSO.PulverizerDescription = Pulverizer.PulverizerDescription;
            pulverizerSO.CreatedBy = Pulverizer.CreatedBy;
            pulverizerSO.CreatedOn = Pulverizer.CreatedOn;
            pulverizerSO.LastUpdatedBy = Pulverizer.LastUpdatedBy;
            pulverizerSO.LastUpdatedOn = Pulverizer.LastUpdatedOn;
            pulverizerSO.LocationID = Pulverizer.LocationID;
        }

        /// <summary>
        /// private method to translate PulverizerSO objects 
        /// </summary>
        /// <param name="PulverizerSO pulverizerSO">Passed value translated to Pulverizer</param>
        private static void TranslatePulverizerSOToBO(ref PulverizerSO pulverizerSO, ref Pulverizer pulverizer)
        {
            // Copies the same ten members as TranslatePulverizerBOToSO, in reverse direction.
            pulverizer.RCount = pulverizerSO.RCount;
            pulverizer.PulverizerID = pulverizerSO.PulverizerID;
            pulverizer.Active = pulverizerSO.Active;
            pulverizer.PulverizerName = pulverizerSO.PulverizerName;
            pulverizer.PulverizerDescription = pulverizerSO.PulverizerDescription;
            pulverizer.CreatedBy = pulverizerSO.CreatedBy;
            pulverizer.CreatedOn = pulverizerSO.CreatedOn;
            pulverizer.LastUpdatedBy = pulverizerSO.LastUpdatedBy;
            pulverizer.LastUpdatedOn = pulverizerSO.LastUpdatedOn;
            pulverizer.LocationID = pulverizerSO.LocationID;
        }
        #endregion

        #region Prep Admin

        /// <summary>
        /// This method inserts passed PrepAdmin Data
        /// </summary>
        /// <param name="prepAdmin prepAdmin">Passed value to be inserted</param>
        /// <returns> Inserted prepAdmin </returns>
        public PrepAdminSO InsertPrepAdmin(PrepAdminSO prepAdminSO)
        {
            // Only PrepAdminID is copied back from the stored entity. PrepAdmin translation
            // carries no RCount, unlike the equipment types above.
            try
            {
                PrepAdmin prepAdmin = new PrepAdmin();
                // A null prepAdminSO skips the insert and returns null.
                if (prepAdminSO != null)
                {
                    TranslatePrepAdminSOToBO(ref prepAdminSO, ref prepAdmin);

                    // The entity returned by InsertOne supplies the new PrepAdminID.
                    prepAdmin = new PrepAdminDataController().InsertOne(prepAdmin);
                    prepAdminSO.PrepAdminID = prepAdmin.PrepAdminID;
                }
                return prepAdminSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// This method updates passed a PrepAdmin Data
        /// </summary>
        /// <param name="prepAdmin prepAdmin">Passed PrepAdmin object to be updated</param>
        public void UpdatePrepAdmin(PrepAdminSO prepAdminSO)
        {
            try
            {
                PrepAdmin prepAdmin = new PrepAdmin();

                // A null argument leaves the data untouched.
                if (prepAdminSO != null)
                {
                    // PrepKey, PrepValue, audit fields and LocationID all come from the caller's
                    // SO as is.
                    TranslatePrepAdminSOToBO(ref prepAdminSO, ref prepAdmin);

                    PrepAdminDataController prepAdminData = new PrepAdminDataController();
                    prepAdminData.UpdateOne(prepAdmin);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// This method deletes PrepAdmin object
        /// </summary>
        /// <param name="prepAdmin prepAdminSO">Passed PrepAdmin object to delete details from db</param>
        public void DeletePrepAdmin(PrepAdminSO prepAdminSO)
        {
            try
            {
                PrepAdmin prepAdmin = new PrepAdmin();

                // No call to the data layer is made when prepAdminSO is null.
                if (prepAdminSO != null)
                {
                    TranslatePrepAdminSOToBO(ref prepAdminSO, ref prepAdmin);

                    PrepAdminDataController prepAdminData = new PrepAdminDataController();
                    prepAdminData.DeleteOne(prepAdmin);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// This method Searches the PrepAdmin records
        /// </summary>
        /// <param name="parameter">Passed PrepAdmin Search Parameter</param>
        /// <returns> Searched prepAdminSO List from DB</returns>
        public List<PrepAdminSO> PrepAdminSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<PrepAdminSO> prepAdminSOList = new List<PrepAdminSO>();
                // GetMaxContainerCutOffID calls this method, so any change to how the parameter is
                // passed on or results are translated also affects that lookup.
                foreach (PrepAdmin prepAdmin in new PrepAdminDataController().Search(parameter))
                {
                    // Copied to a local because the foreach variable cannot be passed by ref to
                    // TranslatePrepAdminBOToSO.
                    PrepAdmin prepAdminBO = prepAdmin;
                    PrepAdminSO prepAdminSO = new PrepAdminSO();
                    TranslatePrepAdminBOToSO(ref prepAdminBO, ref prepAdminSO);
                    prepAdminSOList.Add(prepAdminSO);
                }

                return prepAdminSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// This method Searches the PrepAdmin records by LocationID
        /// </summary>
        /// <param name="locationID">Passed location id</param>
        /// <returns> Searched prepAdminSO List with specified locationID from DB</returns>
        public List<PrepAdminSO> GetPrepAdminByLocationID(int locationID)
        {
            // Same translation loop as PrepAdminSearch, but the rows come from the data
            // controller's location-specific query. No rows gives an empty list.
            try
            {
                List<PrepAdminSO> prepAdminSOList = new List<PrepAdminSO>();
                foreach (PrepAdmin prepAdmin in new PrepAdminDataController().GetPrepAdminByLocationID(locationID))
                {
                    PrepAdmin prepAdminBO = prepAdmin;
                    PrepAdminSO prepAdminSO = new PrepAdminSO();
                    TranslatePrepAdminBOToSO(ref prepAdminBO, ref prepAdminSO);
                    prepAdminSOList.Add(prepAdminSO);
                }

                return prepAdminSOList;
            }
            catch (Exception ex)
            {

                // Unlike most methods in this class, the catch does not call BVLogger before
                // passing the exception on.
                throw ex;
            }
        }

        /// <summary>
        /// This method gets maximum allowable cut of count
        /// </summary>
        /// <returns> maximum allowable cut of count</returns>
        public int GetMaxContainerCutOffID()
        {
            // Starts at 0, and 0 is what the method returns whenever no usable value is found.
            int maxCutOfValue = 0;
            try
            {
                //Get the value from PrepAdmin table
                WCFSearchParameter parameter = new WCFSearchParameter();
                // A new int?[4] holds four nulls. Only the strings and the object below carry
                // values into the search.
                parameter.SearchInts = new int?[4];

                // The key name is the first search string and the second is left null. The way
                // each slot is applied is decided by the PrepAdmin data controller.
                parameter.SearchStrings = new string[2] { "MaxContainerCutOffID", null };
                // A single boolean true is passed as the only search object.
                parameter.SearchObjects = new object[1] { true };

                // The search is delegated to PrepAdminSearch, so a failure there is logged once
                // inside that method before it arrives at this catch.
                List<PrepAdminSO> list = this.PrepAdminSearch(parameter);

                // Only the first returned row is used. Any further rows with the same key are
                // ignored.
                if (list.Count > 0)
                {
                    // PrepValue is stored as a string, so it has to be parsed to get the count.
                    string value = list[0].PrepValue;

                    // Null, empty or whitespace-only values skip parsing, so maxCutOfValue stays
                    // 0.
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        // TryParse writes 0 to the out value on failure, so a non-numeric value
                        // also returns 0. For example, "25" gives 25, " 12 " gives 12 because
                        // surrounding whitespace is accepted by default, and "abc" gives 0.
                        Int32.TryParse(value, out maxCutOfValue);
                    }
                }

                return maxCutOfValue;
            }
            catch (Exception ex)
            {
                // Exceptions are passed on without extra logging here.
                throw ex;
            }
        }
        /// <summary>
        /// private method to translate PrepAdmin objects 
        /// </summary>
        /// <param name="PrepAdmin prepAdmin">Passed value translated to PrepAdminSO</param>
        private static void TranslatePrepAdminBOToSO(ref PrepAdmin prepAdmin, ref PrepAdminSO prepAdminSO)
        {
            // Copies eight members. PrepAdmin has no RCount in either translator, so search
            // results carry no row count through this path.
            prepAdminSO.PrepAdminID = prepAdmin.PrepAdminID;
            prepAdminSO.PrepKey = prepAdmin.PrepKey;
            prepAdminSO.PrepValue = prepAdmin.PrepValue;
            prepAdminSO.CreatedBy = prepAdmin.CreatedBy;
            prepAdminSO.CreatedOn = prepAdmin.CreatedOn;
            prepAdminSO.LastUpdatedBy = prepAdmin.LastUpdatedBy;
            prepAdminSO.LastUpdatedOn = prepAdmin.LastUpdatedOn;
            prepAdminSO.LocationID = prepAdmin.LocationID;
        }

        /// <summary>
        /// private method to translate PrepAdminSO objects 
        /// </summary>
        /// <param name="PrepAdminSO prepAdminSO">Passed value translated to PrepAdmin</param>
        private static void TranslatePrepAdminSOToBO(ref PrepAdminSO prepAdminSO, ref PrepAdmin prepAdmin)
        {
            // Reverse of TranslatePrepAdminBOToSO over the same eight members. The SO is only
            // read.
            prepAdmin.PrepAdminID = prepAdminSO.PrepAdminID;
            prepAdmin.PrepKey = prepAdminSO.PrepKey;
            prepAdmin.PrepValue = prepAdminSO.PrepValue;
            prepAdmin.CreatedBy = prepAdminSO.CreatedBy;
            prepAdmin.CreatedOn = prepAdminSO.CreatedOn;
            prepAdmin.LastUpdatedBy = prepAdminSO.LastUpdatedBy;
            prepAdmin.LastUpdatedOn = prepAdminSO.LastUpdatedOn;
            prepAdmin.LocationID = prepAdminSO.LocationID;
        }

        #endregion

        #region Import Export
        /// <summary>
        /// This method inserts passed ImportExport Data
        /// </summary>
        /// <param name="importExport importExport">Passed value to be inserted</param>
        /// <returns> Inserted importExport </returns>
        public ImportExportSO InsertImportExport(ImportExportSO importExportSO)
        {
            // Only ImportExportID is written back from the stored entity. All other members of the
            // returned SO are the caller's own values.
            try
            {
                ImportExport importExport = new ImportExport();
                // A null importExportSO is returned as null without touching the data layer.
                if (importExportSO != null)
                {
                    TranslateImportExportSOToBO(ref importExportSO, ref importExport);

                    // The entity returned by InsertOne is the source of the generated
                    // ImportExportID.
                    importExport = new ImportExportDataController().InsertOne(importExport);
                    importExportSO.ImportExportID = importExport.ImportExportID;
                }
                return importExportSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// This method updates passed a ImportExport Data
        /// </summary>
        /// <param name="importExport importExport">Passed ImportExport object to be updated</param>
        public void UpdateImportExport(ImportExportSO importExportSO)
        {
            try
            {
                // The entity starts empty and is completely filled from the SO before UpdateOne,
                // so members the caller leaves unset are sent with their default values.
                ImportExport importExport = new ImportExport();

                // No update happens for a null importExportSO.
                if (importExportSO != null)
                {
                    TranslateImportExportSOToBO(ref importExportSO, ref importExport);

                    ImportExportDataController importExportData = new ImportExportDataController();
                    importExportData.UpdateOne(importExport);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the same fixed message used throughout the class
                // and then rethrown with its original stack trace.
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }
        #endregion
    }
}
