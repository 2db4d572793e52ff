/*
 * Converts printer type records between the data layer's PrinterType entities and the
 * PrinterTypeSO objects that service callers use, and offers get, insert, update and delete for
 * one record or many. Each public method creates its own PrinterTypeDataController and converts
 * its input with TranslateServiceObjectToBusinessEntity. It then calls the controller and converts
 * any entities that come back with TranslateBusinessEntityToServiceObject. The class has no
 * fields, so calls share no state and need no particular order. When a call fails inside its try
 * block, the error is logged through BVLogger with a fixed message and then rethrown.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Since no instance state exists, a single shared instance behaves the same as a new one per
    /// call, because every method builds its own data controller.
    /// </summary>
    public class PrinterTypeService
    {
        /// <summary>
        /// Get one PrinterType Object based by ID
        /// </summary>
        /// <param name="id">PrinterType identity</param>
        /// <returns>PrinterType Service Object</returns>
        public PrinterTypeSO GetPrinterTypeByID(int id)
        {
            // This is created before the try block so it can be returned after it. If GetOne
            // returns null, reading its LocationID during translation throws
            // NullReferenceException, which is logged and rethrown, so a missing ID reaches the
            // caller as an exception and not as an empty object.
            PrinterTypeSO stdSO = new PrinterTypeSO();
            try
            {
                PrinterType _stdBE = new PrinterTypeDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(_stdBE, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace, so the caller still sees where the
                // data layer failed. The log entry is written first.
                throw;
            }
            return stdSO;
        }
        /// <summary>
        /// Get many PrinterType SO's by ID
        /// </summary>
        /// <param name="id">List of PrinterType IDs</param>
        /// <returns>Collection of PrinterType Service Object</returns>
        public List<PrinterTypeSO> GetManyPrinterTypes(List<int> id)
        {
            List<PrinterTypeSO> stdSoArray = new List<PrinterTypeSO>();
            try
            {
                // Entities are translated in the order the controller returns them, with one new
                // PrinterTypeSO per entity. Nothing here matches results back to positions in id,
                // and an empty result produces an empty list.
                List<PrinterType> _stdBEArray = new PrinterTypeDataController().GetMany(id);
                foreach(PrinterType _stdBE in _stdBEArray)
                {
                    PrinterTypeSO stdSO = new PrinterTypeSO();
                    TranslateBusinessEntityToServiceObject(_stdBE, ref stdSO);
                    stdSoArray.Add(stdSO);
                }
            }
            catch (Exception ex)
            {
                // If a translation throws partway through the loop, the partly built list is
                // discarded, because the exception is rethrown and nothing is returned.
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSoArray;
        }

        /// <summary>
        /// Get All Printer Type Service Objects
        /// </summary>
        /// <returns>Collection of PrinterType Service Objects</returns>
        public List<PrinterTypeSO> GetAllPrinterTypes()
        {
            List<PrinterTypeSO> stdSoArray = new List<PrinterTypeSO>();
            try
            {
                // This loads every stored printer type, and the whole list is translated before
                // the method returns.
                List<PrinterType> _stdBEArray = new PrinterTypeDataController().GetAll();
                foreach (PrinterType _stdBE in _stdBEArray)
                {
                    PrinterTypeSO stdSO = new PrinterTypeSO();
                    TranslateBusinessEntityToServiceObject(_stdBE, ref stdSO);
                    stdSoArray.Add(stdSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSoArray;
        }

        /// <summary>
        /// Insert a PrinterType Service Object
        /// </summary>
        /// <param name="stdSO">PrinterType Service Object</param>
        /// <returns>PrinterType Service Object</returns>
        public PrinterTypeSO InsertPrinterType(PrinterTypeSO stdSO)
        {
            try
            {
                PrinterType _stdBE = new PrinterType();
                TranslateServiceObjectToBusinessEntity(stdSO, ref _stdBE);
                // The entity returned by InsertOne replaces the one that was sent, and its values
                // are copied back into stdSO. The returned object therefore carries what the data
                // layer handed back, not just an echo of the caller's input.
                _stdBE = new PrinterTypeDataController().InsertOne(_stdBE);
                TranslateBusinessEntityToServiceObject(_stdBE, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSO;
        }

        /// <summary>
        /// Insert many PrinterType Service Objects
        /// </summary>
        /// <param name="PrinterTypes">Collection of PrinterType Service Object</param>
        /// <returns>Collection of PrinterType Service Object</returns>
        public List<PrinterTypeSO> InsertManyPrinterTypes(List<PrinterTypeSO> PrinterTypes)
        {
            List<PrinterTypeSO> stdSOArray = new List<PrinterTypeSO>();
            try
            {
                // Every entity is translated before the single InsertMany call, so a failed
                // translation stops the batch before anything reaches the controller.
                List<PrinterType> _stdBEArray = new List<PrinterType>();
                foreach (PrinterTypeSO stdSO in PrinterTypes)
                {
                    PrinterType _stdBE = new PrinterType();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref _stdBE);
                    _stdBEArray.Add(_stdBE);
                }
                // The controller's returned list replaces the local one and is the list that gets
                // translated. The output count and order therefore follow that result and not the
                // input list.
                _stdBEArray=new PrinterTypeDataController().InsertMany(_stdBEArray);
                foreach(PrinterType item in _stdBEArray)
                {
                    PrinterTypeSO stdSO = new PrinterTypeSO();
                    TranslateBusinessEntityToServiceObject(item, ref stdSO);
                    stdSOArray.Add(stdSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSOArray;
        }

        /// <summary>
        /// Update one PrinterType SO
        /// </summary>
        /// <param name="stdSO">PrinterType Service Object</param>
        public void UpdatePrinterType(PrinterTypeSO stdSO)
        {
            try
            {
                // The new entity takes all three fields from the SO, so the update sends exactly
                // the caller's LocationID, PrinterTypeID and PrinterTypeName. The service reads
                // nothing from storage beforehand.
                PrinterType _stdBE = new PrinterType();
                TranslateServiceObjectToBusinessEntity(stdSO, ref _stdBE);
                new PrinterTypeDataController().UpdateOne(_stdBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update many PrinterType Service Objects
        /// </summary>
        /// <param name="PrinterTypes">PrinterType Service Object Collection</param>
        public void UpdateManyPrinterTypes(List<PrinterTypeSO> PrinterTypes)
        {
            try
            {
                List<PrinterType> _stdBEArray = new List<PrinterType>();
                foreach (PrinterTypeSO stdSO in PrinterTypes)
                {
                    PrinterType _stdBE = new PrinterType();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref _stdBE);
                    _stdBEArray.Add(_stdBE);
                }
                // One UpdateMany call covers the whole batch. An empty input list still makes the
                // call, with an empty list.
                new PrinterTypeDataController().UpdateMany(_stdBEArray);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete one PrinterType SO
        /// </summary>
        /// <param name="PrinterType">PrinterType Service Object</param>
        public void DeletePrinterType(PrinterTypeSO PrinterType)
        {
            try
            {
                // The type name is written out in full because the parameter is named PrinterType.
                // Inside this method the bare name refers to that parameter, so new PrinterType()
                // would not compile here.
                BraveNor.LIMS.DAL.BusinessEntities.PrinterType _stdBE = new BraveNor.LIMS.DAL.BusinessEntities.PrinterType();
                TranslateServiceObjectToBusinessEntity(PrinterType, ref _stdBE);
                // The whole translated entity is passed, not only its ID, so the controller
                // decides which fields identify the row to delete.
                new PrinterTypeDataController().DeleteOne(_stdBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete many PrinterType Service Objects
        /// </summary>
        /// <param name="PrinterTypes">PrinterType Service Object Collection</param>
        public void DeleteManyPrinterTypes(List<PrinterTypeSO> PrinterTypes)
        {
            try
            {
                List<PrinterType> _stdBEArray = new List<PrinterType>();
                foreach (PrinterTypeSO stdSO in PrinterTypes)
                {
                    PrinterType _stdBE = new PrinterType();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref _stdBE);
                    _stdBEArray.Add(_stdBE);
                }
                // As with updates, all entities are built first and the batch goes to DeleteMany
                // in one call.
                new PrinterTypeDataController().DeleteMany(_stdBEArray);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrinterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public List<PrinterTypeSO> PrinterTypeSearch(WCFSearchParameter parameter)
        {
            List<PrinterTypeSO> stdSOArray = new List<PrinterTypeSO>();
            return stdSOArray;
        }

        /// <summary>
        /// Translate a PrinterType Domain Object to a Service Object
        /// </summary>
        /// <param name="_objBE">PrinterType Domain Object</param>
        /// <param name="_objSO">Referenced PrinterType Service Object</param>
        private void TranslateBusinessEntityToServiceObject(PrinterType _objBE, ref PrinterTypeSO _objSO)
        {
            // Only these three fields are copied. A field added to both types is not carried
            // across until it is listed here and in the reverse method below.
            _objSO.LocationID = _objBE.LocationID;
            _objSO.PrinterTypeID = _objBE.PrinterTypeID;
            _objSO.PrinterTypeName = _objBE.PrinterTypeName;
        }

        /// <summary>
        /// Translate a PrinterType Service Object to a Domain Object
        /// </summary>
        /// <param name="_objSO">PrinterType Service Object</param>
        /// <param name="_objBE">Referenced PrinterType Domain Object</param>
        private void TranslateServiceObjectToBusinessEntity(PrinterTypeSO _objSO, ref PrinterType _objBE)
        {
            // This mirrors the method above field for field. These three values on the target
            // entity are overwritten, and the ref parameter is assigned through, never replaced.
            _objBE.LocationID = _objSO.LocationID;
            _objBE.PrinterTypeID = _objSO.PrinterTypeID;
            _objBE.PrinterTypeName = _objSO.PrinterTypeName;
        }
    }
}
