/*
 * Exposes lab section records to service callers by converting between the data layer's LabSection
 * entity and the LabSectionSO service object. Each public method creates its own
 * LabSectionsDataController and calls one of its get, insert, update, delete or search operations.
 * Results and inputs are mapped field by field through the two private static translators at the
 * end of the class. No state is kept between calls, so the methods can be called in any order.
 * Every method wraps its work in a try block that logs the exception through BVLogger and then
 * rethrows it, so callers still see the original failure.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
namespace BraveNor.LIMS.ServicesLibrary
{
    public class LabSectionService
    {
        /// <summary>
        /// Gets the lab sectionSO by ID.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public LabSectionSO GetLabSectionByID(int id)
        {
            // The SO is created before the try so the translator has a target to fill. If the
            // lookup throws, the rethrow means this empty instance never reaches the caller.
            LabSectionSO labSectionSO = new LabSectionSO();
            try
            {
                // A new controller is made per call and dropped when the method ends, so nothing
                // is shared between requests.
                LabSectionsDataController labSectionsDataController = new LabSectionsDataController();
                LabSection labSection = labSectionsDataController.GetOne(id);
                // The translator copies the twelve mapped fields from the entity onto
                // labSectionSO. The ref modifier is not used to swap the object, so the instance
                // created above is the one returned.
                TranslateLabsectionBOToSO(ref labSection, ref labSectionSO);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                // A bare throw rethrows the caught exception with its original stack trace, so
                // logging here adds a record without hiding where the failure began.
                throw;
            }
            return labSectionSO;
        }

        /// <summary>
        /// Gets the lab sectionSO by departmentI d andby locationI d.
        /// </summary>
        /// <param name="departmentID">The department identifier.</param>
        /// <param name="locationID">The location identifier.</param>
        /// <returns></returns>
        public LabSectionSO GetLabSectionByDepartmentIDAndByLocationID(int departmentID, int locationID)
        {
            LabSectionSO labSectionSO = new LabSectionSO();
            try
            {
                LabSectionsDataController labSectionsDataController = new LabSectionsDataController();
                // The lookup uses the department and location pair, so the result is a single
                // object rather than a list. How a missing or repeated pair is handled is decided
                // by the data controller.
                LabSection labSection = labSectionsDataController.GetLabSectionByDepartmentIDAndByLocationID(departmentID, locationID);
                TranslateLabsectionBOToSO(ref labSection, ref labSectionSO);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return labSectionSO;
        }

        /// <summary>
        /// Gets the many lab section.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public List<LabSectionSO> GetManyLabSection(List<int> id)
        {
            List<LabSectionSO> labSectionList = new List<LabSectionSO>();
            try
            {
                LabSectionsDataController labSectionsDataController = new LabSectionsDataController();
                // The ids go to the controller as one list, so the number and order of returned
                // items are whatever GetMany yields. An empty result gives an empty list.
                foreach (LabSection labSectionItem in labSectionsDataController.GetMany(id))
                {
                    // A foreach iteration variable is read-only and cannot be passed by ref, so it
                    // is copied into a local before translation. The same pattern appears in every
                    // loop below that calls a translator.
                    LabSection labSectionBO = labSectionItem;
                    // A fresh SO per entity keeps each list entry a separate object.
                    LabSectionSO labSectionSO = new LabSectionSO();
                    TranslateLabsectionBOToSO(ref labSectionBO, ref labSectionSO);
                    labSectionList.Add(labSectionSO);
                }
                return labSectionList;
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Gets all lab section.
        /// </summary>
        /// <returns></returns>
        public List<LabSectionSO> GetAllLabSection()
        {
            List<LabSectionSO> labSectionList = new List<LabSectionSO>();
            try
            {
                LabSectionsDataController labSectionsDataController = new LabSectionsDataController();
                // The mapping is the same as in GetManyLabSection, but over every row the
                // controller returns. No filtering is done here on Active or any other field.
                foreach (LabSection labSectionItem in labSectionsDataController.GetAll())
                {
                    LabSection labSectionBO = labSectionItem;
                    LabSectionSO labSectionSO = new LabSectionSO();
                    TranslateLabsectionBOToSO(ref labSectionBO, ref labSectionSO);
                    labSectionList.Add(labSectionSO);
                }
                return labSectionList;
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Inserts the lab section.
        /// </summary>
        /// <param name="labSectionSO">The lab sectionSO.</param>
        /// <returns></returns>
        public LabSectionSO InsertLabSection(LabSectionSO labSectionSO)
        {
            try
            {
                LabSection LabSectionBO = new LabSection();
                // A null argument skips the insert entirely, and the method returns null without
                // calling the controller.
                if (labSectionSO != null)
                {
                    TranslateLabsectionSOToBO(ref labSectionSO, ref LabSectionBO);
                    LabSectionsDataController LabSectionDataController = new LabSectionsDataController();
                    // InsertOne's return value replaces the local entity, so values it fills in,
                    // such as the new ID and creation audit fields, can be read below.
                    LabSectionBO = LabSectionDataController.InsertOne(LabSectionBO);
                    // Only CreatedBy, CreatedOn and LabSectionID are written back onto the
                    // caller's object, which is changed in place and returned as the same
                    // instance. Its other fields keep the values the caller sent.
                    labSectionSO.CreatedBy = LabSectionBO.CreatedBy;
                    labSectionSO.CreatedOn = LabSectionBO.CreatedOn;
                    labSectionSO.LabSectionID = LabSectionBO.LabSectionID;
                }
                return labSectionSO;
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Inserts the many lab section.
        /// </summary>
        /// <param name="labSections">The lab sections.</param>
        /// <returns></returns>
        public List<LabSectionSO> InsertManyLabSection(List<LabSectionSO> labSections)
        {
            // The result list is declared outside the try so it can be returned after the block
            // completes.
            List<LabSectionSO> labSectionList = new List<LabSectionSO>();
            try
            {
                List<LabSection> labSectionBOList = new List<LabSection>();
                // A null list makes this foreach throw, and a null element makes the translator
                // throw. Either is logged and rethrown before InsertMany is called, so nothing is
                // inserted.
                foreach (LabSectionSO labSectionItem in labSections)
                {
                    LabSectionSO labSectionSO = labSectionItem;
                    LabSection LabSectionBO = new LabSection();
                    TranslateLabsectionSOToBO(ref labSectionSO, ref LabSectionBO);
                    labSectionBOList.Add(LabSectionBO);
                }

                LabSectionsDataController LabSectionDataController = new LabSectionsDataController();
                // Unlike InsertLabSection, the results here are new SO objects built from what
                // InsertMany returns. The caller's input objects are not updated, and the returned
                // list follows the controller's order.
                foreach (LabSection labSectionItem in LabSectionDataController.InsertMany(labSectionBOList))
                {
                    LabSection labSectionBO = labSectionItem;
                    LabSectionSO labSectionSO = new LabSectionSO();
                    TranslateLabsectionBOToSO(ref labSectionBO, ref labSectionSO);
                    labSectionList.Add(labSectionSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exception);

                throw;
            }
            return labSectionList;
        }

        /// <summary>
        /// Updates the lab section.
        /// </summary>
        /// <param name="labSectionSO">The lab section so.</param>
        public void UpdateLabSection(LabSectionSO labSectionSO)
        {
            try
            {
                LabSection labSectionBO = new LabSection();
                // Null input is ignored, so the call returns without error and without an update.
                if (labSectionSO != null)
                {
                    // All twelve fields, including CreatedBy and CreatedOn, are copied from the
                    // SO. The entity handed to UpdateOne therefore carries whatever audit values
                    // the caller supplied.
                    TranslateLabsectionSOToBO(ref labSectionSO, ref labSectionBO);

                    LabSectionsDataController labSectionDataController = new LabSectionsDataController();
                    labSectionDataController.UpdateOne(labSectionBO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Updates the many lab section.
        /// </summary>
        /// <param name="labSections">The lab sections.</param>
        public void UpdateManyLabSection(List<LabSectionSO> labSections)
        {
            try
            {
                List<LabSection> labSectionBOList = new List<LabSection>();
                // Every SO is translated before the batch is sent in one UpdateMany call. A
                // failure while translating stops the whole batch before any update is attempted.
                foreach (LabSectionSO labSectionItem in labSections)
                {
                    LabSectionSO labSectionSO = labSectionItem;
                    LabSection LabSectionBO = new LabSection();
                    TranslateLabsectionSOToBO(ref labSectionSO, ref LabSectionBO);
                    labSectionBOList.Add(LabSectionBO);
                }

                LabSectionsDataController LabSectionDataController = new LabSectionsDataController();
                LabSectionDataController.UpdateMany(labSectionBOList);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Deletes the lab section.
        /// </summary>
        /// <param name="labSectionSO">The lab sectionSO.</param>
        public void DeleteLabSection(LabSectionSO labSectionSO)
        {
            try
            {
                LabSection labSectionBO = new LabSection();
                // As with the update, a null argument returns silently without a delete.
                if (labSectionSO != null)
                {
                    // The whole record is translated even for a delete. Which fields DeleteOne
                    // uses to pick the row is decided in the data controller.
                    TranslateLabsectionSOToBO(ref labSectionSO, ref labSectionBO);

                    LabSectionsDataController labSectionDataController = new LabSectionsDataController();
                    labSectionDataController.DeleteOne(labSectionBO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Deletes the many lab section.
        /// </summary>
        /// <param name="labSectionSOList">The lab sectionSO list.</param>
        public void DeleteManyLabSection(List<LabSectionSO> labSectionSOList)
        {
            try
            {
                List<LabSection> LabSectionBOList = new List<LabSection>();
                // The list is fully translated before DeleteMany runs. A null list or null element
                // therefore throws before anything is deleted.
                foreach (LabSectionSO labSectionItem in labSectionSOList)
                {
                    LabSectionSO labSectionSO = labSectionItem;
                    LabSection LabSectionBO = new LabSection();
                    TranslateLabsectionSOToBO(ref labSectionSO, ref LabSectionBO);
                    LabSectionBOList.Add(LabSectionBO);
                }

                LabSectionsDataController LabSectionDataController = new LabSectionsDataController();
                LabSectionDataController.DeleteMany(LabSectionBOList);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Labs the section search.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        public List<LabSectionSO> LabSectionSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<LabSectionSO> labSectionList = new List<LabSectionSO>();
                LabSectionsDataController LabSectionDataController = new LabSectionsDataController();
                // The search parameter is passed to the controller unchanged, and any filtering
                // happens there. This method only maps the matches, in the order they are
                // returned.
                foreach (LabSection labSectionItem in LabSectionDataController.Search(parameter))
                {
                    LabSection labSectionBO = labSectionItem;
                    LabSectionSO labSectionSO = new LabSectionSO();
                    TranslateLabsectionBOToSO(ref labSectionBO, ref labSectionSO);
                    labSectionList.Add(labSectionSO);
                }
                return labSectionList;
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Translates the lab section bo to so.
        /// </summary>
        /// <param name="labSection">The lab section.</param>
        /// <param name="labSectionSO">The lab sectionSO.</param>
        private static void TranslateLabsectionBOToSO(ref LabSection labSection, ref LabSectionSO labSectionSO)
        {
            // The twelve shared fields are copied one to one, with no conversion or defaulting. A
            // property added to both types must be added here and in TranslateLabsectionSOToBO, or
            // it is silently dropped in that direction.
            labSectionSO.RCount = labSection.RCount;
            labSectionSO.Active = labSection.Active;
            labSectionSO.CreatedBy = labSection.CreatedBy;
            labSectionSO.CreatedOn = labSection.CreatedOn;
            labSectionSO.LastUpdatedBy = labSection.LastUpdatedBy;
            labSectionSO.LastUpdatedOn = labSection.LastUpdatedOn;
            labSectionSO.LocationID = labSection.LocationID;
            labSectionSO.DefaultPrinterID = labSection.DefaultPrinterID;
            labSectionSO.DepartmentID = labSection.DepartmentID;
            labSectionSO.LabSectionID = labSection.LabSectionID;
            labSectionSO.LabSectionName = labSection.LabSectionName;
            labSectionSO.LabSectionCode = labSection.LabSectionCode;
        }

        /// <summary>
        /// Translates the lab section so to bo.
        /// </summary>
        /// <param name="labSectionSO">The lab sectionSO.</param>
        /// <param name="labSection">The lab section.</param>
        private static void TranslateLabsectionSOToBO(ref LabSectionSO labSectionSO, ref LabSection labSection)
        {
            // This mirrors TranslateLabsectionBOToSO. Keep the two field lists in step so that a
            // round trip from entity to SO and back preserves every value.
            labSection.RCount = labSectionSO.RCount;
            labSection.Active = labSectionSO.Active;
            labSection.CreatedBy = labSectionSO.CreatedBy;
            labSection.CreatedOn = labSectionSO.CreatedOn;
            labSection.LastUpdatedBy = labSectionSO.LastUpdatedBy;
            labSection.LastUpdatedOn = labSectionSO.LastUpdatedOn;
            labSection.LocationID = labSectionSO.LocationID;
            labSection.DefaultPrinterID = labSectionSO.DefaultPrinterID;
            labSection.DepartmentID = labSectionSO.DepartmentID;
            labSection.LabSectionID = labSectionSO.LabSectionID;
            labSection.LabSectionName = labSectionSO.LabSectionName;
            labSection.LabSectionCode = labSectionSO.LabSectionCode;
        }

    }
}
