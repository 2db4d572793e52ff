/*
 * Exposes digest and digest-type records to service callers by converting between service objects
 * (SO) and the business objects (BO) used by the data controllers. Each public method creates its
 * own data controller, makes its call on it, and maps fields one by one through the private
 * Translate helpers, so no state is kept between calls. Reads map BO to SO. Inserts, updates and
 * deletes map SO to BO, and inserts copy the code or ID and creation fields from the returned BO
 * back onto the caller's object. Every public method logs any exception and rethrows it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using DigestBO = BraveNor.LIMS.DAL.BusinessEntities.Digest;
using DigestSO = BraveNor.LIMS.ServiceObjects.DigestSO;
using WCFSearchParameter = BraveNor.LIMS.ServiceObjects.WCFSearchParameter;
using DigestDC = BraveNor.LIMS.DAL.BusinessLogic.DigestDataController;
using DigestTypeBO = BraveNor.LIMS.DAL.BusinessEntities.DigestType;
using DigestTypeSO = BraveNor.LIMS.ServiceObjects.DigestTypeSO;
using DigestTypeDC = BraveNor.LIMS.DAL.BusinessLogic.DigestTypeDataController;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, so calls share nothing and need no particular order. Digests and
    /// digest types are handled by separate controllers and separate translators.
    /// </summary>
    public class DigestService
    {
        #region Digest Methods

        /// <summary>
        /// Every record from the controller's GetAll is converted, in order, into a new DigestSO.
        /// When the controller returns no rows, the result is an empty list.
        /// </summary>
        public List<DigestSO> GetAllDigests()
        {
            try
            {
                List<DigestSO> digestSOs = new List<DigestSO>();
                DigestDC digestDC = new DigestDC();
                List<DigestBO> digestBOs = digestDC.GetAll();
                foreach (DigestBO digestBO in digestBOs)
                {
                    // A foreach iteration variable cannot be passed by ref, so each item is first
                    // copied to a local that the ref-taking translator can accept.
                    DigestBO lDigest = digestBO;
                    DigestSO digestSO = new DigestSO();
                    TranslateDigestBOToSO(ref lDigest, ref digestSO);
                    digestSOs.Add(digestSO);

                }

                return digestSOs;
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace after
                // logging, so callers see the data layer's failure and not a new one.
                throw;
            }
        }

        /// <summary>
        /// A fresh DigestSO is created before the lookup and returned whether or not a match
        /// exists. An unknown code therefore yields an object with default field values rather than
        /// null, and callers must check a field such as DigestCode to detect a miss.
        /// </summary>
        public DigestSO GetDigestByCode(string digestCode)
        {
            try
            {
                DigestSO digestSO = new DigestSO();
                DigestDC digestDC = new DigestDC();
                DigestBO digestBO = digestDC.GetDigestByDigestCode(digestCode);
                if (digestBO != null)
                {
                    TranslateDigestBOToSO(ref digestBO, ref digestSO);
                }
                return digestSO;
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalyticalService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole list of codes goes to the controller in one GetMany call. If GetMany returns
        /// null, the null check below turns that into an empty list instead of an exception.
        /// </summary>
        public List<DigestSO> GetManyDigestByCode(List<string> digestCode)
        {
            try
            {
                List<DigestSO> digestSOs = new List<DigestSO>();
                DigestDC digestDC = new DigestDC();
                List<DigestBO> digestBOs = digestDC.GetMany(digestCode);
                if (digestBOs != null)
                {
                    foreach (DigestBO digestBO in digestBOs)
                    {
                        DigestBO lDigest = digestBO;
                        DigestSO digestSO = new DigestSO();
                        TranslateDigestBOToSO(ref lDigest, ref digestSO);
                        digestSOs.Add(digestSO);
                    }
                }
                return digestSOs;
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalyticalService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null argument skips the insert and returns null. Otherwise the same SO instance the
        /// caller passed is updated and returned, not a copy.
        /// </summary>
        public DigestSO InsertDigest(DigestSO digestSO)
        {
            try
            {
                DigestBO digestBO = new DigestBO();
                if (digestSO != null)
                {
                    TranslateDigestSOToBO(ref digestSO, ref digestBO);
                    DigestDC digestDC = new DigestDC();
                    // digestBO is replaced by the object InsertOne returns, so the fields copied
                    // back below come from that returned object and not from the caller's input.
                    digestBO = digestDC.InsertOne(digestBO);
                    // Only the code and the two creation fields are copied back. Any other value
                    // InsertOne might set on its result does not reach the caller.
                    digestSO.DigestCode = digestBO.DigestCode;
                    digestSO.CreatedOn = digestBO.CreatedOn;
                    digestSO.CreatedBy = digestBO.CreatedBy;
                }
                return digestSO;
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null argument is silently ignored. The BO starts new and is filled only from the SO,
        /// so any field the caller left unset reaches UpdateOne with its default value.
        /// </summary>
        public void UpdateDigest(DigestSO digestSO)
        {
            try
            {
                DigestBO digestBO = new DigestBO();
                if (digestSO != null)
                {
                    TranslateDigestSOToBO(ref digestSO, ref digestBO);
                    DigestDC digestDC = new DigestDC();
                    digestDC.UpdateOne(digestBO);
                }
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The full translated record is passed to DeleteOne, not just its code. A null argument is
        /// ignored, as in UpdateDigest.
        /// </summary>
        public void DeleteDigest(DigestSO digestSO)
        {
            try
            {
                DigestBO digestBO = new DigestBO();
                if (digestSO != null)
                {
                    TranslateDigestSOToBO(ref digestSO, ref digestBO);
                    DigestDC digestDC = new DigestDC();
                    digestDC.DeleteOne(digestBO);
                }
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Items are inserted one at a time in list order, each with its own InsertOne call. If one
        /// insert throws, the items before it have already been passed to InsertOne, and the partly
        /// built result list is discarded when the exception propagates. A null list throws inside
        /// the try and is logged like any other failure.
        /// </summary>
        public List<DigestSO> InsertManyDigest(List<DigestSO> digestSO)
        {
            List<DigestSO> lstDigestSO = new List<DigestSO>();
            try
            {
                foreach (DigestSO lsDigestSO in digestSO)
                {
                    DigestSO tempDigestSO = lsDigestSO;
                    DigestBO digest = new DigestBO();
                    TranslateDigestSOToBO(ref tempDigestSO, ref digest);
                    // A new controller is created for every item, so no controller instance is
                    // shared across the loop.
                    DigestDC digestDC = new DigestDC();
                    digest = digestDC.InsertOne(digest);

                    tempDigestSO.DigestCode = digest.DigestCode;
                    tempDigestSO.CreatedOn = digest.CreatedOn;
                    tempDigestSO.CreatedBy = digest.CreatedBy;
                    // The caller's own SO instances, now carrying their code and creation fields,
                    // are what the returned list holds. For example, three inputs give a list of
                    // the same three objects in the same order.
                    lstDigestSO.Add(tempDigestSO);
                }
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstDigestSO;
        }

        /// <summary>
        /// All items are translated before any data call is made. A null element therefore fails
        /// during translation, before UpdateMany runs, and the whole batch then goes to the
        /// controller in a single call.
        /// </summary>
        public void UpdateManyDigest(List<DigestSO> digestSO)
        {
            try
            {
                List<DigestBO> digestList = new List<DigestBO>();
                foreach (DigestSO lsDigest in digestSO)
                {
                    DigestSO tempDigest = lsDigest;
                    DigestBO digest = new DigestBO();
                    TranslateDigestSOToBO(ref tempDigest, ref digest);
                    digestList.Add(digest);
                }
                DigestDC st = new DigestDC();
                // As with UpdateDigest, fields the caller left unset reach UpdateMany with their
                // default values.
                st.UpdateMany(digestList);
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed through to the controller unchanged, and each matching BO
        /// is converted in the order the controller returns them.
        /// </summary>
        public List<DigestSO> DigestSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<DigestSO> digestSOs = new List<DigestSO>();
                DigestDC digestDC = new DigestDC();
                List<DigestBO> digestBOs = digestDC.Search(parameter);
                foreach (DigestBO digestBO in digestBOs)
                {
                    DigestBO lDigest = digestBO;
                    DigestSO digestSO = new DigestSO();
                    TranslateDigestBOToSO(ref lDigest, ref digestSO);
                    digestSOs.Add(digestSO);
                }

                return digestSOs;
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DigestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Neither parameter is reassigned, so ref only requires callers to pass assignable
        /// variables. The result is written into the existing digestSO object, which must not be
        /// null.
        /// </summary>
        private static void TranslateDigestBOToSO(ref DigestBO digest, ref DigestSO digestSO)
        {
            digestSO.RCount = digest.RCount;
            digestSO.DigestCode = digest.DigestCode;
            digestSO.DigestTypeID = digest.DigestTypeID;
            digestSO.Active = digest.Active;
            digestSO.Description = digest.Description;
            digestSO.DigestName = digest.DigestName;
            // DigestCode was already set above with the same value, so this second assignment
            // changes nothing.
            digestSO.DigestCode = digest.DigestCode;
            digestSO.Flags = digest.Flags;
            digestSO.CatchWeight = digest.CatchWeight;
            digestSO.ReportTemplateID = digest.ReportTemplateID;
            digestSO.SamplePerCell = digest.SamplePerCell;
            digestSO.SamplePerPage = digest.SamplePerPage;
            digestSO.CreatedBy = digest.CreatedBy;
            digestSO.CreatedOn = digest.CreatedOn;
            digestSO.LastUpdatedBy = digest.LastUpdatedBy;
            digestSO.LastUpdatedOn = digest.LastUpdatedOn;
            digestSO.LocationID = digest.LocationID;
            digestSO.MinCatchWeight = digest.MinCatchWeight;
            digestSO.MaxCatchWeight = digest.MaxCatchWeight;
            digestSO.CommonName = digest.CommonName;
            digestSO.CLTReportHeader = digest.CLTReportHeader;
            digestSO.BatchLink = digest.BatchLink;
            digestSO.ASMethod = digest.ASMethod;
            digestSO.LabelAbbr = digest.LabelAbbr;
            digestSO.DivisionID = digest.DivisionID;
        }
        /// <summary>
        /// The same set of fields as the BO-to-SO translator is copied, so a record sent through
        /// both translators keeps all of these values.
        /// </summary>
        private static void TranslateDigestSOToBO(ref DigestSO digestSO, ref DigestBO digest)
        {
            digest.RCount = digestSO.RCount;
            digest.DigestCode = digestSO.DigestCode;
            digest.DigestTypeID = digestSO.DigestTypeID;
            digest.Active = digestSO.Active;
            digest.Description = digestSO.Description;
            digest.DigestName = digestSO.DigestName;
            digest.Flags = digestSO.Flags;
            digest.CatchWeight = digestSO.CatchWeight;
            digest.ReportTemplateID = digestSO.ReportTemplateID;
            digest.SamplePerCell = digestSO.SamplePerCell;
            digest.SamplePerPage = digestSO.SamplePerPage;
            digest.CreatedBy = digestSO.CreatedBy;
            digest.CreatedOn = digestSO.CreatedOn;
            digest.LastUpdatedBy = digestSO.LastUpdatedBy;
            digest.LastUpdatedOn = digestSO.LastUpdatedOn;
            digest.LocationID = digestSO.LocationID;
            digest.MinCatchWeight = digestSO.MinCatchWeight;
            digest.MaxCatchWeight = digestSO.MaxCatchWeight;
            digest.CommonName = digestSO.CommonName;
            digest.CLTReportHeader = digestSO.CLTReportHeader;
            digest.BatchLink = digestSO.BatchLink;
            digest.ASMethod = digestSO.ASMethod;
            digest.LabelAbbr = digestSO.LabelAbbr;
            digest.DivisionID = digestSO.DivisionID;
        }
        #endregion

        #region DigestType Methods
        /// <summary>
        /// This works like GetAllDigests but with the digest-type controller: each type is
        /// converted in order, and an empty store gives an empty list.
        /// </summary>
        public List<DigestTypeSO> GetAllDigestTypes()
        {
            try
            {
                List<DigestTypeSO> digestTypeSOs = new List<DigestTypeSO>();
                DigestTypeDC digestTypeDC = new DigestTypeDC();
                List<DigestTypeBO> digestTypeBOs = digestTypeDC.GetAll();
                foreach (DigestTypeBO digestTypeBO in digestTypeBOs)
                {
                    // The local copy exists for the same reason as in GetAllDigests: the
                    // translator takes its BO by ref.
                    DigestTypeBO lDigestType = digestTypeBO;
                    DigestTypeSO digestTypeSO = new DigestTypeSO();
                    TranslateDigestTypeBOToSO(ref lDigestType, ref digestTypeSO);
                    digestTypeSOs.Add(digestTypeSO);

                }

                return digestTypeSOs;
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// When no type has this ID, an empty DigestTypeSO with default values is returned instead
        /// of null. Callers can detect a miss by checking whether DigestTypeID still holds its
        /// default value.
        /// </summary>
        public DigestTypeSO GetDigestTypeByID(int digestTypeID)
        {
            try
            {
                DigestTypeSO digestTypeSO = new DigestTypeSO();
                DigestTypeDC digestTypeDC = new DigestTypeDC();
                DigestTypeBO digestTypeBO = digestTypeDC.GetOne(digestTypeID);
                if (digestTypeBO != null)
                {
                    TranslateDigestTypeBOToSO(ref digestTypeBO, ref digestTypeSO);
                }
                return digestTypeSO;
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the digest-type controller unchanged, and its matches are
        /// converted one by one.
        /// </summary>
        public List<DigestTypeSO> DigestTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<DigestTypeSO> digestTypeSOs = new List<DigestTypeSO>();
                DigestTypeDC digestTypeDC = new DigestTypeDC();
                List<DigestTypeBO> digestTypeBOs = digestTypeDC.Search(parameter);
                foreach (DigestTypeBO digestTypeBO in digestTypeBOs)
                {
                    DigestTypeBO lDigestType = digestTypeBO;
                    DigestTypeSO digestTypeSO = new DigestTypeSO();
                    TranslateDigestTypeBOToSO(ref lDigestType, ref digestTypeSO);
                    digestTypeSOs.Add(digestTypeSO);
                }

                return digestTypeSOs;
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DigestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null argument is returned as null without any insert. Otherwise the caller's own
        /// object is updated and returned.
        /// </summary>
        public DigestTypeSO InsertDigestType(DigestTypeSO digestTypeSO)
        {
            try
            {
                DigestTypeBO digestTypeBO = new DigestTypeBO();
                if (digestTypeSO != null)
                {
                    TranslateDigestTypeSOToBO(ref digestTypeSO, ref digestTypeBO);
                    DigestTypeDC digestTypeDC = new DigestTypeDC();
                    digestTypeBO = digestTypeDC.InsertOne(digestTypeBO);
                    // The ID and creation fields come from the BO that InsertOne returned, so the
                    // caller sees those values after the call.
                    digestTypeSO.DigestTypeID = digestTypeBO.DigestTypeID;
                    digestTypeSO.CreatedOn = digestTypeBO.CreatedOn;
                    digestTypeSO.CreatedBy = digestTypeBO.CreatedBy;
                }
                return digestTypeSO;
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null argument is ignored. The BO is built only from the SO, so any field the caller
        /// left unset reaches UpdateOne with its default value.
        /// </summary>
        public void UpdateDigestType(DigestTypeSO digestTypeSO)
        {
            try
            {
                DigestTypeBO digestTypeBO = new DigestTypeBO();
                if (digestTypeSO != null)
                {
                    TranslateDigestTypeSOToBO(ref digestTypeSO, ref digestTypeBO);
                    DigestTypeDC digestTypeDC = new DigestTypeDC();
                    digestTypeDC.UpdateOne(digestTypeBO);
                }
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole translated digest type is handed to DeleteOne, and a null argument does
        /// nothing.
        /// </summary>
        public void DeleteDigestType(DigestTypeSO digestTypeSO)
        {
            try
            {
                DigestTypeBO digestTypeBO = new DigestTypeBO();
                if (digestTypeSO != null)
                {
                    TranslateDigestTypeSOToBO(ref digestTypeSO, ref digestTypeBO);
                    DigestTypeDC digestTypeDC = new DigestTypeDC();
                    digestTypeDC.DeleteOne(digestTypeBO);
                }
            }
            catch (Exception ex)
            {
                //Logging
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Ten fields are copied one to one, with no conversion or defaulting. The target object
        /// must already exist, because it is filled in place.
        /// </summary>
        private static void TranslateDigestTypeBOToSO(ref DigestTypeBO digestType, ref DigestTypeSO digestTypeSO)
        {
            digestTypeSO.RCount = digestType.RCount;
            digestTypeSO.DigestTypeID = digestType.DigestTypeID;
            digestTypeSO.Active = digestType.Active;
            digestTypeSO.DigestTypeName = digestType.DigestTypeName;
            digestTypeSO.CreatedBy = digestType.CreatedBy;
            digestTypeSO.CreatedOn = digestType.CreatedOn;
            digestTypeSO.LastUpdatedBy = digestType.LastUpdatedBy;
            digestTypeSO.LastUpdatedOn = digestType.LastUpdatedOn;
            digestTypeSO.LocationID = digestType.LocationID;
            digestTypeSO.Description = digestType.Description;
        }
        /// <summary>
        /// This copies the same ten fields in the opposite direction, so a digest type sent through
        /// both translators keeps all of its values.
        /// </summary>
        private static void TranslateDigestTypeSOToBO(ref DigestTypeSO digestTypeSO, ref DigestTypeBO digestType)
        {
            digestType.RCount = digestTypeSO.RCount;
            digestType.DigestTypeID = digestTypeSO.DigestTypeID;
            digestType.Active = digestTypeSO.Active;
            digestType.DigestTypeName = digestTypeSO.DigestTypeName;
            digestType.CreatedBy = digestTypeSO.CreatedBy;
            digestType.CreatedOn = digestTypeSO.CreatedOn;
            digestType.LastUpdatedBy = digestTypeSO.LastUpdatedBy;
            digestType.LastUpdatedOn = digestTypeSO.LastUpdatedOn;
            digestType.LocationID = digestTypeSO.LocationID;
            digestType.Description = digestTypeSO.Description;
        }

        #endregion
    }
}
