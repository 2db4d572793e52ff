/*
 * Exposes create, read, update, delete and search operations for five quality-control record
 * kinds: job element factors, QC templates, template details, template calculations and
 * calculation details. It converts between service objects and business entities, and a data
 * controller for each kind does the persistence. Every public method builds a new data controller,
 * so no state is kept in the class or shared between calls. Reads and searches copy each entity
 * the controller yields, field by field, into a fresh service object; writes copy each incoming
 * service object into a fresh entity before handing it to the controller. Single inserts copy the
 * generated key, and for three kinds the creation audit values, back onto the caller's object.
 * Every operation logs any exception through BVLogger and rethrows it, so callers still see the
 * failure.
 */
using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields. Each method works only with its arguments and the controller it
    /// creates, so nothing set by one call is seen by the next. The five regions repeat one
    /// pattern, so a change to the shape of one operation has four counterparts to keep in step.
    /// </summary>
    public class QCTemplateService
    {
        #region JobElementFactors

        /// <summary>
        /// Fetches one job element factors row by key and returns it as a service object. The
        /// GetOne result goes straight to the translator, so a null result would fail when the
        /// translator reads its first property. That failure is logged and rethrown rather than
        /// returned as an empty object.
        /// </summary>
        public JobElementFactorsSO GetJobElementFactorsByID(int id)
        {
            // Created before the try so it is in scope for the return after the catch. The catch
            // ends in a rethrow, so this object is returned only once the translation has filled
            // it.
            JobElementFactorsSO _objSO = new JobElementFactorsSO();

            try
            {
                // Call Get One Business Entity Function
                JobElementFactors _objBE = new JobElementFactorsDataController().GetOne(id);
                // Translate Business Entity to Service Object
                TranslateJobElementFactorsBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // Logs the exception with a fixed message naming the class and namespace. The bare
                // throw below then rethrows the same exception object with its original stack
                // trace; rethrowing ex would reset that trace.
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Maps the caller's list of keys to service objects through the controller's GetMany. The
        /// result has one entry per entity the controller yields, in the order it yields them, so
        /// its length and order depend on the controller and not on the id list. For example, three
        /// ids with one unknown key come back as two entries if the controller skips the missing
        /// one.
        /// </summary>
        public List<JobElementFactorsSO> GetManyJobElementFactors(List<int> id)
        {
            List<JobElementFactorsSO> _listJobElementFactorsSO = new List<JobElementFactorsSO>();

            try
            {
                // Call Get Many Business Entities Function
                foreach (JobElementFactors _listJobElementFactorsObject in new JobElementFactorsDataController().GetMany(id))
                {
                    // A new service object per entity, so no two list entries share an instance.
                    // Reusing one object here would leave every entry holding the last row's
                    // values.
                    JobElementFactorsSO _objSO = new JobElementFactorsSO();
                    TranslateJobElementFactorsBusinessEntityToServiceObject(_listJobElementFactorsObject, ref _objSO);
                    _listJobElementFactorsSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listJobElementFactorsSO;
        }

        /// <summary>
        /// Returns every job element factors row that GetAll yields, translated one by one. When
        /// the controller yields no rows, the result is an empty list rather than null.
        /// </summary>
        public List<JobElementFactorsSO> GetAllJobElementFactors()
        {
            List<JobElementFactorsSO> _listJobElementFactorsSO = new List<JobElementFactorsSO>();

            try
            {
                // Call Get All Business Entities Function
                foreach (JobElementFactors _listJobElementFactorsBE in new JobElementFactorsDataController().GetAll())
                {
                    JobElementFactorsSO _objSO = new JobElementFactorsSO();
                    TranslateJobElementFactorsBusinessEntityToServiceObject(_listJobElementFactorsBE, ref _objSO);
                    _listJobElementFactorsSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listJobElementFactorsSO;
        }

        /// <summary>
        /// Inserts one record and returns the object the caller passed in, updated with the key and
        /// creation audit values from the stored entity. Only CreatedBy, CreatedOn and
        /// JobElementFactorsID are copied back. The other eleven properties keep the caller's
        /// values, even if the controller changed them on its entity.
        /// </summary>
        public JobElementFactorsSO InsertJobElementFactors(JobElementFactorsSO jobElementFactors)
        {
            try
            {
                // The controller works on this separate entity, not on the caller's service
                // object, so nothing the controller does to it reaches the caller except the three
                // values copied back below.
                JobElementFactors _objBE = new JobElementFactors();
                TranslateJobElementFactorsServiceObjectToBusinessEntity(jobElementFactors, ref _objBE);

                // Call Insert One Business Entitiy
                JobElementFactors _outObjBE = new JobElementFactorsDataController().InsertOne(_objBE);
                // These three assignments run only after InsertOne returns, so if the insert
                // throws, the caller's object is left as it was sent. A null return from InsertOne
                // would fail on this first line, also before any field is changed.
                jobElementFactors.CreatedBy = _outObjBE.CreatedBy;
                jobElementFactors.CreatedOn = _outObjBE.CreatedOn;
                jobElementFactors.JobElementFactorsID = _outObjBE.JobElementFactorsID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return jobElementFactors;
        }

        /// <summary>
        /// Inserts a batch in one controller call. All service objects are translated first, so a
        /// failure on any input item, such as a null entry, happens before the controller is
        /// called. The result is built as new service objects from the entities InsertMany returns.
        /// The caller's input objects therefore do not receive generated keys, and callers must
        /// read keys from the returned list.
        /// </summary>
        public List<JobElementFactorsSO> InsertManyJobElementFactors(List<JobElementFactorsSO> jobElementFactors)
        {
            List<JobElementFactorsSO> _JobElementFactorsSO = new List<JobElementFactorsSO>();

            try
            {
                List<JobElementFactors> _objBE = new List<JobElementFactors>();
                // A null list makes this foreach throw, which the catch logs and rethrows. An
                // empty list reaches InsertMany as an empty entity list.
                foreach (JobElementFactorsSO _objSO in jobElementFactors)
                {
                    JobElementFactors _innerBE = new JobElementFactors();
                    TranslateJobElementFactorsServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                // Call Insert Many Business Entities Function
                foreach (JobElementFactors _listJobElementFactorsBE in new JobElementFactorsDataController().InsertMany(_objBE))
                {
                    // Entries are created fresh here, so the returned list's order and count
                    // follow the controller's result, not the input list.
                    JobElementFactorsSO _objSO = new JobElementFactorsSO();
                    TranslateJobElementFactorsBusinessEntityToServiceObject(_listJobElementFactorsBE, ref _objSO);
                    _JobElementFactorsSO.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _JobElementFactorsSO;
        }

        /// <summary>
        /// Sends every field of the service object to UpdateOne, including the key and the creation
        /// audit values, so whatever the caller holds in those fields reaches the controller. A
        /// caller that loaded the object with GetJobElementFactorsByID and changed only some fields
        /// sends the rest unchanged. Nothing is returned, so values the controller sets during the
        /// update are not visible to the caller.
        /// </summary>
        public void UpdateJobElementFactors(JobElementFactorsSO jobElementFactors)
        {
            try
            {
                JobElementFactors _objBE = new JobElementFactors();
                TranslateJobElementFactorsServiceObjectToBusinessEntity(jobElementFactors, ref _objBE);

                // A new controller is made for this one call and dropped afterwards; no controller
                // instance is reused across methods.
                new JobElementFactorsDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts the whole list before the single UpdateMany call, so one bad item stops the
        /// batch before the controller sees any of it.
        /// </summary>
        public void UpdateManyJobElementFactors(List<JobElementFactorsSO> jobElementFactors)
        {
            try
            {
                List<JobElementFactors> _objBE = new List<JobElementFactors>();
                foreach (JobElementFactorsSO _objSO in jobElementFactors)
                {
                    JobElementFactors _innerBE = new JobElementFactors();
                    TranslateJobElementFactorsServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                new JobElementFactorsDataController().UpdateMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletion goes through the full translator rather than passing just the key, so the
        /// controller receives an entity with every field the caller supplied. Which of those
        /// fields it uses to find the row is decided in the controller.
        /// </summary>
        public void DeleteJobElementFactors(JobElementFactorsSO jobElementFactors)
        {
            try
            {
                JobElementFactors _objBE = new JobElementFactors();
                TranslateJobElementFactorsServiceObjectToBusinessEntity(jobElementFactors, ref _objBE);

                new JobElementFactorsDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch delete in one DeleteMany call, made after every item is translated. As with the
        /// other batch writers, an empty list is passed on as an empty entity list.
        /// </summary>
        public void DeleteManyJobElementFactors(List<JobElementFactorsSO> jobElementFactors)
        {
            try
            {
                List<JobElementFactors> _objBE = new List<JobElementFactors>();
                foreach (JobElementFactorsSO _objSO in jobElementFactors)
                {
                    JobElementFactors _innerBE = new JobElementFactors();
                    TranslateJobElementFactorsServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                new JobElementFactorsDataController().DeleteMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter unchanged to the controller's Search and translates each
        /// hit. Unlike the Get methods, the list is declared and returned inside the try, so there
        /// is no return after the catch. The catch ends in throw, which the compiler accepts as the
        /// end of that path.
        /// </summary>
        public List<JobElementFactorsSO> JobElementFactorsSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Variable Declarations
                List<JobElementFactorsSO> _objListSO = new List<JobElementFactorsSO>();

                // Call Search Function in Business Entity
                foreach (JobElementFactors _objListBE in new JobElementFactorsDataController().Search(parameter))
                {
                    JobElementFactorsSO _objSO = new JobElementFactorsSO();
                    TranslateJobElementFactorsBusinessEntityToServiceObject(_objListBE, ref _objSO);
                    _objListSO.Add(_objSO);
                }

                return _objListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies every business entity property onto the service object, one assignment per field,
        /// fourteen in all. Both translators must list the same properties. A property added to
        /// both types but to only one translator would be dropped in one direction, for example
        /// filled on reads but lost on updates.
        /// </summary>
        private void TranslateJobElementFactorsBusinessEntityToServiceObject(JobElementFactors _objBE, ref JobElementFactorsSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.JobElementFactorsID = _objBE.JobElementFactorsID;
            _objSO.JobID = _objBE.JobID;
            _objSO.ElementSymbol = _objBE.ElementSymbol;
            _objSO.AppliedFactor = _objBE.AppliedFactor;
            _objSO.FactorA = _objBE.FactorA;
            _objSO.FactorB = _objBE.FactorB;
            _objSO.FactorC = _objBE.FactorC;
            _objSO.Type = _objBE.Type;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }

        /// <summary>
        /// Reverse of the translator above, writing the same fourteen properties onto the entity.
        /// Every write path uses it (insert, update and delete), so all of them carry the key and
        /// the audit fields from the service object. The ref parameter is only written through,
        /// never reassigned, so the entity the caller created is the one that gets filled.
        /// </summary>
        private void TranslateJobElementFactorsServiceObjectToBusinessEntity(JobElementFactorsSO _objSO, ref JobElementFactors _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            // The key travels with the entity on every write. On insert, the value the caller set
            // is sent too, and the stored key is read back from InsertOne's result.
            _objBE.JobElementFactorsID = _objSO.JobElementFactorsID;
            _objBE.JobID = _objSO.JobID;
            _objBE.ElementSymbol = _objSO.ElementSymbol;
            _objBE.AppliedFactor = _objSO.AppliedFactor;
            _objBE.FactorA = _objSO.FactorA;
            _objBE.FactorB = _objSO.FactorB;
            _objBE.FactorC = _objSO.FactorC;
            _objBE.Type = _objSO.Type;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        }

        #endregion

        #region QCTemplate

        /// <summary>
        /// Reads one QC template by integer key. Callers get either a filled service object or an
        /// exception, never a partly filled object, because a failure inside the translator is
        /// rethrown before the return.
        /// </summary>
        public QCTemplateSO GetQCTemplateByID(int id)
        {
            QCTemplateSO _objSO = new QCTemplateSO();

            try
            {
                // Call Get One Business Entity Function
                QCTemplate _objBE = new QCTemplateDataController().GetOne(id);
                // Translate Business Entity to Service Object
                TranslateQCTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // This log text is the same as in the job element factors and calculation detail
                // regions, so the message alone does not say which region failed. The logged
                // exception's stack trace does.
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Reads several templates in one controller call. The id list, including a null or empty
        /// one, is passed straight to GetMany, and the outcome then depends on the controller.
        /// </summary>
        public List<QCTemplateSO> GetManyQCTemplate(List<int> id)
        {
            List<QCTemplateSO> _listQCTemplateSO = new List<QCTemplateSO>();

            try
            {
                // Call Get Many Business Entities Function
                foreach (QCTemplate _listQCTemplateObject in new QCTemplateDataController().GetMany(id))
                {
                    // Each template becomes its own service object, added in the order GetMany
                    // yields them.
                    QCTemplateSO _objSO = new QCTemplateSO();
                    TranslateQCTemplateBusinessEntityToServiceObject(_listQCTemplateObject, ref _objSO);
                    _listQCTemplateSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listQCTemplateSO;
        }

        /// <summary>
        /// Lists every template through GetAll. No filtering on Active happens here, so inactive
        /// templates come back along with active ones unless the controller excludes them.
        /// </summary>
        public List<QCTemplateSO> GetAllQCTemplate()
        {
            List<QCTemplateSO> _listQCTemplateSO = new List<QCTemplateSO>();

            try
            {
                // Call Get All Business Entities Function
                foreach (QCTemplate _listQCTemplateBE in new QCTemplateDataController().GetAll())
                {
                    QCTemplateSO _objSO = new QCTemplateSO();
                    TranslateQCTemplateBusinessEntityToServiceObject(_listQCTemplateBE, ref _objSO);
                    _listQCTemplateSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listQCTemplateSO;
        }

        /// <summary>
        /// Inserts one template and writes back three values from the stored entity: CreatedBy,
        /// CreatedOn and QCTemplateID. LastUpdatedBy and LastUpdatedOn are not copied back, so
        /// after the insert the caller's object still holds whatever it sent for those two.
        /// </summary>
        public QCTemplateSO InsertQCTemplate(QCTemplateSO qCTemplate)
        {
            try
            {
                QCTemplate _objBE = new QCTemplate();
                TranslateQCTemplateServiceObjectToBusinessEntity(qCTemplate, ref _objBE);

                // Call Insert One Business Entitiy
                QCTemplate _outObjBE = new QCTemplateDataController().InsertOne(_objBE);
                // Copy-back begins only after InsertOne has returned, so an insert failure leaves
                // the caller's template unchanged.
                qCTemplate.CreatedBy = _outObjBE.CreatedBy;
                qCTemplate.CreatedOn = _outObjBE.CreatedOn;
                qCTemplate.QCTemplateID = _outObjBE.QCTemplateID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return qCTemplate;
        }

        /// <summary>
        /// Batch insert: translate all inputs, call InsertMany once, then return new service
        /// objects made from its result. The input list and its objects are not modified, so new
        /// template keys exist only in the returned list. Templates sent in still hold whatever
        /// QCTemplateID they were sent with.
        /// </summary>
        public List<QCTemplateSO> InsertManyQCTemplate(List<QCTemplateSO> qCTemplate)
        {
            List<QCTemplateSO> _retList = new List<QCTemplateSO>();

            try
            {
                // Built in full before the controller is called, so a null entry throws during
                // translation before anything is sent.
                List<QCTemplate> _objBE = new List<QCTemplate>();
                foreach (QCTemplateSO _objSO in qCTemplate)
                {
                    QCTemplate _innerBE = new QCTemplate();
                    TranslateQCTemplateServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                // Call Insert Many Business Entities Function
                foreach (QCTemplate _listQCTemplateBE in new QCTemplateDataController().InsertMany(_objBE))
                {
                    QCTemplateSO _objSO = new QCTemplateSO();
                    TranslateQCTemplateBusinessEntityToServiceObject(_listQCTemplateBE, ref _objSO);
                    _retList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _retList;
        }

        /// <summary>
        /// Updates one template with all fourteen translated fields, including Active and the audit
        /// fields, exactly as the caller holds them.
        /// </summary>
        public void UpdateQCTemplate(QCTemplateSO qCTemplate)
        {
            try
            {
                QCTemplate _objBE = new QCTemplate();
                TranslateQCTemplateServiceObjectToBusinessEntity(qCTemplate, ref _objBE);

                new QCTemplateDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// One UpdateMany call for the whole list. The conversion loop runs first, so the
        /// controller receives either a complete list or nothing.
        /// </summary>
        public void UpdateManyQCTemplate(List<QCTemplateSO> qCTemplate)
        {
            try
            {
                List<QCTemplate> _objBE = new List<QCTemplate>();
                foreach (QCTemplateSO _objSO in qCTemplate)
                {
                    QCTemplate _innerBE = new QCTemplate();
                    TranslateQCTemplateServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                new QCTemplateDataController().UpdateMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes one template by handing the fully translated entity to DeleteOne. Nothing in
        /// this method touches detail rows that carry this template's QCTemplateID.
        /// </summary>
        public void DeleteQCTemplate(QCTemplateSO qCTemplate)
        {
            try
            {
                QCTemplate _objBE = new QCTemplate();
                TranslateQCTemplateServiceObjectToBusinessEntity(qCTemplate, ref _objBE);

                new QCTemplateDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch delete. The entity list mirrors the input list item for item and in the same
        /// order.
        /// </summary>
        public void DeleteManyQCTemplate(List<QCTemplateSO> qCTemplate)
        {
            try
            {
                List<QCTemplate> _objBE = new List<QCTemplate>();
                foreach (QCTemplateSO _objSO in qCTemplate)
                {
                    QCTemplate _innerBE = new QCTemplate();
                    TranslateQCTemplateServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                new QCTemplateDataController().DeleteMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Searches templates with the caller's WCFSearchParameter, passed on as is. The result
        /// holds one new service object per entity the controller yields.
        /// </summary>
        public List<QCTemplateSO> QCTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Variable Declarations
                List<QCTemplateSO> _objListSO = new List<QCTemplateSO>();

                // Call Search Function in Business Entity
                foreach (QCTemplate _objListBE in new QCTemplateDataController().Search(parameter))
                {
                    QCTemplateSO _objSO = new QCTemplateSO();
                    TranslateQCTemplateBusinessEntityToServiceObject(_objListBE, ref _objSO);
                    _objListSO.Add(_objSO);
                }

                return _objListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies fourteen template properties from entity to service object. This includes
        /// DigestCodes, AnalysisCodes and Blank1STDCode, which are assigned as they are, with no
        /// parsing or checking here.
        /// </summary>
        private void TranslateQCTemplateBusinessEntityToServiceObject(QCTemplate _objBE, ref QCTemplateSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.QCTemplateID = _objBE.QCTemplateID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.QCTemplateName = _objBE.QCTemplateName;
            _objSO.QCTemplateDescription = _objBE.QCTemplateDescription;
            _objSO.DigestCodes = _objBE.DigestCodes;
            _objSO.AnalysisCodes = _objBE.AnalysisCodes;
            _objSO.Blank1STDCode = _objBE.Blank1STDCode;
            _objSO.Active = _objBE.Active;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }

        /// <summary>
        /// Entity-side counterpart of the translator above. Any property added to QCTemplate and
        /// QCTemplateSO needs an assignment here and there, or it is lost on writes or on reads.
        /// </summary>
        private void TranslateQCTemplateServiceObjectToBusinessEntity(QCTemplateSO _objSO, ref QCTemplate _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.QCTemplateID = _objSO.QCTemplateID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.QCTemplateName = _objSO.QCTemplateName;
            _objBE.QCTemplateDescription = _objSO.QCTemplateDescription;
            _objBE.DigestCodes = _objSO.DigestCodes;
            _objBE.AnalysisCodes = _objSO.AnalysisCodes;
            _objBE.Blank1STDCode = _objSO.Blank1STDCode;
            _objBE.Active = _objSO.Active;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        }

        #endregion

        #region QCTemplateDetail

        /// <summary>
        /// Reads one template detail by its own key. Its fields here are a key, a template key, a
        /// calculation key and a sequence number, plus RCount.
        /// </summary>
        public QCTemplateDetailSO GetQCTemplateDetailByID(int id)
        {
            QCTemplateDetailSO _objSO = new QCTemplateDetailSO();

            try
            {
                // Call Get One Business Entity Function
                QCTemplateDetail _objBE = new QCTemplateDetailDataController().GetOne(id);
                // Translate Business Entity to Service Object
                TranslateQCTemplateDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// The ids go to the detail controller's GetMany, so they are matched as that controller
        /// interprets them. Nothing here selects rows by QCTemplateID.
        /// </summary>
        public List<QCTemplateDetailSO> GetManyQCTemplateDetail(List<int> id)
        {
            List<QCTemplateDetailSO> _listQCTemplateDetailSO = new List<QCTemplateDetailSO>();

            try
            {
                // Call Get Many Business Entities Function
                foreach (QCTemplateDetail _listQCTemplateDetailObject in new QCTemplateDetailDataController().GetMany(id))
                {
                    QCTemplateDetailSO _objSO = new QCTemplateDetailSO();
                    TranslateQCTemplateDetailBusinessEntityToServiceObject(_listQCTemplateDetailObject, ref _objSO);
                    _listQCTemplateDetailSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listQCTemplateDetailSO;
        }

        /// <summary>
        /// Returns every detail row for all templates. Nothing here groups rows by template or
        /// sorts them by Sequence.
        /// </summary>
        public List<QCTemplateDetailSO> GetAllQCTemplateDetail()
        {
            List<QCTemplateDetailSO> _listQCTemplateDetailSO = new List<QCTemplateDetailSO>();

            try
            {
                // Call Get All Business Entities Function
                foreach (QCTemplateDetail _listQCTemplateDetailBE in new QCTemplateDetailDataController().GetAll())
                {
                    QCTemplateDetailSO _objSO = new QCTemplateDetailSO();
                    TranslateQCTemplateDetailBusinessEntityToServiceObject(_listQCTemplateDetailBE, ref _objSO);
                    _listQCTemplateDetailSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listQCTemplateDetailSO;
        }

        /// <summary>
        /// Inserts one detail and copies back only QCTemplateDetailID, because the detail
        /// translators carry no audit fields. The rest of the caller's object is left as sent.
        /// </summary>
        public QCTemplateDetailSO InsertQCTemplateDetail(QCTemplateDetailSO qCTemplateDetail)
        {
            try
            {
                QCTemplateDetail _objBE = new QCTemplateDetail();
                TranslateQCTemplateDetailServiceObjectToBusinessEntity(qCTemplateDetail, ref _objBE);

                // Call Insert One Business Entitiy
                QCTemplateDetail _outObjBE = new QCTemplateDetailDataController().InsertOne(_objBE);
                // Runs only after InsertOne returns, so the caller's object gains its key only
                // when the insert succeeded.
                qCTemplateDetail.QCTemplateDetailID = _outObjBE.QCTemplateDetailID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return qCTemplateDetail;
        }

        /// <summary>
        /// Batch insert of details. The returned objects are new and built from InsertMany's
        /// result, while the input objects keep the keys they were sent with.
        /// </summary>
        public List<QCTemplateDetailSO> InsertManyQCTemplateDetail(List<QCTemplateDetailSO> qCTemplateDetail)
        {
            List<QCTemplateDetailSO> _retList = new List<QCTemplateDetailSO>();

            try
            {
                List<QCTemplateDetail> _objBE = new List<QCTemplateDetail>();
                foreach (QCTemplateDetailSO _objSO in qCTemplateDetail)
                {
                    QCTemplateDetail _innerBE = new QCTemplateDetail();
                    TranslateQCTemplateDetailServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                // Call Insert Many Business Entities Function
                foreach (QCTemplateDetail _listQCTemplateDetailBE in new QCTemplateDetailDataController().InsertMany(_objBE))
                {
                    QCTemplateDetailSO _objSO = new QCTemplateDetailSO();
                    TranslateQCTemplateDetailBusinessEntityToServiceObject(_listQCTemplateDetailBE, ref _objSO);
                    _retList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _retList;
        }

        /// <summary>
        /// Updates one detail with its five fields, so the template key, calculation key and
        /// Sequence are all rewritten from the caller's values.
        /// </summary>
        public void UpdateQCTemplateDetail(QCTemplateDetailSO qCTemplateDetail)
        {
            try
            {
                QCTemplateDetail _objBE = new QCTemplateDetail();
                TranslateQCTemplateDetailServiceObjectToBusinessEntity(qCTemplateDetail, ref _objBE);

                new QCTemplateDetailDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch update. Nothing here renumbers Sequence values or checks them for gaps or
        /// duplicates; they go to the controller as sent.
        /// </summary>
        public void UpdateManyQCTemplateDetail(List<QCTemplateDetailSO> qCTemplateDetail)
        {
            try
            {
                List<QCTemplateDetail> _objBE = new List<QCTemplateDetail>();
                foreach (QCTemplateDetailSO _objSO in qCTemplateDetail)
                {
                    QCTemplateDetail _innerBE = new QCTemplateDetail();
                    TranslateQCTemplateDetailServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                new QCTemplateDetailDataController().UpdateMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Single delete of a detail, handing the translated five-field entity to DeleteOne.
        /// </summary>
        public void DeleteQCTemplateDetail(QCTemplateDetailSO qCTemplateDetail)
        {
            try
            {
                QCTemplateDetail _objBE = new QCTemplateDetail();
                TranslateQCTemplateDetailServiceObjectToBusinessEntity(qCTemplateDetail, ref _objBE);

                new QCTemplateDetailDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch delete of details, converting every item before the one DeleteMany call.
        /// </summary>
        public void DeleteManyQCTemplateDetail(List<QCTemplateDetailSO> qCTemplateDetail)
        {
            try
            {
                List<QCTemplateDetail> _objBE = new List<QCTemplateDetail>();
                foreach (QCTemplateDetailSO _objSO in qCTemplateDetail)
                {
                    QCTemplateDetail _innerBE = new QCTemplateDetail();
                    TranslateQCTemplateDetailServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                new QCTemplateDetailDataController().DeleteMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Detail search. The parameter goes to the controller unchanged, and every hit is
        /// translated into a new service object.
        /// </summary>
        public List<QCTemplateDetailSO> QCTemplateDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Variable Declarations
                List<QCTemplateDetailSO> _objListSO = new List<QCTemplateDetailSO>();

                // Call Search Function in Business Entity
                foreach (QCTemplateDetail _objListBE in new QCTemplateDetailDataController().Search(parameter))
                {
                    QCTemplateDetailSO _objSO = new QCTemplateDetailSO();
                    TranslateQCTemplateDetailBusinessEntityToServiceObject(_objListBE, ref _objSO);
                    _objListSO.Add(_objSO);
                }

                return _objListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies the five detail fields. Unlike the other kinds, a detail has no Flags or audit
        /// fields here, which is why InsertQCTemplateDetail writes back only the key.
        /// </summary>
        private void TranslateQCTemplateDetailBusinessEntityToServiceObject(QCTemplateDetail _objBE, ref QCTemplateDetailSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.QCTemplateDetailID = _objBE.QCTemplateDetailID;
            _objSO.QCTemplateID = _objBE.QCTemplateID;
            _objSO.QCTemplateCalculationID = _objBE.QCTemplateCalculationID;
            _objSO.Sequence = _objBE.Sequence;
        }

        /// <summary>
        /// Reverse copy of the same five fields, used by every detail write path.
        /// </summary>
        private void TranslateQCTemplateDetailServiceObjectToBusinessEntity(QCTemplateDetailSO _objSO, ref QCTemplateDetail _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.QCTemplateDetailID = _objSO.QCTemplateDetailID;
            _objBE.QCTemplateID = _objSO.QCTemplateID;
            _objBE.QCTemplateCalculationID = _objSO.QCTemplateCalculationID;
            _objBE.Sequence = _objSO.Sequence;
        }

        #endregion

        #region QCTemplateCalculation

        /// <summary>
        /// Reads one calculation definition by key and returns it translated into a service object,
        /// or rethrows after logging if the read or translation fails.
        /// </summary>
        public QCTemplateCalculationSO GetQCTemplateCalculationByID(int id)
        {
            QCTemplateCalculationSO _objSO = new QCTemplateCalculationSO();

            try
            {
                // Call Get One Business Entity Function
                QCTemplateCalculation _objBE = new QCTemplateCalculationDataController().GetOne(id);
                // Translate Business Entity to Service Object
                TranslateQCTemplateCalculationBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Reads calculations for a list of keys through a single GetMany call. Duplicate ids reach
        /// the controller as they are, and the result reflects whatever it yields for them.
        /// </summary>
        public List<QCTemplateCalculationSO> GetManyQCTemplateCalculation(List<int> id)
        {
            List<QCTemplateCalculationSO> _listQCTemplateCalculationSO = new List<QCTemplateCalculationSO>();

            try
            {
                // Call Get Many Business Entities Function
                foreach (QCTemplateCalculation _listQCTemplateCalculationObject in new QCTemplateCalculationDataController().GetMany(id))
                {
                    QCTemplateCalculationSO _objSO = new QCTemplateCalculationSO();
                    TranslateQCTemplateCalculationBusinessEntityToServiceObject(_listQCTemplateCalculationObject, ref _objSO);
                    _listQCTemplateCalculationSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listQCTemplateCalculationSO;
        }

        /// <summary>
        /// Returns every calculation, active or not, because Active is copied but never filtered
        /// here. The list also spans every LocationID and ClientID the controller returns.
        /// </summary>
        public List<QCTemplateCalculationSO> GetAllQCTemplateCalculation()
        {
            List<QCTemplateCalculationSO> _listQCTemplateCalculationSO = new List<QCTemplateCalculationSO>();

            try
            {
                // Call Get All Business Entities Function
                foreach (QCTemplateCalculation _listQCTemplateCalculationBE in new QCTemplateCalculationDataController().GetAll())
                {
                    QCTemplateCalculationSO _objSO = new QCTemplateCalculationSO();
                    TranslateQCTemplateCalculationBusinessEntityToServiceObject(_listQCTemplateCalculationBE, ref _objSO);
                    _listQCTemplateCalculationSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listQCTemplateCalculationSO;
        }

        /// <summary>
        /// Inserts one calculation, writes CreatedBy, CreatedOn and QCTemplateCalculationID from
        /// the stored entity onto the caller's object, then returns that object.
        /// </summary>
        public QCTemplateCalculationSO InsertQCTemplateCalculation(QCTemplateCalculationSO qCTemplateCalculation)
        {
            try
            {
                QCTemplateCalculation _objBE = new QCTemplateCalculation();
                TranslateQCTemplateCalculationServiceObjectToBusinessEntity(qCTemplateCalculation, ref _objBE);

                // Call Insert One Business Entitiy
                QCTemplateCalculation _outObjBE = new QCTemplateCalculationDataController().InsertOne(_objBE);
                // Runs only after a successful InsertOne. Of the thirteen translated properties,
                // the ten not copied here keep the caller's values.
                qCTemplateCalculation.CreatedBy = _outObjBE.CreatedBy;
                qCTemplateCalculation.CreatedOn = _outObjBE.CreatedOn;
                qCTemplateCalculation.QCTemplateCalculationID = _outObjBE.QCTemplateCalculationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return qCTemplateCalculation;
        }

        /// <summary>
        /// Batch insert of calculations. Keys for the new rows appear only on the returned service
        /// objects, not on the input list.
        /// </summary>
        public List<QCTemplateCalculationSO> InsertManyQCTemplateCalculation(List<QCTemplateCalculationSO> qCTemplateCalculation)
        {
            List<QCTemplateCalculationSO> _retList = new List<QCTemplateCalculationSO>();

            try
            {
                List<QCTemplateCalculation> _objBE = new List<QCTemplateCalculation>();
                foreach (QCTemplateCalculationSO _objSO in qCTemplateCalculation)
                {
                    QCTemplateCalculation _innerBE = new QCTemplateCalculation();
                    TranslateQCTemplateCalculationServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                // Call Insert Many Business Entities Function
                foreach (QCTemplateCalculation _listQCTemplateCalculationBE in new QCTemplateCalculationDataController().InsertMany(_objBE))
                {
                    QCTemplateCalculationSO _objSO = new QCTemplateCalculationSO();
                    TranslateQCTemplateCalculationBusinessEntityToServiceObject(_listQCTemplateCalculationBE, ref _objSO);
                    _retList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _retList;
        }

        /// <summary>
        /// Updates one calculation, sending all thirteen translated properties, including ClientID
        /// and LocationID, as the caller holds them.
        /// </summary>
        public void UpdateQCTemplateCalculation(QCTemplateCalculationSO qCTemplateCalculation)
        {
            try
            {
                QCTemplateCalculation _objBE = new QCTemplateCalculation();
                TranslateQCTemplateCalculationServiceObjectToBusinessEntity(qCTemplateCalculation, ref _objBE);

                new QCTemplateCalculationDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch update through one UpdateMany call, made after every item is converted.
        /// </summary>
        public void UpdateManyQCTemplateCalculation(List<QCTemplateCalculationSO> qCTemplateCalculation)
        {
            try
            {
                List<QCTemplateCalculation> _objBE = new List<QCTemplateCalculation>();
                foreach (QCTemplateCalculationSO _objSO in qCTemplateCalculation)
                {
                    QCTemplateCalculation _innerBE = new QCTemplateCalculation();
                    TranslateQCTemplateCalculationServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                new QCTemplateCalculationDataController().UpdateMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes one calculation. Detail records that refer to it through QCTemplateCalculationID
        /// are not touched by this method.
        /// </summary>
        public void DeleteQCTemplateCalculation(QCTemplateCalculationSO qCTemplateCalculation)
        {
            try
            {
                QCTemplateCalculation _objBE = new QCTemplateCalculation();
                TranslateQCTemplateCalculationServiceObjectToBusinessEntity(qCTemplateCalculation, ref _objBE);

                new QCTemplateCalculationDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch delete of calculations. The entity list keeps the input order.
        /// </summary>
        public void DeleteManyQCTemplateCalculation(List<QCTemplateCalculationSO> qCTemplateCalculation)
        {
            try
            {
                List<QCTemplateCalculation> _objBE = new List<QCTemplateCalculation>();
                foreach (QCTemplateCalculationSO _objSO in qCTemplateCalculation)
                {
                    QCTemplateCalculation _innerBE = new QCTemplateCalculation();
                    TranslateQCTemplateCalculationServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                new QCTemplateCalculationDataController().DeleteMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Calculation search; all filtering is left to the controller, and each result is
        /// translated into a new service object.
        /// </summary>
        public List<QCTemplateCalculationSO> QCTemplateCalculationSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Variable Declarations
                List<QCTemplateCalculationSO> _objListSO = new List<QCTemplateCalculationSO>();

                // Call Search Function in Business Entity
                foreach (QCTemplateCalculation _objListBE in new QCTemplateCalculationDataController().Search(parameter))
                {
                    QCTemplateCalculationSO _objSO = new QCTemplateCalculationSO();
                    TranslateQCTemplateCalculationBusinessEntityToServiceObject(_objListBE, ref _objSO);
                    _objListSO.Add(_objSO);
                }

                return _objListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies thirteen calculation properties. Flags is assigned before Active here, unlike the
        /// template translator, but each assignment is independent, so the order has no effect.
        /// </summary>
        private void TranslateQCTemplateCalculationBusinessEntityToServiceObject(QCTemplateCalculation _objBE, ref QCTemplateCalculationSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.QCTemplateCalculationID = _objBE.QCTemplateCalculationID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.ClientID = _objBE.ClientID;
            _objSO.QCTemplateCalculationName = _objBE.QCTemplateCalculationName;
            _objSO.QCTemplateCalculationDescription = _objBE.QCTemplateCalculationDescription;
            _objSO.Type = _objBE.Type;
            _objSO.Flags = _objBE.Flags;
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }

        /// <summary>
        /// Entity-side copy of the same thirteen properties, used by insert, update and delete.
        /// </summary>
        private void TranslateQCTemplateCalculationServiceObjectToBusinessEntity(QCTemplateCalculationSO _objSO, ref QCTemplateCalculation _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.QCTemplateCalculationID = _objSO.QCTemplateCalculationID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.ClientID = _objSO.ClientID;
            _objBE.QCTemplateCalculationName = _objSO.QCTemplateCalculationName;
            _objBE.QCTemplateCalculationDescription = _objSO.QCTemplateCalculationDescription;
            _objBE.Type = _objSO.Type;
            _objBE.Flags = _objSO.Flags;
            _objBE.Active = _objSO.Active;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        }

        #endregion

        #region QCTemplateCalculationDetail

        /// <summary>
        /// Reads one calculation detail row by key and translates it into a service object.
        /// </summary>
        public QCTemplateCalculationDetailSO GetQCTemplateCalculationDetailByID(int id)
        {
            QCTemplateCalculationDetailSO _objSO = new QCTemplateCalculationDetailSO();

            try
            {
                // Call Get One Business Entity Function
                QCTemplateCalculationDetail _objBE = new QCTemplateCalculationDetailDataController().GetOne(id);
                // Translate Business Entity to Service Object
                TranslateQCTemplateCalculationDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Reads several calculation details by key in one GetMany call and translates each result,
        /// keeping the controller's order.
        /// </summary>
        public List<QCTemplateCalculationDetailSO> GetManyQCTemplateCalculationDetail(List<int> id)
        {
            List<QCTemplateCalculationDetailSO> _listQCTemplateCalculationDetailSO = new List<QCTemplateCalculationDetailSO>();

            try
            {
                // Call Get Many Business Entities Function
                foreach (QCTemplateCalculationDetail _listQCTemplateCalculationDetailObject in new QCTemplateCalculationDetailDataController().GetMany(id))
                {
                    QCTemplateCalculationDetailSO _objSO = new QCTemplateCalculationDetailSO();
                    TranslateQCTemplateCalculationDetailBusinessEntityToServiceObject(_listQCTemplateCalculationDetailObject, ref _objSO);
                    _listQCTemplateCalculationDetailSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listQCTemplateCalculationDetailSO;
        }

        /// <summary>
        /// Returns every calculation detail across all calculations. Rows that point to a parent
        /// through ParentID come back as a flat list; no tree is built here.
        /// </summary>
        public List<QCTemplateCalculationDetailSO> GetAllQCTemplateCalculationDetail()
        {
            List<QCTemplateCalculationDetailSO> _listQCTemplateCalculationDetailSO = new List<QCTemplateCalculationDetailSO>();

            try
            {
                // Call Get All Business Entities Function
                foreach (QCTemplateCalculationDetail _listQCTemplateCalculationDetailBE in new QCTemplateCalculationDetailDataController().GetAll())
                {
                    QCTemplateCalculationDetailSO _objSO = new QCTemplateCalculationDetailSO();
                    TranslateQCTemplateCalculationDetailBusinessEntityToServiceObject(_listQCTemplateCalculationDetailBE, ref _objSO);
                    _listQCTemplateCalculationDetailSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listQCTemplateCalculationDetailSO;
        }

        /// <summary>
        /// Inserts one calculation detail and copies back only QCTemplateCalculationDetailID.
        /// Although this kind has CreatedBy and CreatedOn fields, those stay as the caller sent
        /// them on the returned object.
        /// </summary>
        public QCTemplateCalculationDetailSO InsertQCTemplateCalculationDetail(QCTemplateCalculationDetailSO qCTemplateCalculationDetail)
        {
            try
            {
                QCTemplateCalculationDetail _objBE = new QCTemplateCalculationDetail();
                TranslateQCTemplateCalculationDetailServiceObjectToBusinessEntity(qCTemplateCalculationDetail, ref _objBE);

                // Call Insert One Business Entitiy
                QCTemplateCalculationDetail _outObjBE = new QCTemplateCalculationDetailDataController().InsertOne(_objBE);
                // Assigned after InsertOne returns, so a failed insert leaves the caller's key as
                // it was.
                qCTemplateCalculationDetail.QCTemplateCalculationDetailID = _outObjBE.QCTemplateCalculationDetailID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return qCTemplateCalculationDetail;
        }

        /// <summary>
        /// Batch insert. If items refer to each other through ParentID, nothing here fills in keys
        /// created earlier in the same batch; each ParentID is sent as the caller set it.
        /// </summary>
        public List<QCTemplateCalculationDetailSO> InsertManyQCTemplateCalculationDetail(List<QCTemplateCalculationDetailSO> qCTemplateCalculationDetail)
        {
            List<QCTemplateCalculationDetailSO> _retList = new List<QCTemplateCalculationDetailSO>();

            try
            {
                List<QCTemplateCalculationDetail> _objBE = new List<QCTemplateCalculationDetail>();
                foreach (QCTemplateCalculationDetailSO _objSO in qCTemplateCalculationDetail)
                {
                    QCTemplateCalculationDetail _innerBE = new QCTemplateCalculationDetail();
                    TranslateQCTemplateCalculationDetailServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                // Call Insert Many Business Entities Function
                foreach (QCTemplateCalculationDetail _listQCTemplateCalculationDetailBE in new QCTemplateCalculationDetailDataController().InsertMany(_objBE))
                {
                    QCTemplateCalculationDetailSO _objSO = new QCTemplateCalculationDetailSO();
                    TranslateQCTemplateCalculationDetailBusinessEntityToServiceObject(_listQCTemplateCalculationDetailBE, ref _objSO);
                    _retList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _retList;
        }

        /// <summary>
        /// Updates one calculation detail with all fifteen translated fields, including ParentID
        /// and Sequence.
        /// </summary>
        public void UpdateQCTemplateCalculationDetail(QCTemplateCalculationDetailSO qCTemplateCalculationDetail)
        {
            try
            {
                QCTemplateCalculationDetail _objBE = new QCTemplateCalculationDetail();
                TranslateQCTemplateCalculationDetailServiceObjectToBusinessEntity(qCTemplateCalculationDetail, ref _objBE);

                new QCTemplateCalculationDetailDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch update in one UpdateMany call. A null item in the list throws in the translator
        /// before the controller is called.
        /// </summary>
        public void UpdateManyQCTemplateCalculationDetail(List<QCTemplateCalculationDetailSO> qCTemplateCalculationDetail)
        {
            try
            {
                List<QCTemplateCalculationDetail> _objBE = new List<QCTemplateCalculationDetail>();
                foreach (QCTemplateCalculationDetailSO _objSO in qCTemplateCalculationDetail)
                {
                    QCTemplateCalculationDetail _innerBE = new QCTemplateCalculationDetail();
                    TranslateQCTemplateCalculationDetailServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                new QCTemplateCalculationDetailDataController().UpdateMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes one calculation detail. Rows whose ParentID points at it are not removed or
        /// changed by this method.
        /// </summary>
        public void DeleteQCTemplateCalculationDetail(QCTemplateCalculationDetailSO qCTemplateCalculationDetail)
        {
            try
            {
                QCTemplateCalculationDetail _objBE = new QCTemplateCalculationDetail();
                TranslateQCTemplateCalculationDetailServiceObjectToBusinessEntity(qCTemplateCalculationDetail, ref _objBE);

                new QCTemplateCalculationDetailDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch delete. Items go to DeleteMany in the order given, and nothing here reorders
        /// parents and children.
        /// </summary>
        public void DeleteManyQCTemplateCalculationDetail(List<QCTemplateCalculationDetailSO> qCTemplateCalculationDetail)
        {
            try
            {
                List<QCTemplateCalculationDetail> _objBE = new List<QCTemplateCalculationDetail>();
                foreach (QCTemplateCalculationDetailSO _objSO in qCTemplateCalculationDetail)
                {
                    QCTemplateCalculationDetail _innerBE = new QCTemplateCalculationDetail();
                    TranslateQCTemplateCalculationDetailServiceObjectToBusinessEntity(_objSO, ref _innerBE);
                    _objBE.Add(_innerBE);
                }

                new QCTemplateCalculationDetailDataController().DeleteMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Calculation detail search. The parameter is passed on unchanged, and each hit becomes a
        /// new service object.
        /// </summary>
        public List<QCTemplateCalculationDetailSO> QCTemplateCalculationDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Variable Declarations
                List<QCTemplateCalculationDetailSO> _objListSO = new List<QCTemplateCalculationDetailSO>();

                // Call Search Function in Business Entity
                foreach (QCTemplateCalculationDetail _objListBE in new QCTemplateCalculationDetailDataController().Search(parameter))
                {
                    QCTemplateCalculationDetailSO _objSO = new QCTemplateCalculationDetailSO();
                    TranslateQCTemplateCalculationDetailBusinessEntityToServiceObject(_objListBE, ref _objSO);
                    _objListSO.Add(_objSO);
                }

                return _objListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies fifteen properties, including Action, ActionDetail and SampleCriteria, which are
        /// assigned as they are with no checking here.
        /// </summary>
        private void TranslateQCTemplateCalculationDetailBusinessEntityToServiceObject(QCTemplateCalculationDetail _objBE, ref QCTemplateCalculationDetailSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.QCTemplateCalculationDetailID = _objBE.QCTemplateCalculationDetailID;
            _objSO.QCTemplateCalculationID = _objBE.QCTemplateCalculationID;
            _objSO.Category = _objBE.Category;
            _objSO.ElementSymbol = _objBE.ElementSymbol;
            _objSO.Action = _objBE.Action;
            _objSO.ActionDetail = _objBE.ActionDetail;
            _objSO.SampleCriteria = _objBE.SampleCriteria;
            _objSO.ParentID = _objBE.ParentID;
            _objSO.Flags = _objBE.Flags;
            _objSO.Sequence = _objBE.Sequence;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
        }

        /// <summary>
        /// Entity-side copy of the same fifteen properties. CreatedOn is assigned before CreatedBy
        /// here, the reverse of the other translators, which has no effect on the result.
        /// </summary>
        private void TranslateQCTemplateCalculationDetailServiceObjectToBusinessEntity(QCTemplateCalculationDetailSO _objSO, ref QCTemplateCalculationDetail _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.QCTemplateCalculationDetailID = _objSO.QCTemplateCalculationDetailID;
            _objBE.QCTemplateCalculationID = _objSO.QCTemplateCalculationID;
            _objBE.Category = _objSO.Category;
            _objBE.ElementSymbol = _objSO.ElementSymbol;
            _objBE.Action = _objSO.Action;
            _objBE.ActionDetail = _objSO.ActionDetail;
            _objBE.SampleCriteria = _objSO.SampleCriteria;
            _objBE.ParentID = _objSO.ParentID;
            _objBE.Flags = _objSO.Flags;
            _objBE.Sequence = _objSO.Sequence;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
        }

        #endregion
    }
}
