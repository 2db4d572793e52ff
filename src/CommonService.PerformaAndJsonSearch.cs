/*
 * Service-layer operations for import/export definitions, performas, performa elements and
 * performa samples, plus generic SQL and JSON search entry points. Each create, update or delete
 * method copies the incoming service object onto a fresh data-layer entity with a private
 * field-by-field translator and hands it to a newly created data controller. Insert methods then
 * copy the generated ID and creation audit fields back onto the caller's object. Search and get
 * methods run the matching controller call and translate each entity into a new service object.
 * The generic SQL and JSON methods pass their criteria straight through to their controllers, and
 * most JSON results come back as compressed byte arrays. Each catch block logs through BVLogger
 * and rethrows, and the methods here share no fields, so calls can come in any order.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BVUtilities.Helpers;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class CommonService
    {

        /// <summary>
        /// Removes an import/export record. The service object is copied onto a new entity and that
        /// entity goes to the controller's DeleteOne, so the incoming object must carry whatever
        /// values the controller needs to find the row.
        /// </summary>
        public void DeleteImportExport(ImportExportSO importExportSO)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.ImportExport importExport = new BraveNor.LIMS.DAL.BusinessEntities.ImportExport();

                if (importExport != null)
                {
                    TranslateImportExportSOToBO(ref importExportSO, ref importExport);

                    new ImportExportDataController().DeleteOne(importExport);
                }
            }
            catch (Exception exp)
            {
                // The bare throw after logging rethrows the original exception with its stack
                // trace, so callers see the data-layer failure itself rather than a wrapper. The
                // other catch blocks below repeat this log-and-rethrow pattern.
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Runs the import/export search with the caller's parameter. It returns one new
        /// ImportExportSO per entity, in the order the controller returned them. A search that
        /// finds nothing yields an empty list, not null.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ImportExportSO> ImportExportSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<BraveNor.LIMS.ServiceObjects.ImportExportSO> importExportSOList = new List<BraveNor.LIMS.ServiceObjects.ImportExportSO>();

                List<BraveNor.LIMS.DAL.BusinessEntities.ImportExport> importExportList = new ImportExportDataController().Search(parameter);

                foreach (BraveNor.LIMS.DAL.BusinessEntities.ImportExport importExportItem in importExportList)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.ImportExport importExport = importExportItem;
                    BraveNor.LIMS.ServiceObjects.ImportExportSO importExportSO = new BraveNor.LIMS.ServiceObjects.ImportExportSO();
                    TranslateImportExportBOToSO(ref importExport, ref importExportSO);

                    importExportSOList.Add(importExportSO);

                }
                return importExportSOList;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Copies the twelve ImportExport fields onto the service object one to one, with no
        /// conversion or defaulting. TranslateImportExportSOToBO below mirrors it field for field.
        /// A field added to either type must be added to both methods, or it is dropped in one
        /// direction.
        /// </summary>
        private static void TranslateImportExportBOToSO(ref BraveNor.LIMS.DAL.BusinessEntities.ImportExport importExport, ref BraveNor.LIMS.ServiceObjects.ImportExportSO importExportSO)
        {
            importExportSO.ImportExportID = importExport.ImportExportID;
            importExportSO.FileName = importExport.FileName;
            importExportSO.FilePath = importExport.FilePath;
            importExportSO.Name = importExport.Name;
            importExportSO.Active = importExport.Active;
            importExportSO.Header = importExport.Header;
            importExportSO.DataTemplate = importExport.DataTemplate;
            importExportSO.CreatedBy = importExport.CreatedBy;
            importExportSO.CreatedOn = importExport.CreatedOn;
            importExportSO.LastUpdatedBy = importExport.LastUpdatedBy;
            importExportSO.LastUpdatedOn = importExport.LastUpdatedOn;
            importExportSO.LocationID = importExport.LocationID;
        }

        /// <summary>
        /// Reverse of the mapping above. Every field is taken from the service object as sent,
        /// including CreatedBy, CreatedOn and the other audit fields, so values the caller leaves
        /// unset reach the entity as their defaults.
        /// </summary>
        private static void TranslateImportExportSOToBO(ref BraveNor.LIMS.ServiceObjects.ImportExportSO importExportSO, ref BraveNor.LIMS.DAL.BusinessEntities.ImportExport importExport)
        {
            importExport.ImportExportID = importExportSO.ImportExportID;
            importExport.FileName = importExportSO.FileName;
            importExport.FilePath = importExportSO.FilePath;
            importExport.Name = importExportSO.Name;
            importExport.Active = importExportSO.Active;
            importExport.Header = importExportSO.Header;
            importExport.DataTemplate = importExportSO.DataTemplate;
            importExport.CreatedBy = importExportSO.CreatedBy;
            importExport.CreatedOn = importExportSO.CreatedOn;
            importExport.LastUpdatedBy = importExportSO.LastUpdatedBy;
            importExport.LastUpdatedOn = importExportSO.LastUpdatedOn;
            importExport.LocationID = importExportSO.LocationID;
        }

        /// <summary>
        /// Inserts a performa and returns the same service object it was given. Only PerformaID,
        /// CreatedOn and CreatedBy are refreshed, from the entity the controller returns, and every
        /// other field stays as the caller sent it. A null argument skips the insert entirely and
        /// the method returns null.
        /// </summary>
        public PerformaSO InsertPerforma(PerformaSO performaSO)
        {
            try
            {
                Performa performa = new Performa();

                if (performaSO != null)
                {
                    TranslatePerformaSOToBO(ref performaSO, ref performa);

                    // The controller's return value replaces the local entity. The three values
                    // copied back below therefore come from what InsertOne produced, such as a
                    // generated ID, and not from the translated input.
                    performa = new PerformaDataController().InsertOne(performa);

                    performaSO.PerformaID = performa.PerformaID;
                    performaSO.CreatedOn = performa.CreatedOn;
                    performaSO.CreatedBy = performa.CreatedBy;
                }

                return performaSO;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Writes the caller's performa values through the controller's UpdateOne. A null argument
        /// is ignored without error. Nothing is read back, so the caller's LastUpdatedOn and
        /// similar fields stay exactly as sent.
        /// </summary>
        public void UpdatePerforma(PerformaSO performaSO)
        {
            try
            {
                Performa performa = new Performa();

                if (performaSO != null)
                {
                    TranslatePerformaSOToBO(ref performaSO, ref performa);

                    new PerformaDataController().UpdateOne(performa);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Deletes a performa by translating the service object onto a new entity and passing it to
        /// the controller's DeleteOne. The row is identified only by what the caller's object
        /// carries.
        /// </summary>
        public void DeletePerforma(PerformaSO performaSO)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Performa performa = new BraveNor.LIMS.DAL.BusinessEntities.Performa();

                if (performa != null)
                {
                    TranslatePerformaSOToBO(ref performaSO, ref performa);

                    new PerformaDataController().DeleteOne(performa);

                    new PerformaElementDataController();
                    new PerformaSampleDataController();
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Runs the performa search and returns one new PerformaSO per entity, in controller order.
        /// SchemeID is converted as described in TranslatePerformaBOToSO, and an empty search gives
        /// an empty list.
        /// </summary>
        public List<PerformaSO> PerformaSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<PerformaSO> performaSOList = new List<PerformaSO>();

                List<DAL.BusinessEntities.Performa> performaList = new PerformaDataController().Search(parameter);

                foreach (DAL.BusinessEntities.Performa performaItem in performaList)
                {
                    DAL.BusinessEntities.Performa performa = performaItem;
                    PerformaSO performaSO = new PerformaSO();
                    TranslatePerformaBOToSO(ref performa, ref performaSO);

                    performaSOList.Add(performaSO);

                }
                return performaSOList;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Looks up one performa by its ID. When GetOne returns null, the method still returns a
        /// new, empty PerformaSO rather than null. Callers must recognise "not found" from that
        /// object's default field values, not from a null check.
        /// </summary>
        public PerformaSO GetPerformaByID(int performaID)
        {
            try
            {
                PerformaSO performaSO = new PerformaSO();

                BraveNor.LIMS.DAL.BusinessEntities.Performa performa = new PerformaDataController().GetOne(performaID);

                if (performa != null)
                {
                    TranslatePerformaBOToSO(ref performa, ref performaSO);
                }
                return performaSO;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Copies performa fields onto the service object. Every field is copied one to one except
        /// SchemeID, which is nullable on the entity and a plain value on the service object.
        /// </summary>
        private static void TranslatePerformaBOToSO(ref DAL.BusinessEntities.Performa performa, ref PerformaSO performaSO)
        {
            performaSO.PerformaID = performa.PerformaID;
            performaSO.PerformaName = performa.PerformaName;
            performaSO.Active = performa.Active;
            performaSO.Flags = performa.Flags;
            performaSO.CreatedBy = performa.CreatedBy;
            performaSO.CreatedOn = performa.CreatedOn;
            performaSO.LastUpdatedBy = performa.LastUpdatedBy;
            performaSO.LastUpdatedOn = performa.LastUpdatedOn;
            performaSO.LocationID = performa.LocationID;
            // A null scheme becomes 0. For example, an entity with SchemeID null gives
            // performaSO.SchemeID 0, and one with SchemeID 7 gives 7.
            performaSO.SchemeID = performa.SchemeID == null ? 0 : (int)performa.SchemeID;
            performaSO.ObjectXMLData = performa.ObjectXMLData;
        }

        /// <summary>
        /// Mirror of the BO-to-SO mapping. SchemeID is assigned straight from the service object,
        /// so an object whose SchemeID was turned from null into 0 on the way out is sent back with
        /// 0, not null.
        /// </summary>
        private static void TranslatePerformaSOToBO(ref PerformaSO performaSO, ref Performa performa)
        {
            performa.PerformaID = performaSO.PerformaID;
            performa.PerformaName = performaSO.PerformaName;
            performa.Active = performaSO.Active;
            performa.Flags = performaSO.Flags;
            performa.CreatedBy = performaSO.CreatedBy;
            performa.CreatedOn = performaSO.CreatedOn;
            performa.LastUpdatedBy = performaSO.LastUpdatedBy;
            performa.LastUpdatedOn = performaSO.LastUpdatedOn;
            performa.LocationID = performaSO.LocationID;
            performa.SchemeID = performaSO.SchemeID;
            performa.ObjectXMLData = performaSO.ObjectXMLData;
        }

        /// <summary>
        /// Runs the performa element search and returns one new PerformaElementSO per entity, in
        /// controller order. An empty search gives an empty list.
        /// </summary>
        public List<PerformaElementSO> PerformaElementSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<PerformaElementSO> performaElementSOList = new List<PerformaElementSO>();

                List<DAL.BusinessEntities.PerformaElement> performaElementList = new PerformaElementDataController().Search(parameter);

                foreach (DAL.BusinessEntities.PerformaElement performaElementItem in performaElementList)
                {
                    DAL.BusinessEntities.PerformaElement performaElement = performaElementItem;
                    PerformaElementSO performaElementSO = new PerformaElementSO();
                    TranslatePerformaElementBOToSO(ref performaElement, ref performaElementSO);

                    performaElementSOList.Add(performaElementSO);
                }
                return performaElementSOList;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PerformaElementService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Inserts a performa element. Unlike InsertPerforma, there is no null check, so a null
        /// argument fails inside the translator and that exception is logged and rethrown. On
        /// success the caller's object receives CreatedBy, CreatedOn and PerformaElementID from the
        /// inserted entity and is returned after the try block.
        /// </summary>
        public PerformaElementSO InsertPerformaElement(PerformaElementSO performaElement)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.PerformaElement performaElementBO = new BraveNor.LIMS.DAL.BusinessEntities.PerformaElement();
                TranslatePerformaElementSOToBO(ref performaElement, ref performaElementBO);
                BraveNor.LIMS.DAL.BusinessEntities.PerformaElement performaElementCreated =
                    new PerformaElementDataController().InsertOne(performaElementBO);
                // The values copied back come from the entity InsertOne returned, not from
                // performaElementBO. Any generated ID or server-side timestamp reaches the caller
                // only through these three assignments.
                performaElement.CreatedBy = performaElementCreated.CreatedBy;
                performaElement.CreatedOn = performaElementCreated.CreatedOn;
                performaElement.PerformaElementID = performaElementCreated.PerformaElementID;

            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

            return performaElement;
        }

        /// <summary>
        /// Translates the caller's element onto a new entity and passes it to UpdateOne. Nothing is
        /// copied back to the caller, and there is no null guard before the translator runs.
        /// </summary>
        public void UpdatePerformaElement(PerformaElementSO performaElement)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.PerformaElement performaElementBO = new BraveNor.LIMS.DAL.BusinessEntities.PerformaElement();
                TranslatePerformaElementSOToBO(ref performaElement, ref performaElementBO);

                new PerformaElementDataController().UpdateOne(performaElementBO);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Translates the caller's element onto a new entity and passes it to DeleteOne. The
        /// identifying values, such as PerformaElementID, must already be set on the incoming
        /// object.
        /// </summary>
        public void DeletePerformaElement(PerformaElementSO performaElement)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.PerformaElement performaElementBO = new BraveNor.LIMS.DAL.BusinessEntities.PerformaElement();
                TranslatePerformaElementSOToBO(ref performaElement, ref performaElementBO);

                new PerformaElementDataController().DeleteOne(performaElementBO);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        /// <summary>
        /// Copies the 25 element fields one to one with no conversion. The SO-to-BO method covers
        /// the same 25 fields but lists them in a different order, so compare by name, not
        /// position, when adding a field.
        /// </summary>
        private static void TranslatePerformaElementBOToSO(ref DAL.BusinessEntities.PerformaElement performaElement, ref PerformaElementSO performaElementSO)
        {
            performaElementSO.RCount = performaElement.RCount;
            performaElementSO.Active = performaElement.Active;
            performaElementSO.AllowNegatives = performaElement.AllowNegatives;
            performaElementSO.AnalysisCode = performaElement.AnalysisCode;
            performaElementSO.CreatedBy = performaElement.CreatedBy;
            performaElementSO.CreatedOn = performaElement.CreatedOn;
            performaElementSO.DetectionLimit = performaElement.DetectionLimit;
            performaElementSO.DigestCode = performaElement.DigestCode;
            performaElementSO.ElementID = performaElement.ElementID;
            performaElementSO.ElementName = performaElement.ElementName;
            performaElementSO.ElementSymbol = performaElement.ElementSymbol;
            performaElementSO.EquationID = performaElement.EquationID;
            performaElementSO.Flags = performaElement.Flags;
            performaElementSO.PerformaElementID = performaElement.PerformaElementID;
            performaElementSO.PerformaID = performaElement.PerformaID;
            performaElementSO.LastUpdatedBy = performaElement.LastUpdatedBy;
            performaElementSO.LastUpdatedOn = performaElement.LastUpdatedOn;
            performaElementSO.LocationID = performaElement.LocationID;
            performaElementSO.PrintWorkSheet = performaElement.PrintWorkSheet;
            performaElementSO.Reported = performaElement.Reported;
            performaElementSO.ReportOrder = performaElement.ReportOrder;
            performaElementSO.ResultIncrement = performaElement.ResultIncrement;
            performaElementSO.SignificantFigure = performaElement.SignificantFigure;
            performaElementSO.UnitID = performaElement.UnitID;
            performaElementSO.WeightColumn = performaElement.WeightColumn;
        }

        /// <summary>
        /// Reverse of the element mapping above. Every field, including the audit fields and
        /// PerformaElementID, is taken from the service object as sent.
        /// </summary>
        private static void TranslatePerformaElementSOToBO(ref PerformaElementSO performaElementSO, ref DAL.BusinessEntities.PerformaElement performaElement)
        {
            performaElement.RCount = performaElementSO.RCount;
            performaElement.Active = performaElementSO.Active;
            performaElement.AllowNegatives = performaElementSO.AllowNegatives;
            performaElement.AnalysisCode = performaElementSO.AnalysisCode;
            performaElement.CreatedBy = performaElementSO.CreatedBy;
            performaElement.CreatedOn = performaElementSO.CreatedOn;
            performaElement.DetectionLimit = performaElementSO.DetectionLimit;
            performaElement.DigestCode = performaElementSO.DigestCode;
            performaElement.PerformaElementID = performaElementSO.PerformaElementID;
            performaElement.PerformaID = performaElementSO.PerformaID;
            performaElement.ElementID = performaElementSO.ElementID;
            performaElement.ElementName = performaElementSO.ElementName;
            performaElement.ElementSymbol = performaElementSO.ElementSymbol;
            performaElement.EquationID = performaElementSO.EquationID;
            performaElement.Flags = performaElementSO.Flags;
            performaElement.LastUpdatedBy = performaElementSO.LastUpdatedBy;
            performaElement.LastUpdatedOn = performaElementSO.LastUpdatedOn;
            performaElement.LocationID = performaElementSO.LocationID;
            performaElement.PrintWorkSheet = performaElementSO.PrintWorkSheet;
            performaElement.Reported = performaElementSO.Reported;
            performaElement.ReportOrder = performaElementSO.ReportOrder;
            performaElement.ResultIncrement = performaElementSO.ResultIncrement;
            performaElement.SignificantFigure = performaElementSO.SignificantFigure;
            performaElement.UnitID = performaElementSO.UnitID;
            performaElement.WeightColumn = performaElementSO.WeightColumn;
        }

        /// <summary>
        /// Inserts a performa sample, following the same steps as InsertPerforma. A null argument
        /// skips the insert and returns null. Otherwise the caller's own object is returned with
        /// PerformaSampleID, CreatedOn and CreatedBy taken from the entity the controller returns.
        /// </summary>
        public PerformaSampleSO InsertPerformaSample(PerformaSampleSO performaSampleSO)
        {
            try
            {
                PerformaSample performaSample = new PerformaSample();

                if (performaSampleSO != null)
                {
                    TranslatePerformaSampleSOToBO(ref performaSampleSO, ref performaSample);

                    // The controller's result replaces the local entity, so the copied-back values
                    // reflect what InsertOne produced.
                    performaSample = new PerformaSampleDataController().InsertOne(performaSample);

                    performaSampleSO.PerformaSampleID = performaSample.PerformaSampleID;
                    performaSampleSO.CreatedOn = performaSample.CreatedOn;
                    performaSampleSO.CreatedBy = performaSample.CreatedBy;
                }

                return performaSampleSO;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Writes the caller's sample values through UpdateOne. A null argument is ignored without
        /// error, and nothing is copied back to the caller.
        /// </summary>
        public void UpdatePerformaSample(PerformaSampleSO performaSampleSO)
        {
            try
            {
                PerformaSample performaSample = new PerformaSample();

                if (performaSampleSO != null)
                {
                    TranslatePerformaSampleSOToBO(ref performaSampleSO, ref performaSample);

                    new PerformaSampleDataController().UpdateOne(performaSample);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Deletes a performa sample identified by the translated service object. A null argument
        /// is ignored without error.
        /// </summary>
        public void DeletePerformaSample(PerformaSampleSO performaSampleSO)
        {
            try
            { 
                PerformaSample performaSample = new PerformaSample();

                if (performaSampleSO != null)
                {
                    TranslatePerformaSampleSOToBO(ref performaSampleSO, ref performaSample);

                    new PerformaSampleDataController().DeleteOne(performaSample);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Runs the performa sample search and returns one new PerformaSampleSO per entity, in
        /// controller order. An empty search gives an empty list.
        /// </summary>
        public List<PerformaSampleSO> PerformaSampleSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<PerformaSampleSO> performaSampleSOList = new List<PerformaSampleSO>();

                List<DAL.BusinessEntities.PerformaSample> performaSampleList = new PerformaSampleDataController().Search(parameter);

                foreach (DAL.BusinessEntities.PerformaSample performaSampleItem in performaSampleList)
                {
                    DAL.BusinessEntities.PerformaSample performaSample = performaSampleItem;
                    PerformaSampleSO performaSampleSO = new PerformaSampleSO();
                    TranslatePerformaSampleBOToSO(ref performaSample, ref performaSampleSO);

                    performaSampleSOList.Add(performaSampleSO);

                }
                return performaSampleSOList;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Looks up one performa sample by ID. As in GetPerformaByID, a missing row yields a new,
        /// empty PerformaSampleSO rather than null.
        /// </summary>
        public PerformaSampleSO GetPerformaSampleByID(int performaSampleID)
        {
            try
            {
                PerformaSampleSO performaSampleSO = new PerformaSampleSO();

                BraveNor.LIMS.DAL.BusinessEntities.PerformaSample performaSample = new PerformaSampleDataController().GetOne(performaSampleID);

                if (performaSample != null)
                {
                    TranslatePerformaSampleBOToSO(ref performaSample, ref performaSampleSO);
                }
                return performaSampleSO;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Copies the twelve sample fields one to one. SampleName and SampleNameValue are separate
        /// fields and are both carried across. The SO-to-BO method below copies the same twelve.
        /// </summary>
        private static void TranslatePerformaSampleBOToSO(ref DAL.BusinessEntities.PerformaSample performaSample, ref PerformaSampleSO performaSampleSO)
        {
            performaSampleSO.PerformaSampleID = performaSample.PerformaSampleID;
            performaSampleSO.PerformaID = performaSample.PerformaID;
            performaSampleSO.SampleName = performaSample.SampleName;
            performaSampleSO.SampleSequence = performaSample.SampleSequence;
            performaSampleSO.SampleCategoryID = performaSample.SampleCategoryID;
            performaSampleSO.Flags = performaSample.Flags;
            performaSampleSO.CreatedBy = performaSample.CreatedBy;
            performaSampleSO.CreatedOn = performaSample.CreatedOn;
            performaSampleSO.LastUpdatedBy = performaSample.LastUpdatedBy;
            performaSampleSO.LastUpdatedOn = performaSample.LastUpdatedOn;
            performaSampleSO.LocationID = performaSample.LocationID;
            performaSampleSO.SampleNameValue = performaSample.SampleNameValue;
        }

        /// <summary>
        /// Reverse of the sample mapping above, with every field taken from the service object as
        /// sent.
        /// </summary>
        private static void TranslatePerformaSampleSOToBO(ref PerformaSampleSO performaSampleSO, ref PerformaSample performaSample)
        {
            performaSample.PerformaSampleID = performaSampleSO.PerformaSampleID;
            performaSample.PerformaID = performaSampleSO.PerformaID;
            performaSample.SampleName = performaSampleSO.SampleName;
            performaSample.SampleSequence = performaSampleSO.SampleSequence;
            performaSample.SampleCategoryID = performaSampleSO.SampleCategoryID;
            performaSample.Flags = performaSampleSO.Flags;
            performaSample.CreatedBy = performaSampleSO.CreatedBy;
            performaSample.CreatedOn = performaSampleSO.CreatedOn;
            performaSample.LastUpdatedBy = performaSampleSO.LastUpdatedBy;
            performaSample.LastUpdatedOn = performaSampleSO.LastUpdatedOn;
            performaSample.LocationID = performaSampleSO.LocationID;
            performaSample.SampleNameValue = performaSampleSO.SampleNameValue;
        }

        /// <summary>
        /// Performs the search for a table in the database using a SQL Statement. The KeyFieldName is used to retrieve the Object Entity
        /// </summary>
        /// <param name="parameter">Parameter object containing the SearchObjects. Different WCF_SERVICE methods will need different amounts
        /// of parameters.
        /// parameter.SearchObjects[0] = SQLStatement
        /// parameter.SearchObjects[1] = KeyFieldName
        /// parameter.SearchObjects[2] = Optional TableName in which to perform the SQL Query. This field needs to be added when multiple tables have the same field name such as (CountryID)
        /// </param>
        public List<ILSQLSO> GenericSearchILSQL(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            // Delegates to the overload below with applyDefaultIsolation set to false. The
            // optional transaction is forwarded unchanged, so callers of this overload get the
            // controller's behaviour for a false flag.
            return GenericSearchILSQL(parameter, false, dbTransaction);
        }

        /// <summary>
        /// Performs the search for a table in the database using a SQL Statement. The KeyFieldName is used to retrieve the Object Entity
        /// </summary>
        /// <param name="parameter">Parameter object containing the SearchObjects. Different WCF_SERVICE methods will need different amounts
        /// of parameters.
        /// parameter.SearchObjects[0] = SQLStatement
        /// parameter.SearchObjects[1] = KeyFieldName
        /// parameter.SearchObjects[2] = Optional TableName in which to perform the SQL Query. This field needs to be added when multiple tables have the same field name such as (CountryID)
        /// </param>
        public List<ILSQLSO> GenericSearchILSQL(WCFSearchParameter parameter, bool applyDefaultIsolation, DbTransaction dbTransaction = null)
        {
            try
            {
                List<ILSQLSO> lssoResultList = new List<ILSQLSO>();

                // Each ILSql row from the controller becomes one ILSQLSO. Its Results value must
                // be an object array, because it is cast to object[] and turned into a list with
                // the element order kept. A result of another type makes the cast throw, and that
                // exception is logged and rethrown below.
                foreach (DAL.BusinessEntities.ILSql ilsql in new ILSqlDataController().GenericSearch(parameter, applyDefaultIsolation, dbTransaction))
                {
                    ILSQLSO ilsqlSO = new ILSQLSO();
                    ilsqlSO.Results = ((object[])ilsql.Results).ToList<object>();
                    lssoResultList.Add(ilsqlSO);
                }
                return lssoResultList;
            }
            catch (Exception exp)
            {
                // The catch rebuilds the three search values only for the log message. Each index
                // is read only when the array is long enough. With two SearchObjects, the SQL and
                // key field are logged and the table name stays empty. A null parameter or null
                // SearchObjects logs all three as empty.
                string sqlStatement = string.Empty;
                string keyFieldName = string.Empty;
                string tableName = string.Empty;
                if (parameter != null && parameter.SearchObjects != null)
                {
                    if (((object[])parameter.SearchObjects).Length >= 1)
                    {
                        sqlStatement = (string)((object[])parameter.SearchObjects)[0];
                    }
                    if (((object[])parameter.SearchObjects).Length >= 2)
                    {
                        keyFieldName = (string)((object[])parameter.SearchObjects)[1];
                    }
                    if (((object[])parameter.SearchObjects).Length >= 3)
                    {
                        tableName = (string)((object[])parameter.SearchObjects)[2];
                    }
                }

                // Placeholder {0} is Environment.NewLine, placed after each value, so SQL, key
                // field and table name appear on separate lines. The exception is then logged a
                // second time with the generic class message before being rethrown.
                BVLogger.LogException(string.Format("Error in OblavanServiceLibrary CommonService.GenericSearchILSQL -> SQLStatement: {1}{0} KeyFieldName: {2}{0} TableName: {3}{0}", Environment.NewLine, sqlStatement, keyFieldName, tableName), exp);
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// This service method is directed towards any generic input JSON (lineage relationship including circular)
        /// </summary>
        /// <param name="queryString">
        /// Each object field can be used as search criteria, applicable data controllers should implement the GenericSearchByJson() to match the defined criteria with the DB
        /// Any circular relation should be handled within the GenericSearchByJson() method implemented within the respective data controller
        /// Above method should also not apply "SELECT *" when implementing the statement, except for the returning object (e.g. QueryString select * from Job only if Process (for query all Jobs))
        /// </param>
        /// <returns>Compressed byte array of the JSON string</returns>
        public byte[] SearchByJsonQuery(string queryString)
        {
            try
            {
                // The whole query string is the single criteria argument to the controller's
                // two-argument GenericSearchByJson overload. Its JSON text comes back as one
                // string.
                string jsonResult = new GenericJsonDataController().GenericSearchByJson(queryString, null);

                // A null result is passed through as null instead of being compressed. Callers can
                // therefore tell "no result" apart from compressed JSON, even an empty string.
                if (jsonResult == null)
                {
                    return null;
                }

                // CompressionHelper.Zip turns the JSON string into the byte array the caller
                // receives. Callers must unzip it with the matching helper to read the JSON.
                return CompressionHelper.Zip(jsonResult);
            }
            catch (Exception exp)
            {
                // The log entry includes the full query string that was sent to the controller.
                BVLogger.LogException(string.Format("Error in OblavanServiceLibrary CommonService.SearchByJsonQuery -> SQLStatement: {0}", queryString), exp);
                throw;
            }
        }

        /// <summary>
        /// Makes the same controller call as GenericSearchByJson below, but returns the JSON text
        /// uncompressed. A null result is returned as null.
        /// </summary>
        public string GenericSearchByJsonWithoutCompression(string queryMode, string queryData)
        {
            try
            {
                return new GenericJsonDataController().GenericSearchByJson(queryMode, queryData, null);
            }
            catch (Exception exp)
            {
                BVLogger.LogException(string.Format("Error in OblavanServiceLibrary CommonService.GenericSearchByJsonWithoutCompression -> queryMode: {0} -> queryData: {1}", queryMode, queryData), exp);
                throw;
            }
        }

        /// <summary>
        /// Passes the query mode and data to the controller's three-argument search. A null result
        /// returns null; otherwise the single JSON string is compressed with CompressionHelper.Zip.
        /// </summary>
        public byte[] GenericSearchByJson(string queryMode, string queryData)
        {
            try
            {
                string jsonResult = new GenericJsonDataController().GenericSearchByJson(queryMode, queryData, null);

                if (jsonResult == null)
                {
                    return null;
                }

                return CompressionHelper.Zip(jsonResult);
            }
            catch (Exception exp)
            {
                BVLogger.LogException(string.Format("Error in OblavanServiceLibrary CommonService.GenericSearchByJson -> queryMode: {0} -> queryData: {1}", queryMode, queryData), exp);
                throw;
            }
        }

        /// <summary>
        /// Asks the controller for several JSON results at once. A null list returns null and an
        /// empty list returns an empty list.
        /// </summary>
        public List<byte[]> GenericSearchMultipleResultsByJson(string queryMode, string queryData)
        {
            try
            {
                IList<string> jsonResults = new GenericJsonDataController().GenericMultipleSearchByJson(queryMode, queryData, null);

                if (jsonResults == null)
                {
                    return null;
                }

                List<byte[]> compressedResults = new List<byte[]>();
                // Each JSON string is compressed on its own and added in order, so
                // compressedResults[i] always corresponds to jsonResults[i]. Three strings give
                // three separately zipped arrays rather than one combined archive.
                foreach (string jsonResult in jsonResults)
                {
                    compressedResults.Add(CompressionHelper.Zip(jsonResult));
                }
                return compressedResults;
            }
            catch (Exception exp)
            {
                BVLogger.LogException(string.Format("Error in OblavanServiceLibrary CommonService.GenericSearchMultipleResultsByJson -> queryMode: {0} -> queryData: {1}", queryMode, queryData), exp);
                throw;
            }
        }

        /// <summary>
        /// Uses the controller's ExecuteQueryByJson rather than a search call. Null handling and
        /// compression otherwise match GenericSearchByJson: a null result returns null and anything
        /// else is zipped.
        /// </summary>
        public byte[] ExecuteJsonQuery(string queryMode, string queryData)
        {
            try
            {
                string jsonResult = new GenericJsonDataController().ExecuteQueryByJson(queryMode, queryData, null);

                if (jsonResult == null)
                {
                    return null;
                }

                return CompressionHelper.Zip(jsonResult);
            }
            catch (Exception exp)
            {
                // The log entry carries both the query mode and the query data, so the failing
                // request can be identified from the log alone.
                BVLogger.LogException(string.Format("Error in OblavanServiceLibrary CommonService.ExecuteJsonQuery -> queryMode: {0} -> queryData: {1}", queryMode, queryData), exp);
                throw;
            }
        }
    }
}
