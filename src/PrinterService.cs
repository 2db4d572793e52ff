/*
 * Provides printer lookup, filtering, insert, update, delete, search and user-to-printer mapping
 * by passing each call to a new PrinterDataController. Two private translators copy every mapped
 * field between Printer entities and PrinterSO service objects in each direction. The location and
 * type lookup loads all printers and filters them in memory rather than in the controller. No
 * state is shared between calls. Every public method logs failures through BVLogger and rethrows
 * the same exception.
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
    public class PrinterService
    {
        #region Public Method(s)

        /// <summary>
        /// TranslateBusinessEntityToServiceObject has no null check. If GetOne returns null, this
        /// throws NullReferenceException, which is logged and rethrown rather than returning an
        /// empty object.
        /// </summary>
        public PrinterSO GetPrinterByID(int id)
        {
            PrinterSO printerSO = new PrinterSO();
            try
            {
                PrinterDataController controller = new PrinterDataController();
                var printerBE = controller.GetOne(id);
                TranslateBusinessEntityToServiceObject(printerBE, ref printerSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return printerSO;
        }

        /// <summary>
        /// Returns one PrinterSO per entity from the controller, in the controller's order. A null
        /// element throws during translation and the whole call fails.
        /// </summary>
        public List<PrinterSO> GetManyPrinters(List<int> id)
        {
            List<PrinterSO> printerSOList = new List<PrinterSO>();
            try
            {
                PrinterDataController controller = new PrinterDataController();
                var printerBEList = controller.GetMany(id);
                foreach (var printerBE in printerBEList)
                {
                    PrinterSO printerSO = new PrinterSO();
                    TranslateBusinessEntityToServiceObject(printerBE, ref printerSO);
                    printerSOList.Add(printerSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return printerSOList;
        }

        /// <summary>
        /// Returns inactive printers as well. Only GetPrinterByManyLocationIDsAndManyTypeIDs
        /// filters on Active.
        /// </summary>
        public List<PrinterSO> GetAllPrinters()
        {
            List<PrinterSO> printerSOList = new List<PrinterSO>();
            try
            {
                PrinterDataController controller = new PrinterDataController();
                var printerBEList = controller.GetAll();
                foreach (var printerBE in printerBEList)
                {
                    PrinterSO printerSO = new PrinterSO();
                    TranslateBusinessEntityToServiceObject(printerBE, ref printerSO);
                    printerSOList.Add(printerSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return printerSOList;
        }

        /// <summary>
        /// Loads every printer, keeps the active ones, then applies each filter only when its list
        /// has items. For example, locationIDs [3] with printerTypeIDs null yields all active
        /// printers at location 3 of any type. Adding printerTypeIDs [1, 2] narrows the result to
        /// active printers at location 3 whose type is 1 or 2.
        /// </summary>
        public List<PrinterSO> GetPrinterByManyLocationIDsAndManyTypeIDs(IList<Int32> locationIDs, IList<Int32> printerTypeIDs)
        {
            List<PrinterSO> printerSOList = new List<PrinterSO>();
            try
            {
                PrinterDataController controller = new PrinterDataController();
                var printerBE = controller.GetAll().Where(x => x.Active == true);
                // ?.Count > 0 is false both for a null list and for an empty one, because a null
                // count compares as false. Either case leaves the sequence unfiltered on that
                // dimension.
                if (locationIDs?.Count > 0)
                {
                    // ToList materializes the filtered printers, so the type filter and the loop
                    // below run over this list without re-running the active and location filters.
                    printerBE = printerBE.Where(x => locationIDs.Contains(x.LocationID)).ToList();
                }
                if (printerTypeIDs?.Count > 0)
                {
                    printerBE = printerBE.Where(x => printerTypeIDs.Contains(x.PrinterTypeID)).ToList();
                }

                foreach (var printer in printerBE)
                {
                    PrinterSO printerSO = new PrinterSO();
                    TranslateBusinessEntityToServiceObject(printer, ref printerSO);
                    printerSOList.Add(printerSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return printerSOList;
        }

        /// <summary>
        /// Unlike the prep log insert, the whole entity returned by InsertOne is translated back
        /// onto the caller's object. Every mapped field then reflects the controller's result, not
        /// only the id and creation fields. A null result throws NullReferenceException.
        /// </summary>
        public PrinterSO InsertPrinter(PrinterSO stdSO)
        {
            try
            {
                Printer stdBE = new Printer();
                TranslateServiceObjectToBusinessEntity(stdSO, ref stdBE);
                PrinterDataController dataController = new PrinterDataController();
                stdBE = dataController.InsertOne(stdBE);
                TranslateBusinessEntityToServiceObject(stdBE, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSO;
        }

        /// <summary>
        /// All entities are translated before the single InsertMany call. The returned list holds
        /// new PrinterSO objects built from the controller's result, so the input objects are left
        /// unchanged.
        /// </summary>
        public List<PrinterSO> InsertManyPrinters(List<PrinterSO> Printers)
        {
            List<PrinterSO> printersSOList = new List<PrinterSO>();
            try
            {
                List<Printer> printersBEList = new List<Printer>();
                foreach (PrinterSO item in Printers)
                {
                    Printer stdBE = new Printer();
                    TranslateServiceObjectToBusinessEntity(item, ref stdBE);
                    printersBEList.Add(stdBE);
                }
                PrinterDataController dataController = new PrinterDataController();
                List<Printer> dataList = dataController.InsertMany(printersBEList);
                foreach (Printer item in dataList)
                {
                    PrinterSO printer = new PrinterSO();
                    TranslateBusinessEntityToServiceObject(item, ref printer);
                    printersSOList.Add(printer);

                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return printersSOList;
        }

        /// <summary>
        /// Every mapped field, including RCount, Active and the audit fields, is copied from the
        /// caller's object into the entity passed to UpdateOne.
        /// </summary>
        public void UpdatePrinter(PrinterSO stdSO)
        {
            try
            {
                Printer stdBE = new Printer();
                TranslateServiceObjectToBusinessEntity(stdSO, ref stdBE);
                PrinterDataController dataController = new PrinterDataController();
                dataController.UpdateOne(stdBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The full list is translated before UpdateMany is called, so a null item throws during
        /// translation and the controller is never reached.
        /// </summary>
        public void UpdateManyPrinters(List<PrinterSO> Printers)
        {
            try
            {
                List<Printer> printersBEList = new List<Printer>();
                foreach (var item in Printers)
                {
                    Printer stdBE = new Printer();
                    TranslateServiceObjectToBusinessEntity(item, ref stdBE);
                    printersBEList.Add(stdBE);
                }
                PrinterDataController dataController = new PrinterDataController();
                dataController.UpdateMany(printersBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null argument skips translation and passes a default-constructed Printer entity to
        /// DeleteOne instead of throwing here.
        /// </summary>
        public void DeletePrinter(PrinterSO Printer)
        {
            try
            {
                DAL.BusinessEntities.Printer stdBE = new DAL.BusinessEntities.Printer();
                if (Printer != null)
                    TranslateServiceObjectToBusinessEntity(Printer, ref stdBE);
                PrinterDataController dataController = new PrinterDataController();
                dataController.DeleteOne(stdBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// There is no per-item null guard here, unlike DeletePrinter. A null item throws during
        /// translation before DeleteMany runs.
        /// </summary>
        public void DeleteManyPrinters(List<PrinterSO> Printers)
        {
            try
            {
                List<Printer> printersBEList = new List<Printer>();
                foreach (var item in Printers)
                {
                    Printer stdBE = new Printer();
                    TranslateServiceObjectToBusinessEntity(item, ref stdBE);
                    printersBEList.Add(stdBE);
                }
                PrinterDataController dataController = new PrinterDataController();
                dataController.DeleteMany(printersBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed unchanged to the controller, and each result becomes a
        /// new PrinterSO in the controller's order. The list is returned from inside the try block.
        /// </summary>
        public List<PrinterSO> PrinterSearch(WCFSearchParameter parameter)
        {
            try
            {
                var printerSOList = new List<PrinterSO>();
                var printerBEList = new PrinterDataController().Search(parameter);
                foreach (var printer in printerBEList)
                {
                    var PrinterSO = new PrinterSO();
                    TranslateBusinessEntityToServiceObject(printer, ref PrinterSO);
                    printerSOList.Add(PrinterSO);
                }
                return printerSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the user name and printer id straight to the controller. Neither value is checked
        /// at this level.
        /// </summary>
        public void MapUserToPrinter(string userName, int printerID)
        {
            try
            {
                new PrinterDataController().MapUserToPrinter(userName, printerID);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes straight through to the controller's RemoveUserToPrinter with the same two
        /// values, and does no checks of its own.
        /// </summary>
        public void RemoveUserToPrinter(string userName, int printerID)
        {
            try
            {
                new PrinterDataController().RemoveUserToPrinter(userName, printerID);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion Public Method(s)

        #region Private Method(s)

        /// <summary>
        /// TranslateBusinessEntityToServiceObject
        /// </summary>
        /// <param name="_objBE">DAL.BusinessEntities.Printer</param>
        /// <param name="_objSO">ref PrinterSO</param>
        private void TranslateBusinessEntityToServiceObject(DAL.BusinessEntities.Printer _objBE, ref PrinterSO _objSO)
        {
            // There is no null guard, so a null entity throws NullReferenceException on the first
            // assignment. The copy mirrors TranslateServiceObjectToBusinessEntity field for field,
            // and a property added to Printer or PrinterSO must be added to both translators.
            _objSO.RCount = _objBE.RCount;
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.Description = _objBE.Description;
            _objSO.IPAddress = _objBE.IPAddress;
            _objSO.PrinterID = _objBE.PrinterID;
            _objSO.PrinterName = _objBE.PrinterName;
            _objSO.PrinterTypeID = _objBE.PrinterTypeID;
            _objSO.ReportTemplateID = _objBE.ReportTemplateID;
            _objSO.PortNo = _objBE.PortNo;
            _objSO.DivisionID = _objBE.DivisionID;
            _objSO.Flags = _objBE.Flags;
        }

        /// <summary>
        /// TranslateServiceObjectToBusinessEntity
        /// </summary>
        /// <param name="_objSO">ref PrinterSO</param>
        /// <param name="_objBE">DAL.BusinessEntities.Printer	</param>
        private void TranslateServiceObjectToBusinessEntity(PrinterSO _objSO, ref DAL.BusinessEntities.Printer _objBE)
        {
            // Copies the same fields as the translator above in the opposite direction. A null
            // service object throws NullReferenceException here, and the calling public method
            // logs and rethrows it.
            _objBE.RCount = _objSO.RCount;
            _objBE.Active = _objSO.Active;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.Description = _objSO.Description;
            _objBE.IPAddress = _objSO.IPAddress;
            _objBE.PrinterID = _objSO.PrinterID;
            _objBE.PrinterName = _objSO.PrinterName;
            _objBE.PrinterTypeID = _objSO.PrinterTypeID;
            _objBE.ReportTemplateID = _objSO.ReportTemplateID;
            _objBE.PortNo = _objSO.PortNo;
            _objBE.DivisionID = _objSO.DivisionID;
            _objBE.Flags = _objSO.Flags;
        }
        #endregion Private Method(s)
    }
}
