/*
 * Exposes create, read, update, delete and search operations for mill records by converting
 * between MillSO service objects and DAL Mill entities and handing each call to a
 * MillDataController. Every public method builds a fresh controller, so the class holds no state
 * and its methods can be called in any order. Data goes in through TranslateMillSOToBE and comes
 * back out through TranslateMillBEToSO, which copy the same ten properties in opposite directions.
 * Every public method catches any exception, logs it through BVLogger with one fixed message, and
 * rethrows it with throw; so callers still get the original exception and stack trace.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class MillService
    {
        /// <summary>
        /// Returns a MillSO even when no row matches. If GetOne yields null, TranslateMillBEToSO
        /// skips the copy, so the caller gets a service object with default values rather than null
        /// and cannot use a null check to detect a missing mill.
        /// </summary>
        public MillSO GetMillByID(int id)
        {            
            MillSO millsSO = new MillSO();
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Mill mills = new MillDataController().GetOne(id);
                TranslateMillBEToSO(mills, ref millsSO);                
            }
            catch (Exception sqlex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary MillService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
            return millsSO;
        }
        /// <summary>
        /// Turns each entity for the job into a new MillSO in the controller's order. A null entity
        /// in that list still adds a default-valued MillSO, so the result has one element per
        /// returned entity.
        /// </summary>
        public List<MillSO> GetMillByJobID(long id)
        {
            List<MillSO> lstMillSO = new List<MillSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Mill> lstMill = new MillDataController().GetMillByJobID(id);

                foreach (BraveNor.LIMS.DAL.BusinessEntities.Mill objmill in lstMill)
                {
                    MillSO objSO = new MillSO();
                    TranslateMillBEToSO(objmill, ref objSO);
                    lstMillSO.Add(objSO);
                }
            }
            catch (Exception sqlex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary MillService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
            return lstMillSO;
        }

        /// <summary>
        /// No filtering or de-duplication happens here, so the result holds one MillSO per entity
        /// that GetMany returns, in its order.
        /// </summary>
        public List<MillSO> GetManyMill(List<int> id)
        {
            List<MillSO> millssListSO = new List<MillSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Mill> millsList = new MillDataController().GetMany(id);

                foreach (BraveNor.LIMS.DAL.BusinessEntities.Mill mills in millsList)
                {
                    MillSO objSO = new MillSO();
                    TranslateMillBEToSO(mills, ref objSO);
                    millssListSO.Add(objSO);
                }
            }
            catch (Exception sqlex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary MillService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
            return millssListSO;
        }

        /// <summary>
        /// Uses the same conversion loop as GetManyMill over everything GetAll returns. If GetAll
        /// returned null, the foreach would throw, and that exception is logged and rethrown like
        /// any other.
        /// </summary>
        public List<MillSO> GetAllMill()
        {
            List<MillSO> millssListSO = new List<MillSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Mill> millsList = new MillDataController().GetAll();

                foreach (BraveNor.LIMS.DAL.BusinessEntities.Mill mills in millsList)
                {
                    MillSO objSO = new MillSO();
                    TranslateMillBEToSO(mills, ref objSO);
                    millssListSO.Add(objSO);
                }
            }
            catch (Exception sqlex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary MillService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
            return millssListSO;
        }
        /// <summary>
        /// Writes back onto the caller's own object only CreatedBy, CreatedOn and MillID from the
        /// inserted entity, then returns that same object. Any other value set by the insert is not
        /// reflected. A null argument throws inside TranslateMillSOToBE, which has no null check.
        /// </summary>
        public MillSO InsertMill(MillSO mills)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Mill millsBE = new BraveNor.LIMS.DAL.BusinessEntities.Mill();
                TranslateMillSOToBE(ref millsBE, mills);
                BraveNor.LIMS.DAL.BusinessEntities.Mill millsResult = new MillDataController().InsertOne(millsBE);
                mills.CreatedBy = millsResult.CreatedBy;
                mills.CreatedOn = millsResult.CreatedOn;
                mills.MillID = millsResult.MillID;
            }
            catch (Exception sqlex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary MillService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
            return mills;
        }

        /// <summary>
        /// Unlike InsertMill, returns new MillSO objects built from what InsertMany returns and
        /// leaves the input objects unchanged, so assigned IDs are visible only in the returned
        /// list.
        /// </summary>
        public List<MillSO> InsertManyMill(List<MillSO> millss)
        {
            List<MillSO> millssSO = new List<MillSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Mill> millsBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.Mill>();
                foreach (MillSO mills in millss)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Mill millsBE = new BraveNor.LIMS.DAL.BusinessEntities.Mill();
                    TranslateMillSOToBE(ref millsBE, mills);
                    millsBEList.Add(millsBE);
                }
                List<BraveNor.LIMS.DAL.BusinessEntities.Mill> millsList = new MillDataController().InsertMany(millsBEList);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.Mill mills in millsList)
                {
                    MillSO objSO = new MillSO();
                    TranslateMillBEToSO(mills, ref objSO);                  
                    millssSO.Add(objSO);
                }
            }
            catch (Exception sqlex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary MillService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
            return millssSO;
        }
        /// <summary>
        /// The entity passed to UpdateOne is rebuilt entirely from the MillSO, including CreatedBy
        /// and CreatedOn, so any property left unset on it reaches UpdateOne with its default
        /// value.
        /// </summary>
        public void UpdateMill(MillSO mills)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Mill millsBE = new BraveNor.LIMS.DAL.BusinessEntities.Mill();
                TranslateMillSOToBE(ref millsBE, mills);
                new MillDataController().UpdateOne(millsBE);                
            }
            catch (Exception sqlex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary MillService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
        }
        /// <summary>
        /// Translates every item before the single UpdateMany call. A null item throws inside
        /// TranslateMillSOToBE before UpdateMany is reached, so nothing from the batch is sent.
        /// </summary>
        public void UpdateManyMill(List<MillSO> millss)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Mill> millsBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.Mill>();
                foreach (MillSO mills in millss)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Mill millsBE = new BraveNor.LIMS.DAL.BusinessEntities.Mill();
                    TranslateMillSOToBE(ref millsBE, mills);
                    millsBEList.Add(millsBE);
                }
                new MillDataController().UpdateMany(millsBEList);
            }
            catch (Exception sqlex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary MillService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
        }
        /// <summary>
        /// DeleteOne receives a full entity rebuilt from the MillSO, not just an ID.
        /// </summary>
        public void DeleteMill(MillSO mills)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Mill millsBE = new BraveNor.LIMS.DAL.BusinessEntities.Mill();
                TranslateMillSOToBE(ref millsBE, mills);
                new MillDataController().DeleteOne(millsBE);                
            }
            catch (Exception sqlex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary MillService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
        }
        /// <summary>
        /// As in UpdateManyMill, the whole list is translated before one DeleteMany call, so a
        /// failing item stops the batch before any deletion is requested.
        /// </summary>
        public void DeleteManyMill(List<MillSO> millss)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Mill> millsBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.Mill>();
                foreach (MillSO mills in millss)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Mill millsBE = new BraveNor.LIMS.DAL.BusinessEntities.Mill();
                    TranslateMillSOToBE(ref millsBE, mills);
                    millsBEList.Add(millsBE);
                }
                new MillDataController().DeleteMany(millsBEList);                
            }
            catch (Exception sqlex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary MillService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
        }
        /// <summary>
        /// Passes the job ID straight to the controller's DeleteJobPreparationByJobID; no MillSO
        /// translation takes place.
        /// </summary>
        public void DeleteMillByJobID(long iJobID)
        {
            try
            {                
                new MillDataController().DeleteJobPreparationByJobID(iJobID);
            }
            catch (Exception sqlex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary MillService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
        }
        /// <summary>
        /// The result list is created and returned inside the try, so a failure ends in the logged
        /// and rethrown exception, never a partial list.
        /// </summary>
        public List<MillSO> MillSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Mill> millsList = new MillDataController().Search(parameter);
                List<MillSO> millssListSO = new List<MillSO>();
                foreach (BraveNor.LIMS.DAL.BusinessEntities.Mill mills in millsList)
                {
                    MillSO objSO = new MillSO();
                    TranslateMillBEToSO(mills, ref objSO);
                    millssListSO.Add(objSO);
                }
                return millssListSO;
            }
            catch (Exception sqlex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary MillService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
        }
        #region Translations        
        /// <summary>
        /// Copies the ten mapped properties onto the caller's MillSO. MillName on the entity maps
        /// to MillsName on the service object, while MillID and MillsID are copied as two separate
        /// properties. A null entity leaves millsSO untouched, which is why GetMillByID can return
        /// a default object.
        /// </summary>
        private void TranslateMillBEToSO(BraveNor.LIMS.DAL.BusinessEntities.Mill mills, ref MillSO millsSO)
        {
            if (mills != null)
            {                
                millsSO.MillID = mills.MillID;
                millsSO.MillsName = mills.MillName;                
                millsSO.MillsID = mills.MillsID;
                millsSO.Active = mills.Active;
                millsSO.Flags = mills.Flags;                               
                millsSO.LocationID = mills.LocationID;
                millsSO.LastUpdatedBy = mills.LastUpdatedBy;
                millsSO.LastUpdatedOn = mills.LastUpdatedOn;
                millsSO.CreatedBy = mills.CreatedBy;
                millsSO.CreatedOn = mills.CreatedOn;
            }
        }
        /// <summary>
        /// Copies the same ten properties as TranslateMillBEToSO in the other direction, with the
        /// same MillsName to MillName rename, but has no null check, so a null millsSO throws a
        /// NullReferenceException that the calling method logs and rethrows. Keeping the two
        /// property lists matched lets an object read through this service be updated or deleted
        /// without dropping fields.
        /// </summary>
        private void TranslateMillSOToBE(ref BraveNor.LIMS.DAL.BusinessEntities.Mill millsBE, MillSO millsSO)
        {
            millsBE.MillID = millsSO.MillID;
            millsBE.MillName = millsSO.MillsName;           
            millsBE.MillsID = millsSO.MillsID;
            millsBE.Active = millsSO.Active;
            millsBE.Flags = millsSO.Flags;
            millsBE.LocationID = millsSO.LocationID;
            millsBE.LastUpdatedBy = millsSO.LastUpdatedBy;
            millsBE.LastUpdatedOn = millsSO.LastUpdatedOn;
            millsBE.CreatedBy = millsSO.CreatedBy;
            millsBE.CreatedOn = millsSO.CreatedOn;
        }
        #endregion
    }
}
