/*
 * Turns standard set detail records from the data layer into service objects and back, and
 * attaches the Standard that each detail points to. Reads, inserts, updates and deletes each go
 * through a new StandardSetDetailDataController, and the two Translate methods copy fields between
 * the business entity and the service object. A detail whose BelongsTo is "Standard" holds that
 * standard's ID as a string in RecordID. The helpers parse that ID and fetch StandardSO objects
 * from StandardService, either one at a time or in a batch. Each public data-layer method logs any
 * exception with the same message and rethrows it with throw;, which keeps the original stack
 * trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class StandardSetDetailService
    {
        /// <summary>
        /// Loads one detail by its own ID and translates it, then fetches its standard through
        /// GetStandardSO. StandardSO stays null unless BelongsTo is "Standard" and RecordID parses
        /// as an integer.
        /// </summary>
        public StandardSetDetailSO GetStandardSetDetailByID(int id)
        {
            StandardSetDetailSO _standardSetDetail = new StandardSetDetailSO();
            try
            {
                StandardSetDetail _objBE = new StandardSetDetailDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(_objBE, ref _standardSetDetail);
                _standardSetDetail.StandardSO = GetStandardSO(_objBE);
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return _standardSetDetail;
        }

        public List<StandardSetDetailSO> GetStandardDetailByStandardSetID(int standardSetID)
        {
            // Wraps the single set ID in its string form, so 42 becomes ["42"], and reuses the
            // batch lookup; the result holds the details of that one set.
            return GetManyStandardSetDetailsByStandardSetIDs(new List<string> { standardSetID.ToString() });
        }


        /// <summary>
        /// Fetches the details of several sets in one query, then resolves every referenced
        /// standard with a single StandardService call and pairs them up in memory.
        /// </summary>
        public List<StandardSetDetailSO> GetManyStandardSetDetailsByStandardSetIDs(List<string> standardSetIDs)
        {
            List<StandardSetDetailSO> _standardSetDetails = new List<StandardSetDetailSO>();
            try
            {
                // The IDs are passed through HelperMethods.XMLStringBuilder, and StandardSetID is
                // named as the field they are matched on.
                List<StandardSetDetail> _objStandardSetDetails = new StandardSetDetailDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("StandardSetDetail", "ID", standardSetIDs), "StandardSetID");
                List<StandardSO> standards = null;
                // This is a deferred query, not a null value, and Count() below runs it. Equals is
                // called on BelongsTo, so each returned row needs a non-null BelongsTo or a
                // NullReferenceException is logged and rethrown.
                var standardIds = _objStandardSetDetails.Where(s => s.BelongsTo.Equals("Standard")).Select(s => s.RecordID);

                if (standardIds != null && standardIds.Count() > 0)
                {
                    // The raw RecordID strings go to StandardService keyed on the field name
                    // "StandardID". If no row refers to a standard, standards stays null, and the
                    // loop checks for that.
                    standards = new StandardService().GetManyStandardsByFieldName(standardIds.ToList(), "StandardID");
                }

                foreach (StandardSetDetail _objBE in _objStandardSetDetails)
                {
                    StandardSetDetailSO _standardSetDetailSO = new StandardSetDetailSO();
                    TranslateBusinessEntityToServiceObject(_objBE, ref _standardSetDetailSO);
                    // Only rows that point at a standard and have a non-empty RecordID get a
                    // StandardSO. All other rows keep it unset.
                    if (_objBE.BelongsTo.Equals("Standard") && !string.IsNullOrEmpty(_objBE.RecordID) && standards != null)
                    {
                        // Matches by text: StandardID 7 becomes "7", so RecordID "7" matches but
                        // "07" does not, and a non-match leaves StandardSO unset.
                        var _objStandard = standards.Find(s => s.StandardID.ToString() == _objBE.RecordID);
                        if (_objStandard != null)
                        {
                            _standardSetDetailSO.StandardSO = _objStandard;
                        }
                    }
                    _standardSetDetails.Add(_standardSetDetailSO);
                }
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return _standardSetDetails;
        }

        /// <summary>
        /// Loads details by their own IDs and attaches the standards that GetStandardSOs fetched in
        /// one batch.
        /// </summary>
        public List<StandardSetDetailSO> GetManyStandardSetDetails(List<int> id)
        {
            List<StandardSetDetailSO> _standardSetDetailsSOs = new List<StandardSetDetailSO>();
            try
            {
                List<StandardSetDetail> _standardSetDetails = new StandardSetDetailDataController().GetMany(id);

                List<StandardSO> standardSOs = GetStandardSOs(_standardSetDetails);

                foreach (StandardSetDetail _objBE in _standardSetDetails)
                {
                    StandardSetDetailSO objSO = new StandardSetDetailSO();
                    TranslateBusinessEntityToServiceObject(_objBE, ref objSO);
                    // The ?. covers GetStandardSOs returning null when no detail refers to a
                    // parsable standard. Pairing uses the detail's StandardID, and with no match
                    // StandardSO is null.
                    objSO.StandardSO = standardSOs?.Find(s => s.StandardID == objSO.StandardID);
                    _standardSetDetailsSOs.Add(objSO);
                }
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return _standardSetDetailsSOs;
        }

        /// <summary>
        /// Follows the same flow as GetManyStandardSetDetails, but over every detail row. All
        /// referenced standards are requested in a single call, however many rows there are.
        /// </summary>
        public List<StandardSetDetailSO> GetAllStandardSetDetails()
        {
            List<StandardSetDetailSO> _standardSetDetailsSOs = new List<StandardSetDetailSO>();
            try
            {
                List<StandardSetDetail> _standardSetDetails = new StandardSetDetailDataController().GetAll();

                List<StandardSO> standardSOs = GetStandardSOs(_standardSetDetails);

                foreach (StandardSetDetail _objBE in _standardSetDetails)
                {
                    StandardSetDetailSO objSO = new StandardSetDetailSO();
                    TranslateBusinessEntityToServiceObject(_objBE, ref objSO);
                    objSO.StandardSO = standardSOs?.Find(s => s.StandardID == objSO.StandardID);
                    _standardSetDetailsSOs.Add(objSO);
                }
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return _standardSetDetailsSOs;
        }

        /// <summary>
        /// The caller's stdSO is both input and output. After the insert it is overwritten with the
        /// fields of the entity the controller returned, and then its StandardSO is resolved.
        /// </summary>
        public StandardSetDetailSO InsertStandardSetDetail(StandardSetDetailSO stdSO)
        {
            try
            {
                StandardSetDetail _objBE = new StandardSetDetail();
                TranslateServiceObjectToBusinessEntity(stdSO, ref _objBE);
                StandardSetDetail _standardSetDetail = new StandardSetDetailDataController().InsertOne(_objBE);

                TranslateBusinessEntityToServiceObject(_standardSetDetail, ref stdSO);

                // Resolved from the returned entity rather than the input, so the stored BelongsTo
                // and RecordID decide which standard is attached.
                stdSO.StandardSO = GetStandardSO(_standardSetDetail);
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return stdSO;
        }

        /// <summary>
        /// Translates every input object first, inserts them all in one controller call, and then
        /// builds new service objects from what the controller returned. The objects in the input
        /// list are left unchanged.
        /// </summary>
        public List<StandardSetDetailSO> InsertManyStandardSetDetails(List<StandardSetDetailSO> listStdSetSO)
        {

            List<StandardSetDetailSO> standardSetDetailSO = new List<StandardSetDetailSO>();
            try
            {
                List<StandardSetDetail> stdSetBE = new List<StandardSetDetail>();
                foreach (StandardSetDetailSO stdSetSO in listStdSetSO)
                {
                    StandardSetDetail stdSetSO_BE = new StandardSetDetail();
                    TranslateServiceObjectToBusinessEntity(stdSetSO, ref stdSetSO_BE);
                    stdSetBE.Add(stdSetSO_BE);
                }
                List<StandardSetDetail> iStdSetDetailBeMany = new StandardSetDetailDataController().InsertMany(stdSetBE);
                // Fetches the standards for all inserted rows in one batch rather than one call
                // per row.
                List<StandardSO> standardSOs = GetStandardSOs(iStdSetDetailBeMany);
                foreach (StandardSetDetail iStdSetDetailBe in iStdSetDetailBeMany)
                {
                    StandardSetDetailSO so = new StandardSetDetailSO();
                    TranslateBusinessEntityToServiceObject(iStdSetDetailBe, ref so);
                    so.StandardSO = standardSOs?.Find(s => s.StandardID == so.StandardID);
                    standardSetDetailSO.Add(so);
                }
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return standardSetDetailSO;
        }

        /// <summary>
        /// Nothing is returned. StandardSO on the input is ignored, because translation does not
        /// carry it.
        /// </summary>
        public void UpdateStandardSetDetail(StandardSetDetailSO stdSetSO)
        {
            try
            {
                StandardSetDetail _objBE = new StandardSetDetail();
                TranslateServiceObjectToBusinessEntity(stdSetSO, ref _objBE);
                new StandardSetDetailDataController().UpdateOne(_objBE);
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the whole entity list before the single UpdateMany call. If a translation throws
        /// partway through, nothing reaches the controller.
        /// </summary>
        public void UpdateManyStandardSetDetails(List<StandardSetDetailSO> stdSets)
        {
            try
            {
                List<StandardSetDetail> lstStdSetDetails = new List<StandardSetDetail>();
                foreach (StandardSetDetailSO stf in stdSets)
                {
                    StandardSetDetail _objBE = new StandardSetDetail();
                    TranslateServiceObjectToBusinessEntity(stf, ref _objBE);
                    lstStdSetDetails.Add(_objBE);
                }
                new StandardSetDetailDataController().UpdateMany(lstStdSetDetails);
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
        }
        /// <summary>
        /// The controller receives a full entity built from the service object, not just an ID.
        /// </summary>
        public void DeleteStandardSetDetail(StandardSetDetailSO stdSetSO)
        {
            try
            {
                StandardSetDetail _objBE = new StandardSetDetail();
                TranslateServiceObjectToBusinessEntity(stdSetSO, ref _objBE);
                new StandardSetDetailDataController().DeleteOne(_objBE);
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
        }

        /// <summary>
        /// Batches like UpdateManyStandardSetDetails: every translated entity goes to the
        /// controller in one DeleteMany call.
        /// </summary>
        public void DeleteManyStandardSetDetails(List<StandardSetDetailSO> stdSetSOs)
        {
            try
            {
                List<StandardSetDetail> standardSetDetails = new List<StandardSetDetail>();
                foreach (StandardSetDetailSO stf in stdSetSOs)
                {
                    StandardSetDetail _objBE = new StandardSetDetail();
                    TranslateServiceObjectToBusinessEntity(stf, ref _objBE);
                    standardSetDetails.Add(_objBE);
                }
                new StandardSetDetailDataController().DeleteMany(standardSetDetails);
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
        }

        /// <summary>
        /// Returns null unless the detail points at a standard and RecordID parses as an int. For
        /// example, "12" fetches standard 12, while "abc" or "" returns null without any call. It
        /// uses == instead of Equals, so a null BelongsTo gives null rather than an exception.
        /// </summary>
        private StandardSO GetStandardSO(StandardSetDetail standardSetDetail)
        {
            StandardSO standardSO = null;
            if (standardSetDetail.BelongsTo == "Standard" && !string.IsNullOrEmpty(standardSetDetail.RecordID))
            {
                int recordId = -1;
                if (int.TryParse(standardSetDetail.RecordID, out recordId))
                {
                    standardSO = new StandardService().GetStandardByID(recordId);
                }
            }
            return standardSO;
        }

        /// <summary>
        /// Batch counterpart of GetStandardSO. It returns null, not an empty list, for null input,
        /// for no standard rows and for no parsable IDs, which is why the callers use ?.
        /// </summary>
        private List<StandardSO> GetStandardSOs(List<StandardSetDetail> standardSetDetails)
        {
            List<StandardSO> standardSOs = null;
            if (standardSetDetails != null)
            {
                var standardIds = standardSetDetails.Where(s => s.BelongsTo == "Standard").Select(s => s.RecordID);
                if (standardIds != null && standardIds.Count() > 0)
                {
                    List<int> recordIds = new List<int>();
                    foreach (string item in standardIds)
                    {
                        int recordId = -1;
                        // RecordIDs that fail to parse are dropped without notice, so
                        // "12","abc","5" gives [12,5]. Duplicates are kept.
                        if (int.TryParse(item, out recordId))
                        {
                            recordIds.Add(recordId);
                        }
                    }
                    if (recordIds.Count > 0)
                    {
                        standardSOs = new StandardService().GetManyStandards(recordIds);
                    }
                }
            }
            return standardSOs;
        }

        /// <summary>
        /// Collects every standard under the given sets and follows sets nested inside sets. A row
        /// whose BelongsTo is "StandardSet" holds the ID of a child set in RecordID.
        /// </summary>
        public List<StandardSO> GetStandardSOsByStandardSetIds(List<string> standardSetIDs)
        {
            List<StandardSO> standardSOs = new List<StandardSO>();
            try
            {
                StandardSetDetailDataController stdSetDetailDataController = new StandardSetDetailDataController();
                List<StandardSetDetail> stdSetDetails = stdSetDetailDataController.GetManyByIDs(HelperMethods.XMLStringBuilder("StandardSetDetail", "ID", standardSetIDs), "StandardSetID");
                // The first level is split into direct standards and child sets that still need
                // expanding.
                List<string> standardIds = stdSetDetails.Where(x => x.BelongsTo.Equals("Standard")).Select(x => x.RecordID).ToList();
                List<string> standardSetIds = stdSetDetails.Where(x => x.BelongsTo.Equals("StandardSet")).Select(x => x.RecordID).ToList();
                int recCount = 0;
                // Each round expands the current child sets one level deeper. The cap allows at
                // most six rounds, because recCount values 0 through 5 pass the check. This means
                // sets that refer to each other cannot loop forever, and anything nested deeper is
                // ignored. For example, if A contains B and B contains C, which holds standard 9,
                // round 1 reads B's rows and round 2 reads C's rows and adds "9".
                while (standardSetIds.Count > 0 && recCount <= 5)
                {
                    recCount++;
                    List<StandardSetDetail> stdSetDetailsWithStdSetIDs = stdSetDetailDataController.GetManyByIDs(HelperMethods.XMLStringBuilder("StandardSetDetail", "ID", standardSetIds), "StandardSetID");
                    standardIds.AddRange(stdSetDetailsWithStdSetIDs.Where(x => x.BelongsTo.Equals("Standard")).Select(x => x.RecordID));
                    // The list is replaced, not appended to, so the next round expands only the
                    // newly found child sets. A set that is reached twice is read again.
                    standardSetIds = stdSetDetailsWithStdSetIDs.Where(x => x.BelongsTo.Equals("StandardSet")).Select(x => x.RecordID).ToList();
                }
                if (standardIds.Count > 0)
                {
                    List<int> recordIds = new List<int>();
                    // Distinct removes repeats from standards shared by several sets before
                    // parsing, so "3","3","4" gives [3,4].
                    foreach (string item in standardIds.Distinct())
                    {
                        int recordId = -1;
                        if (int.TryParse(item, out recordId))
                        {
                            recordIds.Add(recordId);
                        }
                    }
                    if (recordIds.Count > 0)
                    {
                        standardSOs = new StandardService().GetManyStandards(recordIds);
                    }
                }
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            // Returns an empty list, not null, when nothing is found or no ID parses, unlike
            // GetStandardSOs.
            return standardSOs;
        }

        /// <summary>
        /// Copies each listed field from the entity to the service object, including RCount and the
        /// created and updated stamps. StandardSO is not touched, so callers set it afterwards, and
        /// fields not listed keep their existing values in _objSO.
        /// </summary>
        public void TranslateBusinessEntityToServiceObject(StandardSetDetail _objBE, ref StandardSetDetailSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;

            _objSO.Active = _objBE.Active;
            _objSO.StandardSetDetailID = _objBE.StandardSetDetailID;
            _objSO.StandardSetID = _objBE.StandardSetID;
            _objSO.StandardID = _objBE.StandardID;
            _objSO.StandardSequence = _objBE.StandardSequence;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.RecordID = _objBE.RecordID;
            _objSO.StandardSetDetailName = _objBE.StandardSetDetailName;
            
            _objSO.SetType = _objBE.SetType;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.ActionRequired = _objBE.ActionRequired;

        }


        /// <summary>
        /// Mirrors the method above. A field added to both types must be added to both methods, or
        /// it is lost in round trips such as InsertStandardSetDetail.
        /// </summary>
        public void TranslateServiceObjectToBusinessEntity(StandardSetDetailSO _objSO, ref StandardSetDetail _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.Active = _objSO.Active;
            _objBE.StandardSetDetailID = _objSO.StandardSetDetailID;
            _objBE.StandardSetID = _objSO.StandardSetID;
            _objBE.StandardID = _objSO.StandardID;
            _objBE.StandardSequence = _objSO.StandardSequence;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.RecordID = _objSO.RecordID;
            _objBE.StandardSetDetailName = _objSO.StandardSetDetailName;
            
            _objBE.SetType = _objSO.SetType;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.ActionRequired = _objSO.ActionRequired;

        }
    }
}
