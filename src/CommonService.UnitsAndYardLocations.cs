/*
 * Provides list, lookup, insert, update, delete and search operations for units, yard locations
 * and standard-item job history, plus list, lookup, insert and update for preparation locations,
 * and field-copy helpers for report templates. Each public method creates a fresh data controller,
 * makes one controller call, and converts between data-layer entities and service objects through
 * private static Translate helpers that copy properties one by one. The class keeps no instance
 * state across these calls. Every exception is logged through BVLogger and then rethrown to the
 * caller.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class CommonService
    {
        
        /// <summary>
        /// Copies the fourteen report template fields, from RCount through SqlQuery and
        /// HtmlTemplate, onto a service object the caller has already created. The method only sets
        /// properties on reportTemplateSO and never allocates one, so the caller must pass in an
        /// existing instance.
        /// </summary>
        private static void TranslateReportTemplatBOToSO(ref DAL.BusinessEntities.ReportTemplate reportTemplate, ref ReportTemplateSO reportTemplateSO)
        {
            reportTemplateSO.RCount = reportTemplate.RCount;
            reportTemplateSO.ReportTemplateID = reportTemplate.ReportTemplateID;
            reportTemplateSO.ReportFormat = reportTemplate.ReportFormat;
            reportTemplateSO.Description = reportTemplate.Description;
            reportTemplateSO.Flags = reportTemplate.Flags;
            reportTemplateSO.Active = reportTemplate.Active;
            reportTemplateSO.CreatedBy = reportTemplate.CreatedBy;
            reportTemplateSO.CreatedOn = reportTemplate.CreatedOn;
            reportTemplateSO.LastUpdatedBy = reportTemplate.LastUpdatedBy;
            reportTemplateSO.LastUpdatedOn = reportTemplate.LastUpdatedOn;
            reportTemplateSO.LocationID = reportTemplate.LocationID;
            reportTemplateSO.MaxTubeNumber = reportTemplate.MaxTubeNumber;
            reportTemplateSO.SqlQuery = reportTemplate.SqlQuery;
            reportTemplateSO.HtmlTemplate = reportTemplate.HtmlTemplate;
        }
        /// <summary>
        /// Does the reverse of the BO-to-SO copy over the same fourteen fields. A field added to
        /// the report template must be added to both helpers, or it will be lost when a template
        /// passes through in either direction.
        /// </summary>
        private static void TranslateReportTemplatSOToBO(ref ReportTemplateSO reportTemplateSO, ref DAL.BusinessEntities.ReportTemplate reportTemplate)
        {
            reportTemplate.RCount = reportTemplateSO.RCount;
            reportTemplate.ReportTemplateID = reportTemplateSO.ReportTemplateID;
            reportTemplate.ReportFormat = reportTemplateSO.ReportFormat;
            reportTemplate.Description = reportTemplateSO.Description;
            reportTemplate.Flags = reportTemplateSO.Flags;
            reportTemplate.Active = reportTemplateSO.Active;
            reportTemplate.CreatedBy = reportTemplateSO.CreatedBy;
            reportTemplate.CreatedOn = reportTemplateSO.CreatedOn;
            reportTemplate.LastUpdatedBy = reportTemplateSO.LastUpdatedBy;
            reportTemplate.LastUpdatedOn = reportTemplateSO.LastUpdatedOn;
            reportTemplate.LocationID = reportTemplateSO.LocationID;
            reportTemplate.MaxTubeNumber = reportTemplateSO.MaxTubeNumber;
            reportTemplate.SqlQuery = reportTemplateSO.SqlQuery;
            reportTemplate.HtmlTemplate = reportTemplateSO.HtmlTemplate;
        }
        /// <summary>
        /// Takes the entity by value instead of by ref, so it also works on values that cannot be
        /// passed by reference, such as a foreach variable or a method result. It writes the same
        /// set of service-object fields as the BO-to-SO helper above.
        /// </summary>
        private static void TranslateReportTemplatBEToSO(ReportTemplate reportTemplate, ref ReportTemplateSO reportTemplateSO)
        {
            reportTemplateSO.RCount = reportTemplate.RCount;
            reportTemplateSO.ReportTemplateID = reportTemplate.ReportTemplateID;
            reportTemplateSO.ReportFormat = reportTemplate.ReportFormat;
            reportTemplateSO.Description = reportTemplate.Description;
            reportTemplateSO.Flags = reportTemplate.Flags;
            reportTemplateSO.Active = reportTemplate.Active;
            reportTemplateSO.CreatedBy = reportTemplate.CreatedBy;
            reportTemplateSO.CreatedOn = reportTemplate.CreatedOn;
            reportTemplateSO.LastUpdatedBy = reportTemplate.LastUpdatedBy;
            reportTemplateSO.LastUpdatedOn = reportTemplate.LastUpdatedOn;
            reportTemplateSO.LocationID = reportTemplate.LocationID;
            reportTemplateSO.MaxTubeNumber = reportTemplate.MaxTubeNumber;
            reportTemplateSO.LocationID = reportTemplate.LocationID;
            reportTemplateSO.MaxTubeNumber = reportTemplate.MaxTubeNumber;
            reportTemplateSO.SqlQuery = reportTemplate.SqlQuery;
            reportTemplateSO.HtmlTemplate = reportTemplate.HtmlTemplate;
        }
        /// <summary>
        /// Loads every unit through the data controller and turns each one into a new UnitSO,
        /// keeping the order the controller returned. If the controller returns an empty list, the
        /// result is an empty list rather than null.
        /// </summary>
        public List<UnitSO> GetAllUnits()
        {
            try
            {
                List<UnitSO> unitSOs = new List<UnitSO>();
                // A new controller is created on each call, so no data-access object is shared
                // between requests or between methods of this service.
                UnitDataController unitDataController = new UnitDataController();
                List<Unit> unitList = unitDataController.GetAll();
                foreach (var item in unitList)
                {
                    // The item is copied into a local because a foreach iteration variable is
                    // read-only, and C# will not accept it as a ref argument to the translator.
                    Unit unit = item;
                    // A new UnitSO is created for each row. Reusing one instance would fill the
                    // list with references to the same object, and every entry would hold the last
                    // row's values.
                    UnitSO unitSO = new UnitSO();
                    TranslateUnitBOToSO(ref unit, ref unitSO);
                    unitSOs.Add(unitSO);
                }
                return unitSOs;
            }
            catch (Exception ex)
            {
                // The message contains only the namespace, so the exception logged with it is what
                // identifies the failure. The bare throw rethrows the same exception with its
                // original stack trace, so callers still see the real fault after it has been
                // logged.
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }

        }
        /// <summary>
        /// Always returns a UnitSO and never null. When the controller finds no unit with the given
        /// ID, the result is a default-constructed object, so callers must spot a miss from its
        /// field values, such as a default UnitID, and not with a null check.
        /// </summary>
        public UnitSO GetUnitByID(int unitID)
        {
            try
            {
                UnitSO unitSO = new UnitSO();
                UnitDataController unitDataController = new UnitDataController();
                Unit unit = unitDataController.GetOne(unitID);
                // Translation runs only when a unit was found. On a miss, the empty object created
                // above is returned as it is.
                if (unit != null)
                {
                    TranslateUnitBOToSO(ref unit, ref unitSO);
                }
                return unitSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }
        /// <summary>
        /// Inserts the unit and returns the same object the caller passed in, not a new one, with
        /// the key and creation audit fields filled in from the stored entity. All other fields
        /// keep the values the caller sent. A null argument is returned as null without calling the
        /// controller.
        /// </summary>
        public UnitSO InsertUnit(UnitSO unitSO)
        {
            try
            {
                Unit unit = new Unit();
                if (unitSO != null)
                {
                    TranslateUnitSOToBO(ref unitSO, ref unit);
                    UnitDataController unitDataController = new UnitDataController();
                    // The entity returned by InsertOne replaces the local entity, so the values
                    // the controller set on insert can be read back on the next lines.
                    unit = unitDataController.InsertOne(unit);
                    // Worked example: if the caller sends UnitID 0 and InsertOne returns an entity
                    // with UnitID 42, the object handed back to the caller now has UnitID 42.
                    unitSO.UnitID = unit.UnitID;
                    unitSO.CreatedOn = unit.CreatedOn;
                    unitSO.CreatedBy = unit.CreatedBy;
                }
                return unitSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }
        /// <summary>
        /// Copies every field of the service object into a fresh entity and passes it to UpdateOne,
        /// key included. The row that changes is therefore chosen by unitSO.UnitID. A null argument
        /// does nothing and raises no error.
        /// </summary>
        public void UpdateUnit(UnitSO unitSO)
        {
            try
            {
                Unit unit = new Unit();
                if (unitSO != null)
                {
                    TranslateUnitSOToBO(ref unitSO, ref unit);
                    UnitDataController unitDataController = new UnitDataController();
                    unitDataController.UpdateOne(unit);

                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a complete entity from the service object for DeleteOne instead of sending only
        /// the ID. A null argument is silently ignored, so the caller gets no sign that nothing was
        /// deleted.
        /// </summary>
        public void DeleteUnit(UnitSO unitSO)
        {
            try
            {
                Unit unit = new Unit();
                if (unitSO != null)
                {
                    TranslateUnitSOToBO(ref unitSO, ref unit);
                    UnitDataController unitDataController = new UnitDataController();
                    unitDataController.DeleteOne(unit);

                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter to the controller unchanged, so all filtering happens there.
        /// This method only turns each matching entity into a UnitSO, in the order returned.
        /// </summary>
        public List<UnitSO> UnitSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<UnitSO> unitSOs = new List<UnitSO>();
                UnitDataController unitDataController = new UnitDataController();
                List<Unit> unitList = unitDataController.Search(parameter);
                foreach (var item in unitList)
                {
                    Unit unit = item;
                    UnitSO unitSO = new UnitSO();
                    TranslateUnitBOToSO(ref unit, ref unitSO);
                    unitSOs.Add(unitSO);

                }

                return unitSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }


        /// <summary>
        /// Copies the eleven unit properties one by one, covering the row count, key, names, type,
        /// location and audit fields. It only writes to unitSO, so a non-null instance must be
        /// passed in.
        /// </summary>
        private static void TranslateUnitBOToSO(ref Unit unit, ref UnitSO unitSO)
        {

            unitSO.RCount = unit.RCount;
            unitSO.UnitID = unit.UnitID;
            unitSO.Active = unit.Active;
            unitSO.UnitAbbreviation = unit.UnitAbbreviation;
            unitSO.UnitName = unit.UnitName;
            unitSO.CreatedBy = unit.CreatedBy;
            unitSO.CreatedOn = unit.CreatedOn;
            unitSO.LastUpdatedBy = unit.LastUpdatedBy;
            unitSO.LastUpdatedOn = unit.LastUpdatedOn;
            unitSO.LocationID = unit.LocationID;
            unitSO.UnitTypeID = unit.UnitTypeID;

        }
        /// <summary>
        /// Reverse copy over the same eleven properties, used by insert, update and delete so the
        /// controller receives every field the client sent. This includes CreatedBy and CreatedOn,
        /// which InsertUnit then overwrites on the returned object with the stored values.
        /// </summary>
        private static void TranslateUnitSOToBO(ref UnitSO unitSO, ref Unit unit)
        {
            unit.RCount = unitSO.RCount;
            unit.UnitID = unitSO.UnitID;
            unit.Active = unitSO.Active;
            unit.UnitAbbreviation = unitSO.UnitAbbreviation;
            unit.UnitName = unitSO.UnitName;
            unit.CreatedBy = unitSO.CreatedBy;
            unit.CreatedOn = unitSO.CreatedOn;
            unit.LastUpdatedBy = unitSO.LastUpdatedBy;
            unit.LastUpdatedOn = unitSO.LastUpdatedOn;
            unit.LocationID = unitSO.LocationID;
            unit.UnitTypeID = unitSO.UnitTypeID;
        }

        /// <summary>
        /// Uses the same search flow as UnitSearch. The parameter reaches the controller untouched,
        /// and each returned history entity becomes a new StandardItemJobHistorySO.
        /// </summary>
        public List<StandardItemJobHistorySO> StandardItemJobHistorySearch(WCFSearchParameter parameter)
        {
            try
            {
                List<StandardItemJobHistorySO> standardItemJobHistorySOs = new List<StandardItemJobHistorySO>();
                StandardItemJobHistoryDataController standardItemJobHistoryDataController = new StandardItemJobHistoryDataController();
                List<StandardItemJobHistory> standardItemJobHistoryList = standardItemJobHistoryDataController.Search(parameter);
                foreach (var item in standardItemJobHistoryList)
                {
                    // Copied into a local for the same reason as in the unit loop: the iteration
                    // variable cannot be passed by ref.
                    StandardItemJobHistory standardItemJobHistory = item;
                    StandardItemJobHistorySO standardItemJobHistorySO = new StandardItemJobHistorySO();
                    TranslateStandardItemJobHistoryBOToSO(ref standardItemJobHistory, ref standardItemJobHistorySO);
                    standardItemJobHistorySOs.Add(standardItemJobHistorySO);

                }

                return standardItemJobHistorySOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns every job history record from the controller, converted in source order. No
        /// paging or filtering is applied here.
        /// </summary>
        public List<StandardItemJobHistorySO> GetAllStandardItemJobHistory()
        {
            try
            {
                List<StandardItemJobHistorySO> standardItemJobHistorySOs = new List<StandardItemJobHistorySO>();
                StandardItemJobHistoryDataController standardItemJobHistoryDataController = new StandardItemJobHistoryDataController();
                List<StandardItemJobHistory> standardItemJobHistoryList = standardItemJobHistoryDataController.GetAll();
                foreach (var item in standardItemJobHistoryList)
                {
                    StandardItemJobHistory standardItemJobHistory = item;
                    StandardItemJobHistorySO standardItemJobHistorySO = new StandardItemJobHistorySO();
                    TranslateStandardItemJobHistoryBOToSO(ref standardItemJobHistory, ref standardItemJobHistorySO);
                    standardItemJobHistorySOs.Add(standardItemJobHistorySO);
                }
                return standardItemJobHistorySOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike the unit and location inserts, this copies back only the generated
        /// StandardItemJobHistoryId, because this entity's translators map no audit fields. A null
        /// argument is returned as null, and no insert takes place.
        /// </summary>
        public StandardItemJobHistorySO InsertStandardItemJobHistory(StandardItemJobHistorySO standardItemJobHistorySO)
        {
            try
            {
                StandardItemJobHistory standardItemJobHistory = new StandardItemJobHistory();
                if (standardItemJobHistorySO != null)
                {
                    TranslateStandardItemJobHistorySOToBO(ref standardItemJobHistorySO, ref standardItemJobHistory);
                    StandardItemJobHistoryDataController standardItemJobHistoryDataController = new StandardItemJobHistoryDataController();
                    standardItemJobHistory = standardItemJobHistoryDataController.InsertOne(standardItemJobHistory);
                    // The other fields on the returned object are still the caller's own values;
                    // only the identifier comes from the inserted entity.
                    standardItemJobHistorySO.StandardItemJobHistoryId = standardItemJobHistory.StandardItemJobHistoryId;
                }
                return standardItemJobHistorySO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// A null argument is ignored. Otherwise the whole object, including its identifier, is
        /// translated and passed to UpdateOne, which selects the record to change.
        /// </summary>
        public void UpdateStandardItemJobHistory(StandardItemJobHistorySO standardItemJobHistorySO)
        {
            try
            {
                StandardItemJobHistory standardItemJobHistory = new StandardItemJobHistory();
                if (standardItemJobHistorySO != null)
                {
                    TranslateStandardItemJobHistorySOToBO(ref standardItemJobHistorySO, ref standardItemJobHistory);
                    StandardItemJobHistoryDataController standardItemJobHistoryDataController = new StandardItemJobHistoryDataController();
                    standardItemJobHistoryDataController.UpdateOne(standardItemJobHistory);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the full service object and passes it to DeleteOne. A null argument does
        /// nothing and raises no error.
        /// </summary>
        public void DeleteStandardItemJobHistory(StandardItemJobHistorySO standardItemJobHistorySO)
        {
            try
            {
                StandardItemJobHistory standardItemJobHistory = new StandardItemJobHistory();
                if (standardItemJobHistorySO != null)
                {
                    TranslateStandardItemJobHistorySOToBO(ref standardItemJobHistorySO, ref standardItemJobHistory);
                    StandardItemJobHistoryDataController standardItemJobHistoryDataController = new StandardItemJobHistoryDataController();
                    standardItemJobHistoryDataController.DeleteOne(standardItemJobHistory);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// The service object's RCount and the entity's RowCount hold the same value under
        /// different names. For example, an entity with RowCount 25 produces a service object with
        /// RCount 25. Keep this pairing if either side is renamed.
        /// </summary>
        private static void TranslateStandardItemJobHistoryBOToSO(ref StandardItemJobHistory standardItemJobHistory, ref StandardItemJobHistorySO standardItemJobHistorySO)
        {

            standardItemJobHistorySO.RCount = standardItemJobHistory.RowCount;
            standardItemJobHistorySO.StandardItemJobHistoryId = standardItemJobHistory.StandardItemJobHistoryId;
            standardItemJobHistorySO.StandardItemId = standardItemJobHistory.StandardItemId;
            standardItemJobHistorySO.StandardValue = standardItemJobHistory.StandardValue;
            standardItemJobHistorySO.JobId = standardItemJobHistory.JobId;
            standardItemJobHistorySO.Unit = standardItemJobHistory.Unit;
        }

        /// <summary>
        /// Reverse of the mapping above. It writes RCount back into RowCount, then copies the
        /// identifier, standard item ID, standard value, job ID and unit.
        /// </summary>
        private static void TranslateStandardItemJobHistorySOToBO(ref StandardItemJobHistorySO standardItemJobHistorySO, ref StandardItemJobHistory standardItemJobHistory)
        {

            standardItemJobHistory.RowCount = standardItemJobHistorySO.RCount;
            standardItemJobHistory.StandardItemJobHistoryId = standardItemJobHistorySO.StandardItemJobHistoryId;
            standardItemJobHistory.StandardItemId = standardItemJobHistorySO.StandardItemId;
            standardItemJobHistory.StandardValue = standardItemJobHistorySO.StandardValue;
            standardItemJobHistory.JobId = standardItemJobHistorySO.JobId;
            standardItemJobHistory.Unit = standardItemJobHistorySO.Unit;
        }

        /// <summary>
        /// Loads every yard location and converts each one into a new YardLocationSO, keeping the
        /// controller's order. An empty source gives an empty list.
        /// </summary>
        public List<YardLocationSO> GetAllYardLocation()
        {
            try
            {
                List<YardLocationSO> yardLocationSOs = new List<YardLocationSO>();
                YardLocationDataController yardLocationDataController = new YardLocationDataController();
                List<YardLocation> yardLocationList = yardLocationDataController.GetAll();
                foreach (var item in yardLocationList)
                {
                    // The local copy is needed so it can be passed by ref to the translator.
                    YardLocation yardLocation = item;
                    YardLocationSO yardLocationSO = new YardLocationSO();
                    TranslateYardLocationBOToSO(ref yardLocation, ref yardLocationSO);
                    yardLocationSOs.Add(yardLocationSO);
                }
                return yardLocationSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }

        }

        /// <summary>
        /// Follows the same miss rule as GetUnitByID: an unknown ID returns a default-constructed
        /// YardLocationSO rather than null, so callers must check its fields to tell a hit from a
        /// miss.
        /// </summary>
        public YardLocationSO GetYardLocationByID(int iD)
        {
            try
            {
                YardLocationSO yardLocationSO = new YardLocationSO();
                YardLocationDataController yardLocationDataController = new YardLocationDataController();
                YardLocation yardLocation = yardLocationDataController.GetOne(iD);
                if (yardLocation != null)
                {
                    TranslateYardLocationBOToSO(ref yardLocation, ref yardLocationSO);
                }
                return yardLocationSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// Inserts the yard location and returns the caller's own object, with YardLocationID,
        /// CreatedOn and CreatedBy taken from the entity InsertOne returns. A null argument is
        /// returned unchanged without calling the controller.
        /// </summary>
        public YardLocationSO InsertYardLocation(YardLocationSO yardLocationSO)
        {
            try
            {
                YardLocation yardLocation = new YardLocation();
                if (yardLocationSO != null)
                {
                    TranslateYardLocationSOToBO(ref yardLocationSO, ref yardLocation);
                    YardLocationDataController yardLocationDataController = new YardLocationDataController();
                    // The entity returned by InsertOne replaces the local entity, so the values
                    // stored on insert are read from the result rather than from the values that
                    // were sent.
                    yardLocation = yardLocationDataController.InsertOne(yardLocation);
                    yardLocationSO.YardLocationID = yardLocation.YardLocationID;
                    yardLocationSO.CreatedOn = yardLocation.CreatedOn;
                    yardLocationSO.CreatedBy = yardLocation.CreatedBy;
                }
                return yardLocationSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole service object and passes it to UpdateOne, so the record updated is
        /// chosen by YardLocationID. A null argument is a silent no-op.
        /// </summary>
        public void UpdateYardLocation(YardLocationSO yardLocationSO)
        {
            try
            {
                YardLocation yardLocation = new YardLocation();
                if (yardLocationSO != null)
                {
                    TranslateYardLocationSOToBO(ref yardLocationSO, ref yardLocation);
                    YardLocationDataController yardLocationDataController = new YardLocationDataController();
                    yardLocationDataController.UpdateOne(yardLocation);

                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// Sends a complete entity, built from every field of the service object, to DeleteOne.
        /// Null input is ignored and raises no error.
        /// </summary>
        public void DeleteYardLocation(YardLocationSO yardLocationSO)
        {
            try
            {
                YardLocation yardLocation = new YardLocation();
                if (yardLocationSO != null)
                {
                    TranslateYardLocationSOToBO(ref yardLocationSO, ref yardLocation);
                    YardLocationDataController yardLocationDataController = new YardLocationDataController();
                    yardLocationDataController.DeleteOne(yardLocation);

                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter to the controller without changing it, and wraps each
        /// matching yard location in a new service object, in the order returned.
        /// </summary>
        public List<YardLocationSO> YardLocationSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<YardLocationSO> yardLocationSOs = new List<YardLocationSO>();
                YardLocationDataController yardLocationDataController = new YardLocationDataController();
                List<YardLocation> yardLocationList = yardLocationDataController.Search(parameter);
                foreach (var item in yardLocationList)
                {
                    YardLocation yardLocation = item;
                    YardLocationSO yardLocationSO = new YardLocationSO();
                    TranslateYardLocationBOToSO(ref yardLocation, ref yardLocationSO);
                    yardLocationSOs.Add(yardLocationSO);

                }

                return yardLocationSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }


        /// <summary>
        /// Copies nine yard location properties: row count, key, name, active flag, the four audit
        /// fields and LocationID. Only yardLocationSO is written, so the caller must supply an
        /// instance.
        /// </summary>
        private static void TranslateYardLocationBOToSO(ref YardLocation yardLocation, ref YardLocationSO yardLocationSO)
        {

            yardLocationSO.RCount = yardLocation.RCount;
            yardLocationSO.YardLocationID = yardLocation.YardLocationID;
            yardLocationSO.YardLocationName = yardLocation.YardLocationName;
            yardLocationSO.Active = yardLocation.Active;
            yardLocationSO.CreatedBy = yardLocation.CreatedBy;
            yardLocationSO.CreatedOn = yardLocation.CreatedOn;
            yardLocationSO.LastUpdatedBy = yardLocation.LastUpdatedBy;
            yardLocationSO.LastUpdatedOn = yardLocation.LastUpdatedOn;
            yardLocationSO.LocationID = yardLocation.LocationID;

        }
        /// <summary>
        /// Mirrors the nine-property copy above in the other direction. Insert, update and delete
        /// use it, so any property missing here never reaches the controller.
        /// </summary>
        private static void TranslateYardLocationSOToBO(ref YardLocationSO yardLocationSO, ref YardLocation yardLocation)
        {
            yardLocation.RCount = yardLocationSO.RCount;
            yardLocation.YardLocationID = yardLocationSO.YardLocationID;
            yardLocation.YardLocationName = yardLocationSO.YardLocationName;
            yardLocation.Active = yardLocationSO.Active;
            yardLocation.CreatedBy = yardLocationSO.CreatedBy;
            yardLocation.CreatedOn = yardLocationSO.CreatedOn;
            yardLocation.LastUpdatedBy = yardLocationSO.LastUpdatedBy;
            yardLocation.LastUpdatedOn = yardLocationSO.LastUpdatedOn;
            yardLocation.LocationID = yardLocationSO.LocationID;
        }

        /// <summary>
        /// Loads every preparation location and converts each one into a new PreparationLocationSO,
        /// in the order returned. An empty source gives an empty list.
        /// </summary>
        public List<PreparationLocationSO> GetAllPreparationLocation()
        {
            try
            {
                List<PreparationLocationSO> preparationLocationSOs = new List<PreparationLocationSO>();
                PreparationLocationDataController preparationLocationDataController = new PreparationLocationDataController();
                List<PreparationLocation> preparationLocationList = preparationLocationDataController.GetAll();
                foreach (var item in preparationLocationList)
                {
                    // Copied into a local because the iteration variable cannot be used as a ref
                    // argument.
                    PreparationLocation preparationLocation = item;
                    PreparationLocationSO preparationLocationSO = new PreparationLocationSO();
                    TranslatePreparationLocationBOToSO(ref preparationLocation, ref preparationLocationSO);
                    preparationLocationSOs.Add(preparationLocationSO);
                }
                return preparationLocationSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }

        }

        /// <summary>
        /// An unknown ID returns a default-constructed PreparationLocationSO rather than null.
        /// Translation runs only when the controller finds a record.
        /// </summary>
        public PreparationLocationSO GetPreparationLocationByID(int iD)
        {
            try
            {
                PreparationLocationSO preparationLocationSO = new PreparationLocationSO();
                PreparationLocationDataController preparationLocationDataController = new PreparationLocationDataController();
                PreparationLocation preparationLocation = preparationLocationDataController.GetOne(iD);
                if (preparationLocation != null)
                {
                    TranslatePreparationLocationBOToSO(ref preparationLocation, ref preparationLocationSO);
                }
                return preparationLocationSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// Inserts the preparation location and returns the caller's own object, with
        /// PreparationLocationID, CreatedOn and CreatedBy copied back from the entity InsertOne
        /// returns. A null argument is returned as null without an insert.
        /// </summary>
        public PreparationLocationSO InsertPreparationLocation(PreparationLocationSO preparationLocationSO)
        {
            try
            {
                PreparationLocation preparationLocation = new PreparationLocation();
                if (preparationLocationSO != null)
                {
                    TranslatePreparationLocationSOToBO(ref preparationLocationSO, ref preparationLocation);
                    PreparationLocationDataController preparationLocationDataController = new PreparationLocationDataController();
                    preparationLocation = preparationLocationDataController.InsertOne(preparationLocation);
                    preparationLocationSO.PreparationLocationID = preparationLocation.PreparationLocationID;
                    preparationLocationSO.CreatedOn = preparationLocation.CreatedOn;
                    preparationLocationSO.CreatedBy = preparationLocation.CreatedBy;
                }
                return preparationLocationSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the full service object, key included, and passes it to UpdateOne, so
        /// PreparationLocationID selects the record that changes. A null argument does nothing and
        /// raises no error.
        /// </summary>
        public void UpdatePreparationLocation(PreparationLocationSO preparationLocationSO)
        {
            try
            {
                PreparationLocation preparationLocation = new PreparationLocation();
                if (preparationLocationSO != null)
                {
                    TranslatePreparationLocationSOToBO(ref preparationLocationSO, ref preparationLocation);
                    PreparationLocationDataController preparationLocationDataController = new PreparationLocationDataController();
                    preparationLocationDataController.UpdateOne(preparationLocation);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " + this.GetType().Namespace, ex);
                throw;
            }
        }

    }
}
