/*
 * Converts between SubmissionEmail service objects and the SubmissionEmail business entities used
 * by SubmissionEmailDataController, and runs get, insert, update, delete and search calls through
 * that controller. Each public method copies incoming service objects into fresh entities with
 * TranslateSubmissionEmailServiceObjectToBusinessEntity. It then passes them to a controller
 * created for that one call, and maps any returned entities into fresh service objects with
 * TranslateSubmissionEmailBusinessEntityToServiceObject. Both translations are private and the
 * class has no fields, so calls share no state. Every method logs a failure through BVLogger and
 * rethrows it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Summary description for SubmissionEmailService
    /// </summary>

    public class SubmissionEmailService
    {
        /// <summary>
        /// Gets SubmissionEmailSO
        /// </summary>
        /// <param name="id">SubmissionEmail enetity id</param>
        /// <returns>returns SubmissionEmail service object</returns>
        public SubmissionEmailSO GetSubmissionEmailBySubmissionEmailID(int id)
        {
            // Created before the try so a result object always exists: if GetOne returns null, the
            // translation copies nothing and the caller gets a service object with default values
            // instead of null.
            var SubmissionEmailSO = new SubmissionEmailSO();
            // A failure from the controller or the mapping is logged with a fixed message naming
            // this class, then rethrown with a bare throw, which keeps the original stack trace.
            try
            {
                // Each call creates its own data controller; the service keeps none between calls.
                var SubmissionEmailBE = new SubmissionEmailDataController().GetOne(id);
                TranslateSubmissionEmailBusinessEntityToServiceObject(SubmissionEmailBE, ref SubmissionEmailSO);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return SubmissionEmailSO;
        }



        /// <summary>
        /// Multiuple Getss SubmissionEmailSO
        /// </summary>
        /// <param name="id">SubmissionEmail enetity id</param>
        /// <returns>returns SubmissionEmail service object</returns>
        public List<SubmissionEmailSO> GetManySubmissionEmail(List<int> id)
        {
            // The list starts empty, so when GetMany finds nothing the caller gets an empty list
            // rather than null.
            var SubmissionEmailSO = new List<SubmissionEmailSO>();
            try
            {
                // The output has one entry per entity that GetMany returns, in its order, so its
                // length depends on the controller, not on how many ids were passed.
                var SubmissionEmailBEList = new SubmissionEmailDataController().GetMany(id);
                foreach (SubmissionEmail SubmissionEmailBE in SubmissionEmailBEList)
                {
                    // A new object per entity keeps the list entries independent; sharing one
                    // would leave every entry holding the last entity's values.
                    var objSubmissionEmailSO = new SubmissionEmailSO();
                    TranslateSubmissionEmailBusinessEntityToServiceObject(SubmissionEmailBE, ref objSubmissionEmailSO);
                    SubmissionEmailSO.Add(objSubmissionEmailSO);
                }
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return SubmissionEmailSO;
        }



        /// <summary>
        /// Same loop as GetManySubmissionEmail, applied to every entity that GetAll returns.
        /// </summary>
        public List<SubmissionEmailSO> GetAllSubmissionEmail()
        {
            var SubmissionEmailSO = new List<SubmissionEmailSO>();
            try
            {
                var SubmissionEmailBEList = new SubmissionEmailDataController().GetAll();
                foreach (SubmissionEmail SubmissionEmailBE in SubmissionEmailBEList)
                {
                    var objSubmissionEmailSO = new SubmissionEmailSO();
                    TranslateSubmissionEmailBusinessEntityToServiceObject(SubmissionEmailBE, ref objSubmissionEmailSO);
                    SubmissionEmailSO.Add(objSubmissionEmailSO);
                }

            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return SubmissionEmailSO;
        }



        /// <summary>
        /// Inserts one email record and writes the stored values back onto the caller's object,
        /// which is the very object returned, so the argument is changed in place.
        /// </summary>
        public SubmissionEmailSO InsertSubmissionEmail(SubmissionEmailSO SubmissionEmail)
        {
            try
            {
                var objSubmissionEmailBE = new SubmissionEmail();
                // A null argument leaves the entity at its defaults, and that entity is still
                // passed to InsertOne; the write-back below then throws, and the exception is
                // logged and rethrown.
                TranslateSubmissionEmailServiceObjectToBusinessEntity(SubmissionEmail, ref objSubmissionEmailBE);
                var submissionemail = new SubmissionEmailDataController().InsertOne(objSubmissionEmailBE);

                // Only CreatedBy, CreatedOn and SubmissionEmailID come back from the inserted
                // entity; fields such as StatusID or LastUpdatedOn on the returned object stay as
                // the caller sent them.
                SubmissionEmail.CreatedBy = submissionemail.CreatedBy;
                SubmissionEmail.CreatedOn = submissionemail.CreatedOn;
                SubmissionEmail.SubmissionEmailID = submissionemail.SubmissionEmailID;
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return SubmissionEmail;
        }

        /// <summary>
        /// Multiple Insert for SubmissionEmail
        /// </summary>
        /// <param name="SubmissionEmail">SubmissionEmail Service Object</param>
        /// <returns>returns SubmissionEmail service object</returns>
        public List<SubmissionEmailSO> InsertManySubmissionEmail(List<SubmissionEmailSO> SubmissionEmail)
        {

            // The result is built from the entities InsertMany returns, as new objects, so unlike
            // the single insert the caller's objects are not changed.
            var submissionEmailSO = new List<SubmissionEmailSO>();

            try
            {
                var SubmissionEmailBEList = new List<SubmissionEmail>();
                // All objects are translated first, in input order, and the batch is sent in one
                // InsertMany call; a null list fails here, before any controller call.
                foreach (SubmissionEmailSO items in SubmissionEmail)
                {
                    var objSubmissionEmailBE = new SubmissionEmail();
                    TranslateSubmissionEmailServiceObjectToBusinessEntity(items, ref objSubmissionEmailBE);
                    SubmissionEmailBEList.Add(objSubmissionEmailBE);
                }
                // Only the list returned by the controller is mapped back, so the result reflects
                // what those entities hold, not what the caller sent.
                SubmissionEmailBEList = new SubmissionEmailDataController().InsertMany(SubmissionEmailBEList);
                foreach (SubmissionEmail items in SubmissionEmailBEList)
                {
                    var objSubmissionEmailSO = new SubmissionEmailSO();
                    TranslateSubmissionEmailBusinessEntityToServiceObject(items, ref objSubmissionEmailSO);
                    submissionEmailSO.Add(objSubmissionEmailSO);
                }
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return submissionEmailSO;
        }

        /// <summary>
        /// All sixteen fields, including the creation fields, are copied from the caller's object
        /// to the entity passed to UpdateOne; nothing is returned.
        /// </summary>
        public void UpdateSubmissionEmail(SubmissionEmailSO SubmissionEmail)
        {
            try
            {
                var objSubmissionEmailBE = new SubmissionEmail();
                TranslateSubmissionEmailServiceObjectToBusinessEntity(SubmissionEmail, ref objSubmissionEmailBE);
               var  objSubmissionEmailBL = new SubmissionEmailDataController().UpdateOne(objSubmissionEmailBE);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }
        /// <summary>
        /// Multiple Update for SubmissionEmail
        /// </summary>
        /// <param name="SubmissionEmail">SubmissionEmail Service Object</param>
        public void UpdateManySubmissionEmail(List<SubmissionEmailSO> SubmissionEmail)
        {
            // Builds the full entity list before making one UpdateMany call; a null list fails at
            // the foreach, so the controller is never reached.
            try
            {
                var SubmissionEmailBEList = new List<SubmissionEmail>();
                foreach (SubmissionEmailSO items in SubmissionEmail)
                {
                    var objSubmissionEmailBE = new SubmissionEmail();
                    TranslateSubmissionEmailServiceObjectToBusinessEntity(items, ref objSubmissionEmailBE);
                    SubmissionEmailBEList.Add(objSubmissionEmailBE);
                }
                var objSubmissionEmailBL = new SubmissionEmailDataController().UpdateMany(SubmissionEmailBEList);

            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }

        /// <summary>
        /// Single Delete for SubmissionEmail
        /// </summary>
        /// <param name="SubmissionEmail">SubmissionEmail Service Object</param> 
        public void DeleteSubmissionEmail(SubmissionEmailSO SubmissionEmail)
        {
            // The caller's object is turned into a full entity and handed to DeleteOne; the
            // controller's result is not returned.
            try
            {
                var objSubmissionEmailBE = new SubmissionEmail();
                TranslateSubmissionEmailServiceObjectToBusinessEntity(SubmissionEmail, ref objSubmissionEmailBE);
                var objSubmissionEmailBL = new SubmissionEmailDataController().DeleteOne(objSubmissionEmailBE);

            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }

        /// <summary>
        /// Multiple Delete for SubmissionEmail
        /// </summary>
        /// <param name="SubmissionEmail">SubmissionEmail Service Object</param>
        public void DeleteManySubmissionEmail(List<SubmissionEmailSO> SubmissionEmail)
        {
            // Same batching as UpdateManySubmissionEmail, ending in a single DeleteMany call.
            try
            {
                var SubmissionEmailBEList = new List<SubmissionEmail>();
                foreach (SubmissionEmailSO items in SubmissionEmail)
                {
                    var objSubmissionEmailBE = new SubmissionEmail();
                    TranslateSubmissionEmailServiceObjectToBusinessEntity(items, ref objSubmissionEmailBE);
                    SubmissionEmailBEList.Add(objSubmissionEmailBE);
                }
                var objSubmissionEmailBL = new SubmissionEmailDataController().DeleteMany(SubmissionEmailBEList);

            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }

        /// <summary>
        /// The Datatable search for SubmissionEmail
        /// </summary>
        /// <param name="parameter">Search Parameter</param>
        /// <returns>Returns the List of Service Object</returns>
        public List<SubmissionEmailSO> SubmissionEmailSearch(WCFSearchParameter parameter)
        {
            // The search parameter goes to the controller unchanged; matches are mapped one by one
            // into new objects. The return is inside the try, so mapping errors are logged as
            // well.
            try
            {
                var SubmissionEmailBEList = new SubmissionEmailDataController().Search(parameter);
                var SubmissionEmailSO = new List<SubmissionEmailSO>();
                foreach (SubmissionEmail objSubmissionEmailBE in SubmissionEmailBEList)
                {
                    var objSubmissionEmailSO = new SubmissionEmailSO();
                    TranslateSubmissionEmailBusinessEntityToServiceObject(objSubmissionEmailBE, ref objSubmissionEmailSO);
                    SubmissionEmailSO.Add(objSubmissionEmailSO);
                }
                return SubmissionEmailSO;
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }

        /// <summary>
        /// Translation From BusinessEntity to ServiceObject
        /// </summary>
        /// <param name="_objBE">Business Entity to map</param>
        /// <param name="_objSO">Service Object to fill</param>
        private void TranslateSubmissionEmailBusinessEntityToServiceObject(SubmissionEmail _objBE, ref SubmissionEmailSO _objSO)
        {
            // Silently copies nothing when either object is null, leaving the service object at
            // its defaults.
            if (_objBE != null && _objSO != null)
            {

                // Copies all sixteen properties, address fields and counts included, one for one;
                // a property added to both types must be added here and in the reverse method.
                _objSO.RCount = _objBE.RCount;
                _objSO.SubmissionEmailID = _objBE.SubmissionEmailID;
                _objSO.SubmissionEmailName = _objBE.SubmissionEmailName;
                _objSO.Subject = _objBE.Subject;
                _objSO.Sender = _objBE.Sender;
                _objSO.ToAddress = _objBE.ToAddress;
                _objSO.CCAddresses = _objBE.CCAddresses;
                _objSO.EmailBody = _objBE.EmailBody;
                _objSO.AttachmentCount = _objBE.AttachmentCount;
                _objSO.PDFAttachmentCount = _objBE.PDFAttachmentCount;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;

            }
        }

        /// <summary>
        /// Translation From ServiceObject to BusinessEntity
        /// </summary>
        /// <param name="_objSO">Service Object to map</param>
        /// <param name="_objBE">Business Entity to fill</param>
        private void TranslateSubmissionEmailServiceObjectToBusinessEntity(SubmissionEmailSO _objSO, ref SubmissionEmail _objBE)
        {
            // Like the reverse copy, this does nothing when either side is null. The ref parameter
            // is only filled, never replaced, so the caller's entity is the one that receives the
            // values.
            if (_objSO != null && _objBE != null)
            {

                // Property list mirrors the copy above; keeping the two in step is what lets a
                // record round-trip without losing fields.
                _objBE.RCount = _objSO.RCount;
                _objBE.SubmissionEmailID = _objSO.SubmissionEmailID;
                _objBE.SubmissionEmailName = _objSO.SubmissionEmailName;
                _objBE.Subject = _objSO.Subject;
                _objBE.Sender = _objSO.Sender;
                _objBE.ToAddress = _objSO.ToAddress;
                _objBE.CCAddresses = _objSO.CCAddresses;
                _objBE.EmailBody = _objSO.EmailBody;
                _objBE.AttachmentCount = _objSO.AttachmentCount;
                _objBE.PDFAttachmentCount = _objSO.PDFAttachmentCount;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            }
        }
    }
}
