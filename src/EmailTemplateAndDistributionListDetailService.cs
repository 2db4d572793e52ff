/*
 * Exposes create, read, update, delete, search and bulk-process operations for email template and
 * distribution list detail records. It converts between the service-facing
 * EmailTemplateAndDistributionListDetailSO objects and the data-layer
 * EmailTemplateAndDistributionListDetail entities. Each public operation follows the same path:
 * translate incoming service objects to entities, pass them to a newly created
 * EmailTemplateAndDistributionListDetailDataController, then translate any returned entities back
 * into new service objects. The class declares no fields, so calls share no state here and need no
 * particular call order. Failures are logged through BVLogger with one fixed message and then
 * rethrown unchanged to the caller.
 */
#region NameSpaces

using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.ServiceModel;
#endregion

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no instance state; each method builds its own data controller, so an instance can be
    /// reused or created per request with no setup step.
    /// </summary>
    public class EmailTemplateAndDistributionListDetailService
    {
        /// <summary>
        /// Gets the single EmailTemplateAndDistributionListDetailSO object
        /// </summary>
        public EmailTemplateAndDistributionListDetailSO GetEmailTemplateAndDistributionListDetailByEmailTemplateAndDistributionListDetailID(int id)
        {
            // Created before the lookup so that, if GetOne yields null, the translator skips
            // copying and the caller receives this default-valued object rather than null.
            EmailTemplateAndDistributionListDetailSO objEmailTemplateAndDistributionListDetailSO = new EmailTemplateAndDistributionListDetailSO();
            try
            {
                // The id goes to the data controller unchanged; no range check happens here, so a
                // zero or negative id is left to the data layer.
                DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objEmailTemplateAndDistributionListDetailBE = (new EmailTemplateAndDistributionListDetailDataController()).GetOne(id);

                // The translator only fills properties of the object created above and never
                // reassigns the ref argument, so the variable still points at that same instance
                // afterwards.
                TranslateEmailTemplateAndDistributionListDetailBusinessEntityToServiceObject(objEmailTemplateAndDistributionListDetailBE, ref objEmailTemplateAndDistributionListDetailSO);
            }
            catch (Exception exception)
            {
                // The message text is identical in every method of this class, so the logged
                // exception's own stack trace is what shows which operation failed.
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateAndDistributionListDetailService Class -> BraveNor.LIMS.ServicesLibrary",exception);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the data-layer failure itself rather than a wrapped one.
                throw;
            }
            return objEmailTemplateAndDistributionListDetailSO;
        }

        /// <summary>
        /// Gets EmailTemplateAndDistributionListDetailSO List
        /// </summary>
        public List<EmailTemplateAndDistributionListDetailSO> GetManyEmailTemplateAndDistributionListDetail(List<int> id)
        {
            // Results accumulate here; if the data controller returns no entities, the caller gets
            // this empty list rather than null.
            List<EmailTemplateAndDistributionListDetailSO> lstEmailTemplateAndDistributionListDetailSO = new List<EmailTemplateAndDistributionListDetailSO>();
            try
            {

                // The whole id list is passed in one call; duplicate or unknown ids are left to
                // the data controller, and the result order is whatever it returns.
                List<DAL.BusinessEntities.EmailTemplateAndDistributionListDetail> lstEmailTemplateAndDistributionListDetailBE = (new EmailTemplateAndDistributionListDetailDataController()).GetMany(id);

                // Each entity gets its own new service object; reusing one instance across
                // iterations would make every list entry refer to the last record translated.
                foreach (DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objEmailTemplateAndDistributionListDetailBE in lstEmailTemplateAndDistributionListDetailBE)
                {
                    EmailTemplateAndDistributionListDetailSO objEmailTemplateAndDistributionListDetailSO = new EmailTemplateAndDistributionListDetailSO();
                    TranslateEmailTemplateAndDistributionListDetailBusinessEntityToServiceObject(objEmailTemplateAndDistributionListDetailBE, ref objEmailTemplateAndDistributionListDetailSO);
                    lstEmailTemplateAndDistributionListDetailSO.Add(objEmailTemplateAndDistributionListDetailSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateAndDistributionListDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return lstEmailTemplateAndDistributionListDetailSO;
        }


        /// <summary>
        /// Gets all the EmailTemplateAndDistributionListDetails
        /// </summary>
        public List<EmailTemplateAndDistributionListDetailSO> GetAllEmailTemplateAndDistributionListDetail()
        {
            List<EmailTemplateAndDistributionListDetailSO> lstEmailTemplateAndDistributionListDetailSO = new List<EmailTemplateAndDistributionListDetailSO>();
            try
            {
                // Loads every row in one call with no paging at this level, so the size of the
                // returned list grows with the table.
                List<DAL.BusinessEntities.EmailTemplateAndDistributionListDetail> lstEmailTemplateAndDistributionListDetailBE = (new EmailTemplateAndDistributionListDetailDataController()).GetAll();

                foreach (DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objEmailTemplateAndDistributionListDetailBE in lstEmailTemplateAndDistributionListDetailBE)
                {
                    EmailTemplateAndDistributionListDetailSO objEmailTemplateAndDistributionListDetailSO = new EmailTemplateAndDistributionListDetailSO();
                    TranslateEmailTemplateAndDistributionListDetailBusinessEntityToServiceObject(objEmailTemplateAndDistributionListDetailBE, ref objEmailTemplateAndDistributionListDetailSO);
                    lstEmailTemplateAndDistributionListDetailSO.Add(objEmailTemplateAndDistributionListDetailSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateAndDistributionListDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return lstEmailTemplateAndDistributionListDetailSO;
        }

        /// <summary>
        /// Inserts a single EmailTemplateAndDistributionListDetailSO object
        /// </summary>
        public EmailTemplateAndDistributionListDetailSO InsertEmailTemplateAndDistributionListDetail(EmailTemplateAndDistributionListDetailSO EmailTemplateAndDistributionListDetail)
        {
            try
            {
                // A fresh entity is built from the incoming service object, so the caller's object
                // itself is never handed to the data layer.
                DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objEmailTemplateAndDistributionListDetailBE = new DAL.BusinessEntities.EmailTemplateAndDistributionListDetail();

                TranslateEmailTemplateAndDistributionListDetailServiceObjectToBusinessEntity(EmailTemplateAndDistributionListDetail, ref objEmailTemplateAndDistributionListDetailBE);

                // InsertOne returns a separate entity; the values it carries are read from that
                // returned object, not from the entity that was sent.
                DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objNewObjectEmailTemplateAndDistributionListDetail = (new EmailTemplateAndDistributionListDetailDataController()).InsertOne(objEmailTemplateAndDistributionListDetailBE);

                // Only CreatedBy, CreatedOn and EmailTemplateAndDistributionListDetailID are
                // copied back; any other field on the returned entity is ignored and keeps the
                // value the caller sent.
                EmailTemplateAndDistributionListDetail.CreatedBy = objNewObjectEmailTemplateAndDistributionListDetail.CreatedBy;
                EmailTemplateAndDistributionListDetail.CreatedOn = objNewObjectEmailTemplateAndDistributionListDetail.CreatedOn;
                EmailTemplateAndDistributionListDetail.EmailTemplateAndDistributionListDetailID = objNewObjectEmailTemplateAndDistributionListDetail.EmailTemplateAndDistributionListDetailID;
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateAndDistributionListDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            // Returns the same instance the caller passed in, now mutated, so a caller holding
            // that reference sees the new ID even without using the return value.
            return EmailTemplateAndDistributionListDetail;
        }


        /// <summary>
        /// Inserts a group of EmailTemplateAndDistributionListDetailSO objects
        /// </summary>
        public List<EmailTemplateAndDistributionListDetailSO> InsertManyEmailTemplateAndDistributionListDetail(List<EmailTemplateAndDistributionListDetailSO> EmailTemplateAndDistributionListDetail)
        {
            // Unlike the single insert, this method returns new service objects built from the
            // data controller's result and leaves the caller's list items untouched.
            List<EmailTemplateAndDistributionListDetailSO> lstReturnEmailTemplateAndDistributionListDetailSO = new List<EmailTemplateAndDistributionListDetailSO>();
            try
            {
                List<DAL.BusinessEntities.EmailTemplateAndDistributionListDetail> lstEmailTemplateAndDistributionListDetailBE = new List<DAL.BusinessEntities.EmailTemplateAndDistributionListDetail>();
                // A null input list makes this foreach throw, and that exception is logged and
                // rethrown by the catch below.
                foreach (EmailTemplateAndDistributionListDetailSO objEmailTemplateAndDistributionListDetailSO in EmailTemplateAndDistributionListDetail)
                {
                    DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objEmailTemplateAndDistributionListDetailBE = new DAL.BusinessEntities.EmailTemplateAndDistributionListDetail();
                    // A null item is not rejected: the translator skips it and an entity with
                    // default values is still added to the batch.
                    TranslateEmailTemplateAndDistributionListDetailServiceObjectToBusinessEntity(objEmailTemplateAndDistributionListDetailSO, ref objEmailTemplateAndDistributionListDetailBE);
                    lstEmailTemplateAndDistributionListDetailBE.Add(objEmailTemplateAndDistributionListDetailBE);
                }

                EmailTemplateAndDistributionListDetailDataController objEmailTemplateAndDistributionListDetailDataController = new EmailTemplateAndDistributionListDetailDataController();

                // All entities are sent together in a single InsertMany call rather than one
                // InsertOne per item.
                List<DAL.BusinessEntities.EmailTemplateAndDistributionListDetail> lstNewObjectEmailTemplateAndDistributionListDetail = objEmailTemplateAndDistributionListDetailDataController.InsertMany(lstEmailTemplateAndDistributionListDetailBE);

                // The returned entities, not the ones sent, are translated, so values filled in by
                // the data layer reach the caller; count and order follow the data controller's
                // result, not the input list.
                foreach (DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objEmailTemplateAndDistributionListDetailBE in lstNewObjectEmailTemplateAndDistributionListDetail)
                {
                    EmailTemplateAndDistributionListDetailSO objEmailTemplateAndDistributionListDetailSO = new EmailTemplateAndDistributionListDetailSO();
                    TranslateEmailTemplateAndDistributionListDetailBusinessEntityToServiceObject(objEmailTemplateAndDistributionListDetailBE, ref objEmailTemplateAndDistributionListDetailSO);
                    lstReturnEmailTemplateAndDistributionListDetailSO.Add(objEmailTemplateAndDistributionListDetailSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateAndDistributionListDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return lstReturnEmailTemplateAndDistributionListDetailSO;
        }

        /// <summary>
        /// Updates a single EmailTemplateAndDistributionListDetailSO object
        /// </summary>
        public void UpdateEmailTemplateAndDistributionListDetail(EmailTemplateAndDistributionListDetailSO EmailTemplateAndDistributionListDetail)
        {
            try
            {
                // Every field, including CreatedOn and CreatedBy, is copied from the service
                // object, so whatever the caller leaves unset reaches UpdateOne with its default
                // value.
                DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objEmailTemplateAndDistributionListDetailBE = new DAL.BusinessEntities.EmailTemplateAndDistributionListDetail();
                TranslateEmailTemplateAndDistributionListDetailServiceObjectToBusinessEntity(EmailTemplateAndDistributionListDetail, ref objEmailTemplateAndDistributionListDetailBE);
                (new EmailTemplateAndDistributionListDetailDataController()).UpdateOne(objEmailTemplateAndDistributionListDetailBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateAndDistributionListDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Updates a group of EmailTemplateAndDistributionListDetails
        /// </summary>
        public void UpdateManyEmailTemplateAndDistributionListDetail(List<EmailTemplateAndDistributionListDetailSO> EmailTemplateAndDistributionListDetail)
        {
            try
            {
                // All items are translated before the single UpdateMany call, so the data layer
                // receives the batch only after every item has been converted.
                List<DAL.BusinessEntities.EmailTemplateAndDistributionListDetail> lstEmailTemplateAndDistributionListDetailBE = new List<DAL.BusinessEntities.EmailTemplateAndDistributionListDetail>();
                foreach (EmailTemplateAndDistributionListDetailSO objEmailTemplateAndDistributionListDetailSO in EmailTemplateAndDistributionListDetail)
                {
                    DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objEmailTemplateAndDistributionListDetailBE = new DAL.BusinessEntities.EmailTemplateAndDistributionListDetail();
                    // A null item is not rejected here either: the translator skips it and a
                    // default-valued entity still goes into the update batch.
                    TranslateEmailTemplateAndDistributionListDetailServiceObjectToBusinessEntity(objEmailTemplateAndDistributionListDetailSO, ref objEmailTemplateAndDistributionListDetailBE);
                    lstEmailTemplateAndDistributionListDetailBE.Add(objEmailTemplateAndDistributionListDetailBE);
                }

                (new EmailTemplateAndDistributionListDetailDataController()).UpdateMany(lstEmailTemplateAndDistributionListDetailBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateAndDistributionListDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Deletes a single EmailTemplateAndDistributionListDetail object
        /// </summary>
        public void DeleteEmailTemplateAndDistributionListDetail(EmailTemplateAndDistributionListDetailSO EmailTemplateAndDistributionListDetail)
        {
            try
            {
                // Delete still builds an entity from every field rather than just the ID; which of
                // those fields DeleteOne relies on is decided in the data controller.
                DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objEmailTemplateAndDistributionListDetailBE = new DAL.BusinessEntities.EmailTemplateAndDistributionListDetail();
                TranslateEmailTemplateAndDistributionListDetailServiceObjectToBusinessEntity(EmailTemplateAndDistributionListDetail, ref objEmailTemplateAndDistributionListDetailBE);
                (new EmailTemplateAndDistributionListDetailDataController()).DeleteOne(objEmailTemplateAndDistributionListDetailBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateAndDistributionListDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Deletes a group of EmailTemplateAndDistributionListDetails
        /// </summary>
        public void DeleteManyEmailTemplateAndDistributionListDetail(List<EmailTemplateAndDistributionListDetailSO> EmailTemplateAndDistributionListDetail)
        {
            try
            {
                // Items are collected into one list and passed to a single DeleteMany call only
                // after all of them are translated; a null item becomes a default-valued entity in
                // that list.
                List<DAL.BusinessEntities.EmailTemplateAndDistributionListDetail> lstEmailTemplateAndDistributionListDetailBE = new List<DAL.BusinessEntities.EmailTemplateAndDistributionListDetail>();
                foreach (EmailTemplateAndDistributionListDetailSO objEmailTemplateAndDistributionListDetailSO in EmailTemplateAndDistributionListDetail)
                {
                    DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objEmailTemplateAndDistributionListDetailBE = new DAL.BusinessEntities.EmailTemplateAndDistributionListDetail();
                    TranslateEmailTemplateAndDistributionListDetailServiceObjectToBusinessEntity(objEmailTemplateAndDistributionListDetailSO, ref objEmailTemplateAndDistributionListDetailBE);
                    lstEmailTemplateAndDistributionListDetailBE.Add(objEmailTemplateAndDistributionListDetailBE);
                }
                (new EmailTemplateAndDistributionListDetailDataController()).DeleteMany(lstEmailTemplateAndDistributionListDetailBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateAndDistributionListDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is forwarded unchanged to the data controller, which decides what
        /// matches; each matching entity is translated into a new service object.
        /// </summary>
        public List<EmailTemplateAndDistributionListDetailSO> EmailTemplateAndDistributionListDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<EmailTemplateAndDistributionListDetailSO> lstEmailTemplateAndDistributionListDetailSO = new List<EmailTemplateAndDistributionListDetailSO>();
                // The result list is declared inside the try, so unlike the other read methods
                // there is no value to return from outside it.
                List<DAL.BusinessEntities.EmailTemplateAndDistributionListDetail> lstEmailTemplateAndDistributionListDetailBE = (new EmailTemplateAndDistributionListDetailDataController()).Search(parameter);

                foreach (DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objEmailTemplateAndDistributionListDetailBE in lstEmailTemplateAndDistributionListDetailBE)
                {
                    EmailTemplateAndDistributionListDetailSO objEmailTemplateAndDistributionListDetailSO = new EmailTemplateAndDistributionListDetailSO();
                    TranslateEmailTemplateAndDistributionListDetailBusinessEntityToServiceObject(objEmailTemplateAndDistributionListDetailBE, ref objEmailTemplateAndDistributionListDetailSO);
                    lstEmailTemplateAndDistributionListDetailSO.Add(objEmailTemplateAndDistributionListDetailSO);
                }

                // Returning inside the try leaves the catch as the only other exit, and it always
                // ends in a rethrow.
                return lstEmailTemplateAndDistributionListDetailSO;

            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateAndDistributionListDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }

        }

        /// <summary>
        /// Same three-step shape as InsertMany: translate all items, make one call to the data
        /// controller's method of the same name, then translate what it returns, so the output can
        /// differ from the input in count and values.
        /// </summary>
        public List<EmailTemplateAndDistributionListDetailSO> ProcessManyEmailTemplateAndDistributionListDetailXML(List<EmailTemplateAndDistributionListDetailSO> items)
        {
            List<EmailTemplateAndDistributionListDetailSO> lstEmailTemplateAndDistributionListDetailSO = new List<EmailTemplateAndDistributionListDetailSO>();

            try
            {
                // A null items argument makes the loop below throw, which is logged and rethrown
                // like any other failure.
                List<DAL.BusinessEntities.EmailTemplateAndDistributionListDetail> lstEmailTemplateAndDistributionListDetailBE = new List<DAL.BusinessEntities.EmailTemplateAndDistributionListDetail>();
                foreach (EmailTemplateAndDistributionListDetailSO objEmailTemplateAndDistributionListDetailSO in items)
                {
                    DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objEmailTemplateAndDistributionListDetailBE = new DAL.BusinessEntities.EmailTemplateAndDistributionListDetail();
                    TranslateEmailTemplateAndDistributionListDetailServiceObjectToBusinessEntity(objEmailTemplateAndDistributionListDetailSO, ref objEmailTemplateAndDistributionListDetailBE);
                    lstEmailTemplateAndDistributionListDetailBE.Add(objEmailTemplateAndDistributionListDetailBE);
                }
                // The controller's returned list, not the translated input, drives the output
                // built below.
                List<DAL.BusinessEntities.EmailTemplateAndDistributionListDetail> updatedEmailTemplateAndDistributionListDetailBEs = (new EmailTemplateAndDistributionListDetailDataController()).ProcessManyEmailTemplateAndDistributionListDetailXML(lstEmailTemplateAndDistributionListDetailBE);

                foreach (DAL.BusinessEntities.EmailTemplateAndDistributionListDetail objEmailTemplateAndDistributionListDetailBE in updatedEmailTemplateAndDistributionListDetailBEs)
                {
                    EmailTemplateAndDistributionListDetailSO objEmailTemplateAndDistributionListDetailSO = new EmailTemplateAndDistributionListDetailSO();
                    TranslateEmailTemplateAndDistributionListDetailBusinessEntityToServiceObject(objEmailTemplateAndDistributionListDetailBE, ref objEmailTemplateAndDistributionListDetailSO);
                    lstEmailTemplateAndDistributionListDetailSO.Add(objEmailTemplateAndDistributionListDetailSO);
                }

            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary EmailTemplateAndDistributionListDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return lstEmailTemplateAndDistributionListDetailSO;
        }


        #region private functions

        /// <summary>
        /// Translates EmailTemplateAndDistributionListDetail business entity to a service object
        /// </summary>
        private void TranslateEmailTemplateAndDistributionListDetailBusinessEntityToServiceObject(DAL.BusinessEntities.EmailTemplateAndDistributionListDetail _objBE, ref EmailTemplateAndDistributionListDetailSO _objSO)
        {
            // Both arguments must be non-null for anything to be copied; if either is null the
            // method returns silently, which is how a null result from GetOne becomes a default
            // service object.
            if (_objBE != null && _objSO != null)
            {
                // The twelve assignments here mirror the twelve in the reverse translation; a
                // property added to one side but not the other is lost on every round trip through
                // this service.
                _objSO.RCount = _objBE.RCount;
                _objSO.EmailTemplateAndDistributionListDetailID = _objBE.EmailTemplateAndDistributionListDetailID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.DetailType = _objBE.DetailType;
                _objSO.Value = _objBE.Value;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Translates EmailTemplateAndDistributionListDetail service object to a business entity
        /// </summary>
        public void TranslateEmailTemplateAndDistributionListDetailServiceObjectToBusinessEntity(EmailTemplateAndDistributionListDetailSO _objSO, ref DAL.BusinessEntities.EmailTemplateAndDistributionListDetail _objBE)
        {
            // Unlike its counterpart this translator is public, so other code can convert a
            // service object to an entity under the same rule: if either argument is null nothing
            // is copied.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                // The ID is copied as sent, so an update or delete acts on whichever record the
                // caller's EmailTemplateAndDistributionListDetailID names, and an insert passes
                // along whatever ID the object held before the data layer assigns one.
                _objBE.EmailTemplateAndDistributionListDetailID = _objSO.EmailTemplateAndDistributionListDetailID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.DetailType = _objSO.DetailType;
                _objBE.Value = _objSO.Value;
                _objBE.Flags = _objSO.Flags;
                // CreatedOn and CreatedBy are copied from the caller as well, so update and delete
                // calls send whatever audit values the service object holds at that moment.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion
    }
}
