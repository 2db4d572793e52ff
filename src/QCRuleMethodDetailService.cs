/*
 * Converts between the data-layer QCRuleMethodDetail entity and the QCRuleMethodDetailSO service
 * object so callers can read, insert, update and delete these records. Each public method builds
 * its own QCRuleMethodDetailDataController, translates inputs with TranslateSOToBO, makes one
 * controller call, and translates any returned entities back with TranslateBOToSO. The class has
 * no fields, so nothing is shared between calls and no call order is required. Every public method
 * logs failures through BVLogger.LogException with the same message and then rethrows. The
 * two-argument GetAllQCRuleMethodDetailByQCRuleMethodID filters a list the caller already holds
 * instead of calling the controller.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Because the class holds no state, an instance can be reused or created per call with the
    /// same result.
    /// </summary>
    public class QCRuleMethodDetailService
    {
        /// <summary>
        /// Fetches one entity by id through GetOne and copies its eight properties onto a new
        /// service object; if GetOne returns null, TranslateBOToSO dereferences it and the
        /// resulting NullReferenceException is logged and rethrown.
        /// </summary>
        public QCRuleMethodDetailSO GetQCRuleMethodDetailByID(int id)
        {
            // Created before the try block, but the catch always rethrows, so this empty object is
            // only returned after a successful translation.
            QCRuleMethodDetailSO qCRuleMethodDetailSO = new QCRuleMethodDetailSO();
            try
            {
                QCRuleMethodDetailDataController sampleCategoryController = new QCRuleMethodDetailDataController();
                QCRuleMethodDetail qCRuleMethodDetail = sampleCategoryController.GetOne(id);
                TranslateBOToSO(ref qCRuleMethodDetail, ref qCRuleMethodDetailSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleMethodDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the controller's error rather than one raised here.
                throw;
            }
            return qCRuleMethodDetailSO;
        }

        /// <summary>
        /// The id list goes straight to GetMany, so the order of results and what happens to
        /// unknown or duplicate ids depend on that controller; one service object is produced per
        /// entity it returns.
        /// </summary>
        public List<QCRuleMethodDetailSO> GetManyQCRuleMethodDetail(List<int> id)
        {
            List<QCRuleMethodDetailSO> qCRuleMethodSOList = new List<QCRuleMethodDetailSO>();
            try
            {
                QCRuleMethodDetailDataController qCRuleMethodController = new QCRuleMethodDetailDataController();
                foreach (QCRuleMethodDetail qCRuleMethodDetail in qCRuleMethodController.GetMany(id))
                {
                    // A foreach iteration variable cannot be passed by ref, so it is copied into a
                    // local before calling TranslateBOToSO.
                    QCRuleMethodDetail tempqCRuleMethodDetail = qCRuleMethodDetail;
                    QCRuleMethodDetailSO qCRuleMethodSO = new QCRuleMethodDetailSO();
                    TranslateBOToSO(ref tempqCRuleMethodDetail, ref qCRuleMethodSO);
                    qCRuleMethodSOList.Add(qCRuleMethodSO);
                }
                return qCRuleMethodSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleMethodDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every entity returned by GetAll; an empty result gives an empty list, not
        /// null.
        /// </summary>
        public List<QCRuleMethodDetailSO> GetAllQCRuleMethodDetail()
        {
            List<QCRuleMethodDetailSO> qCRuleMethodSOList = new List<QCRuleMethodDetailSO>();
            try
            {
                QCRuleMethodDetailDataController qCRuleMethodController = new QCRuleMethodDetailDataController();
                foreach (QCRuleMethodDetail qCRuleMethodDetail in qCRuleMethodController.GetAll())
                {
                    QCRuleMethodDetail tempqCRuleMethodDetail = qCRuleMethodDetail;
                    QCRuleMethodDetailSO qCRuleMethodSO = new QCRuleMethodDetailSO();
                    TranslateBOToSO(ref tempqCRuleMethodDetail, ref qCRuleMethodSO);
                    qCRuleMethodSOList.Add(qCRuleMethodSO);
                }
                return qCRuleMethodSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleMethodDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null argument skips the controller and returns null; otherwise the caller's own object
        /// is updated in place and returned, not a new one.
        /// </summary>
        public QCRuleMethodDetailSO InsertQCRuleMethodDetail(QCRuleMethodDetailSO qCRuleMethodDetailSO)
        {
            try
            {
                QCRuleMethodDetail sampleCategory = new QCRuleMethodDetail();
                if (qCRuleMethodDetailSO != null)
                {
                    // TranslateSOToBO only sets properties and never reassigns its ref parameters,
                    // so qCRuleMethodDetailSO still refers to the caller's object afterwards.
                    TranslateSOToBO(ref qCRuleMethodDetailSO, ref sampleCategory);
                    QCRuleMethodDetailDataController sampleCategoryController = new QCRuleMethodDetailDataController();
                    // The variable is replaced by whatever InsertOne returns, so the next three
                    // lines read the values produced by the insert rather than those sent.
                    sampleCategory = sampleCategoryController.InsertOne(sampleCategory);
                    // Only CreatedBy, CreatedOn and the ID are copied back; for example
                    // LastUpdatedBy and Flags keep the values the caller sent, even if InsertOne
                    // returned different ones.
                    qCRuleMethodDetailSO.CreatedBy = sampleCategory.CreatedBy;
                    qCRuleMethodDetailSO.CreatedOn = sampleCategory.CreatedOn;
                    qCRuleMethodDetailSO.QCRuleMethodDetailID = sampleCategory.QCRuleMethodDetailID;
                }
                return qCRuleMethodDetailSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleMethodDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All inputs are translated before a single InsertMany call, and the returned list is
        /// built from the entities InsertMany gives back, so unlike InsertQCRuleMethodDetail the
        /// caller's objects are left unchanged. A null list or a null element throws inside the try
        /// and is logged and rethrown.
        /// </summary>
        public List<QCRuleMethodDetailSO> InsertManyQCRuleMethodDetail(List<QCRuleMethodDetailSO> qCRuleMethodDetails)
        {
            List<QCRuleMethodDetailSO> qCRuleMethodDetailSOList = new List<QCRuleMethodDetailSO>();
            try
            {
                List<QCRuleMethodDetail> qCRuleMethodList = new List<QCRuleMethodDetail>();
                foreach (QCRuleMethodDetailSO qCRuleMethodDetailSO in qCRuleMethodDetails)
                {
                    // Copied into a local because the foreach variable cannot be passed by ref.
                    QCRuleMethodDetailSO qCRuleMethodDetailSORef = qCRuleMethodDetailSO;
                    QCRuleMethodDetail qCRuleMethodDetail = new QCRuleMethodDetail();
                    TranslateSOToBO(ref qCRuleMethodDetailSORef, ref qCRuleMethodDetail);
                    qCRuleMethodList.Add(qCRuleMethodDetail);
                }
                QCRuleMethodDetailDataController sampleCategoryController = new QCRuleMethodDetailDataController();
                foreach (QCRuleMethodDetail qCRuleMethodDetail in sampleCategoryController.InsertMany(qCRuleMethodList))
                {
                    QCRuleMethodDetail tempqCRuleMethodDetail = qCRuleMethodDetail;
                    QCRuleMethodDetailSO qCRuleMethodDetailSO = new QCRuleMethodDetailSO();
                    TranslateBOToSO(ref tempqCRuleMethodDetail, ref qCRuleMethodDetailSO);
                    qCRuleMethodDetailSOList.Add(qCRuleMethodDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleMethodDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Reached only when no exception occurred, since the catch always rethrows.
            return qCRuleMethodDetailSOList;
        }

        /// <summary>
        /// A null argument is ignored without error; otherwise all eight properties, including
        /// CreatedBy and CreatedOn, are copied from the caller's object and sent to UpdateOne as
        /// given.
        /// </summary>
        public void UpdateQCRuleMethodDetail(QCRuleMethodDetailSO qCRuleMethodDetailSO)
        {
            try
            {
                QCRuleMethodDetail sampleCategory = new QCRuleMethodDetail();
                if (qCRuleMethodDetailSO != null)
                {
                    TranslateSOToBO(ref qCRuleMethodDetailSO, ref sampleCategory);
                    QCRuleMethodDetailDataController sampleCategoryController = new QCRuleMethodDetailDataController();
                    sampleCategoryController.UpdateOne(sampleCategory);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleMethodDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list first and hands it to UpdateMany in one call; a null element
        /// stops the translation before anything is sent.
        /// </summary>
        public void UpdateManyQCRuleMethodDetail(List<QCRuleMethodDetailSO> qCRuleMethodDetails)
        {
            try
            {
                List<QCRuleMethodDetail> qCRuleMethodList = new List<QCRuleMethodDetail>();
                foreach (QCRuleMethodDetailSO qCRuleMethodSO in qCRuleMethodDetails)
                {
                    QCRuleMethodDetailSO qCRuleMethodSORef = qCRuleMethodSO;
                    QCRuleMethodDetail qCRuleMethodDetail = new QCRuleMethodDetail();
                    TranslateSOToBO(ref qCRuleMethodSORef, ref qCRuleMethodDetail);
                    qCRuleMethodList.Add(qCRuleMethodDetail);
                }
                QCRuleMethodDetailDataController sampleCategoryController = new QCRuleMethodDetailDataController();
                sampleCategoryController.UpdateMany(qCRuleMethodList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleMethodDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The full entity is translated, not only the ID, so DeleteOne receives every field the
        /// caller supplied; a null argument does nothing.
        /// </summary>
        public void DeleteQCRuleMethodDetail(QCRuleMethodDetailSO qCRuleMethodDetailSO)
        {
            try
            {
                QCRuleMethodDetail sampleCategory = new QCRuleMethodDetail();
                if (qCRuleMethodDetailSO != null)
                {
                    TranslateSOToBO(ref qCRuleMethodDetailSO, ref sampleCategory);
                    QCRuleMethodDetailDataController sampleCategoryController = new QCRuleMethodDetailDataController();
                    sampleCategoryController.DeleteOne(sampleCategory);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleMethodDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list first and then calls DeleteMany once; an empty list still
        /// reaches DeleteMany.
        /// </summary>
        public void DeleteManyQCRuleMethodDetail(List<QCRuleMethodDetailSO> qCRuleMethodDetailSOList)
        {
            try
            {
                List<QCRuleMethodDetail> qCRuleMethodList = new List<QCRuleMethodDetail>();
                foreach (QCRuleMethodDetailSO qCRuleMethodDetailSO in qCRuleMethodDetailSOList)
                {
                    QCRuleMethodDetailSO qCRuleMethodDetailSORef = qCRuleMethodDetailSO;
                    QCRuleMethodDetail qCRuleMethodDetail = new QCRuleMethodDetail();
                    TranslateSOToBO(ref qCRuleMethodDetailSORef, ref qCRuleMethodDetail);
                    qCRuleMethodList.Add(qCRuleMethodDetail);
                }
                QCRuleMethodDetailDataController sampleCategoryController = new QCRuleMethodDetailDataController();
                sampleCategoryController.DeleteMany(qCRuleMethodList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleMethodDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies the same eight properties that TranslateSOToBO copies in the other direction, so
        /// a property added to either type has to be added to both methods to survive a round trip.
        /// </summary>
        private static void TranslateBOToSO(ref QCRuleMethodDetail qCRuleMethodDetail, ref QCRuleMethodDetailSO qCRuleMethodDetailSO)
        {
            qCRuleMethodDetailSO.CreatedBy = qCRuleMethodDetail.CreatedBy;
            qCRuleMethodDetailSO.CreatedOn = qCRuleMethodDetail.CreatedOn;
            qCRuleMethodDetailSO.LastUpdatedBy = qCRuleMethodDetail.LastUpdatedBy;
            qCRuleMethodDetailSO.LastUpdatedOn = qCRuleMethodDetail.LastUpdatedOn;
            qCRuleMethodDetailSO.Flags = qCRuleMethodDetail.Flags;
            qCRuleMethodDetailSO.QCRuleMethodDetailID = qCRuleMethodDetail.QCRuleMethodDetailID;
            qCRuleMethodDetailSO.QCRuleMethodID = qCRuleMethodDetail.QCRuleMethodID;
            qCRuleMethodDetailSO.SampleCategoryID =qCRuleMethodDetail.SampleCategoryID;
        }

        /// <summary>
        /// Overwrites every mapped property on the target, so an entity built from a fresh service
        /// object carries that object's default values.
        /// </summary>
        private static void TranslateSOToBO(ref QCRuleMethodDetailSO qCRuleMethodDetailSO, ref QCRuleMethodDetail qCRuleMethodDetail)
        {
            qCRuleMethodDetail.CreatedBy = qCRuleMethodDetailSO.CreatedBy;
            qCRuleMethodDetail.CreatedOn = qCRuleMethodDetailSO.CreatedOn;
            qCRuleMethodDetail.LastUpdatedBy = qCRuleMethodDetailSO.LastUpdatedBy;
            qCRuleMethodDetail.LastUpdatedOn = qCRuleMethodDetailSO.LastUpdatedOn;
            qCRuleMethodDetail.Flags = qCRuleMethodDetailSO.Flags;
            qCRuleMethodDetail.QCRuleMethodDetailID = qCRuleMethodDetailSO.QCRuleMethodDetailID;
            qCRuleMethodDetail.QCRuleMethodID = qCRuleMethodDetailSO.QCRuleMethodID;
            qCRuleMethodDetail.SampleCategoryID = qCRuleMethodDetailSO.SampleCategoryID;
        }

        /// <summary>
        /// Loads every record through GetAll and filters in memory by QCRuleMethodID; when nothing
        /// matches, an empty list is returned.
        /// </summary>
        public List<QCRuleMethodDetailSO> GetAllQCRuleMethodDetailByQCRuleMethodID(int qCRuleMethodID)
        {
            List<QCRuleMethodDetailSO> qCRuleMethodSOList = new List<QCRuleMethodDetailSO>();
            try
            {
                QCRuleMethodDetailDataController qCRuleMethodController = new QCRuleMethodDetailDataController();
                // ToList materialises the filtered sequence before the loop translates each
                // entity.
                foreach (QCRuleMethodDetail qCRuleMethodDetail in qCRuleMethodController.GetAll().Where(q=>q.QCRuleMethodID== qCRuleMethodID).ToList())
                {
                    QCRuleMethodDetail tempqCRuleMethodDetail = qCRuleMethodDetail;
                    QCRuleMethodDetailSO qCRuleMethodSO = new QCRuleMethodDetailSO();
                    TranslateBOToSO(ref tempqCRuleMethodDetail, ref qCRuleMethodSO);
                    qCRuleMethodSOList.Add(qCRuleMethodSO);
                }
                return qCRuleMethodSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleMethodDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Filters a list the caller already fetched, for example from GetAllQCRuleMethodDetail, so
        /// repeated lookups for several method IDs avoid one GetAll call each; nothing is
        /// translated.
        /// </summary>
        public List<QCRuleMethodDetailSO> GetAllQCRuleMethodDetailByQCRuleMethodID(List<QCRuleMethodDetailSO> allQCRuleMethodDetail, int qCRuleMethodID)
        {
            try
            {
                // A null list makes Where throw ArgumentNullException and a null element makes the
                // lambda throw NullReferenceException; both are logged and rethrown.
                return allQCRuleMethodDetail.Where(q => q.QCRuleMethodID == qCRuleMethodID).ToList();
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleMethodDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }     
    }
}
