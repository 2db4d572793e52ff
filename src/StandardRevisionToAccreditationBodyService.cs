/*
 * Converts records that pair a scheme-to-standard-revision with an accreditation body between
 * service objects and data-layer business entities, and hands each read, insert, update, delete,
 * search and XML batch request to a new StandardRevisionToAccreditationBodyDataController.
 * Incoming service objects pass through the SO-to-entity translator before they reach the
 * controller. Entities the controller returns pass back through the entity-to-SO translator, and
 * both translators copy the same thirteen properties. The class keeps no fields, so calls share no
 * state and need no particular order. Every public method logs any exception with BVLogger and
 * then rethrows it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Each method builds its own data controller and keeps nothing afterwards, so an instance can
    /// be created per call or reused without carrying anything between calls.
    /// </summary>
    public class StandardRevisionToAccreditationBodyService
    {
        /// <summary>
        /// Get One StandardRevisionToAccreditationBody
        /// </summary>
        public StandardRevisionToAccreditationBodySO GetStandardRevisionToAccreditationBodyByStandardRevisionToAccreditationBodyID(int id)
        {
            // This is created before the try, so if GetOne returns null the translator skips
            // copying and the caller gets a service object with default values rather than null.
            var objSO = new StandardRevisionToAccreditationBodySO();

            try
            {
                var StandardRevisionToAccreditationBodyDataController = new StandardRevisionToAccreditationBodyDataController();

                var objBE = StandardRevisionToAccreditationBodyDataController.GetOne(id);

                TranslateStandardRevisionToAccreditationBodyBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception objEx)
            {
                // The bare throw rethrows the original exception with its stack trace, so callers
                // still see the data-layer error after it has been logged here.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardRevisionToAccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", objEx);
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// Get Many of StandardRevisionToAccreditationBody
        /// </summary>
        public List<StandardRevisionToAccreditationBodySO> GetManyStandardRevisionToAccreditationBody(List<int> id)
        {
            // One service object is added for each entity GetMany returns, in the same order, so
            // the result's length comes from the controller and not from the number of ids passed
            // in.
            List<StandardRevisionToAccreditationBodySO> objSOList = new List<StandardRevisionToAccreditationBodySO>();

            try
            {
                var StandardRevisionToAccreditationBodyDataController = new StandardRevisionToAccreditationBodyDataController();

                List<StandardRevisionToAccreditationBody> objBEList = StandardRevisionToAccreditationBodyDataController.GetMany(id);

                foreach (StandardRevisionToAccreditationBody objBE in objBEList)
                {
                    // A fresh service object is needed on each pass because the translator fills
                    // in whatever instance it is given; reusing one would make every list entry
                    // the same object.
                    var objSO = new StandardRevisionToAccreditationBodySO();

                    TranslateStandardRevisionToAccreditationBodyBusinessEntityToServiceObject(objBE, ref objSO);

                    objSOList.Add(objSO);
                }
            }
            catch (Exception objEx)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardRevisionToAccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", objEx);
                throw;
            }

            return objSOList;
        }

        /// <summary>
        /// Get All StandardRevisionToAccreditationBody
        /// </summary>
        public List<StandardRevisionToAccreditationBodySO> GetAllStandardRevisionToAccreditationBody()
        {
            // If GetAll returns an empty list, the caller gets an empty list; a null result would
            // throw in the foreach and be logged and rethrown.
            List<StandardRevisionToAccreditationBodySO> objSOList = new List<StandardRevisionToAccreditationBodySO>();
            try
            {
                var StandardRevisionToAccreditationBodyDataController = new StandardRevisionToAccreditationBodyDataController();
                List<StandardRevisionToAccreditationBody> objBEList = StandardRevisionToAccreditationBodyDataController.GetAll();
                foreach (StandardRevisionToAccreditationBody objBE in objBEList)
                {
                    var objSO = new StandardRevisionToAccreditationBodySO();

                    TranslateStandardRevisionToAccreditationBodyBusinessEntityToServiceObject(objBE, ref objSO);

                    objSOList.Add(objSO);
                }
            }
            catch (Exception objEx)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardRevisionToAccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", objEx);
                throw;
            }

            return objSOList;
        }

        /// <summary>
        /// Insert StandardRevisionToAccreditationBody
        /// </summary>
        public StandardRevisionToAccreditationBodySO InsertStandardRevisionToAccreditationBody(StandardRevisionToAccreditationBodySO StandardRevisionToAccreditationBody)
        {
            try
            {
                // The caller's object is copied property by property into a new entity, so the
                // controller works on that entity and not on the object the caller holds.
                var objBE = new StandardRevisionToAccreditationBody();


                TranslateStandardRevisionToAccreditationBodyServiceObjectToBusinessEntity(StandardRevisionToAccreditationBody, ref objBE);


                var StandardRevisionToAccreditationBodyDataController = new StandardRevisionToAccreditationBodyDataController();


                var resBE = StandardRevisionToAccreditationBodyDataController.InsertOne(objBE);


                // Only the two creation audit fields and the generated key are copied back from
                // resBE onto the caller's own object, and no other property of resBE reaches the
                // caller. The same instance that was passed in is then returned.
                StandardRevisionToAccreditationBody.CreatedBy = resBE.CreatedBy;
                StandardRevisionToAccreditationBody.CreatedOn = resBE.CreatedOn;


                StandardRevisionToAccreditationBody.StandardRevisionToAccreditationBodyID = resBE.StandardRevisionToAccreditationBodyID;

            }
            catch (Exception objEx)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardRevisionToAccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", objEx);
                throw;
            }

            return StandardRevisionToAccreditationBody;
        }

        /// <summary>
        /// Unlike the single insert, this builds new service objects from the controller's result
        /// list instead of updating the caller's objects, so every returned property reflects what
        /// InsertMany handed back.
        /// </summary>
        public List<StandardRevisionToAccreditationBodySO> InsertManyStandardRevisionToAccreditationBody(List<StandardRevisionToAccreditationBodySO> StandardRevisionToAccreditationBody)
        {
            List<StandardRevisionToAccreditationBodySO> objSOList = new List<StandardRevisionToAccreditationBodySO>();

            try
            {
                List<StandardRevisionToAccreditationBody> objBEList = new List<StandardRevisionToAccreditationBody>();

                // A null entry is not rejected: the translator skips it, and a default entity is
                // still added to the batch.
                foreach (StandardRevisionToAccreditationBodySO objSO in StandardRevisionToAccreditationBody)
                {

                    var objBE = new StandardRevisionToAccreditationBody();

                    TranslateStandardRevisionToAccreditationBodyServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }


                var StandardRevisionToAccreditationBodyDataController = new
                StandardRevisionToAccreditationBodyDataController();


                List<StandardRevisionToAccreditationBody> resBEList =
                StandardRevisionToAccreditationBodyDataController.InsertMany(objBEList);

                // The count and order of the returned list follow resBEList, not the input list.
                foreach (StandardRevisionToAccreditationBody objBE in resBEList)
                {
                    var objSO = new StandardRevisionToAccreditationBodySO();

                    TranslateStandardRevisionToAccreditationBodyBusinessEntityToServiceObject(objBE, ref objSO);

                    objSOList.Add(objSO);
                }
            }
            catch (Exception objEx)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardRevisionToAccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", objEx);
                throw;
            }

            return objSOList;
        }

        /// <summary>
        /// This returns nothing, so any values the update sets on objBE stay with that local entity
        /// and are not reported back to the caller.
        /// </summary>
        public void UpdateStandardRevisionToAccreditationBody(StandardRevisionToAccreditationBodySO StandardRevisionToAccreditationBody)
        {
            try
            {
                var objBE = new StandardRevisionToAccreditationBody();
                TranslateStandardRevisionToAccreditationBodyServiceObjectToBusinessEntity(StandardRevisionToAccreditationBody, ref objBE);

                var StandardRevisionToAccreditationBodyDataController = new

                StandardRevisionToAccreditationBodyDataController();

                StandardRevisionToAccreditationBodyDataController.UpdateOne(objBE);
            }
            catch (Exception objEx)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardRevisionToAccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", objEx);
                throw;
            }
        }

        /// <summary>
        /// All items are translated first and then sent to UpdateMany in one call; an empty input
        /// list still reaches the controller as an empty batch.
        /// </summary>
        public void UpdateManyStandardRevisionToAccreditationBody(List<StandardRevisionToAccreditationBodySO> StandardRevisionToAccreditationBody)
        {
            try
            {
                List<StandardRevisionToAccreditationBody> objBEList = new List<StandardRevisionToAccreditationBody>();

                foreach (StandardRevisionToAccreditationBodySO objSO in StandardRevisionToAccreditationBody)
                {

                    var objBE = new StandardRevisionToAccreditationBody();

                    TranslateStandardRevisionToAccreditationBodyServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }


                var StandardRevisionToAccreditationBodyDataController = new
                StandardRevisionToAccreditationBodyDataController();

                StandardRevisionToAccreditationBodyDataController.UpdateMany(objBEList);
            }
            catch (Exception objEx)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardRevisionToAccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", objEx);
                throw;
            }
        }

        /// <summary>
        /// This overload replaces a set instead of updating rows in place: it deletes every row
        /// matching schemeToStandardRevisionID and divisionId, then inserts the given items as new
        /// rows. The two ids drive only the delete, and the items' own SchemeToStandardRevisionID
        /// and DivisionID are not checked against them. An empty list therefore just clears the
        /// matching set.
        /// </summary>
        public void UpdateManyStandardRevisionToAccreditationBody(int schemeToStandardRevisionID, short? divisionId, List<StandardRevisionToAccreditationBodySO> StandardRevisionToAccreditationBody)
        {
            try
            {
                List<StandardRevisionToAccreditationBody> objBEList = new List<StandardRevisionToAccreditationBody>();

                foreach (StandardRevisionToAccreditationBodySO objSO in StandardRevisionToAccreditationBody)
                {

                    var objBE = new StandardRevisionToAccreditationBody();

                    TranslateStandardRevisionToAccreditationBodyServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }

                StandardRevisionToAccreditationBodyDataController StandardRevisionToAccreditationBodyDataController = new
                StandardRevisionToAccreditationBodyDataController();

                // The delete has to run before InsertMany, or new rows carrying the same ids would
                // be removed along with the old ones. Nothing in this method undoes the delete if
                // InsertMany then throws.
                StandardRevisionToAccreditationBodyDataController.DeleteBySchemeToStandardRevisionIDAndDivision(schemeToStandardRevisionID, divisionId);

                // The entities InsertMany returns are discarded, so keys generated for the new
                // rows never reach the caller.
                StandardRevisionToAccreditationBodyDataController.InsertMany(objBEList);
            }
            catch (Exception objEx)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardRevisionToAccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", objEx);
                throw;
            }
        }

        /// <summary>
        /// The whole service object is translated, not just its key, and the resulting entity is
        /// what DeleteOne receives.
        /// </summary>
        public void DeleteStandardRevisionToAccreditationBody(StandardRevisionToAccreditationBodySO StandardRevisionToAccreditationBody)
        {
            try
            {
                var objBE = new StandardRevisionToAccreditationBody();
                TranslateStandardRevisionToAccreditationBodyServiceObjectToBusinessEntity(StandardRevisionToAccreditationBody, ref objBE);

                var StandardRevisionToAccreditationBodyDataController = new StandardRevisionToAccreditationBodyDataController();
                StandardRevisionToAccreditationBodyDataController.DeleteOne(objBE);
            }
            catch (Exception objEx)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardRevisionToAccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", objEx);
                throw;
            }
        }

        /// <summary>
        /// Every item is translated and then sent to the controller in a single DeleteMany call; a
        /// null item becomes a default entity in that batch.
        /// </summary>
        public void DeleteManyStandardRevisionToAccreditationBody(List<StandardRevisionToAccreditationBodySO> StandardRevisionToAccreditationBody)
        {
            try
            {
                List<StandardRevisionToAccreditationBody> objBEList = new List<StandardRevisionToAccreditationBody>();

                foreach (StandardRevisionToAccreditationBodySO objSO in StandardRevisionToAccreditationBody)
                {

                    var objBE = new StandardRevisionToAccreditationBody();

                    TranslateStandardRevisionToAccreditationBodyServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }


                var StandardRevisionToAccreditationBodyDataController = new
                StandardRevisionToAccreditationBodyDataController();

                StandardRevisionToAccreditationBodyDataController.DeleteMany(objBEList);
            }
            catch (Exception objEx)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardRevisionToAccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", objEx);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller unchanged, and this method only converts the
        /// matching entities. Returning from inside the try still leaves any exception from Search
        /// or from the loop to the catch below.
        /// </summary>
        public List<StandardRevisionToAccreditationBodySO> StandardRevisionToAccreditationBodySearch(WCFSearchParameter parameter)
        {
            try
            {
                List<StandardRevisionToAccreditationBodySO> objSOList = new List<StandardRevisionToAccreditationBodySO>();

                StandardRevisionToAccreditationBodyDataController StandardRevisionToAccreditationBodyDataController = new
                StandardRevisionToAccreditationBodyDataController();
                List<StandardRevisionToAccreditationBody> objBEList = StandardRevisionToAccreditationBodyDataController.Search(parameter);


                foreach (StandardRevisionToAccreditationBody objBE in objBEList)
                {
                    var objSO = new StandardRevisionToAccreditationBodySO();

                    TranslateStandardRevisionToAccreditationBodyBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
                return objSOList;

            }
            catch (Exception objEx)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardRevisionToAccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", objEx);
                throw;
            }
        }

        /// <summary>
        /// The translated batch goes to the controller's XML processing call, and whatever entities
        /// that call returns become new service objects. As with InsertMany, the count and order of
        /// the output follow the controller's result and not the input.
        /// </summary>
        public List<StandardRevisionToAccreditationBodySO> ProcessManyStandardRevisionToAccreditationBodyXML(List<StandardRevisionToAccreditationBodySO> items)
        {
            List<StandardRevisionToAccreditationBodySO> objSOList = new List<StandardRevisionToAccreditationBodySO>();

            try
            {
                List<StandardRevisionToAccreditationBody> objBEList = new List<StandardRevisionToAccreditationBody>();

                foreach (StandardRevisionToAccreditationBodySO objSO in items)
                {
                    var objBE = new StandardRevisionToAccreditationBody();
                    TranslateStandardRevisionToAccreditationBodyServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);

                }

                // The controller is created inline and used for this one call only; the foreach
                // walks its returned list directly.
                foreach (StandardRevisionToAccreditationBody objBE in new StandardRevisionToAccreditationBodyDataController().ProcessManyStandardRevisionToAccreditationBodyXML(objBEList))
                {
                    var objSO = new StandardRevisionToAccreditationBodySO();

                    TranslateStandardRevisionToAccreditationBodyBusinessEntityToServiceObject(objBE, ref objSO);

                    objSOList.Add(objSO);
                }

            }
            catch (Exception objEx)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", objEx);
                throw;
            }

            return objSOList;
        }

        /// <summary>
        /// Translation for StandardRevisionToAccreditationBody Business Entity to ServiceObject
        /// </summary>
        private void TranslateStandardRevisionToAccreditationBodyBusinessEntityToServiceObject(StandardRevisionToAccreditationBody _objBE, ref StandardRevisionToAccreditationBodySO _objSO)
        {
            // Both arguments must be non-null for anything to be copied; if either is null the
            // method returns quietly and the target keeps the values it already had. The ref
            // parameter is never reassigned, so the caller's variable still refers to the object
            // it passed.
            if (_objBE != null && _objSO != null)
            {
                // These are the same thirteen properties, in the same order, as the reverse
                // translator below. A property added to the entity or service object must be added
                // to both methods, or it will be lost on one leg of a round trip.
                _objSO.RCount = _objBE.RCount;
                _objSO.StandardRevisionToAccreditationBodyID = _objBE.StandardRevisionToAccreditationBodyID;
                _objSO.SchemeToStandardRevisionID = _objBE.SchemeToStandardRevisionID;
                _objSO.AccreditationBodyID = _objBE.AccreditationBodyID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.MinReportThreshold = _objBE.MinReportThreshold;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }

        }

        /// <summary>
        /// Translation for StandardRevisionToAccreditationBody ServiceObject to Business Entity
        /// </summary>
        private void TranslateStandardRevisionToAccreditationBodyServiceObjectToBusinessEntity(StandardRevisionToAccreditationBodySO _objSO, ref StandardRevisionToAccreditationBody _objBE)
        {
            // The null check mirrors the method above, so a null service object still leaves the
            // caller with a default entity and not a null one.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.StandardRevisionToAccreditationBodyID = _objSO.StandardRevisionToAccreditationBodyID;
                _objBE.SchemeToStandardRevisionID = _objSO.SchemeToStandardRevisionID;
                _objBE.AccreditationBodyID = _objSO.AccreditationBodyID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.MinReportThreshold = _objSO.MinReportThreshold;
                _objBE.Flags = _objSO.Flags;
                // Audit fields are taken from the caller's object too, so whatever CreatedOn and
                // CreatedBy the client sends are passed to the data controller on insert, update
                // and delete.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

    }
}
