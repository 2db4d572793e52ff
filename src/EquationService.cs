/*
 * Converts between the EquationSO objects callers use and the Equation entities handled by
 * EquationDataController, for single and batch reads, inserts, updates, deletes and searches. Each
 * method creates its own EquationDataController and copies fields by hand, with no shared mapping
 * helper, so the set of copied fields differs from method to method. Writes copy the incoming
 * object into a new Equation before the controller call; reads build one new EquationSO per
 * returned entity. Every method except EquationSearch logs failures through BVLogger.LogException,
 * and all of them rethrow with throw; so the original exception reaches the caller.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Keeps no fields, so methods can be called in any order and on any instance without affecting
    /// one another.
    /// </summary>
    public class EquationService
    {

        #region GET
        /// <summary>
        /// Always returns a new EquationSO. If GetOne finds nothing, the object comes back unfilled
        /// rather than null. RCount is not among the fields copied here, unlike in the list
        /// methods.
        /// </summary>
        public EquationSO GetEquationByID(int id)
        {
            EquationSO objSO = new EquationSO();
            try
            {
                EquationDataController DC = new EquationDataController();
                
                // GetOne is the only lookup, so an id with no row leaves every field of objSO at
                // its default value.
                Equation obj = DC.GetOne(id);
                if (obj != null)
                {
                    objSO.Active = obj.Active;
                    objSO.CreatedBy = obj.CreatedBy;
                    objSO.CreatedOn = obj.CreatedOn;
                    objSO.LastUpdatedBy = obj.LastUpdatedBy;
                    objSO.LastUpdatedOn = obj.LastUpdatedOn;
                    objSO.EquationID = obj.EquationID;
                    objSO.EquationTypeID = obj.EquationTypeID;
                    objSO.ElementID = obj.ElementID;
                    objSO.Flags = obj.Flags;
                    objSO.LocationID = obj.LocationID;
                    objSO.EquationData = obj.EquationData;
                    objSO.EquationDescription = obj.EquationDescription;
                    objSO.EquationPrefix = obj.EquationPrefix;
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EquationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }

            // The return sits outside the try, so it runs only when no exception escaped the block
            // above.
            return objSO;
        }
        /// <summary>
        /// Passes the ID list straight to GetMany and maps each entity it returns, including
        /// RCount. The result follows the controller's order and count, so the controller decides
        /// how missing or repeated IDs are handled.
        /// </summary>
        public List<EquationSO> GetManyEquations(List<int> id)
        {
            List<EquationSO> lstReport = new List<EquationSO>();
            try
            {
                EquationDataController DC = new EquationDataController();


                // GetMany is called once, when the loop starts, not on every iteration.
                foreach (var reportITem in DC.GetMany(id))
                {
                    EquationSO objSO = new EquationSO();
                    objSO.RCount = reportITem.RCount;
                    objSO.Active = reportITem.Active;
                    objSO.CreatedBy = reportITem.CreatedBy;
                    objSO.CreatedOn = reportITem.CreatedOn;
                    objSO.LastUpdatedBy = reportITem.LastUpdatedBy;
                    objSO.LastUpdatedOn = reportITem.LastUpdatedOn;
                    objSO.EquationID = reportITem.EquationID;
                    objSO.EquationTypeID = reportITem.EquationTypeID;
                    objSO.ElementID = reportITem.ElementID;
                    objSO.Flags = reportITem.Flags;
                    objSO.LocationID = reportITem.LocationID;
                    objSO.EquationData = reportITem.EquationData;
                    objSO.EquationDescription = reportITem.EquationDescription;
                    objSO.EquationPrefix = reportITem.EquationPrefix;
                   

                    lstReport.Add(objSO);
                }



            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EquationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }

            return lstReport;
        }
        /// <summary>
        /// Maps every entity from GetAll, including RCount, in the same way as GetManyEquations. An
        /// empty source gives an empty list.
        /// </summary>
        public List<EquationSO> GetAllEquation()
        {
            // Created before the try, so after a normal run the method always returns a list,
            // possibly empty, and never null.
            List<EquationSO> lstReport = new List<EquationSO>();
            try
            {
                EquationDataController DC = new EquationDataController();
                foreach (var reportITem in DC.GetAll())
                {
                    EquationSO objSO = new EquationSO();
                    objSO.RCount = reportITem.RCount;
                    objSO.Active = reportITem.Active;
                    objSO.CreatedBy = reportITem.CreatedBy;
                    objSO.CreatedOn = reportITem.CreatedOn;
                    objSO.LastUpdatedBy = reportITem.LastUpdatedBy;
                    objSO.LastUpdatedOn = reportITem.LastUpdatedOn;
                    objSO.EquationID = reportITem.EquationID;
                    objSO.EquationTypeID = reportITem.EquationTypeID;
                    objSO.ElementID = reportITem.ElementID;
                    objSO.Flags = reportITem.Flags;
                    objSO.LocationID = reportITem.LocationID;
                    objSO.EquationData = reportITem.EquationData;
                    objSO.EquationDescription = reportITem.EquationDescription;
                    objSO.EquationPrefix = reportITem.EquationPrefix;


                    lstReport.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EquationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }

            return lstReport;
        }
        #endregion

        #region SET
        /// <summary>
        /// Copies the input into a new Equation and inserts it. Only Active, CreatedBy, CreatedOn
        /// and EquationID are then written back from the stored row onto the same object the method
        /// returns. A null equation throws NullReferenceException at the first field read, which is
        /// logged and rethrown.
        /// </summary>
        public EquationSO InsertEquation(EquationSO equation)
        {
            try
            {
                EquationDataController DC = new EquationDataController();
                Equation objBUS = new Equation();

                objBUS.Active = equation.Active;
                objBUS.CreatedBy = equation.CreatedBy;
                objBUS.CreatedOn = equation.CreatedOn;
                objBUS.LastUpdatedBy = equation.LastUpdatedBy;
                objBUS.LastUpdatedOn = equation.LastUpdatedOn;
                // The caller's EquationID is sent as given; the value the caller ends up with
                // comes back from InsertOne below.
                objBUS.EquationID = equation.EquationID;
                objBUS.EquationTypeID = equation.EquationTypeID;
                objBUS.ElementID = equation.ElementID;
                objBUS.Flags = equation.Flags;
                objBUS.LocationID = equation.LocationID;
                objBUS.EquationData = equation.EquationData;
                objBUS.EquationDescription = equation.EquationDescription;
                objBUS.EquationPrefix = equation.EquationPrefix;


                // The result is read without a null check, so a null from InsertOne raises
                // NullReferenceException, which is logged and rethrown.
                Equation obj = DC.InsertOne(objBUS);
              
                // LastUpdatedBy, LastUpdatedOn and the remaining fields keep the caller's values,
                // even if the data layer stored something else.
                equation.Active = obj.Active;
                equation.CreatedBy = obj.CreatedBy;
                equation.CreatedOn = obj.CreatedOn;
                equation.EquationID = obj.EquationID;
                
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EquationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
            return equation;
        }
        /// <summary>
        /// Maps every input, then inserts them all with a single InsertMany call. The returned list
        /// holds new EquationSO objects built from InsertMany's result rather than the caller's
        /// objects, so their EquationID and audit fields are the ones the controller returned, and
        /// RCount is left unset. A null item throws during mapping, before InsertMany runs, so
        /// nothing from that batch is sent.
        /// </summary>
        public List<EquationSO> InsertManyEquation(List<EquationSO> equations)
        {
            List<EquationSO> finalRecs = new List<EquationSO>();
            try
            {
                EquationDataController DC = new EquationDataController();
                List<Equation> recs = new List<Equation>();

                foreach (var equation in equations)
                {
                    Equation objBUS = new Equation();

                    objBUS.Active = equation.Active;
                    objBUS.CreatedBy = equation.CreatedBy;
                    objBUS.CreatedOn = equation.CreatedOn;
                    objBUS.LastUpdatedBy = equation.LastUpdatedBy;
                    objBUS.LastUpdatedOn = equation.LastUpdatedOn;
                    objBUS.EquationID = equation.EquationID;
                    objBUS.EquationTypeID = equation.EquationTypeID;
                    objBUS.ElementID = equation.ElementID;
                    objBUS.Flags = equation.Flags;
                    objBUS.LocationID = equation.LocationID;
                    objBUS.EquationData = equation.EquationData;
                    objBUS.EquationDescription = equation.EquationDescription;
                    objBUS.EquationPrefix = equation.EquationPrefix;

                    recs.Add(objBUS);
                }


                // One batch call. If it throws, the exception is logged and rethrown and no list
                // is returned.
                var res = DC.InsertMany(recs);

                // The output's order and count follow res; nothing compares them with the input
                // list.
                foreach (var obj in res)
                {
                    EquationSO resultLocal = new EquationSO();
                    resultLocal.Active = obj.Active;
                    resultLocal.CreatedBy = obj.CreatedBy;
                    resultLocal.CreatedOn = obj.CreatedOn;
                    resultLocal.LastUpdatedBy = obj.LastUpdatedBy;
                    resultLocal.LastUpdatedOn = obj.LastUpdatedOn;
                    resultLocal.EquationID = obj.EquationID;
                    resultLocal.EquationTypeID = obj.EquationTypeID;
                    resultLocal.ElementID = obj.ElementID;
                    resultLocal.Flags = obj.Flags;
                    resultLocal.LocationID = obj.LocationID;
                    resultLocal.EquationData = obj.EquationData;
                    resultLocal.EquationDescription = obj.EquationDescription;
                    resultLocal.EquationPrefix = obj.EquationPrefix;                   

                    finalRecs.Add(resultLocal);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EquationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }

            return finalRecs;
        }
        /// <summary>
        /// Maps every field, including EquationID, CreatedBy and CreatedOn, into a new entity for
        /// UpdateOne. Nothing is written back to the caller's object.
        /// </summary>
        public void UpdateEquation(EquationSO equation)
        {
            try
            {
                EquationDataController DC = new EquationDataController();
                Equation objBUS = new Equation();

                objBUS.Active = equation.Active;
                objBUS.CreatedBy = equation.CreatedBy;
                objBUS.CreatedOn = equation.CreatedOn;
                objBUS.LastUpdatedBy = equation.LastUpdatedBy;
                objBUS.LastUpdatedOn = equation.LastUpdatedOn;
                objBUS.EquationID = equation.EquationID;
                objBUS.EquationTypeID = equation.EquationTypeID;
                objBUS.ElementID = equation.ElementID;
                objBUS.Flags = equation.Flags;
                objBUS.LocationID = equation.LocationID;
                objBUS.EquationData = equation.EquationData;
                objBUS.EquationDescription = equation.EquationDescription;
                objBUS.EquationPrefix = equation.EquationPrefix;
              
                DC.UpdateOne(objBUS);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EquationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }

        }
        /// <summary>
        /// Batch form of UpdateEquation. All items are mapped before UpdateMany runs, so a null
        /// item or a null list throws first and no record in the batch is sent.
        /// </summary>
        public void UpdateManyEquation(List<EquationSO> equations)
        {
            try
            {
                EquationDataController DC = new EquationDataController();
                List<Equation> recs = new List<Equation>();

                foreach (var equation in equations)
                {
                    Equation objBUS = new Equation();

                    objBUS.Active = equation.Active;
                    objBUS.CreatedBy = equation.CreatedBy;
                    objBUS.CreatedOn = equation.CreatedOn;
                    objBUS.LastUpdatedBy = equation.LastUpdatedBy;
                    objBUS.LastUpdatedOn = equation.LastUpdatedOn;
                    objBUS.EquationID = equation.EquationID;
                    objBUS.EquationTypeID = equation.EquationTypeID;
                    objBUS.ElementID = equation.ElementID;
                    objBUS.Flags = equation.Flags;
                    objBUS.LocationID = equation.LocationID;
                    objBUS.EquationData = equation.EquationData;
                    objBUS.EquationDescription = equation.EquationDescription;
                    objBUS.EquationPrefix = equation.EquationPrefix;

                    recs.Add(objBUS);
                }

                DC.UpdateMany(recs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EquationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }
        /// <summary>
        /// The whole object is mapped before DeleteOne, so the controller, not this method, decides
        /// how the row is matched. A null equation throws at the first field read.
        /// </summary>
        public void DeleteEquation(EquationSO equation)
        {
            try
            {
                EquationDataController DC = new EquationDataController();

                Equation objBUS = new Equation();

                objBUS.Active = equation.Active;
                objBUS.CreatedBy = equation.CreatedBy;
                objBUS.CreatedOn = equation.CreatedOn;
                objBUS.LastUpdatedBy = equation.LastUpdatedBy;
                objBUS.LastUpdatedOn = equation.LastUpdatedOn;
                objBUS.EquationID = equation.EquationID;
                objBUS.EquationTypeID = equation.EquationTypeID;
                objBUS.ElementID = equation.ElementID;
                objBUS.Flags = equation.Flags;
                objBUS.LocationID = equation.LocationID;
                objBUS.EquationData = equation.EquationData;
                objBUS.EquationDescription = equation.EquationDescription;
                objBUS.EquationPrefix = equation.EquationPrefix;

                DC.DeleteOne(objBUS);


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EquationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }
        /// <summary>
        /// Maps each item the same way UpdateManyEquation does and removes the whole batch with one
        /// DeleteMany call. Mapping finishes before the call, so a null item stops the batch before
        /// any deletion.
        /// </summary>
        public void DeleteManyEquation(List<EquationSO> equations)
        {
            try
            {
                EquationDataController DC = new EquationDataController();
                List<Equation> recs = new List<Equation>();

                foreach (var equation in equations)
                {
                    Equation objBUS = new Equation();

                    objBUS.Active = equation.Active;
                    objBUS.CreatedBy = equation.CreatedBy;
                    objBUS.CreatedOn = equation.CreatedOn;
                    objBUS.LastUpdatedBy = equation.LastUpdatedBy;
                    objBUS.LastUpdatedOn = equation.LastUpdatedOn;
                    objBUS.EquationID = equation.EquationID;
                    objBUS.EquationTypeID = equation.EquationTypeID;
                    objBUS.ElementID = equation.ElementID;
                    objBUS.Flags = equation.Flags;
                    objBUS.LocationID = equation.LocationID;
                    objBUS.EquationData = equation.EquationData;
                    objBUS.EquationDescription = equation.EquationDescription;
                    objBUS.EquationPrefix = equation.EquationPrefix;
                    objBUS.LocationID = equation.LocationID;

                    recs.Add(objBUS);
                }

                DC.DeleteMany(recs);
                
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EquationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }
        #endregion

        #region SEARCH
        /// <summary>
        /// Passes the parameter through to Search and maps each match, including RCount. Here the
        /// catch only rethrows, so a failure in this method is not passed to BVLogger.
        /// </summary>
        public List<EquationSO> EquationSearch(WCFSearchParameter parameter)
        {
            try
            {
                EquationDataController DC = new EquationDataController();
                List<EquationSO> lstReport = new List<EquationSO>();

                // Search is called once, and each match gets its own EquationSO. An empty search
                // result gives an empty list.
                foreach (var reportITem in DC.Search(parameter))
                {
                    EquationSO objSO = new EquationSO();
                    objSO.RCount = reportITem.RCount;
                    objSO.Active = reportITem.Active;
                    objSO.CreatedBy = reportITem.CreatedBy;
                    objSO.CreatedOn = reportITem.CreatedOn;
                    objSO.LastUpdatedBy = reportITem.LastUpdatedBy;
                    objSO.LastUpdatedOn = reportITem.LastUpdatedOn;
                    objSO.EquationID = reportITem.EquationID;
                    objSO.EquationTypeID = reportITem.EquationTypeID;
                    objSO.ElementID = reportITem.ElementID;
                    objSO.Flags = reportITem.Flags;
                    objSO.LocationID = reportITem.LocationID;
                    objSO.EquationData = reportITem.EquationData;
                    objSO.EquationDescription = reportITem.EquationDescription;
                    objSO.EquationPrefix = reportITem.EquationPrefix;
                    objSO.LocationID = reportITem.LocationID;
                    lstReport.Add(objSO);
                }

                return lstReport;
            }
            catch (Exception)
            {
                
                throw;
            }

           
        }
        #endregion
    }
}
