using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Service facade for berths, with the same log-and-rethrow pattern as the other services.
    /// Unlike the batch template service, its entity-to-object translator tolerates a null entity.
    /// </summary>
    public class BerthService
    {
        /// <summary>
        /// This is to get the berth details based on ID
        /// </summary>
        /// <param name="id">id as input</param>
        /// <returns>BerthSO</returns>
        public BerthSO GetBerthByID(int id)
        {
            // If GetOne returns null, the translator leaves this default BerthSO untouched. The
            // caller then gets an empty object rather than null or an exception.
            BerthSO _objBerth_SO = new BerthSO();
            try
            {
                Berth _objBerth_BE = new BerthDataController().GetOne(id);

                TranslateBerthBEToSO(_objBerth_BE, ref _objBerth_SO);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BerthService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objBerth_SO;
        }
        /// <summary>
        /// This is to get the berth details based on multiple IDs
        /// </summary>
        /// <param name="id">list of ids as input</param>
        /// <returns>list of BerthSO</returns>
        public List<BerthSO> GetManyBerth(List<int> id)
        {
            List<BerthSO> _berthlist = new List<BerthSO>();
            try
            {
                // The handling of duplicate, unknown or empty id lists is left to GetMany.
                List<Berth> _berthlist_BE = new BerthDataController().GetMany(id);

                // A null element in the returned list becomes a default BerthSO, because the
                // translator returns early on null.
                foreach (Berth berths_BE in _berthlist_BE)
                {
                    BerthSO berths = new BerthSO();

                    TranslateBerthBEToSO(berths_BE, ref berths);

                    _berthlist.Add(berths);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BerthService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _berthlist;
        }
        /// <summary>
        /// This is to get all the berth details
        /// </summary>
        /// <returns>list of BerthSO</returns>
        public List<BerthSO> GetAllBerth()
        {
            List<BerthSO> _berthlist = new List<BerthSO>();
            try
            {

                List<Berth> _berthlist_BE = new BerthDataController().GetAll();

                foreach (Berth berths_BE in _berthlist_BE)
                {
                    BerthSO berths = new BerthSO();

                    TranslateBerthBEToSO(berths_BE, ref berths);

                    _berthlist.Add(berths);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BerthService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _berthlist;
        }
        /// <summary>
        /// This is to insert berth into the system
        /// </summary>
        /// <param name="berths">berth as input</param>
        /// <returns>BerthSO</returns>
        public BerthSO InsertBerth(BerthSO berths)
        {
            try
            {
                Berth _berth_BE = new Berth();

                // The argument order here is (target, source), the reverse of
                // TranslateBerthBEToSO.
                TranslateBerthSOToBE(ref _berth_BE, berths);

                Berth _berths_BE_Out = new BerthDataController().InsertOne(_berth_BE);
                // CreatedBy, CreatedOn and BerthID are copied back from the controller's result
                // onto the caller's instance, which is then returned.
                berths.CreatedBy = _berths_BE_Out.CreatedBy;
                berths.CreatedOn = _berths_BE_Out.CreatedOn;
                berths.BerthID = _berths_BE_Out.BerthID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BerthService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return berths;
        }
        /// <summary>
        /// This is to insert multile berths into the system
        /// </summary>
        /// <param name="berthss">berths as input</param>
        /// <returns>list of BerthSO</returns>
        public List<BerthSO> InsertManyBerth(List<BerthSO> berthss)
        {
            List<BerthSO> _berthlist = new List<BerthSO>();
            try
            {
                List<Berth> _Berthlist_BE = new List<Berth>();
                foreach (BerthSO berth in berthss)
                {
                    Berth _Berth_BE = new Berth();
                    TranslateBerthSOToBE(ref _Berth_BE, berth);

                    _Berthlist_BE.Add(_Berth_BE);
                }

                // The returned objects are newly built from the controller's output. The input
                // BerthSO instances are not changed.
                List<Berth> _Berthlist_BE_Out = new BerthDataController().InsertMany(_Berthlist_BE);

                foreach (Berth berths_BE in _Berthlist_BE_Out)
                {
                    BerthSO berths = new BerthSO();
                    TranslateBerthBEToSO(berths_BE, ref berths);
                    _berthlist.Add(berths);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BerthService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _berthlist;
        }
        /// <summary>
        /// This is to update berth informaton for an Id
        /// </summary>
        /// <param name="berths">berths as input</param>
        public void UpdateBerth(BerthSO berths)
        {
            try
            {
                // Every field, including CreatedBy and CreatedOn, is copied from the caller's
                // object. The update receives whatever the caller holds for them.
                Berth _berth_BE = new Berth();
                TranslateBerthSOToBE(ref _berth_BE, berths);

                new BerthDataController().UpdateOne(_berth_BE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BerthService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// This is to update berth informaton for multiple Ids
        /// </summary>
        /// <param name="berthss">berths as input</param>
        public void UpdateManyBerth(List<BerthSO> berthss)
        {
            try
            {
                // All berths are translated first, then sent in a single UpdateMany call.
                List<Berth> _Berthlist_BE = new List<Berth>();
                foreach (BerthSO berths in berthss)
                {
                    Berth _Berth_BE = new Berth();
                    TranslateBerthSOToBE(ref _Berth_BE, berths);

                    _Berthlist_BE.Add(_Berth_BE);
                }

                new BerthDataController().UpdateMany(_Berthlist_BE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BerthService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// This is to delete berth information for an Id
        /// </summary>
        /// <param name="berths">berths as input</param>
        public void DeleteBerth(BerthSO berths)
        {
            try
            {
                // The full berth is translated and passed to DeleteOne, not only its ID.
                Berth _berth_BE = new Berth();
                TranslateBerthSOToBE(ref _berth_BE, berths);

                new BerthDataController().DeleteOne(_berth_BE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BerthService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// This is to delete multiple ids berth information
        /// </summary>
        /// <param name="berthss">berths as input</param>
        public void DeleteManyBerth(List<BerthSO> berthss)
        {
            try
            {
                // The list is built in full before one DeleteMany call. An empty input passes an
                // empty list to the controller.
                List<Berth> _Berthlist_BE = new List<Berth>();
                foreach (BerthSO berths in berthss)
                {
                    Berth _Berth_BE = new Berth();
                    TranslateBerthSOToBE(ref _Berth_BE, berths);

                    _Berthlist_BE.Add(_Berth_BE);
                }

                new BerthDataController().DeleteMany(_Berthlist_BE);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BerthService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// This method to handle search operation based on passed parameter
        /// </summary>
        /// <param name="parameter">parameter for search operation</param>
        /// <returns>list of BerthSO</returns>
        public List<BerthSO> BerthSearch(WCFSearchParameter parameter)
        {
            try
            {
                BerthDataController _objbatchplan_BC = new BerthDataController();
                // The filter semantics belong to the controller's Search. The results are
                // translated in the order returned.
                List<Berth> batchplanlist_BE = _objbatchplan_BC.Search(parameter);
                List<BerthSO> batchplanlist_SO = new List<BerthSO>();

                foreach (Berth batchplan in batchplanlist_BE)
                {
                    BerthSO batchplan_SO = new BerthSO();
                    TranslateBerthBEToSO(batchplan, ref batchplan_SO);
                    batchplanlist_SO.Add(batchplan_SO);
                }
                return batchplanlist_SO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BerthService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// This method is used to convert BE objects to SO
        /// </summary>
        /// <param name="berths">berths as input</param>
        /// <param name="berthsSO">berthsSO as output</param>
        private void TranslateBerthBEToSO(Berth berths, ref BerthSO berthsSO)
        {
            // A null entity leaves the target unchanged, with whatever values it already had,
            // instead of throwing.
            if (berths == null) { return; }
            berthsSO.BerthID = berths.BerthID;
            berthsSO.BerthName = berths.BerthName;
            berthsSO.BerthDescription = berths.BerthDescription;
            berthsSO.Active = berths.Active;
            berthsSO.LoadPortID =berths.LoadPortID;
            berthsSO.OrderNumber=berths.OrderNumber;
            berthsSO.LastUpdatedBy = berths.LastUpdatedBy;
            berthsSO.LastUpdatedOn = berths.LastUpdatedOn;
            berthsSO.CreatedBy = berths.CreatedBy;
            berthsSO.CreatedOn = berths.CreatedOn;
        }
        /// <summary>
        /// This method is to handle SO to BE translation
        /// </summary>
        /// <param name="berthsBE">berthsBE as output</param>
        /// <param name="berthsSO">berthsSO as input</param>
        private void TranslateBerthSOToBE(ref Berth berthsBE,BerthSO berthsSO)
        {
            // There is no null check on the source here, so both arguments must be non-null. Keep
            // this field list in step with TranslateBerthBEToSO.
            berthsBE.BerthID = berthsSO.BerthID;
            berthsBE.BerthName = berthsSO.BerthName;
            berthsBE.BerthDescription = berthsSO.BerthDescription;
            berthsBE.Active = berthsSO.Active;
            berthsBE.LoadPortID = berthsSO.LoadPortID;
            berthsBE.OrderNumber = berthsSO.OrderNumber;
            berthsBE.LastUpdatedBy = berthsSO.LastUpdatedBy;
            berthsBE.LastUpdatedOn = berthsSO.LastUpdatedOn;
            berthsBE.CreatedBy = berthsSO.CreatedBy;
            berthsBE.CreatedOn = berthsSO.CreatedOn;
        }
    }
}
