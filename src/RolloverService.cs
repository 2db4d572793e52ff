/*
 * Gives callers rollover records by translating between the data layer's Rollover entities and
 * RolloverSO service objects. Reads ask a fresh RolloverDataController for entities and copy each
 * into a new RolloverSO; writes copy each RolloverSO into a new entity before passing it, or the
 * whole batch, to the controller. Both private copy helpers move the same fifteen fields, so a
 * field added in one direction must be added in the other. Every public method logs any exception
 * with BVLogger and rethrows it, and the class keeps no state between calls.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class RolloverService
    {
        public RolloverSO GetRolloverByID(int id)
        {
            // The result is created before the lookup, so if GetOne returns null the translator
            // leaves it untouched and the caller gets an empty RolloverSO rather than null.
            RolloverSO rolloversSO = new RolloverSO();
            try
            {
                DAL.BusinessEntities.Rollover rollovers = new RolloverDataController().GetOne(id);
                //Translate BE to SO
                TranslateRolloverBEToSO(rollovers, ref rolloversSO);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary RolloverService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace, so logging here does not hide the
                // failure from the caller.
                throw;
            }
            return rolloversSO;
        }

        public List<RolloverSO> GetRolloverByUnitID(int id)
        {
            List<RolloverSO> lstRolloversSO = new List<RolloverSO>();
            try
            {
                // Each returned entity is copied into its own new RolloverSO, so no service object
                // is shared between list entries, and the order is the order the controller
                // returned.
                List<DAL.BusinessEntities.Rollover> lstRolloversBE = new RolloverDataController().GetRolloverByUnitID(id);

                foreach (var item in lstRolloversBE)
                {
                    RolloverSO rolloversSO = new RolloverSO();
                    //Translate BE to SO
                    TranslateRolloverBEToSO(item, ref rolloversSO);
                    lstRolloversSO.Add(rolloversSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary RolloverService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstRolloversSO;
        }


        public List<RolloverSO> GetManyRollover(List<int> id)
        {
            List<RolloverSO> lstRolloverssSO = new List<RolloverSO>();
            try
            {
                // The id list reaches GetMany unchecked, so any rule for empty lists or repeated
                // ids lies in the data controller rather than here.
                List<DAL.BusinessEntities.Rollover> lstRollovers = new RolloverDataController().GetMany(id);

                foreach (var item in lstRollovers)
                {
                    RolloverSO rolloversSO = new RolloverSO();
                    //Translate BE to SO
                    TranslateRolloverBEToSO(item, ref rolloversSO);
                    lstRolloverssSO.Add(rolloversSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary RolloverService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstRolloverssSO;
        }


        public List<RolloverSO> GetAllRollover()
        {
            List<RolloverSO> lstRolloverssSO = new List<RolloverSO>();
            try
            {
                // No filtering happens at this layer; every entity GetAll returns is translated,
                // and a null entry would become an empty RolloverSO.
                List<DAL.BusinessEntities.Rollover> lstRollovers = new RolloverDataController().GetAll();

                foreach (var item in lstRollovers)
                {
                    RolloverSO rolloversSO = new RolloverSO();
                    //Translate BE to SO
                    TranslateRolloverBEToSO(item, ref rolloversSO);
                    lstRolloverssSO.Add(rolloversSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary RolloverService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstRolloverssSO;
        }

        public RolloverSO InsertRollover(RolloverSO rollovers)
        {
            try
            {
                // A blank entity is filled from every field of the incoming object, RollerID and
                // audit fields included, before InsertOne receives it.
                DAL.BusinessEntities.Rollover rolloversBE = new DAL.BusinessEntities.Rollover();
                //Translate SO to BE
                TranslateRolloverSOToBE(ref rolloversBE, rollovers);
                rolloversBE = new RolloverDataController().InsertOne(rolloversBE);

                // Only CreatedBy, CreatedOn and RollerID are copied back from the entity InsertOne
                // returns. The caller's own object is updated and returned, so any other value the
                // data layer sets does not reach it.
                rollovers.CreatedBy = rolloversBE.CreatedBy;
                rollovers.CreatedOn = rolloversBE.CreatedOn;
                rollovers.RollerID = rolloversBE.RollerID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary RolloverService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return rollovers;
        }

        public List<RolloverSO> InsertManyRollover(List<RolloverSO> rolloverss)
        {
            List<RolloverSO> lstRolloverssSO = new List<RolloverSO>();
            try
            {
                // All inputs are translated before the single InsertMany call, so a null item
                // stops the batch before anything reaches the data controller.
                List<DAL.BusinessEntities.Rollover> lstRolloversBE = new List<DAL.BusinessEntities.Rollover>();
                foreach (var item in rolloverss)
                {
                    DAL.BusinessEntities.Rollover rolloversBE = new DAL.BusinessEntities.Rollover();
                    //Translate SO to BE
                    TranslateRolloverSOToBE(ref rolloversBE, item);
                    lstRolloversBE.Add(rolloversBE);
                }
                List<DAL.BusinessEntities.Rollover> lstRollovers = new RolloverDataController().InsertMany(lstRolloversBE);

                // Unlike InsertRollover, this returns new RolloverSO objects built from the
                // inserted entities rather than the caller's objects, so callers must read values
                // from the returned list.
                foreach (var item in lstRollovers)
                {
                    RolloverSO rolloversSO = new RolloverSO();
                    //Translate BE to SO
                    TranslateRolloverBEToSO(item, ref rolloversSO);
                    lstRolloverssSO.Add(rolloversSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary RolloverService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstRolloverssSO;
        }

        public void UpdateRollover(RolloverSO rollovers)
        {
            try
            {
                // The whole entity is rebuilt from the service object, so UpdateOne receives every
                // field exactly as the caller supplied it, audit fields included.
                DAL.BusinessEntities.Rollover rolloversBE = new DAL.BusinessEntities.Rollover();
                //Translate SO to BE
                TranslateRolloverSOToBE(ref rolloversBE, rollovers);
                new RolloverDataController().UpdateOne(rolloversBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary RolloverService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void UpdateManyRollover(List<RolloverSO> rolloverss)
        {
            try
            {
                // Each service object becomes a separate entity, and the full list goes to
                // UpdateMany in one call.
                List<DAL.BusinessEntities.Rollover> lstRolloversBE = new List<DAL.BusinessEntities.Rollover>();
                foreach (var item in rolloverss)
                {
                    DAL.BusinessEntities.Rollover rolloversBE = new DAL.BusinessEntities.Rollover();
                    //Translate SO to BE
                    TranslateRolloverSOToBE(ref rolloversBE, item);
                    lstRolloversBE.Add(rolloversBE);
                }
                new RolloverDataController().UpdateMany(lstRolloversBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary RolloverService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void DeleteRollover(RolloverSO rollovers)
        {
            try
            {
                // Deletion also sends a fully populated entity; which of its fields DeleteOne uses
                // to find the record is decided in the data controller.
                DAL.BusinessEntities.Rollover rolloversBE = new DAL.BusinessEntities.Rollover();
                //Translate SO to BE
                TranslateRolloverSOToBE(ref rolloversBE, rollovers);
                new RolloverDataController().DeleteOne(rolloversBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary RolloverService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void DeleteManyRollover(List<RolloverSO> rolloverss)
        {
            try
            {
                // Every item is translated first, then the batch is removed through one DeleteMany
                // call.
                List<DAL.BusinessEntities.Rollover> lstRolloversBE = new List<DAL.BusinessEntities.Rollover>();
                foreach (var item in rolloverss)
                {
                    DAL.BusinessEntities.Rollover rolloversBE = new DAL.BusinessEntities.Rollover();
                    //Translate SO to BE
                    TranslateRolloverSOToBE(ref rolloversBE, item);
                    lstRolloversBE.Add(rolloversBE);
                }
                new RolloverDataController().DeleteMany(lstRolloversBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary RolloverService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void DeleteRolloverByJobID(long iJobID)
        {
            try
            {
                // The job id goes straight to the data controller with no translation, and nothing
                // is returned to tell the caller how many records were affected.
                new DAL.BusinessLogic.RolloverDataController().DeleteJobPreparationByJobID(iJobID);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary RolloverService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public List<RolloverSO> RolloverSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is built and returned inside the try block, so a failure during
                // translation is logged the same way as a failure in Search.
                List<RolloverSO> lstRolloverssSO = new List<RolloverSO>();
                List<DAL.BusinessEntities.Rollover> lstRollovers = new RolloverDataController().Search(parameter);

                foreach (var item in lstRollovers)
                {
                    RolloverSO rolloversSO = new RolloverSO();
                    //Translate BE to SO
                    TranslateRolloverBEToSO(item, ref rolloversSO);
                    lstRolloverssSO.Add(rolloversSO);
                }
                return lstRolloverssSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary RolloverService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }



        /// <summary>
        /// Copies all fifteen fields from entity to service object in place. A null entity returns
        /// at once and leaves the target as it was, which for every caller here is a freshly
        /// constructed RolloverSO.
        /// </summary>
        private void TranslateRolloverBEToSO(DAL.BusinessEntities.Rollover rollovers, ref RolloverSO rolloversSO)
        {
            if (rollovers == null)
            {
                return;
            }

            rolloversSO.RollerID = rollovers.RollerID;
            rolloversSO.Active = rollovers.Active;
            rolloversSO.Flags = rollovers.Flags;
            rolloversSO.LocationID = rollovers.LocationID;
            rolloversSO.UnitID = rollovers.UnitID;
            rolloversSO.Compare = rollovers.Compare;
            rolloversSO.PValue = rollovers.PValue;
            rolloversSO.Operand = rollovers.Operand;
            rolloversSO.Factor = rollovers.Factor;
            rolloversSO.NewUnitID = rollovers.NewUnitID;
            rolloversSO.LastUpdatedBy = rollovers.LastUpdatedBy;
            rolloversSO.LastUpdatedOn = rollovers.LastUpdatedOn;
            rolloversSO.CreatedBy = rollovers.CreatedBy;
            rolloversSO.CreatedOn = rollovers.CreatedOn;
            rolloversSO.Equation = rollovers.Equation;
        }

        /// <summary>
        /// Reverse copy of the same fields, with the target first and the source second. There is
        /// no null check, so rolloversSO must not be null or the first assignment throws a
        /// NullReferenceException.
        /// </summary>
        private void TranslateRolloverSOToBE(ref DAL.BusinessEntities.Rollover rolloversBE, RolloverSO rolloversSO)
        {
            rolloversBE.RollerID = rolloversSO.RollerID;
            rolloversBE.Active = rolloversSO.Active;
            rolloversBE.Flags = rolloversSO.Flags;
            rolloversBE.LocationID = rolloversSO.LocationID;
            rolloversBE.UnitID = rolloversSO.UnitID;
            rolloversBE.Compare = rolloversSO.Compare;
            rolloversBE.PValue = rolloversSO.PValue;
            rolloversBE.Operand = rolloversSO.Operand;
            rolloversBE.Factor = rolloversSO.Factor;
            rolloversBE.NewUnitID = rolloversSO.NewUnitID;
            rolloversBE.LastUpdatedBy = rolloversSO.LastUpdatedBy;
            rolloversBE.LastUpdatedOn = rolloversSO.LastUpdatedOn;
            rolloversBE.CreatedBy = rolloversSO.CreatedBy;
            rolloversBE.CreatedOn = rolloversSO.CreatedOn;
            rolloversBE.Equation = rolloversSO.Equation;
        }
    }
}
