/*
 * Maps limit codes between the data layer's LimitCode entity and LimitCodeSO for service callers,
 * using a new LimitCodeDataController for each operation. Reads translate each returned entity
 * into a fresh SO, and writes translate incoming SOs into entities before handing them to the
 * controller. Only Code, DecimalValue and LimitCodeID are carried across, in either direction.
 * Every failure is logged through BVLogger and rethrown with its original stack trace.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class LimitCodeService
    {
        public List<LimitCodeSO> GetAllLimitCodes()
        {
            try
            {
                List<LimitCodeSO> so = new List<LimitCodeSO>();
                // The controller is created inline and used once. TranslateBEToSO takes the entity
                // by value, so the foreach variable can be passed directly, with no local copy.
                foreach(DAL.BusinessEntities.LimitCode bo in new LimitCodeDataController().GetAll())
                {
                    LimitCodeSO sor = new LimitCodeSO();
                    TranslateBEToSO(bo, ref sor);
                    so.Add(sor);
                }
                return so;
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LimitCodeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        public List<LimitCodeSO> GetLimitCodeByLimitCode(string code)
        {
            try
            {
                List<LimitCodeSO> so = new List<LimitCodeSO>();
                // The result is a list, so every entity the controller returns for this code
                // becomes one entry, in the controller's order.
                foreach (DAL.BusinessEntities.LimitCode bo in new LimitCodeDataController().GetLimitCodeByLimitCode(code))
                {
                    LimitCodeSO sor = new LimitCodeSO();
                    TranslateBEToSO(bo, ref sor);
                    so.Add(sor);
                }
                return so;
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LimitCodeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        public LimitCodeSO InsertLimitCode(LimitCodeSO objSO)
        {
            try
            {
                DAL.BusinessEntities.LimitCode objBE = new DAL.BusinessEntities.LimitCode();
                // A null argument skips the insert, and the method returns null.
                if (objSO != null)
                {
                    TranslateSOToBE(objSO, ref objBE);
                    objBE = new LimitCodeDataController().InsertOne(objBE);
                    // Only the generated LimitCodeID is copied back onto the caller's object,
                    // which is then returned as the same instance. Code and DecimalValue keep the
                    // caller's values.
                    objSO.LimitCodeID = objBE.LimitCodeID;
                }
                return objSO;
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LimitCodeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        public void UpdateLimitCode(LimitCodeSO objSO)
        {
            try
            {
                DAL.BusinessEntities.LimitCode objBE = new DAL.BusinessEntities.LimitCode();
                // Null input returns silently without calling UpdateOne.
                if (objSO != null)
                {
                    TranslateSOToBE(objSO, ref objBE);
                    new LimitCodeDataController().UpdateOne(objBE);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LimitCodeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        public void DeleteLimitCode(LimitCodeSO objSO)
        {
            try
            {
                DAL.BusinessEntities.LimitCode objBE = new DAL.BusinessEntities.LimitCode();
                // Null input returns silently without calling DeleteOne.
                if (objSO != null)
                {
                    TranslateSOToBE(objSO, ref objBE);
                    new LimitCodeDataController().DeleteOne(objBE);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LimitCodeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        public List<LimitCodeSO> InsertManyLimitCode(List<LimitCodeSO> objSO)
        {
            List<LimitCodeSO> soList = new List<LimitCodeSO>();
            try
            {
                List<DAL.BusinessEntities.LimitCode> boList = new List<DAL.BusinessEntities.LimitCode>();
                // A null list, or a null element reaching TranslateSOToBE, throws here before
                // InsertMany is called, so nothing is inserted.
                foreach (LimitCodeSO sor in objSO)
                {
                    DAL.BusinessEntities.LimitCode bo = new DAL.BusinessEntities.LimitCode();
                    TranslateSOToBE(sor, ref bo);
                    boList.Add(bo);
                }
                // New SO objects are built from the controller's results rather than updating the
                // inputs, so the IDs assigned on insert appear only in the returned list.
                foreach (DAL.BusinessEntities.LimitCode bob in new LimitCodeDataController().InsertMany(boList))
                {
                    LimitCodeSO sor = new LimitCodeSO();
                    TranslateBEToSO(bob, ref sor);
                    soList.Add(sor);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LimitCodeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return soList;
        }

        public void UpdateManyLimitCode(List<LimitCodeSO> objSO)
        {
            try
            {
                List<DAL.BusinessEntities.LimitCode> boList = new List<DAL.BusinessEntities.LimitCode>();
                foreach (LimitCodeSO sor in objSO)
                {
                    DAL.BusinessEntities.LimitCode bo = new DAL.BusinessEntities.LimitCode();
                    TranslateSOToBE(sor, ref bo);
                    boList.Add(bo);
                }
                // All entities go to the controller in one UpdateMany call, and only after every
                // translation has succeeded.
                new LimitCodeDataController().UpdateMany(boList);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LimitCodeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// The SO is passed by ref but only its fields are set, and the entity is passed by value
        /// because it is only read. A field added to both types must be added here and in
        /// TranslateSOToBE.
        /// </summary>
        private static void TranslateBEToSO(DAL.BusinessEntities.LimitCode objBE, ref LimitCodeSO objSO)
        {
            objSO.Code = objBE.Code;
            objSO.DecimalValue = objBE.DecimalValue;
            objSO.LimitCodeID = objBE.LimitCodeID;
        }

        /// <summary>
        /// This mirrors TranslateBEToSO. LimitCodeID is copied too, so updates and deletes carry
        /// the caller's ID to the controller.
        /// </summary>
        private static void TranslateSOToBE(LimitCodeSO objSO, ref DAL.BusinessEntities.LimitCode objBE)
        {
            objBE.Code = objSO.Code;
            objBE.DecimalValue = objSO.DecimalValue;
            objBE.LimitCodeID = objSO.LimitCodeID;
        }
    }
}
