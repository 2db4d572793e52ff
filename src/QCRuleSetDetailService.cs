/*
 * Provides read, insert, update, delete and search operations for QC rule set detail records. It
 * converts between the data-layer entity QCRuleSetDetail and the service object QCRuleSetDetailSO.
 * Each public method creates its own QCRuleSetDetailDataController, and the class has no fields,
 * so nothing is shared between calls. The single, many and all reads also attach a QCRuleMethodSO
 * through QCRuleMethodService. Writes translate incoming objects with TranslateSOToBO before
 * handing them to the controller. Every method logs any exception through BVLogger and rethrows it
 * with a bare throw, so callers still get the original exception and stack trace.
 */
using System.Collections.Generic;
using System.ServiceModel;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.Contract.BusinessInterface;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BraveNor.Utilities.SecuityAndFilteringService;


namespace BraveNor.LIMS.ServicesLibrary
{
    public class QCRuleSetDetailService
    {
        #region Service Methods
        /// <summary>
        /// Loads one entity by id, copies its fields into a new service object, and then resolves
        /// the related rule method with a separate service call.
        /// </summary>
        public QCRuleSetDetailSO GetQCRuleSetDetailByID(int id)
        {
            QCRuleSetDetailSO qcRuleSetDetailSO = new QCRuleSetDetailSO();
            try
            {
                QCRuleSetDetail qcRuleSetDetail = new QCRuleSetDetailDataController().GetOne(id);
                TranslateBOToSO(ref qcRuleSetDetail, ref qcRuleSetDetailSO);
                // The placeholder is assigned before the ID check. A detail with a null
                // QCRuleMethodID therefore still returns a non-null, empty QCRuleMethodSO rather
                // than whatever the translation left behind.
                qcRuleSetDetailSO.QCRuleMethod = new QCRuleMethodSO();
                if (qcRuleSetDetailSO.QCRuleMethodID.HasValue)
                {
                    // This single-record path queries the rule method service directly. The list
                    // methods instead look up from one preloaded list.
                    qcRuleSetDetailSO.QCRuleMethod = new QCRuleMethodService().GetQCRuleMethodByID(qcRuleSetDetailSO.QCRuleMethodID.Value);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return qcRuleSetDetailSO;
        }

        /// <summary>
        /// Fetches the entities for the given ids in one controller call, then translates each one
        /// and attaches its rule method. The result follows the order the controller returns, which
        /// may differ from the order of the ids.
        /// </summary>
        public List<QCRuleSetDetailSO> GetManyQCRuleSetDetail(List<int> id)
        {
            List<QCRuleSetDetailSO> qcRuleSetDetailSOList = new List<QCRuleSetDetailSO>();
            try
            {
                List<QCRuleSetDetail> qcRuleSetDetailList = new QCRuleSetDetailDataController().GetMany(id);
                // All rule methods are loaded once, before the loop, so each detail resolves its
                // method from this in-memory list. For example, 50 details cost one
                // GetAllQCRuleMethod call instead of 50 single lookups.
                List<QCRuleMethodSO> qcRuleMethodSOs = new QCRuleMethodService().GetAllQCRuleMethod();

                foreach (var qcRuleSetDetail in qcRuleSetDetailList)
                {
                    // A foreach iteration variable cannot be passed by ref, so it is copied into a
                    // local first.
                    QCRuleSetDetail temp = qcRuleSetDetail;
                    QCRuleSetDetailSO qcRuleSetDetailSO = new QCRuleSetDetailSO();
                    TranslateBOToSO(ref temp, ref qcRuleSetDetailSO);
                    // Same empty-placeholder rule as the single read: a null QCRuleMethodID leaves
                    // an empty QCRuleMethodSO, not null.
                    qcRuleSetDetailSO.QCRuleMethod = new QCRuleMethodSO();
                    if (qcRuleSetDetailSO.QCRuleMethodID.HasValue)
                    {
                        // A new QCRuleMethodService instance is created per item, but the lookup
                        // runs against the preloaded qcRuleMethodSOs list rather than the data
                        // store.
                        qcRuleSetDetailSO.QCRuleMethod = new QCRuleMethodService().GetQCRuleMethodByQCRuleMethodID(qcRuleMethodSOs, qcRuleSetDetailSO.QCRuleMethodID.Value);
                    }
                    qcRuleSetDetailSOList.Add(qcRuleSetDetailSO);
                }
                return qcRuleSetDetailSOList;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same flow as GetManyQCRuleSetDetail, but over every record the controller's GetAll
        /// returns. The rule methods are again loaded once and matched per item by ID.
        /// </summary>
        public List<QCRuleSetDetailSO> GetAllQCRuleSetDetail()
        {
            List<QCRuleSetDetailSO> qcRuleSetDetailSOList = new List<QCRuleSetDetailSO>();
            try
            {
                List<QCRuleSetDetail> qcRuleSetDetailList = new QCRuleSetDetailDataController().GetAll();
                List<QCRuleMethodSO> qcRuleMethodSOs = new QCRuleMethodService().GetAllQCRuleMethod();

                foreach (var qcRuleSetDetail in qcRuleSetDetailList)
                {
                    // Local copy needed because the foreach variable cannot be passed by ref.
                    QCRuleSetDetail temp = qcRuleSetDetail;
                    QCRuleSetDetailSO qcRuleSetDetailSO = new QCRuleSetDetailSO();
                    TranslateBOToSO(ref temp, ref qcRuleSetDetailSO);
                    qcRuleSetDetailSO.QCRuleMethod = new QCRuleMethodSO();
                    if (qcRuleSetDetailSO.QCRuleMethodID.HasValue)
                    {
                        qcRuleSetDetailSO.QCRuleMethod = new QCRuleMethodService().GetQCRuleMethodByQCRuleMethodID(qcRuleMethodSOs, qcRuleSetDetailSO.QCRuleMethodID.Value);
                    }
                    qcRuleSetDetailSOList.Add(qcRuleSetDetailSO);
                }
                return qcRuleSetDetailSOList;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Inserts one record and returns the same object the caller passed in, updated with the
        /// values produced by the insert.
        /// </summary>
        public QCRuleSetDetailSO InsertQCRuleSetDetail(QCRuleSetDetailSO qCRuleSetDetailSO)
        {
            try
            {
                QCRuleSetDetail qcRuleSetDetail = new QCRuleSetDetail();
                // A null argument skips the insert entirely, and the method returns null without
                // error.
                if (qCRuleSetDetailSO != null)
                {
                    TranslateSOToBO(ref qCRuleSetDetailSO, ref qcRuleSetDetail);
                    // The controller returns the saved entity, which replaces the local one. The
                    // values read back below come from that returned instance, not from the
                    // translated input.
                    qcRuleSetDetail = new QCRuleSetDetailDataController().InsertOne(qcRuleSetDetail);
                    // Only the creation audit fields and the generated QCRuleSetDetailID are
                    // copied back. All other fields on the returned object keep the values the
                    // caller sent, and QCRuleMethod is not filled in.
                    qCRuleSetDetailSO.CreatedBy = qcRuleSetDetail.CreatedBy;
                    qCRuleSetDetailSO.CreatedOn = qcRuleSetDetail.CreatedOn;
                    qCRuleSetDetailSO.QCRuleSetDetailID = qcRuleSetDetail.QCRuleSetDetailID;
                }
                return qCRuleSetDetailSO;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every incoming object into an entity, inserts them all with one batch call,
        /// and then builds new service objects from the controller's returned list. Unlike the
        /// reads, QCRuleMethod is not populated on the results.
        /// </summary>
        public List<QCRuleSetDetailSO> InsertManyQCRuleSetDetail(List<QCRuleSetDetailSO> qCRuleSetDetails)
        {
            List<QCRuleSetDetailSO> qcRuleSetDetailSOList = new List<QCRuleSetDetailSO>();
            try
            {
                List<QCRuleSetDetail> qcRuleSetList = new List<QCRuleSetDetail>();
                foreach (var qcRuleSetSO in qCRuleSetDetails)
                {
                    // Copied to a local so it can be passed by ref, since the foreach variable
                    // cannot be.
                    QCRuleSetDetailSO temp = qcRuleSetSO;
                    QCRuleSetDetail qcRuleSetDetail = new QCRuleSetDetail();
                    TranslateSOToBO(ref temp, ref qcRuleSetDetail);
                    qcRuleSetList.Add(qcRuleSetDetail);
                }
                // One InsertMany call covers the whole batch. Its returned entities, not the
                // inputs, are the source of the IDs and audit values in the result.
                var qcRuleSetDetailList = new QCRuleSetDetailDataController().InsertMany(qcRuleSetList);

                // The output is built from the controller's list, so its order and count follow
                // what InsertMany returns.
                foreach (var qcRuleSetDetail in qcRuleSetDetailList)
                {
                    QCRuleSetDetail temp = qcRuleSetDetail;
                    QCRuleSetDetailSO qcRuleSetDetailSO = new QCRuleSetDetailSO();
                    TranslateBOToSO(ref temp, ref qcRuleSetDetailSO);
                    qcRuleSetDetailSOList.Add(qcRuleSetDetailSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return qcRuleSetDetailSOList;
        }

        /// <summary>
        /// A null argument is ignored silently. Otherwise every mapped field, including the
        /// caller-supplied audit values, is passed to UpdateOne.
        /// </summary>
        public void UpdateQCRuleSetDetail(QCRuleSetDetailSO qCRuleSetDetailSO)
        {
            try
            {
                QCRuleSetDetail qcRuleSetDetail = new QCRuleSetDetail();
                if (qCRuleSetDetailSO != null)
                {
                    TranslateSOToBO(ref qCRuleSetDetailSO, ref qcRuleSetDetail);
                    new QCRuleSetDetailDataController().UpdateOne(qcRuleSetDetail);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates all items first and then sends them in a single UpdateMany call. A
        /// translation failure therefore happens before any update is attempted.
        /// </summary>
        public void UpdateManyQCRuleSetDetail(List<QCRuleSetDetailSO> qCRuleSetDetails)
        {
            try
            {
                List<QCRuleSetDetail> qcRuleSetList = new List<QCRuleSetDetail>();
                foreach (var qcRuleSetSO in qCRuleSetDetails)
                {
                    // Local copy so the item can be passed by ref to the translator.
                    QCRuleSetDetailSO qCRuleSetDetailSO = qcRuleSetSO;
                    QCRuleSetDetail qcRuleSetDetail = new QCRuleSetDetail();
                    TranslateSOToBO(ref qCRuleSetDetailSO, ref qcRuleSetDetail);
                    qcRuleSetList.Add(qcRuleSetDetail);
                }
                new QCRuleSetDetailDataController().UpdateMany(qcRuleSetList);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null argument does nothing. Otherwise the whole service object is mapped to an entity
        /// before DeleteOne, not just its ID.
        /// </summary>
        public void DeleteQCRuleSetDetail(QCRuleSetDetailSO qCRuleSetDetailSO)
        {
            try
            {
                QCRuleSetDetail qcRuleSetDetail = new QCRuleSetDetail();
                if (qCRuleSetDetailSO != null)
                {
                    TranslateSOToBO(ref qCRuleSetDetailSO, ref qcRuleSetDetail);
                    new QCRuleSetDetailDataController().DeleteOne(qcRuleSetDetail);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the full entity list first and then issues one DeleteMany call, mirroring
        /// UpdateManyQCRuleSetDetail.
        /// </summary>
        public void DeleteManyQCRuleSetDetail(List<QCRuleSetDetailSO> qCRuleSetDetailSOList)
        {
            try
            {
                List<QCRuleSetDetail> qcRuleSetList = new List<QCRuleSetDetail>();
                foreach (var qcRuleSetSO in qCRuleSetDetailSOList)
                {
                    QCRuleSetDetailSO qCRuleSetDetailSO = qcRuleSetSO;
                    QCRuleSetDetail qcRuleSetDetail = new QCRuleSetDetail();
                    TranslateSOToBO(ref qCRuleSetDetailSO, ref qcRuleSetDetail);
                    qcRuleSetList.Add(qcRuleSetDetail);
                }
                new QCRuleSetDetailDataController().DeleteMany(qcRuleSetList);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw ;
            }
        }

        /// <summary>
        /// Passes the search parameter straight to the controller's Search and translates each hit.
        /// Unlike the other reads, no rule method lookup is done, so QCRuleMethod is left as the
        /// service object's default.
        /// </summary>
        public List<QCRuleSetDetailSO> QCRuleSetDetailSearch(WCFSearchParameter parameter)
        {
            List<QCRuleSetDetailSO> qcRuleSetDetailSOList = new List<QCRuleSetDetailSO>();

            try
            {
                    var qcRuleSetDetailList = new QCRuleSetDetailDataController().Search(parameter);
                    foreach (var qcRuleSetDetail in qcRuleSetDetailList)
                    {
                        // The foreach variable is copied so it can be passed by ref.
                        QCRuleSetDetail temp = qcRuleSetDetail;
                        QCRuleSetDetailSO qcRuleSetDetailSO = new QCRuleSetDetailSO();
                        TranslateBOToSO(ref temp, ref qcRuleSetDetailSO);
                        qcRuleSetDetailSOList.Add(qcRuleSetDetailSO);
                    }
                    return qcRuleSetDetailSOList;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        


        #region Helper Methods
        /// <summary>
        /// Copies each scalar field from the entity to the service object one by one. The
        /// QCRuleMethod object is not copied; the read methods set it afterwards. A field added to
        /// both types must be added here and in TranslateSOToBO, or it will not survive a read and
        /// write round trip.
        /// </summary>
        private static void TranslateBOToSO(ref QCRuleSetDetail qCRuleSetDetail, ref QCRuleSetDetailSO qCRuleSetDetailSO)
        {
            qCRuleSetDetailSO.Active = qCRuleSetDetail.Active;
            qCRuleSetDetailSO.CreatedBy = qCRuleSetDetail.CreatedBy;
            qCRuleSetDetailSO.CreatedOn = qCRuleSetDetail.CreatedOn;
            qCRuleSetDetailSO.LastUpdatedBy = qCRuleSetDetail.LastUpdatedBy;
            qCRuleSetDetailSO.LastUpdatedOn = qCRuleSetDetail.LastUpdatedOn;
            qCRuleSetDetailSO.Flags = qCRuleSetDetail.Flags;
            qCRuleSetDetailSO.QCRuleSetDetailID = qCRuleSetDetail.QCRuleSetDetailID;
            qCRuleSetDetailSO.QCRuleSetID = qCRuleSetDetail.QCRuleSetID;
            qCRuleSetDetailSO.FlagColour = qCRuleSetDetail.FlagColour;
            qCRuleSetDetailSO.EquationPrefix = qCRuleSetDetail.EquationPrefix;
            qCRuleSetDetailSO.Equation = qCRuleSetDetail.Equation;
            qCRuleSetDetailSO.ErrorDescription = qCRuleSetDetail.ErrorDescription;
            qCRuleSetDetailSO.Comments = qCRuleSetDetail.Comments;
            qCRuleSetDetailSO.QCRuleMethodID = qCRuleSetDetail.QCRuleMethodID;
            qCRuleSetDetailSO.SequenceNo = qCRuleSetDetail.SequenceNo;
            qCRuleSetDetailSO.IsCreateAutoCheck = qCRuleSetDetail.IsCreateAutoCheck;
            qCRuleSetDetailSO.CheckType = qCRuleSetDetail.CheckType;
            qCRuleSetDetailSO.CheckSymbol = qCRuleSetDetail.CheckSymbol;
            qCRuleSetDetailSO.CategoryLabel = qCRuleSetDetail.CategoryLabel;
            qCRuleSetDetailSO.IsFindStandard = qCRuleSetDetail.IsFindStandard;
            qCRuleSetDetailSO.StandardId = qCRuleSetDetail.StandardId;
            qCRuleSetDetailSO.IsApplyOnSamples = qCRuleSetDetail.IsApplyOnSamples;

        }

        /// <summary>
        /// Mirror of TranslateBOToSO. It copies the same fields in the other direction, including
        /// CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn taken from the caller's object.
        /// The nested QCRuleMethod is ignored; only QCRuleMethodID reaches the entity.
        /// </summary>
        private static void TranslateSOToBO(ref QCRuleSetDetailSO qCRuleSetDetailSO, ref QCRuleSetDetail qCRuleSetDetail)
        {
            qCRuleSetDetail.Active = qCRuleSetDetailSO.Active;
            qCRuleSetDetail.CreatedBy = qCRuleSetDetailSO.CreatedBy;
            qCRuleSetDetail.CreatedOn = qCRuleSetDetailSO.CreatedOn;
            qCRuleSetDetail.LastUpdatedBy = qCRuleSetDetailSO.LastUpdatedBy;
            qCRuleSetDetail.LastUpdatedOn = qCRuleSetDetailSO.LastUpdatedOn;
            qCRuleSetDetail.Flags = qCRuleSetDetailSO.Flags;
            qCRuleSetDetail.QCRuleMethodID = qCRuleSetDetailSO.QCRuleMethodID;
            qCRuleSetDetail.QCRuleSetDetailID = qCRuleSetDetailSO.QCRuleSetDetailID;
            qCRuleSetDetail.QCRuleSetID = qCRuleSetDetailSO.QCRuleSetID;
            qCRuleSetDetail.FlagColour = qCRuleSetDetailSO.FlagColour;
            qCRuleSetDetail.EquationPrefix = qCRuleSetDetailSO.EquationPrefix;
            qCRuleSetDetail.Equation = qCRuleSetDetailSO.Equation;
            qCRuleSetDetail.ErrorDescription = qCRuleSetDetailSO.ErrorDescription;
            qCRuleSetDetail.Comments = qCRuleSetDetailSO.Comments;
            qCRuleSetDetail.SequenceNo = qCRuleSetDetailSO.SequenceNo;
            qCRuleSetDetail.IsCreateAutoCheck = qCRuleSetDetailSO.IsCreateAutoCheck;
            qCRuleSetDetail.CheckType = qCRuleSetDetailSO.CheckType;
            qCRuleSetDetail.CheckSymbol = qCRuleSetDetailSO.CheckSymbol;
            qCRuleSetDetail.CategoryLabel = qCRuleSetDetailSO.CategoryLabel;
            qCRuleSetDetail.IsFindStandard = qCRuleSetDetailSO.IsFindStandard;
            qCRuleSetDetail.StandardId = qCRuleSetDetailSO.StandardId;
            qCRuleSetDetail.IsApplyOnSamples = qCRuleSetDetailSO.IsApplyOnSamples;

        }
        #endregion
    }
}
