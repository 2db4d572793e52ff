/*
 * Exposes Standard records to callers as StandardSO service objects, mapping them to and from the
 * data layer's Standard business entities. Each public method builds a StandardDataController,
 * hands it translated entities or lookup keys, and translates what comes back using the two
 * private translators at the end of the class. Detail loaders and the search overload attach
 * certificates, CRM defaults, assigned locations and notes from companion services, matching them
 * to standards by StandardID. Notes are linked through a "Standard.{id}" BelongsTo key.
 * SaveStandardWithDefailInfo saves the standard first, so its ID exists, then saves the related
 * rows and reloads them. Most methods log any exception and rethrow it.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using log4net;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.BusinessLogicLayer;
using LIMS_DAL = BraveNor.LIMS.DAL;

#endregion

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class holds no fields, so every call creates its own controllers and companion services,
    /// and a new StandardService instance behaves the same as this one.
    /// </summary>
    public class StandardService
    {
        #region Common Service Methods

        /// <summary>
        /// Get Standard by ID.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public StandardSO GetStandardByID(int id)
        {
            // When the controller finds nothing, the caller gets this freshly constructed
            // StandardSO rather than null, so callers must check its StandardID, as
            // GetStandardByIDWithDetails does, to tell a miss from a hit.
            StandardSO standardSO = new StandardSO();
            try
            {
                LIMS_DAL.BusinessEntities.Standard standardBE = new LIMS_DAL.BusinessLogic.StandardDataController().GetOne(id);
                if (standardBE != null)
                {

                    TranslateBusinessEntityToServiceObject(standardBE, ref standardSO);

                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the logged exception with its original stack trace, so
                // callers still see the real failure after it has been logged.
                throw;
            }
            return standardSO;
        }

        
        /// <summary>
        /// Loads one standard and then attaches only the related data named in extendedItems; with
        /// a null or empty list, or a standard that was not found, it returns the plain result of
        /// GetStandardByID.
        /// </summary>
        public StandardSO GetStandardByIDWithDetails(int id, List<string> extendedItems)
        {
            StandardSO stdSO = GetStandardByID(id);

            // The StandardID check screens out the empty object GetStandardByID returns on a miss,
            // so no related lookups run for an ID that does not exist.
            if (stdSO != null && stdSO.StandardID > 0)
            {
                if (extendedItems != null && extendedItems.Count > 0)
                {
                    List<StandardCertSO> lstStdCerts = null;
                    List<StandardCRMDefaultSO> lstStdCRMDefaults = null;
                    List<StandardSO> lstStandardAssignedLocation = null;
                    List<NoteSO> lstNotes = null;

                    // The companion services take a list of IDs as strings, so the single ID is
                    // wrapped, e.g. standard 42 becomes the list ["42"].
                    List<string> IDs = new List<string> { stdSO.StandardID.ToString() };

                    foreach (string item in extendedItems)
                    {

                        // Strings that match no case are ignored by the default branch. A repeated
                        // item runs its lookup again: a repeated cert simply reassigns
                        // StandardCertSO, while repeated CRM defaults, locations or notes are
                        // appended a second time to the existing lists.
                        switch (item)
                        {


                            case WCFConstants.StandardCert:


                                lstStdCerts = new StandardCertService().GetManyStandardCertByStandardID(IDs);

                                if (lstStdCerts != null && lstStdCerts.Count > 0)
                                {
                                    // Only one certificate is kept; if the service returns several
                                    // for this standard, the first one in its order wins.
                                    stdSO.StandardCertSO = lstStdCerts.FirstOrDefault(s => s.StandardID == stdSO.StandardID);
                                }

                                break;

                            case WCFConstants.StandardCRMDefault:

                                lstStdCRMDefaults = new StandardCRMDefaultService().GetManyStandardCRMDefaultByStandardID(IDs);

                                if (lstStdCRMDefaults != null && lstStdCRMDefaults.Count > 0)
                                {
                                    if (stdSO.StandardCRMDefaultSOs == null)
                                    {
                                        stdSO.StandardCRMDefaultSOs = new List<StandardCRMDefaultSO>();
                                    }

                                    // Matching rows are appended to whatever list is already on
                                    // the object rather than replacing it, so the list is created
                                    // only when it is still null.
                                    foreach (StandardCRMDefaultSO stdCRMD in lstStdCRMDefaults.Where(s => s.StandardID == stdSO.StandardID))
                                    {
                                        stdSO.StandardCRMDefaultSOs.Add(stdCRMD);
                                    }
                                }


                                break;


                            case WCFConstants.AssignedLocations:

                                // No StandardID filter is applied here, because only this one ID
                                // was queried, so every returned location row belongs to this
                                // standard.
                                lstStandardAssignedLocation = GetLocationsByStandardIDs(IDs);

                                if (lstStandardAssignedLocation != null && lstStandardAssignedLocation.Count > 0)
                                {
                                    if (stdSO.AssignedLocations == null)
                                    {
                                        stdSO.AssignedLocations = new List<StandardSO>();
                                    }

                                    foreach (StandardSO sStd in lstStandardAssignedLocation)
                                    {
                                        stdSO.AssignedLocations.Add(sStd);

                                    }
                                }

                                break;
                            case WCFConstants.Notes:

                                // Notes are keyed by a BelongsTo string, e.g. StandardID 42 gives
                                // "Standard.42", which is what NoteService is queried on below.
                                var lstNoteIDs = IDs.Select(n => "Standard." + n);

                                // IDs always holds exactly one entry here, so this check passes
                                // and the notes query always runs.
                                if (lstNoteIDs != null && lstNoteIDs.Count() > 0)
                                {
                                    lstNotes = new NoteService().GetManyNotesByField(lstNoteIDs.ToList(), "BelongsTo");
                                }

                                if (lstNotes != null && lstNotes.Count > 0)
                                {
                                    if (stdSO.NoteSOs == null)
                                    {
                                        stdSO.NoteSOs = new List<NoteSO>();
                                    }
                                    foreach (NoteSO nSO in lstNotes)
                                    {
                                        stdSO.NoteSOs.Add(nSO);

                                    }
                                }

                                break;
                            default:
                                break;
                        }
                    }

                }
            }

            return stdSO;


        }
        


        /// <summary>
        /// Gets many Standards by ID.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<StandardSO> GetManyStandards(List<int> id)
        {
            List<StandardSO> listOfStandardSO = new List<StandardSO>();
            try
            {
                // The result keeps the order and count of whatever the controller returns; IDs
                // with no row simply produce no entry, and a null result from the controller gives
                // an empty list.
                List<LIMS_DAL.BusinessEntities.Standard> listOfStandardBE = new LIMS_DAL.BusinessLogic.StandardDataController().GetMany(id);
                if (listOfStandardBE != null)
                {
                    foreach (LIMS_DAL.BusinessEntities.Standard standardBE in listOfStandardBE)
                    {

                        StandardSO standardSO = new StandardSO();
                        TranslateBusinessEntityToServiceObject(standardBE, ref standardSO);
                        listOfStandardSO.Add(standardSO);
                    }
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listOfStandardSO;
        }

        #endregion

       
        /// <summary>
        /// The names are packed into one XML string via HelperMethods.XMLStringBuilder and matched
        /// in a single controller call; ignoreSpace is passed through unchanged to the controller.
        /// </summary>
        public List<StandardSO> GetManyStandardByName(List<string> lstOfStandardName, bool ignoreSpace = false)
        {
            List<StandardSO> lstOfStandardSO = new List<StandardSO>();
            try
            {
                List<LIMS_DAL.BusinessEntities.Standard> lstOfStandardBE 
                    = new LIMS_DAL.BusinessLogic.StandardDataController().GetManyByXMLString(
                        HelperMethods.XMLStringBuilder("Standard", "StandardName", lstOfStandardName), ignoreSpace
                        );
                if (lstOfStandardBE != null)
                {
                    foreach (LIMS_DAL.BusinessEntities.Standard standardBE in lstOfStandardBE)
                    {

                        StandardSO standardSO = new StandardSO();
                        TranslateBusinessEntityToServiceObject(standardBE, ref standardSO);
                        lstOfStandardSO.Add(standardSO);
                    }
                }
                return lstOfStandardSO;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Looks standards up by an arbitrary column given in fieldName, then loads certificates
        /// and CRM defaults for every hit in two batched calls instead of one call per standard.
        /// </summary>
        public List<StandardSO> GetManyStandardsByFieldName(List<string> fieldValueList, string fieldName)
        {
            try
            {
                List<StandardSO> returnStandardSOs = new List<StandardSO>();
                List<LIMS_DAL.BusinessEntities.Standard> lstOfStandardBE
                    = new LIMS_DAL.BusinessLogic.StandardDataController().GetManyStandardsByFieldNameXML(
                        HelperMethods.XMLStringBuilder("Standard", fieldName, fieldValueList)
                        , fieldName
                        );

                List<StandardCertSO> lstStdCerts = null;
                List<StandardCRMDefaultSO> lstStdCRMDefaults = null;


                // The hit IDs are collected once so each companion service is queried a single
                // time for the whole set; with no hits both lists stay null and the loop below
                // attaches nothing.
                var IDs = lstOfStandardBE.Select(s => s.StandardID.ToString());
                if (IDs != null && IDs.Count() > 0)
                {
                    lstStdCerts = new StandardCertService().GetManyStandardCertByStandardID(IDs.ToList());
                    lstStdCRMDefaults = new StandardCRMDefaultService().GetManyStandardCRMDefaultByStandardID(IDs.ToList());
                }


                foreach (LIMS_DAL.BusinessEntities.Standard standardBE in lstOfStandardBE)
                {

                    StandardSO standardSO = new StandardSO();
                    TranslateBusinessEntityToServiceObject(standardBE, ref standardSO);
                    // Each standard takes the first certificate whose StandardID matches, e.g.
                    // standard 7 gets the first cert with StandardID 7; standards without one keep
                    // whatever StandardCertSO the new object starts with.
                    StandardCertSO stdCertSO = lstStdCerts != null ? lstStdCerts.FirstOrDefault(s => s.StandardID == standardBE.StandardID) : null;
                    if (stdCertSO != null)
                    {
                        standardSO.StandardCertSO = stdCertSO;
                    }

                    IEnumerable<StandardCRMDefaultSO> lstStandardCRMDefaults = lstStdCRMDefaults != null ?
                                                                                lstStdCRMDefaults.Where(s => s.StandardID == standardBE.StandardID) : null;

                    // CRM defaults are assigned only when at least one matches, so a standard
                    // without any keeps its initial StandardCRMDefaultSOs value instead of getting
                    // an empty list.
                    if (lstStandardCRMDefaults != null && lstStandardCRMDefaults.Count() > 0)
                    {
                        standardSO.StandardCRMDefaultSOs = lstStandardCRMDefaults.ToList();
                    }

                    returnStandardSOs.Add(standardSO);
                }
                return returnStandardSOs;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Get all Standards
        /// </summary>
        /// <returns></returns>
        public List<StandardSO> GetAllStandards()
        {
            List<StandardSO> listOfStandardSO = new List<StandardSO>();
            try
            {
                // Returns every row the controller's GetAll yields, translated one by one; a null
                // result gives an empty list.
                List<LIMS_DAL.BusinessEntities.Standard> listOfStandardBE = new LIMS_DAL.BusinessLogic.StandardDataController().GetAll();
                if (listOfStandardBE != null)
                {
                    foreach (LIMS_DAL.BusinessEntities.Standard standardBE in listOfStandardBE)
                    {

                        StandardSO standardSO = new StandardSO();
                        TranslateBusinessEntityToServiceObject(standardBE, ref standardSO);
                        listOfStandardSO.Add(standardSO);
                    }
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listOfStandardSO;
        }
        /// <summary>
        /// This Method gets the Standards under a Job
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public List<StandardSO> GetStandardByJobID(Int64 jobID)
        {
            List<StandardSO> listOfStandardSO = new List<StandardSO>();
            try
            {
                // Which standards belong to the job is decided entirely by the controller; this
                // method only translates the returned entities.
                List<LIMS_DAL.BusinessEntities.Standard> listOfStandardBE = new LIMS_DAL.BusinessLogic.StandardDataController().GetStandardByJobID(jobID);
                if (listOfStandardBE != null)
                {
                    foreach (LIMS_DAL.BusinessEntities.Standard standardBE in listOfStandardBE)
                    {

                        StandardSO standardSO = new StandardSO();
                        TranslateBusinessEntityToServiceObject(standardBE, ref standardSO);
                        listOfStandardSO.Add(standardSO);
                    }
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listOfStandardSO;
        }

        /// <summary>
        /// This Method gets the Standards under a Job and Digest
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="digestCode"></param>
        /// <returns></returns>
        public List<StandardSO> GetStandardByJobIDAndDigestCode(Int64 jobID, string digestCode)
        {
            List<StandardSO> listOfStandardSO = new List<StandardSO>();
            try
            {
                // Same translation loop as GetStandardByJobID, with the digest code passed through
                // to narrow the controller's query.
                List<LIMS_DAL.BusinessEntities.Standard> listOfStandardBE = new LIMS_DAL.BusinessLogic.StandardDataController().GetStandardByJobIDAndDigestCode(jobID, digestCode);
                if (listOfStandardBE != null)
                {
                    foreach (LIMS_DAL.BusinessEntities.Standard standardBE in listOfStandardBE)
                    {

                        StandardSO standardSO = new StandardSO();
                        TranslateBusinessEntityToServiceObject(standardBE, ref standardSO);
                        listOfStandardSO.Add(standardSO);
                    }
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listOfStandardSO;
        }
        /// <summary>
        /// Inserts only one Standard.
        /// </summary>
        /// <param name="stdSO"></param>
        /// <returns></returns>
        public StandardSO InsertStandard(StandardSO stdSO)
        {
            try
            {
                LIMS_DAL.BusinessEntities.Standard standardBE = new LIMS_DAL.BusinessEntities.Standard();
                // The incoming service object is first copied onto a fresh entity, because the
                // controller works only with business entities.
                TranslateServiceObjectToBusinessEntity(stdSO, ref standardBE);

                LIMS_DAL.BusinessLogic.StandardDataController objController = new LIMS_DAL.BusinessLogic.StandardDataController();
                // InsertOne returns an entity, which is then copied back into the caller's own
                // stdSO, so the caller's object is updated in place with the values the controller
                // returns, such as the new StandardID.
                standardBE = objController.InsertOne(standardBE);
                // The ref parameter is never reassigned inside the translator, so properties are
                // written onto the same stdSO instance that is also returned.
                TranslateBusinessEntityToServiceObject(standardBE, ref stdSO);


            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSO;
        }

        /// <summary>
        /// Inserts many standards.
        /// </summary>
        /// <param name="listStdSO"></param>
        /// <returns></returns>
        public List<StandardSO> InsertManyStandards(List<StandardSO> listStdSO)
        {
            // Unlike InsertStandard, the inputs are not updated; the results are new StandardSO
            // objects built from the entities InsertMany returns.
            List<StandardSO> listStdSORes = new List<StandardSO>();
            try
            {
                List<LIMS_DAL.BusinessEntities.Standard> listStandardBE = new List<LIMS_DAL.BusinessEntities.Standard>();
                foreach (StandardSO iSO in listStdSO)
                {
                    LIMS_DAL.BusinessEntities.Standard iBE = new LIMS_DAL.BusinessEntities.Standard();
                    TranslateServiceObjectToBusinessEntity(iSO, ref iBE);
                    listStandardBE.Add(iBE);
                }
                LIMS_DAL.BusinessLogic.StandardDataController objController = new LIMS_DAL.BusinessLogic.StandardDataController();
                // All standards go to the controller in one InsertMany call, so the whole list is
                // translated before anything is written.
                List<LIMS_DAL.BusinessEntities.Standard> insertedStdSO = objController.InsertMany(listStandardBE);
                foreach (LIMS_DAL.BusinessEntities.Standard iBE in insertedStdSO)
                {
                    StandardSO iSO = new StandardSO();
                    TranslateBusinessEntityToServiceObject(iBE, ref iSO);
                    listStdSORes.Add(iSO);


                }

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listStdSORes;
        }

        /// <summary>
        /// Updates one standard.
        /// </summary>
        /// <param name="std"></param>
        public void UpdateStandard(StandardSO std)
        {
            try
            {
                LIMS_DAL.BusinessEntities.Standard standardBE = new LIMS_DAL.BusinessEntities.Standard();
                TranslateServiceObjectToBusinessEntity(std, ref standardBE);

                LIMS_DAL.BusinessLogic.StandardDataController objController = new LIMS_DAL.BusinessLogic.StandardDataController();
                // Every mapped field of the service object is sent; what UpdateOne uses to locate
                // and change the row is decided by the controller.
                objController.UpdateOne(standardBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Updates many standards.
        /// </summary>
        /// <param name="stds"></param>
        public void UpdateManyStandards(List<StandardSO> stds)
        {
            try
            {
                List<LIMS_DAL.BusinessEntities.Standard> iListOfStdBE = new List<LIMS_DAL.BusinessEntities.Standard>();
                foreach (StandardSO iSO in stds)
                {
                    LIMS_DAL.BusinessEntities.Standard iBE = new LIMS_DAL.BusinessEntities.Standard();
                    TranslateServiceObjectToBusinessEntity(iSO, ref iBE);
                    iListOfStdBE.Add(iBE);

                }
                LIMS_DAL.BusinessLogic.StandardDataController objController = new LIMS_DAL.BusinessLogic.StandardDataController();
                // The list is translated in full before the single UpdateMany call, so a failure
                // while translating sends nothing to the controller.
                objController.UpdateMany(iListOfStdBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Deletes one Standard.
        /// </summary>
        /// <param name="std"></param>
        public void DeleteStandard(StandardSO std)
        {
            try
            {
                LIMS_DAL.BusinessEntities.Standard standardBE = new LIMS_DAL.BusinessEntities.Standard();
                TranslateServiceObjectToBusinessEntity(std, ref standardBE);

                LIMS_DAL.BusinessLogic.StandardDataController objController = new LIMS_DAL.BusinessLogic.StandardDataController();
                // The whole object is translated for the delete, not just its ID; which fields
                // DeleteOne uses is up to the controller.
                objController.DeleteOne(standardBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Deletes many Standards.
        /// </summary>
        /// <param name="stds"></param>
        public void DeleteManyStandards(List<StandardSO> stds)
        {
            try
            {
                List<LIMS_DAL.BusinessEntities.Standard> listOfStandardBE = new List<LIMS_DAL.BusinessEntities.Standard>();
                foreach (StandardSO stdSO in stds)
                {
                    LIMS_DAL.BusinessEntities.Standard standardBE = new LIMS_DAL.BusinessEntities.Standard();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref standardBE);
                    listOfStandardBE.Add(standardBE);
                }

                LIMS_DAL.BusinessLogic.StandardDataController objController = new LIMS_DAL.BusinessLogic.StandardDataController();
                // All deletions go to the controller in one DeleteMany call after every item has
                // been translated.
                objController.DeleteMany(listOfStandardBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }




        /// <summary>
        /// Saves a standard with its certificate, CRM defaults, location settings and notes, then
        /// reloads the related lists so the returned object matches what was saved. The standard is
        /// saved first because every dependent row needs its StandardID.
        /// </summary>
        public StandardSO SaveStandardWithDefailInfo(StandardSO standardSO, StandardCertSO standardCertSO, List<StandardCRMDefaultSO> standardCRMDefaultSOs, List<StandardSO> standardSettings,
                                                     List<NoteSO> notes)
        {
            if (standardSO != null)
            {
                // A StandardID of zero or less means a new record; the insert returns the object
                // carrying the new ID, which all later steps copy onto related rows.
                if (standardSO.StandardID <= 0)
                {
                    standardSO = new StandardService().InsertStandard(standardSO);
                }
                else
                {
                    new StandardService().UpdateStandard(standardSO);
                }

                if (standardCertSO != null)
                {
                    // A new certificate is stamped with the standard's ID before insert, since a
                    // standard that was just created had no ID when the caller built the
                    // certificate; an existing certificate is updated as it is.
                    if (standardCertSO.StandardCertID <= 0)
                    {
                        standardCertSO.StandardID = standardSO.StandardID;
                        standardCertSO = new StandardCertService().InsertStandardCert(standardCertSO);
                    }
                    else
                    {
                        new StandardCertService().UpdateStandardCert(standardCertSO);
                    }

                    // The saved certificate is attached here and is not reloaded later, unlike the
                    // CRM defaults, locations and notes.
                    standardSO.StandardCertSO = standardCertSO;

                }

                if (standardCRMDefaultSOs != null && standardCRMDefaultSOs.Count > 0)
                {
                    List<StandardCRMDefaultSO> lstToDelete = new List<StandardCRMDefaultSO>();
                    List<StandardCRMDefaultSO> lstToUpdate = new List<StandardCRMDefaultSO>();
                    List<StandardCRMDefaultSO> lstToInsert = new List<StandardCRMDefaultSO>();

                    // Each CRM default is sorted by its ActionRequired flag into delete, update or
                    // insert; rows with any other flag are left untouched. Rows marked for
                    // deletion are not restamped with the StandardID.
                    foreach (StandardCRMDefaultSO sCRMD in standardCRMDefaultSOs)
                    {
                        if (sCRMD.ActionRequired == ConstantsHolder.strForDeletionInBackEnd)
                        {
                            lstToDelete.Add(sCRMD);
                        }
                        else if (sCRMD.ActionRequired == ConstantsHolder.strForUpdateInBackEnd)
                        {
                            sCRMD.StandardID = standardSO.StandardID;
                            lstToUpdate.Add(sCRMD);
                        }
                        else if (sCRMD.ActionRequired == ConstantsHolder.strForInsertInBackEnd)
                        {
                            sCRMD.StandardID = standardSO.StandardID;
                            lstToInsert.Add(sCRMD);
                        }
                    }

                    // The batches run in a fixed order, deletes before updates before inserts,
                    // each as one call to the companion service and only when its batch is not
                    // empty.
                    if (lstToDelete.Count > 0)
                    {
                        new StandardCRMDefaultService().DeleteManyStandardCRMDefault(lstToDelete);
                    }
                    if (lstToUpdate.Count > 0)
                    {
                        new StandardCRMDefaultService().UpdateManyStandardCRMDefault(lstToUpdate);
                    }
                    if (lstToInsert.Count > 0)
                    {
                        new StandardCRMDefaultService().InsertManyStandardCRMDefault(lstToInsert);
                    }
                }

                if (standardSettings != null && standardSettings.Count > 0)
                {
                    foreach (StandardSO item in standardSettings)
                    {
                        // Every settings row is stamped with this standard's ID before the batch
                        // is processed, so rows built before the standard existed still point at
                        // it.
                        item.StandardID = standardSO.StandardID;
                    }
                    ProcessManyStandardSettingXML(standardSettings);
                }

                if (notes != null && notes.Count > 0)
                {
                    foreach (NoteSO n in notes)
                    {
                        // Only notes being inserted get their BelongsTo key set, e.g.
                        // "Standard.42"; notes being updated or deleted keep the key they already
                        // carry.
                        if (n.ActionRequired == ConstantsHolder.strForInsertInBackEnd)
                        {
                            n.BelongsTo = string.Format("Standard.{0}", standardSO.StandardID);
                        }


                    }
                    new NoteService().ProcessManyNoteXML(notes);
                }
            }

            // Gets fresh data after save
            List<StandardCRMDefaultSO> standardsCRMDefaultSOs = new StandardCRMDefaultService().GetManyStandardCRMDefaultByStandardID(new List<string> { standardSO.StandardID.ToString() });
            // The list is replaced with a new one, not appended to, so the returned object holds
            // exactly the rows now stored and never duplicates from the input.
            standardSO.StandardCRMDefaultSOs = new List<StandardCRMDefaultSO>();
            if (standardsCRMDefaultSOs != null && standardsCRMDefaultSOs.Count > 0)
            {
                standardSO.StandardCRMDefaultSOs.AddRange(standardsCRMDefaultSOs);
            }

            // Assigned locations are reloaded the same way, which picks up any change made by the
            // settings batch above.
            List<StandardSO> standardsSOs = GetLocationsByStandardIDs(new List<string> { standardSO.StandardID.ToString() });
            standardSO.AssignedLocations = new List<StandardSO>();
            if (standardsSOs != null && standardsSOs.Count > 0)
            {
                standardSO.AssignedLocations.AddRange(standardsSOs);
            }

            // Notes are fetched by the same "Standard.{id}" key they were saved with, so newly
            // inserted notes appear in the returned object.
            var notesSO = new NoteService().GetManyNotesByField(new List<string> { string.Format("Standard.{0}", standardSO.StandardID) }, "BelongsTo");
            standardSO.NoteSOs = new List<NoteSO>();
            if (notesSO != null && notesSO.Count > 0)
            {
                standardSO.NoteSOs.AddRange(notesSO);
            }

            return standardSO;
        }

        public List<StandardSO> StandardSearch(WCFSearchParameter parameter)
        {
            try
            {
                Dictionary<string, List<string>> items;
                // Passing null for IDsRequired tells StandardSearchFunction not to collect any
                // IDs, so the out dictionary comes back empty and is ignored.
                return StandardSearchFunction(parameter, null, out items);

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public List<StandardSO> StandardSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                List<string> IDsRequired = new List<string>();

                // Any recognised extended item adds the "StandardID" key once, because all four
                // lookups are driven by the list of found standard IDs. Unrecognised items add
                // nothing.
                foreach (var item in extendedItems)
                {
                    if (item == WCFConstants.StandardCert || item == WCFConstants.StandardCRMDefault ||
                        item == WCFConstants.AssignedLocations || item == WCFConstants.Notes)
                    {
                        if (!IDsRequired.Contains("StandardID"))
                        {
                            IDsRequired.Add("StandardID");
                        }
                    }
                }

                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
                // The literal "StandardID" key added above must equal WCFConstants.StandardID,
                // because StandardSearchFunction fills and these cases read the list under that
                // constant.
                List<StandardSO> lstStandardSO = StandardSearchFunction(parameter, IDsRequired, out items);

                if (IDsRequired != null)
                {
                    List<StandardCRMDefaultSO> lstStdCRMDefault = null; ;
                    List<StandardCertSO> lstStdCert = null;
                    List<StandardSO> lstAssignedLocation = null;
                    List<NoteSO> lstNote = null;
                    foreach (string item in extendedItems)
                    {
                        switch (item)
                        {

                            case WCFConstants.StandardCert:
                                // The cases below run only for recognised items, and any
                                // recognised item added the key above, so the key exists whenever
                                // this lookup runs.
                                if (items[WCFConstants.StandardID] != null)
                                {
                                    lstStdCert = new StandardCertService().GetManyStandardCertByStandardID(items[WCFConstants.StandardID]);
                                }
                                if (lstStdCert != null && lstStdCert.Count > 0)
                                {
                                    foreach (StandardCertSO stdCertSO in lstStdCert)
                                    {
                                        // Certificates are matched back by StandardID; if several
                                        // exist for one standard, each assignment overwrites the
                                        // last, so the final certificate in the service's order is
                                        // the one kept.
                                        foreach (StandardSO stdSO in  lstStandardSO.Where(s => s.StandardID == stdCertSO.StandardID))
                                        {
                                            stdSO.StandardCertSO = stdCertSO;
                                        }
                                    }
                                }
                                break;
                            case WCFConstants.StandardCRMDefault:
                                if (items[WCFConstants.StandardID] != null)
                                {
                                    lstStdCRMDefault = new StandardCRMDefaultService().GetManyStandardCRMDefaultByStandardID(items[WCFConstants.StandardID]);
                                }
                                if (lstStdCRMDefault != null && lstStdCRMDefault.Count > 0)
                                {
                                    foreach (StandardCRMDefaultSO stdCRMDefaultSO in lstStdCRMDefault)
                                    {
                                        // Every CRM default is appended to each standard with the
                                        // same ID, so a standard ends up with all of its defaults
                                        // from the single batched call.
                                        foreach (StandardSO stdSO in lstStandardSO.Where(s => s.StandardID == stdCRMDefaultSO.StandardID))
                                        {
                                            if (stdSO.StandardCRMDefaultSOs == null)
                                            {
                                                stdSO.StandardCRMDefaultSOs = new List<StandardCRMDefaultSO>();
                                            }
                                            stdSO.StandardCRMDefaultSOs.Add(stdCRMDefaultSO);
                                        }
                                    }
                                }
                                break;

                            case WCFConstants.AssignedLocations:
                                if (items[WCFConstants.StandardID] != null)
                                {
                                    lstAssignedLocation = GetLocationsByStandardIDs(items[WCFConstants.StandardID]);
                                }
                                if (lstAssignedLocation != null && lstAssignedLocation.Count > 0)
                                {
                                    foreach (StandardSO assignedLocation in lstAssignedLocation)
                                    {
                                        foreach (StandardSO stdSO in lstStandardSO.Where(s => s.StandardID == assignedLocation.StandardID))
                                        {
                                            if (stdSO.AssignedLocations == null)
                                            {
                                                stdSO.AssignedLocations = new List<StandardSO>();
                                            }
                                            stdSO.AssignedLocations.Add(assignedLocation);
                                        }
                                    }
                                }
                                break;
                            case WCFConstants.Notes:

                                if (items[WCFConstants.StandardID] != null)
                                {
                                    // Each found ID is turned into its note key, e.g. IDs
                                    // ["3","9"] become ["Standard.3","Standard.9"], and all notes
                                    // are fetched in one call.
                                    var lstNoteIDs = items[WCFConstants.StandardID].Select(n => "Standard." + n);

                                    if (lstNoteIDs != null && lstNoteIDs.Count() > 0)
                                    {
                                        lstNote = new NoteService().GetManyNotesByField(lstNoteIDs.ToList(), "BelongsTo");
                                    }
                                }

                                if (lstNote != null && lstNote.Count > 0)
                                {
                                    foreach (NoteSO noteSO in lstNote)
                                    {
                                        // Notes are matched back by removing "Standard." from
                                        // BelongsTo and comparing the rest with the ID text, e.g.
                                        // "Standard.9" becomes "9" and matches StandardID 9.
                                        foreach (StandardSO stdSO in lstStandardSO.Where(s => s.StandardID.ToString() == noteSO.BelongsTo.Replace("Standard.", "")))
                                        {
                                            if (stdSO.NoteSOs == null)
                                            {
                                                stdSO.NoteSOs = new List<NoteSO>();
                                            }
                                            stdSO.NoteSOs.Add(noteSO);
                                        }


                                    }
                                }

                                break;
                        }
                    }
                }
                return lstStandardSO;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Runs the controller search, translates each hit, and when ID keys are requested collects
        /// each hit's StandardID text into the out dictionary for the caller's batched lookups.
        /// </summary>
        private List<StandardSO> StandardSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // The out dictionary is assigned first, so it is set before any return, as C#
                // requires of an out parameter.
                items = new Dictionary<string, List<string>>();
                bool includeIDs = false;

                if (IDsRequired != null)
                {
                    includeIDs = true;
                    foreach (string item in IDsRequired)
                    {
                        // Duplicate key names in IDsRequired are folded into one entry, each
                        // starting with an empty list.
                        if (!items.ContainsKey(item))
                        {
                            items.Add(item, new List<string>());
                        }
                    }
                }

                List<StandardSO> lstStandardSO = new List<StandardSO>();

                foreach (LIMS_DAL.BusinessEntities.Standard bEObj in new LIMS_DAL.BusinessLogic.StandardDataController().Search(parameter))
                {
                    StandardSO sOObj = new StandardSO();
                    TranslateBusinessEntityToServiceObject(bEObj, ref sOObj);

                    lstStandardSO.Add(sOObj);

                    if (includeIDs)
                    {
                        foreach (string item in IDsRequired)
                        {
                            // Only the WCFConstants.StandardID key is filled; any other requested
                            // key stays an empty list. For hits with IDs 3 and 9 it ends as
                            // ["3","9"].
                            if (item == WCFConstants.StandardID)
                            {
                                items[item].Add(sOObj.StandardID.ToString());
                            }
                        }
                    }
                }

                return lstStandardSO;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }



        /// <summary>
        /// Translates the settings rows to entities and sends them in a single batch to the
        /// controller's ProcessManyStandardSettingXML, returning the translated rows it hands back.
        /// </summary>
        public List<StandardSO> ProcessManyStandardSettingXML(List<StandardSO> items)
        {
            List<StandardSO> lst = new List<StandardSO>();
            try
            {
                List<LIMS_DAL.BusinessEntities.Standard> lstSO = new List<LIMS_DAL.BusinessEntities.Standard>();
                foreach (StandardSO item in items)
                {
                    LIMS_DAL.BusinessEntities.Standard objSO = new LIMS_DAL.BusinessEntities.Standard();
                    TranslateServiceObjectToBusinessEntity(item, ref objSO);

                    lstSO.Add(objSO);
                }
                // The returned list reflects whatever the controller yields, which need not line
                // up one-to-one with the input items.
                foreach (LIMS_DAL.BusinessEntities.Standard bEObj in new LIMS_DAL.BusinessLogic.StandardDataController().ProcessManyStandardSettingXML(lstSO))
                {
                    StandardSO sOObj = new StandardSO();
                    TranslateBusinessEntityToServiceObject(bEObj, ref sOObj);
                    lst.Add(sOObj);


                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lst;
        }


        /// <summary>
        /// Returns location rows as StandardSO objects; callers group them by each row's StandardID
        /// to attach them to the right standard.
        /// </summary>
        public List<StandardSO> GetLocationsByStandardIDs(List<string> standardIDList)
        {
            List<StandardSO> lst = new List<StandardSO>();
            try
            {
                foreach (LIMS_DAL.BusinessEntities.Standard bEObj in new LIMS_DAL.BusinessLogic.StandardDataController().GetLocationsByStandardIDs(standardIDList))
                {
                    StandardSO sOObj = new StandardSO();
                    TranslateBusinessEntityToServiceObject(bEObj, ref sOObj);

                    lst.Add(sOObj);

                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lst;
        }

        #region Private Methods

        /// <summary>
        /// Convert BusinessEntities to ServiceObject.
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.Standard _objBE, ref StandardSO _objSO)
        {
            // Copies each field onto the existing service object; because that object is never
            // replaced, callers may pass one already in use and see it updated.
            _objSO.RCount = _objBE.RCount;
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.StandardID = _objBE.StandardID;
            _objSO.StandardTypeID = _objBE.StandardTypeID;
            _objSO.StandardName = _objBE.StandardName;
            _objSO.StandardNumber = _objBE.StandardNumber;
            _objSO.Flags = _objBE.Flags;
            _objSO.ShortName = _objBE.ShortName;
            // LocationName is copied only in this direction; the reverse translator below does not
            // set it on the entity.
            _objSO.LocationName = _objBE.LocationName;
            _objSO.CertificateFilePath = _objBE.CertificateFilePath;
            _objSO.MoistHoursLimit = _objBE.MoistHoursLimit;
            _objSO.ActionRequired = _objBE.ActionRequired;
        }

        /// <summary>
        /// Convert ServiceObject to BusinessEntities.
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateServiceObjectToBusinessEntity(StandardSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.Standard _objBE)
        {


            // Copies the same fields as the translator above except LocationName, so a name change
            // on the service object is never sent to the controller.
            _objBE.RCount = _objSO.RCount;
            _objBE.Active = _objSO.Active;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.StandardID = _objSO.StandardID;
            _objBE.StandardTypeID = _objSO.StandardTypeID;
            _objBE.StandardName = _objSO.StandardName;
            _objBE.StandardNumber = _objSO.StandardNumber;
            _objBE.Flags = _objSO.Flags;
            _objBE.ShortName = _objSO.ShortName;
            _objBE.CertificateFilePath = _objSO.CertificateFilePath;
            _objBE.MoistHoursLimit = _objSO.MoistHoursLimit;
            _objBE.ActionRequired = _objSO.ActionRequired;
        }

        #endregion
    }
}
