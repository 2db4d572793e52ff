/*
 * Exposes list, lookup, insert, update, delete and search operations for crushers, couriers,
 * departments and report templates, plus a generic SQL search. It does this by converting between
 * the service objects handed to callers and the entities handled by one data controller per type.
 * Every public method builds a new data controller for its own call, so no state is shared between
 * calls or between methods. Reads pass each controller result through a BO-to-SO translator one
 * item at a time, and writes pass the incoming service object through an SO-to-BO translator
 * before handing the entity to the controller. Any exception is logged with a fixed message and
 * rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS;
using BraveNor.LIMS.DAL.BusinessLogic;

using System.Data.Common;
using BraveNor.Utilities;
using System.Xml.Serialization;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class CommonService
    {
        #region Sql

        /// <summary>
        /// Returns a list typed as object whose items are all ILSQLSO instances, one for each ILSql
        /// the controller returns, in the controller's order. The controller's second argument is
        /// always passed as null here, so callers of this method cannot supply it.
        /// </summary>
        public List<object> GenericSearch(WCFSearchParameter parameter)
        {
            try
            {
                // To translate a generic search parameter to the type of the list we are returning...
                List<object> allSO = new List<object>();
                // For each one found on the generic collection get the properties we need to fill on the source object collection...
                foreach (ILSql el in new ILSqlDataController().GenericSearch(parameter, null))
                {
                    ILSQLSO ilsqlSO = new ILSQLSO();
                    // ToList<object>() copies the Results sequence into a new list at this point,
                    // so the service object holds a materialized snapshot rather than a lazy
                    // sequence. A null Results would make ToList throw, and that exception reaches
                    // the catch below.
                    ilsqlSO.Results = el.Results.ToList<object>();
                    allSO.Add(ilsqlSO);
                }
                // To return the collection...
                return allSO;
            }
            catch (Exception ex)
            {
                // The message text is fixed and carries no method name, so only the exception's
                // stack trace shows which method failed. The bare throw rethrows the same
                // exception with its original stack trace, which throw ex would reset.
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Crusher
        /// <summary>
        /// Converts every crusher the controller returns into a new CrusherSO and keeps the
        /// controller's order. An empty result gives an empty list, never null.
        /// </summary>
        public List<CrusherSO> GetAllCrushers()
        {
            try
            {
                List<CrusherSO> allSO = new List<CrusherSO>();
                foreach (Crusher el in new CrusherDataController().GetAll())
                {

                    // The iteration variable is copied into a local because foreach variables are
                    // read-only in C# and cannot be passed by ref to the translator.
                    Crusher crusher = el;
                    CrusherSO crusherSO = new CrusherSO();
                    TranslateCrusherBOToSO(ref crusher, ref crusherSO);
                    allSO.Add(crusherSO);
                }
                return allSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// When no crusher matches the ID, GetOne's null result skips translation and a freshly
        /// constructed CrusherSO is returned instead of null. Callers must inspect its fields, not
        /// test for null, to detect a miss.
        /// </summary>
        public CrusherSO GetCrusherByID(int CrusherID)
        {
            try
            {
                CrusherSO crusherSO = new CrusherSO();
                Crusher BO = new CrusherDataController().GetOne(CrusherID);
                if (BO != null)
                {
                    TranslateCrusherBOToSO(ref BO, ref crusherSO);
                }
                return crusherSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the same object the caller passed in, after writing the stored ID and the
        /// creation audit fields back into it. A null argument returns null without calling the
        /// controller.
        /// </summary>
        public CrusherSO InsertCrusher(CrusherSO CrusherSO)
        {
            try
            {
                Crusher crusher = new Crusher();
                if (CrusherSO != null)
                { 
                    // Every service-object field, including the ID and the audit fields, is copied
                    // to the entity before the insert. Whatever the controller assigns comes back
                    // in the entity it returns.
                    TranslateCrusherSOToBO(ref CrusherSO, ref crusher);
                    // The local is replaced by the controller's returned entity, so the three
                    // values copied next come from that entity and not from the one built from the
                    // caller's input. For example, if the returned entity has CrusherID 17, the
                    // caller's object ends up with CrusherID 17.
                    crusher = new CrusherDataController().InsertOne(crusher);
                    CrusherSO.CrusherID = crusher.CrusherID;
                    CrusherSO.CreatedOn = crusher.CreatedOn;
                    // Only the ID, CreatedOn and CreatedBy are copied back. LastUpdatedBy,
                    // LastUpdatedOn and every other field stay as the caller sent them.
                    CrusherSO.CreatedBy = crusher.CreatedBy;
                }
                return CrusherSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Sends the whole service object to the controller as an entity, audit fields included. A
        /// null argument is ignored without any error, so the caller gets no signal that nothing
        /// was saved.
        /// </summary>
        public void UpdateCrusher(CrusherSO CrusherSO)
        {
            try
            {
                Crusher crusher = new Crusher();
                if (CrusherSO != null)
                {
                    TranslateCrusherSOToBO(ref CrusherSO, ref crusher);
                    new CrusherDataController().UpdateOne(crusher);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete takes the full service object rather than an ID, and every field is copied into
        /// the entity handed to DeleteOne. A null argument returns without doing anything.
        /// </summary>
        public void DeleteCrusher(CrusherSO CrusherSO)
        {
            try
            {
                Crusher crusher = new Crusher();
                if (CrusherSO != null)
                {
                    TranslateCrusherSOToBO(ref CrusherSO, ref crusher);
                    new CrusherDataController().DeleteOne(crusher);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter to the controller unchanged and converts each match in the
        /// order returned. No matches gives an empty list.
        /// </summary>
        public List<CrusherSO> CrusherSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<CrusherSO> allSO = new List<CrusherSO>();
                foreach (Crusher el in new CrusherDataController().Search(parameter))
                {

                    Crusher Crusher = el;
                    CrusherSO CrusherSO = new CrusherSO();
                    TranslateCrusherBOToSO(ref Crusher, ref CrusherSO);
                    allSO.Add(CrusherSO);
                }
                return allSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// SO - Service Object, BO - Business Object, DO - Domain Object
        /// <param name="Crusher">Domain class to translate</param>
        /// <param name="CrusherSO">Class to translate to</param>
        /// </summary>
        private static void TranslateCrusherBOToSO(ref Crusher Crusher, ref CrusherSO CrusherSO)
        {
            // Copies ten properties one for one, including CrusherDescription, which the courier
            // and department translators do not have. A property added to Crusher or CrusherSO
            // must be added here and in TranslateCrusherSOToBO, or it is dropped on the way
            // through.
            CrusherSO.RCount = Crusher.RCount;
            CrusherSO.CrusherID = Crusher.CrusherID;
            CrusherSO.Active = Crusher.Active;
            CrusherSO.CrusherName = Crusher.CrusherName;
            CrusherSO.CrusherDescription = Crusher.CrusherDescription;
            CrusherSO.CreatedBy = Crusher.CreatedBy;
            CrusherSO.CreatedOn = Crusher.CreatedOn;
            CrusherSO.LastUpdatedBy = Crusher.LastUpdatedBy;
            CrusherSO.LastUpdatedOn = Crusher.LastUpdatedOn;
            CrusherSO.LocationID = Crusher.LocationID;
        }

        /// <summary>
        /// SO - Service Object, BO - Business Object, DO - Domain Object
        /// <param name="Crusher">Class to translate</param>
        /// <param name="CrusherSO">Class to translate to</param>
        /// </summary>
        private static void TranslateCrusherSOToBO(ref CrusherSO CrusherSO, ref Crusher Crusher)
        {
            // Mirrors the BO-to-SO copy field for field, so an entity turned into a service object
            // and back keeps all ten values. This method sets no audit value itself; CreatedBy and
            // the other audit fields are whatever the caller supplied.
            Crusher.RCount = CrusherSO.RCount;
            Crusher.CrusherID = CrusherSO.CrusherID;
            Crusher.Active = CrusherSO.Active;
            Crusher.CrusherName = CrusherSO.CrusherName;
            Crusher.CrusherDescription = CrusherSO.CrusherDescription;
            Crusher.CreatedBy = CrusherSO.CreatedBy;
            Crusher.CreatedOn = CrusherSO.CreatedOn;
            Crusher.LastUpdatedBy = CrusherSO.LastUpdatedBy;
            Crusher.LastUpdatedOn = CrusherSO.LastUpdatedOn;
            Crusher.LocationID = CrusherSO.LocationID;
        }


        #endregion

        #region Courier
        /// <summary>
        /// Each call opens a new CourierDataController and nothing is cached. Two calls can
        /// therefore return different lists if the data changes between them.
        /// </summary>
        public List<CourierSO> GetAllCouriers()
        {
            try
            {
                List<CourierSO> allSO = new List<CourierSO>();
                foreach (Courier el in new CourierDataController().GetAll())
                {

                    // Copied to a local for the same reason as in the crusher loop: a foreach
                    // variable cannot be passed by ref.
                    Courier courier = el;
                    CourierSO courierSO = new CourierSO();
                    TranslateCourierBOToSO(ref courier, ref courierSO);
                    allSO.Add(courierSO);
                }
                return allSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A missing courier yields a new CourierSO rather than null, as with the other by-ID
        /// lookups here. Code that reads its fields without a null check therefore keeps running on
        /// a miss.
        /// </summary>
        public CourierSO GetCourierByID(int courierID)
        {
            try
            {
                CourierSO courierSO = new CourierSO();
                Courier BO = new CourierDataController().GetOne(courierID);
                if (BO != null)
                {
                    TranslateCourierBOToSO(ref BO, ref courierSO);
                }
                return courierSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Mutates and returns the caller's CourierSO. After the insert, its CourierID, CreatedOn
        /// and CreatedBy hold the values from the entity the controller returned.
        /// </summary>
        public CourierSO InsertCourier(CourierSO courierSO)
        {
            try
            {
                Courier courier = new Courier();
                if (courierSO != null)
                {
                    TranslateCourierSOToBO(ref courierSO, ref courier);
                    courier = new CourierDataController().InsertOne(courier);
                    courierSO.CourierID = courier.CourierID;
                    courierSO.CreatedOn = courier.CreatedOn;
                    courierSO.CreatedBy = courier.CreatedBy;
                }
                return courierSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The entity sent to UpdateOne carries every translated field, so values the caller left
        /// unset are sent as they are and are not merged with stored data here. A null argument is
        /// silently skipped.
        /// </summary>
        public void UpdateCourier(CourierSO courierSO)
        {
            try
            {
                Courier courier = new Courier();
                if (courierSO != null)
                {
                    TranslateCourierSOToBO(ref courierSO, ref courier);
                    new CourierDataController().UpdateOne(courier);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// As with crushers, the whole courier service object becomes the entity passed to
        /// DeleteOne, and a null argument does nothing.
        /// </summary>
        public void DeleteCourier(CourierSO courierSO)
        {
            try
            {
                Courier courier = new Courier();
                if (courierSO != null)
                {
                    TranslateCourierSOToBO(ref courierSO, ref courier);
                    new CourierDataController().DeleteOne(courier);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The parameter reaches CourierDataController.Search unchanged, and results are converted
        /// in the order returned.
        /// </summary>
        public List<CourierSO> CourierSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<CourierSO> allSO = new List<CourierSO>();
                foreach (Courier el in new CourierDataController().Search(parameter))
                {

                    Courier courier = el;
                    CourierSO courierSO = new CourierSO();
                    TranslateCourierBOToSO(ref courier, ref courierSO);
                    allSO.Add(courierSO);
                }
                return allSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// SO - Service Object, BO - Business Object, DO - Domain Object
        /// <param name="courier">Domain class to translate</param>
        /// <param name="courierSO">Class to translate to</param>
        /// </summary>
        private static void TranslateCourierBOToSO(ref Courier courier, ref CourierSO courierSO)
        {
            // Copies nine properties: RCount, the ID, the active flag, the name, the location and
            // the four audit fields. Couriers have no description field, unlike crushers.
            courierSO.RCount = courier.RCount;
            courierSO.CourierID = courier.CourierID;
            courierSO.Active = courier.Active;
            courierSO.CourierName = courier.CourierName;
            courierSO.CreatedBy = courier.CreatedBy;
            courierSO.CreatedOn = courier.CreatedOn;
            courierSO.LastUpdatedBy = courier.LastUpdatedBy;
            courierSO.LastUpdatedOn = courier.LastUpdatedOn;
            courierSO.LocationID = courier.LocationID;
        }

        /// <summary>
        /// SO - Service Object, BO - Business Object, DO - Domain Object
        /// <param name="courier">Class to translate</param>
        /// <param name="courierSO">Class to translate to</param>
        /// </summary>
        private static void TranslateCourierSOToBO(ref CourierSO courierSO, ref Courier courier)
        {
            // The exact reverse of the BO-to-SO copy, so a courier translated both ways keeps all
            // nine values. Both translators must be changed together.
            courier.RCount = courierSO.RCount;
            courier.CourierID = courierSO.CourierID;
            courier.Active = courierSO.Active;
            courier.CourierName = courierSO.CourierName;
            courier.CreatedBy = courierSO.CreatedBy;
            courier.CreatedOn = courierSO.CreatedOn;
            courier.LastUpdatedBy = courierSO.LastUpdatedBy;
            courier.LastUpdatedOn = courierSO.LastUpdatedOn;
            courier.LocationID = courierSO.LocationID;
        }


        #endregion

        #region Department
        /// <summary>
        /// Same list conversion as for crushers and couriers. The result is never null, and order
        /// follows DepartmentDataController.GetAll.
        /// </summary>
        public List<DepartmentSO> GetAllDepartments()
        {
            try
            {
                List<DepartmentSO> allSO = new List<DepartmentSO>();
                foreach (Department el in new DepartmentDataController().GetAll())
                {

                    Department department = el;
                    DepartmentSO departmentSO = new DepartmentSO();
                    TranslateDepartmentBOToSO(ref department, ref departmentSO);
                    allSO.Add(departmentSO);
                }
                return allSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A miss returns a newly constructed DepartmentSO rather than null, with whatever defaults
        /// that type gives its properties.
        /// </summary>
        public DepartmentSO GetDepartmentByID(int departmentID)
        {
            try
            {
                DepartmentSO departmentSO = new DepartmentSO();
                Department BO = new DepartmentDataController().GetOne(departmentID);
                if (BO != null)
                {
                    TranslateDepartmentBOToSO(ref BO, ref departmentSO);
                }
                return departmentSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The caller's object is updated and returned. A null argument returns null without any
        /// database call.
        /// </summary>
        public DepartmentSO InsertDepartment(DepartmentSO departmentSO)
        {
            try
            {
                Department department = new Department();
                if (departmentSO != null)
                {
                    TranslateDepartmentSOToBO(ref departmentSO, ref department);
                    department = new DepartmentDataController().InsertOne(department);
                    // The key is named DepartmentsID, plural, on both the entity and the service
                    // object, while the other types here use singular keys such as CourierID.
                    departmentSO.DepartmentsID = department.DepartmentsID;
                    departmentSO.CreatedOn = department.CreatedOn;
                    departmentSO.CreatedBy = department.CreatedBy;
                }
                return departmentSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// No null or existence check is made beyond skipping a null argument. What happens for an
        /// unknown DepartmentsID is decided by the controller.
        /// </summary>
        public void UpdateDepartment(DepartmentSO departmentSO)
        {
            try
            {
                Department department = new Department();
                if (departmentSO != null)
                {
                    TranslateDepartmentSOToBO(ref departmentSO, ref department);
                    new DepartmentDataController().UpdateOne(department);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletion is driven by the full translated entity, and a null argument is ignored.
        /// </summary>
        public void DeleteDepartment(DepartmentSO departmentSO)
        {
            try
            {
                Department department = new Department();
                if (departmentSO != null)
                {
                    TranslateDepartmentSOToBO(ref departmentSO, ref department);
                    new DepartmentDataController().DeleteOne(department);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is forwarded unchanged, and each match is translated into a new
        /// DepartmentSO.
        /// </summary>
        public List<DepartmentSO> DepartmentSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<DepartmentSO> allSO = new List<DepartmentSO>();
                foreach (Department el in new DepartmentDataController().Search(parameter))
                {

                    Department Department = el;
                    DepartmentSO departmentSO = new DepartmentSO();
                    TranslateDepartmentBOToSO(ref Department, ref departmentSO);
                    allSO.Add(departmentSO);
                }
                return allSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// SO - Service Object, BO - Business Object, DO - Domain Object
        /// <param name="department">Domain class to translate</param>
        /// <param name="departmentSO">Class to translate to</param>
        /// </summary>
        private static void TranslateDepartmentBOToSO(ref Department department, ref DepartmentSO departmentSO)
        {
            // Copies nine properties, with the same set as couriers but with a department name and
            // key. Keep this list and TranslateDepartmentSOToBO in step.
            departmentSO.RCount = department.RCount;
            departmentSO.DepartmentsID = department.DepartmentsID;
            departmentSO.Active = department.Active;
            departmentSO.DepartmentName = department.DepartmentName;
            departmentSO.CreatedBy = department.CreatedBy;
            departmentSO.CreatedOn = department.CreatedOn;
            departmentSO.LastUpdatedBy = department.LastUpdatedBy;
            departmentSO.LastUpdatedOn = department.LastUpdatedOn;
            departmentSO.LocationID = department.LocationID;
        }

        /// <summary>
        /// SO - Service Object, BO - Business Object, DO - Domain Object
        /// <param name="department">Class to translate</param>
        /// <param name="departmentSO">Class to translate to</param>
        /// </summary>
        private static void TranslateDepartmentSOToBO(ref DepartmentSO departmentSO, ref Department department)
        {
            // Mirrors the BO-to-SO copy, so a round trip keeps all nine values.
            department.RCount = departmentSO.RCount;
            department.DepartmentsID = departmentSO.DepartmentsID;
            department.Active = departmentSO.Active;
            department.DepartmentName = departmentSO.DepartmentName;
            department.CreatedBy = departmentSO.CreatedBy;
            department.CreatedOn = departmentSO.CreatedOn;
            department.LastUpdatedBy = departmentSO.LastUpdatedBy;
            department.LastUpdatedOn = departmentSO.LastUpdatedOn;
            department.LocationID = departmentSO.LocationID;
        }


        #endregion

        #region ReportTemplate
        /// <summary>
        /// Converts every report template the controller returns, in order, into a new service
        /// object. An empty result gives an empty list.
        /// </summary>
        public List<ReportTemplateSO> GetAllReportTemplates()
        {
            try
            {
                List<ReportTemplateSO> allSO = new List<ReportTemplateSO>();
                foreach (ReportTemplate el in new ReportTemplateDataController().GetAll())
                {

                    ReportTemplate reportTemplate = el;
                    ReportTemplateSO reportTemplateSO = new ReportTemplateSO();
                    TranslateReportTemplatBOToSO(ref reportTemplate, ref reportTemplateSO);
                    allSO.Add(reportTemplateSO);
                }
                return allSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike the other lookups, this one keeps the controller in a local, but the result is
        /// the same: a miss returns an empty ReportTemplateSO, not null.
        /// </summary>
        public ReportTemplateSO GetReportTemplateByID(int reportTemplateID)
        {
            try
            {
                ReportTemplateSO reportTemplateSO = new ReportTemplateSO();
                ReportTemplateDataController reportTemplateDataController = new ReportTemplateDataController();
                ReportTemplate bO = reportTemplateDataController.GetOne(reportTemplateID);
                if (bO != null)
                {
                    TranslateReportTemplatBOToSO(ref bO, ref reportTemplateSO);
                }
                return reportTemplateSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds one XML string from the whole ID list with HelperMethods.XMLStringBuilder,
        /// passing ReportTemplate and ReportTemplateID as names. It then makes a single
        /// GetManyByIDs call with the ReportTemplateID selector instead of one GetOne call per ID.
        /// </summary>
        public List<ReportTemplateSO> GetManyReportTemplatesByReportTemplateIDs(List<int> iDs)
        {
            // The result list is created before the try and returned after it. When nothing
            // matches, the caller gets an empty list; on failure, the rethrow means it is never
            // returned.
            List<ReportTemplateSO> reportTemplateSOs = new List<ReportTemplateSO>();
            try
            {
                ReportTemplateDataController reportTemplateDataController = new ReportTemplateDataController();
                foreach (ReportTemplate reportTemplate in reportTemplateDataController.GetManyByIDs(HelperMethods.XMLStringBuilder("ReportTemplate", "ReportTemplateID", iDs), ReportTemplateGetMany.ReportTemplateID))
                {
                    ReportTemplateSO reportTemplateSO = new ReportTemplateSO();
                    // This loop uses TranslateReportTemplatBEToSO, which takes the entity by
                    // value, instead of the BO-to-SO translator used by the other report template
                    // reads. Check both when changing how templates are converted.
                    TranslateReportTemplatBEToSO(reportTemplate, ref reportTemplateSO);
                    reportTemplateSOs.Add(reportTemplateSO);
                }
            }
            catch (Exception ex)
            {
                // This log text names ProductionListService, not CommonService. A log search on
                // the text the other methods use will not find failures from this method.
                BVLogger.LogException("Error in OblavanServiceLibrary ProductionListService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return reportTemplateSOs;
        }

        /// <summary>
        /// Follows the same insert pattern as the other types: translate, insert, then copy the ID
        /// and creation audit fields from the returned entity into the caller's object and return
        /// it.
        /// </summary>
        public ReportTemplateSO InsertReportTemplate(ReportTemplateSO reportTemplateSO)
        {
            try
            {
                ReportTemplate reportTemplate = new ReportTemplate();
                if (reportTemplateSO != null)
                {
                    TranslateReportTemplatSOToBO(ref reportTemplateSO, ref reportTemplate);
                    reportTemplate = new ReportTemplateDataController().InsertOne(reportTemplate);
                    // The three values come from the entity returned by InsertOne, which replaced
                    // the local built from the caller's input.
                    reportTemplateSO.ReportTemplateID = reportTemplate.ReportTemplateID;
                    reportTemplateSO.CreatedOn = reportTemplate.CreatedOn;
                    reportTemplateSO.CreatedBy = reportTemplate.CreatedBy;
                }
                return reportTemplateSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null argument is skipped silently. Otherwise the translated entity, audit fields
        /// included, goes to UpdateOne unchanged.
        /// </summary>
        public void UpdateReportTemplate(ReportTemplateSO reportTemplateSO)
        {
            try
            {
                ReportTemplate reportTemplate = new ReportTemplate();
                if (reportTemplateSO != null)
                {
                    TranslateReportTemplatSOToBO(ref reportTemplateSO, ref reportTemplate);
                    new ReportTemplateDataController().UpdateOne(reportTemplate);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The full translated entity is passed to DeleteOne rather than just its ID.
        /// </summary>
        public void DeleteReportTemplate(ReportTemplateSO reportTemplateSO)
        {
            try
            {
                ReportTemplate reportTemplate = new ReportTemplate();
                if (reportTemplateSO != null)
                {
                    TranslateReportTemplatSOToBO(ref reportTemplateSO, ref reportTemplate);
                    new ReportTemplateDataController().DeleteOne(reportTemplate);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The parameter is forwarded unchanged, and results keep the controller's order. These
        /// rows go through TranslateReportTemplatBOToSO, not the BE translator used by the
        /// many-by-ID lookup.
        /// </summary>
        public List<ReportTemplateSO> ReportTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ReportTemplateSO> allSO = new List<ReportTemplateSO>();
                foreach (ReportTemplate el in new ReportTemplateDataController().Search(parameter))
                {

                    ReportTemplate ReportTemplate = el;
                    ReportTemplateSO reportTemplateSO = new ReportTemplateSO();
                    TranslateReportTemplatBOToSO(ref ReportTemplate, ref reportTemplateSO);
                    allSO.Add(reportTemplateSO);
                }
                return allSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
    }
}
