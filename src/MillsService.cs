/*
 * Exposes read, insert, update, delete and search operations for mill records by converting
 * between service objects (MillsSO) and business entities (Mills) and handing persistence to
 * MillsDataController. Each public method creates its own data controller, and the class holds no
 * fields, so nothing is shared between calls. Reads pass controller results through
 * TranslateMillsBEToSO, and writes pass caller objects through TranslateMillsSOToBE before the
 * controller call. Every public method logs any exception with the same message and rethrows it
 * with a bare throw, which keeps the original stack trace for the caller.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class MillsService
    {
        /// <summary>
        /// If GetOne returns null, the caller gets a default MillsSO rather than null, because the
        /// translator returns early and leaves the freshly constructed object untouched.
        /// </summary>
        public MillsSO GetMillsByID(int id)
        {
            MillsSO millsSO = new MillsSO();
            try
            {
                Mills mills = new MillsDataController().GetOne(id);
                TranslateMillsBEToSO(mills, ref millsSO);

            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MillsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return millsSO;

        }

        /// <summary>
        /// One SO is produced per entity, in the order GetMany returns them. A null entity in that
        /// list still adds a default MillsSO, because the translator skips it without signalling.
        /// </summary>
        public List<MillsSO> GetManyMills(List<int> id)
        {
            List<MillsSO> millsSOs = new List<MillsSO>();

            try
            {
                List<Mills> millsBEs = new MillsDataController().GetMany(id);

                foreach (var mill in millsBEs)
                {
                    MillsSO millsSO = new MillsSO();
                    TranslateMillsBEToSO(mill, ref millsSO);
                    millsSOs.Add(millsSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MillsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return millsSOs;

        }

        public List<MillsSO> GetAllMills()
        {
            List<MillsSO> millsSOs = new List<MillsSO>();

            try
            {
                List<Mills> millsBEs = new MillsDataController().GetAll();

                foreach (var millsBE in millsBEs)
                {
                    MillsSO millsSO = new MillsSO();
                    TranslateMillsBEToSO(millsBE, ref millsSO);
                    millsSOs.Add(millsSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MillsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return millsSOs;
        }

        /// <summary>
        /// Only CreatedBy, CreatedOn and MillsID are copied back from the inserted entity onto the
        /// caller's own object, and that same instance is returned. Any other value on the returned
        /// entity does not reach the caller.
        /// </summary>
        public MillsSO InsertMills(MillsSO mills)
        {

            try
            {
                Mills millsBE = new Mills();

                TranslateMillsSOToBE(ref millsBE, mills);

                Mills createdMills = new MillsDataController().InsertOne(millsBE);

                mills.CreatedBy = createdMills.CreatedBy;
                mills.CreatedOn = createdMills.CreatedOn;
                mills.MillsID = createdMills.MillsID;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MillsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return mills;
        }

        /// <summary>
        /// Unlike InsertMills, this returns new SO objects built from the entities InsertMany hands
        /// back, so the objects in the input list keep their original values, including their IDs.
        /// </summary>
        public List<MillsSO> InsertManyMills(List<MillsSO> millss)
        {
            List<MillsSO> millsSO = new List<MillsSO>();

            try
            {
                List<Mills> millsBEs = new List<Mills>();

                foreach (var mills in millss)
                {
                    Mills millsBE = new Mills();
                    TranslateMillsSOToBE(ref millsBE, mills);
                    millsBEs.Add(millsBE);
                }

                List<Mills> retMillsBEs = new MillsDataController().InsertMany(millsBEs);

                foreach (var m in retMillsBEs)
                {
                    MillsSO mSO = new MillsSO();
                    TranslateMillsBEToSO(m, ref mSO);
                    millsSO.Add(mSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MillsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return millsSO;

        }

        /// <summary>
        /// The entity sent to UpdateOne carries every field exactly as the caller set it, including
        /// CreatedBy and CreatedOn. A partially filled SO therefore sends default values for the
        /// fields it leaves unset.
        /// </summary>
        public void UpdateMills(MillsSO mills)
        {
            try
            {
                Mills millsBE = new Mills();

                TranslateMillsSOToBE(ref millsBE, mills);

                new MillsDataController().UpdateOne(millsBE);

            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MillsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// The whole list is translated before UpdateMany is called once. A null element throws
        /// inside the translator, so the controller is never reached in that case.
        /// </summary>
        public void UpdateManyMills(List<MillsSO> millss)
        {
            try
            {
                List<Mills> millsBEs = new List<Mills>();

                foreach (var mills in millss)
                {
                    Mills millsBE = new Mills();
                    TranslateMillsSOToBE(ref millsBE, mills);
                    millsBEs.Add(millsBE);
                }

                new MillsDataController().UpdateMany(millsBEs);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MillsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// The entity is built from all SO fields, as for updates. Which of those fields DeleteOne
        /// relies on is decided inside the data controller.
        /// </summary>
        public void DeleteMills(MillsSO mills)
        {
            try
            {
                Mills millsBE = new Mills();

                TranslateMillsSOToBE(ref millsBE, mills);

                new MillsDataController().DeleteOne(millsBE);

            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MillsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        public void DeleteManyMills(List<MillsSO> millss)
        {
            try
            {
                List<Mills> millsBEs = new List<Mills>();

                foreach (var mills in millss)
                {
                    Mills millsBE = new Mills();
                    TranslateMillsSOToBE(ref millsBE, mills);
                    millsBEs.Add(millsBE);
                }

                new MillsDataController().DeleteMany(millsBEs);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MillsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// The job ID goes straight to the controller with no translation, because no service
        /// object is involved.
        /// </summary>
        public void DeleteMillsByJobID(long iJobID)
        {
            try
            {
                new MillsDataController().DeleteJobPreparationByJobID(iJobID);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MillsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// The result list is built and returned inside the try block. A failure while translating
        /// discards the partial list, and only the exception reaches the caller.
        /// </summary>
        public List<MillsSO> MillsSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<MillsSO> millsSOs = new List<MillsSO>();

                List<Mills> millsBEs = new MillsDataController().Search(parameter);

                foreach (var millsBE in millsBEs)
                {
                    MillsSO millsSO = new MillsSO();
                    TranslateMillsBEToSO(millsBE, ref millsSO);
                    millsSOs.Add(millsSO);
                }

                return millsSOs;

            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary MillsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The eleven fields are copied one to one. Returning early on a null entity is what gives
        /// callers a default SO instead of an exception.
        /// </summary>
        private void TranslateMillsBEToSO(Mills mills, ref MillsSO millsSO)
        {
            if (mills == null)
            {
                return;
            }

            millsSO.MillsID = mills.MillsID;
            millsSO.MillsName = mills.MillsName;
            millsSO.Active = mills.Active;
            millsSO.Flags = mills.Flags;
            millsSO.PrepCode = mills.PrepCode;
            millsSO.PrepUnit = mills.PrepUnit;
            millsSO.LocationID = mills.LocationID;
            millsSO.LastUpdatedBy = mills.LastUpdatedBy;
            millsSO.LastUpdatedOn = mills.LastUpdatedOn;
            millsSO.CreatedBy = mills.CreatedBy;
            millsSO.CreatedOn = mills.CreatedOn;
        }

        /// <summary>
        /// Unlike the reverse translator, this has no null check, so a null millsSO throws a
        /// NullReferenceException on the first field read. Any field added to Mills and MillsSO
        /// must be mapped here and in TranslateMillsBEToSO to survive a round trip.
        /// </summary>
        private void TranslateMillsSOToBE(ref Mills millsBE, MillsSO millsSO)
        {

            millsBE.MillsID = millsSO.MillsID;
            millsBE.MillsName = millsSO.MillsName;
            millsBE.Active = millsSO.Active;
            millsBE.Flags = millsSO.Flags;
            millsBE.PrepCode = millsSO.PrepCode;
            millsBE.PrepUnit = millsSO.PrepUnit;
            millsBE.LocationID = millsSO.LocationID;
            millsBE.LastUpdatedBy = millsSO.LastUpdatedBy;
            millsBE.LastUpdatedOn = millsSO.LastUpdatedOn;
            millsBE.CreatedBy = millsSO.CreatedBy;
            millsBE.CreatedOn = millsSO.CreatedOn;
        }
    }
}
