/*
 * Exposes lookup, search, insert, update, delete and batch operations for standard certificate
 * records. It converts between service objects (StandardCertSO) and business entities
 * (StandardCert), and leaves the storage work to a StandardCertDataController. Reads come back
 * from the controller as entities and are mapped into new service objects; writes go the other
 * way, with each service object copied into a fresh entity before the controller is called. The
 * class holds no fields and each public method creates its own controller, so calls share no state
 * and need no particular order. Each public method logs any exception through BVLogger and
 * rethrows it with "throw;", which keeps the original stack trace for the caller.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// All mapping goes through the two private Translate methods at the end, so a property added
    /// to StandardCert or StandardCertSO must be added to both of them to survive a round trip
    /// through this service.
    /// </summary>
    public class StandardCertService
    {
        /// <summary>
        /// Fetches one record by its key. The result object is built before the lookup, so when the
        /// controller returns null the translate guard copies nothing and the caller gets a freshly
        /// constructed StandardCertSO instead of null. A caller that needs to detect "not found"
        /// cannot rely on a null check.
        /// </summary>
        public StandardCertSO GetStandardCertByStandardCertID(int id)
        {
            StandardCertSO _objStandardCert = new StandardCertSO();
            try
            {
                StandardCert _objBEStandardCert;

                StandardCertDataController _objStandardCertDataController = new StandardCertDataController();
                _objBEStandardCert = _objStandardCertDataController.GetOne(id);

                TranslateStandardCertBusinessEntityToServiceObject(_objBEStandardCert, ref _objStandardCert);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objStandardCert;
        }
        /// <summary>
        /// Looks up a record by the pair of standard ID and certificate number. A miss behaves as
        /// in GetStandardCertByStandardCertID: a null entity leaves the pre-built result untouched,
        /// and that empty object is returned.
        /// </summary>
        public StandardCertSO GetStandardCertByStandardIDAndCertNo(int standardID, string standardCertNo)
        {
            StandardCertSO _objStandardCert = new StandardCertSO();
            try
            {
                StandardCert _objBEStandardCert;

                StandardCertDataController _objStandardCertDataController = new StandardCertDataController();
                _objBEStandardCert = _objStandardCertDataController.GetStandardCertByStandardIDAndCertNo(standardID, standardCertNo);

                TranslateStandardCertBusinessEntityToServiceObject(_objBEStandardCert, ref _objStandardCert);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objStandardCert;
        }

        /// <summary>
        /// Batch fetch by a list of keys. The output has one service object per entity, in the
        /// order of the list that GetMany returns. An empty result gives an empty list, while a
        /// null result would raise NullReferenceException in the foreach, which is then logged and
        /// rethrown.
        /// </summary>
        public List<StandardCertSO> GetManyStandardCert(List<int> id)
        {
            List<StandardCertSO> _objStandardCerts = new List<StandardCertSO>();
            try
            {
                List<StandardCert> _objBEStandardCerts;

                StandardCertDataController _objStandardCertDataController = new StandardCertDataController();
                _objBEStandardCerts = _objStandardCertDataController.GetMany(id);

                foreach (StandardCert p in _objBEStandardCerts)
                {
                    StandardCertSO _objStandardCert = new StandardCertSO();
                    TranslateStandardCertBusinessEntityToServiceObject(p, ref _objStandardCert);
                    _objStandardCerts.Add(_objStandardCert);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objStandardCerts;
        }

        /// <summary>
        /// Takes the standard IDs as strings and packs them into a single XML string, so that one
        /// controller call covers the whole set instead of one call per ID.
        /// </summary>
        public List<StandardCertSO> GetManyStandardCertByStandardID(List<string> standardIDs)
        {
            List<StandardCertSO> _objStandardCerts = new List<StandardCertSO>();
            try
            {
                List<StandardCert> _objBEStandardCerts;

                StandardCertDataController _objStandardCertDataController = new StandardCertDataController();
                // The element names "StandardCert" and "ID" passed here decide the shape of the
                // XML string that GetManyByIDs receives; the controller gets nothing but this
                // string.
                string strXMLContent = HelperMethods.XMLStringBuilder("StandardCert", "ID", standardIDs);
                // StandardCertGetMany.ByStandardID tells GetManyByIDs which lookup to run with the
                // IDs. Each returned entity is then mapped exactly as in the other list readers.
                _objBEStandardCerts = _objStandardCertDataController.GetManyByIDs(strXMLContent, StandardCertGetMany.ByStandardID);

                foreach (StandardCert p in _objBEStandardCerts)
                {
                    StandardCertSO _objStandardCert = new StandardCertSO();
                    TranslateStandardCertBusinessEntityToServiceObject(p, ref _objStandardCert);
                    _objStandardCerts.Add(_objStandardCert);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objStandardCerts;
        }


        /// <summary>
        /// Returns every record that GetAll yields, mapped one to one. The whole set is held in
        /// memory twice: once as entities and once as service objects.
        /// </summary>
        public List<StandardCertSO> GetAllStandardCert()
        {
            List<StandardCertSO> _objStandardCerts = new List<StandardCertSO>();
            try
            {
                List<StandardCert> _objBEStandardCerts;

                StandardCertDataController _objStandardCertDataController = new StandardCertDataController();
                _objBEStandardCerts = _objStandardCertDataController.GetAll();

                foreach (StandardCert p in _objBEStandardCerts)
                {
                    StandardCertSO _objStandardCert = new StandardCertSO();
                    TranslateStandardCertBusinessEntityToServiceObject(p, ref _objStandardCert);
                    _objStandardCerts.Add(_objStandardCert);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objStandardCerts;
        }



        /// <summary>
        /// Inserts one record and returns the very StandardCertSO instance the caller passed in,
        /// updated in place rather than replaced.
        /// </summary>
        public StandardCertSO InsertStandardCert(StandardCertSO StandardCert)
        {
            try
            {
                StandardCert _objStandardCert = new StandardCert();
                StandardCert StandardCert_ = new StandardCert();
                // The incoming object is copied into a new entity, so the controller never works
                // on the caller's object directly.
                TranslateStandardCertServiceObjectToBusinessEntity(StandardCert, ref _objStandardCert);
                StandardCertDataController _StandardCertDataController = new StandardCertDataController();
                StandardCert_ = _StandardCertDataController.InsertOne(_objStandardCert);
                // Only CreatedBy, CreatedOn and StandardCertID are copied back from the entity
                // that InsertOne returns; no other value on that entity reaches the caller. A null
                // return from InsertOne would throw NullReferenceException here, which is logged
                // and rethrown.
                StandardCert.CreatedBy = StandardCert_.CreatedBy;
                StandardCert.CreatedOn = StandardCert_.CreatedOn;
                StandardCert.StandardCertID = StandardCert_.StandardCertID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return StandardCert;
        }

        /// <summary>
        /// Unlike InsertStandardCert, this leaves the input objects untouched. It returns new
        /// service objects built from the entities that InsertMany returns, so any values set by
        /// the insert have to be read from the result list, not from the inputs.
        /// </summary>
        public List<StandardCertSO> InsertManyStandardCert(List<StandardCertSO> StandardCert)
        {
            List<StandardCertSO> _objStandardCerts = new List<StandardCertSO>();
            try
            {
                List<StandardCert> _objBEStandardCerts = new List<StandardCert>();

                // A null element is not rejected here: the translate guard copies nothing for it,
                // so an empty StandardCert is still added to the batch sent to the controller.
                foreach (StandardCertSO s in StandardCert)
                {
                    StandardCert _objBEStandardCert = new StandardCert();
                    TranslateStandardCertServiceObjectToBusinessEntity(s, ref _objBEStandardCert);
                    _objBEStandardCerts.Add(_objBEStandardCert);
                }

                StandardCertDataController _objStandardCertDataController = new StandardCertDataController();
                _objBEStandardCerts = _objStandardCertDataController.InsertMany(_objBEStandardCerts);

                foreach (StandardCert p in _objBEStandardCerts)
                {
                    StandardCertSO _objStandardCert = new StandardCertSO();
                    TranslateStandardCertBusinessEntityToServiceObject(p, ref _objStandardCert);
                    _objStandardCerts.Add(_objStandardCert);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objStandardCerts;
        }

        /// <summary>
        /// Every mapped property, including the creation audit fields, is copied onto a new entity
        /// and passed to UpdateOne. Nothing is returned and the caller's object is not changed by
        /// the update.
        /// </summary>
        public void UpdateStandardCert(StandardCertSO StandardCert)
        {
            try
            {
                StandardCert _objStandardCert = new StandardCert();
                TranslateStandardCertServiceObjectToBusinessEntity(StandardCert, ref _objStandardCert);
                StandardCertDataController _StandardCertDataController = new StandardCertDataController();
                _StandardCertDataController.UpdateOne(_objStandardCert);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same per-element copy as InsertManyStandardCert, then makes one UpdateMany call
        /// for the whole batch. An empty input list still reaches the controller, as an empty
        /// batch.
        /// </summary>
        public void UpdateManyStandardCert(List<StandardCertSO> StandardCert)
        {
            try
            {
                List<StandardCert> _objBEStandardCerts = new List<StandardCert>();

                foreach (StandardCertSO s in StandardCert)
                {
                    StandardCert _objBEStandardCert = new StandardCert();
                    TranslateStandardCertServiceObjectToBusinessEntity(s, ref _objBEStandardCert);
                    _objBEStandardCerts.Add(_objBEStandardCert);
                }

                StandardCertDataController _StandardCertDataController = new StandardCertDataController();
                _StandardCertDataController.UpdateMany(_objBEStandardCerts);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// The whole service object is translated, not just its key, so DeleteOne receives every
        /// mapped field of the record.
        /// </summary>
        public void DeleteStandardCert(StandardCertSO StandardCert)
        {
            try
            {
                StandardCert _objStandardCert = new StandardCert();
                TranslateStandardCertServiceObjectToBusinessEntity(StandardCert, ref _objStandardCert);
                StandardCertDataController _StandardCertDataController = new StandardCertDataController();
                _StandardCertDataController.DeleteOne(_objStandardCert);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }
        /// <summary>
        /// Builds the batch the same way as the other many-item writers and hands it to a single
        /// DeleteMany call; nothing is returned to the caller.
        /// </summary>
        public void DeleteManyStandardCert(List<StandardCertSO> StandardCert)
        {
            try
            {
                List<StandardCert> _objBEStandardCerts = new List<StandardCert>();

                foreach (StandardCertSO j in StandardCert)
                {
                    StandardCert _objBEStandardCert = new StandardCert();
                    TranslateStandardCertServiceObjectToBusinessEntity(j, ref _objBEStandardCert);
                    _objBEStandardCerts.Add(_objBEStandardCert);
                }

                StandardCertDataController _StandardCertDataController = new StandardCertDataController();
                _StandardCertDataController.DeleteMany(_objBEStandardCerts);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the WCFSearchParameter through to the controller's Search without changing it,
        /// then maps each row it returns. The return sits inside the try, so a failure during
        /// mapping is also logged before it is rethrown.
        /// </summary>
        public List<StandardCertSO> StandardCertSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<StandardCertSO> _objStandardCerts = new List<StandardCertSO>();
                List<StandardCert> _lstStandardCert = new StandardCertDataController().Search(parameter);

                foreach (StandardCert row in _lstStandardCert)
                {
                    StandardCertSO _objStandardCert = new StandardCertSO();
                    TranslateStandardCertBusinessEntityToServiceObject(row, ref _objStandardCert);
                    _objStandardCerts.Add(_objStandardCert);
                }
                return _objStandardCerts;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCertService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Makes a round trip through the controller's ProcessManyStandardCertXML: the inputs
        /// become entities, the controller returns a list of entities, and the result is built
        /// fresh from that list. Its length and order therefore follow the returned list, not the
        /// input.
        /// </summary>
        public List<StandardCertSO> ProcessManyStandardCertXML(List<StandardCertSO> items)
        {
            List<StandardCertSO> _objStandardCert = new List<StandardCertSO>();
            try
            {
                StandardCert _objBE;
                List<StandardCert> _objStandardCertBE = new List<StandardCert>();
                foreach (var item in items)
                {
                    _objBE = new StandardCert();
                    TranslateStandardCertServiceObjectToBusinessEntity(item, ref _objBE);
                    _objStandardCertBE.Add(_objBE);
                }
                var _objStandardCertControler = new StandardCertDataController();
                // The local list is reassigned to the controller's result, and only that returned
                // list is mapped back into service objects.
                _objStandardCertBE = _objStandardCertControler.ProcessManyStandardCertXML(_objStandardCertBE);

                foreach (var p in _objStandardCertBE)
                {
                    var _objStandardCertSO = new StandardCertSO();
                    TranslateStandardCertBusinessEntityToServiceObject(p, ref _objStandardCertSO);
                    _objStandardCert.Add(_objStandardCertSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objStandardCert;
        }

        #region Translate Objects

        /// <summary>
        /// Copies 22 properties from the entity into the service object it is given, in place; the
        /// ref target is written to, never replaced. If either argument is null nothing is copied
        /// and no exception is raised, which is why the single-record getters return an empty
        /// object on a miss.
        /// </summary>
        private void TranslateStandardCertBusinessEntityToServiceObject(StandardCert _objBE, ref StandardCertSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.StandardCertID = _objBE.StandardCertID;
                _objSO.StandardID = _objBE.StandardID;
                _objSO.StandardCertNo = _objBE.StandardCertNo;
                _objSO.StandardCertDesc = _objBE.StandardCertDesc;
                _objSO.SequenceNo = _objBE.SequenceNo;
                _objSO.ReceivedDate = _objBE.ReceivedDate;
                _objSO.InServiceDate = _objBE.InServiceDate;
                _objSO.DisposalDate = _objBE.DisposalDate;
                _objSO.LinkedStandardCertID = _objBE.LinkedStandardCertID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.StandardSupplier = _objBE.StandardSupplier;
                _objSO.PreparedBy = _objBE.PreparedBy;
                _objSO.StandardCount = _objBE.StandardCount;
                _objSO.StandardCapacity = _objBE.StandardCapacity;
                _objSO.StandardCapacityUnitID = _objBE.StandardCapacityUnitID;
                _objSO.OtherInfo = _objBE.OtherInfo;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirrors the method above over the same 22 properties in the opposite direction. The two
        /// lists have to stay identical, or a field is lost on one leg of a round trip. With a null
        /// service object, the entity is left exactly as it was passed in.
        /// </summary>
        private void TranslateStandardCertServiceObjectToBusinessEntity(StandardCertSO _objSO, ref StandardCert _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.StandardCertID = _objSO.StandardCertID;
                _objBE.StandardID = _objSO.StandardID;
                _objBE.StandardCertNo = _objSO.StandardCertNo;
                _objBE.StandardCertDesc = _objSO.StandardCertDesc;
                _objBE.SequenceNo = _objSO.SequenceNo;
                _objBE.ReceivedDate = _objSO.ReceivedDate;
                _objBE.InServiceDate = _objSO.InServiceDate;
                _objBE.DisposalDate = _objSO.DisposalDate;
                _objBE.LinkedStandardCertID = _objSO.LinkedStandardCertID;
                _objBE.Flags = _objSO.Flags;
                // The audit values CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn are taken
                // from the caller unchanged; this mapping sets no user or timestamp itself.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.StandardSupplier = _objSO.StandardSupplier;
                _objBE.PreparedBy = _objSO.PreparedBy;
                _objBE.StandardCount = _objSO.StandardCount;
                _objBE.StandardCapacity = _objSO.StandardCapacity;
                _objBE.StandardCapacityUnitID = _objSO.StandardCapacityUnitID;
                _objBE.OtherInfo = _objSO.OtherInfo;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion
    }
}
