/*
 * Converts user-to-printer records between the data layer's UserToPrinter entities and the
 * UserToPrinterSO objects used by service callers. It offers get, insert, update and delete for
 * one record or many, plus a search. Each public method creates its own
 * UserToPrinterDataController, translates its input with TranslateServiceObjectToBusinessEntity,
 * calls the controller and translates the returned entities with
 * TranslateBusinessEntityToServiceObject. The class has no fields, so calls share no state and
 * need no order. When a call fails inside its try block, the error is logged through BVLogger and
 * rethrown. The two translators each copy the same nine fields, including the Active flag and the
 * created and last-updated values.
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
    /// Holds no state, so one instance can serve any number of calls in any order.
    /// </summary>
    public class UserToPrinterService
    {
        /// <summary>
        /// Get one UserToPrinter Object based by ID
        /// </summary>
        /// <param name="id">UserToPrinter identity</param>
        /// <returns>UserToPrinter Service Object</returns>
        public UserToPrinterSO GetUserToPrinterByID(int id)
        {
            // This is created outside the try block so it can be returned afterwards. If GetOne
            // returns null, the first field read in the translation throws NullReferenceException,
            // which is logged and rethrown, so an unknown ID comes back as an exception.
            UserToPrinterSO stdSO = new UserToPrinterSO();
            try
            {
                UserToPrinter _stdBE = new UserToPrinterDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(_stdBE, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserToPrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its stack trace intact, after the
                // log entry has been written.
                throw;
            }
            return stdSO;
        }
        /// <summary>
        /// Get many UserToPrinter SO's by ID
        /// </summary>
        /// <param name="id">List of UserToPrinter IDs</param>
        /// <returns>Collection of UserToPrinter Service Object</returns>
        public List<UserToPrinterSO> GetManyUserToPrinters(List<int> id)
        {
            List<UserToPrinterSO> stdSoArray = new List<UserToPrinterSO>();
            try
            {
                // Results come back in the controller's order and are translated one by one into
                // new service objects. An empty result produces an empty list.
                List<UserToPrinter> _stdBEArray = new UserToPrinterDataController().GetMany(id);
                foreach(UserToPrinter _stdBE in _stdBEArray)
                {
                    UserToPrinterSO stdSO = new UserToPrinterSO();
                    TranslateBusinessEntityToServiceObject(_stdBE, ref stdSO);
                    stdSoArray.Add(stdSO);
                }
            }
            catch (Exception ex)
            {
                // Any failure during the loop discards the partial list, because the exception
                // propagates instead of a value being returned.
                BVLogger.LogException("Error in OblavanServiceLibrary UserToPrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSoArray;
        }

        /// <summary>
        /// Get All User To Printer Service Objects
        /// </summary>
        /// <returns>Collection of UserToPrinter Service Objects</returns>
        public List<UserToPrinterSO> GetAllUserToPrinters()
        {
            List<UserToPrinterSO> stdSoArray = new List<UserToPrinterSO>();
            try
            {
                // This loads every stored user-to-printer record, and the full list is translated
                // before the method returns.
                List<UserToPrinter> _stdBEArray = new UserToPrinterDataController().GetAll();
                foreach (UserToPrinter _stdBE in _stdBEArray)
                {
                    UserToPrinterSO stdSO = new UserToPrinterSO();
                    TranslateBusinessEntityToServiceObject(_stdBE, ref stdSO);
                    stdSoArray.Add(stdSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserToPrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSoArray;
        }

        /// <summary>
        /// Insert a UserToPrinter Service Object
        /// </summary>
        /// <param name="stdSO">UserToPrinter Service Object</param>
        /// <returns>UserToPrinter Service Object</returns>
        public UserToPrinterSO InsertUserToPrinter(UserToPrinterSO stdSO)
        {
            try
            {
                UserToPrinter _stdBE = new UserToPrinter();
                TranslateServiceObjectToBusinessEntity(stdSO, ref _stdBE);
                // The entity returned by InsertOne replaces the one sent, and all nine of its
                // fields are copied back into stdSO. The caller therefore receives what the data
                // layer returned, not only its own input.
                _stdBE = new UserToPrinterDataController().InsertOne(_stdBE);
                TranslateBusinessEntityToServiceObject(_stdBE, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserToPrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSO;
        }

        /// <summary>
        /// Insert many UserToPrinter Service Objects
        /// </summary>
        /// <param name="UserToPrinters">Collection of UserToPrinter Service Object</param>
        /// <returns>Collection of UserToPrinter Service Object</returns>
        public List<UserToPrinterSO> InsertManyUserToPrinters(List<UserToPrinterSO> UserToPrinters)
        {
            List<UserToPrinterSO> stdSOArray = new List<UserToPrinterSO>();
            try
            {
                // All entities are built before the single InsertMany call, so a failed
                // translation stops the batch before the controller is reached.
                List<UserToPrinter> _stdBEArray = new List<UserToPrinter>();
                foreach (UserToPrinterSO stdSO in UserToPrinters)
                {
                    UserToPrinter _stdBE = new UserToPrinter();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref _stdBE);
                    _stdBEArray.Add(_stdBE);
                }
                // The returned list replaces the local one and is the list that gets translated.
                // The output size and order therefore follow the controller's result and not the
                // input.
                _stdBEArray=new UserToPrinterDataController().InsertMany(_stdBEArray);
                foreach(UserToPrinter item in _stdBEArray)
                {
                    UserToPrinterSO stdSO = new UserToPrinterSO();
                    TranslateBusinessEntityToServiceObject(item, ref stdSO);
                    stdSOArray.Add(stdSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserToPrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSOArray;
        }

        /// <summary>
        /// Update one UserToPrinter SO
        /// </summary>
        /// <param name="stdSO">UserToPrinter Service Object</param>
        public void UpdateUserToPrinter(UserToPrinterSO stdSO)
        {
            try
            {
                // All nine fields are taken from the SO, including Active, CreatedBy, CreatedOn,
                // LastUpdatedBy and LastUpdatedOn. The service sets none of them itself, so a
                // caller that leaves them at their defaults sends those defaults to UpdateOne.
                UserToPrinter _stdBE = new UserToPrinter();
                TranslateServiceObjectToBusinessEntity(stdSO, ref _stdBE);
                new UserToPrinterDataController().UpdateOne(_stdBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserToPrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update many UserToPrinter Service Objects
        /// </summary>
        /// <param name="UserToPrinters">UserToPrinter Service Object Collection</param>
        public void UpdateManyUserToPrinters(List<UserToPrinterSO> UserToPrinters)
        {
            try
            {
                List<UserToPrinter> _stdBEArray = new List<UserToPrinter>();
                foreach (UserToPrinterSO stdSO in UserToPrinters)
                {
                    UserToPrinter _stdBE = new UserToPrinter();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref _stdBE);
                    _stdBEArray.Add(_stdBE);
                }
                // The whole batch goes to the controller in one UpdateMany call. An empty input
                // still makes the call, with an empty list.
                new UserToPrinterDataController().UpdateMany(_stdBEArray);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserToPrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete one UserToPrinter SO
        /// </summary>
        /// <param name="stdSO">UserToPrinter Service Object</param>
        public void DeleteUserToPrinter(UserToPrinterSO stdSO)
        {
            try
            {
                UserToPrinter _stdBE = new UserToPrinter();
                TranslateServiceObjectToBusinessEntity(stdSO, ref _stdBE);
                // The full translated entity is passed, not just UserToPrinterID, so the
                // controller decides which fields identify the row to delete.
                new UserToPrinterDataController().DeleteOne(_stdBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserToPrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete many UserToPrinter Service Objects
        /// </summary>
        /// <param name="UserToPrinters">UserToPrinter Service Object Collection</param>
        public void DeleteManyUserToPrinters(List<UserToPrinterSO> UserToPrinters)
        {
            try
            {
                List<UserToPrinter> _stdBEArray = new List<UserToPrinter>();
                foreach (UserToPrinterSO stdSO in UserToPrinters)
                {
                    UserToPrinter _stdBE = new UserToPrinter();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref _stdBE);
                    _stdBEArray.Add(_stdBE);
                }
                // As with updates, every entity is translated first and then the batch goes to
                // DeleteMany in one call.
                new UserToPrinterDataController().DeleteMany(_stdBEArray);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserToPrinterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed unchanged to the controller's Search, and each matching
        /// entity is translated in the order returned. How the parameter filters rows is decided by
        /// the controller, and no matches produce an empty list.
        /// </summary>
        public List<UserToPrinterSO> UserToPrinterSearch(WCFSearchParameter parameter)
        {
            List<UserToPrinterSO> stdSOArray = new List<UserToPrinterSO>();
            try
            {
                List<UserToPrinter> _stdBEArray = new UserToPrinterDataController().Search(parameter);
                foreach(UserToPrinter _stdBE in _stdBEArray)
                {
                    UserToPrinterSO stdSO = new UserToPrinterSO();
                    TranslateBusinessEntityToServiceObject(_stdBE, ref stdSO);
                    stdSOArray.Add(stdSO);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers in this class, this log message names the method, so
                // search failures can be told apart in the log.
                BVLogger.LogException("Error in OblavanServiceLibrary UserToPrinterService Class -> UserToPrinterSearch() method. BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSOArray;
        }

        /// <summary>
        /// Translate a UserToPrinter Domain Object to a Service Object
        /// </summary>
        /// <param name="_objBE">UserToPrinter Domain Object</param>
        /// <param name="_objSO">Referenced UserToPrinter Service Object</param>
        private void TranslateBusinessEntityToServiceObject(UserToPrinter _objBE, ref UserToPrinterSO _objSO)
        {
                        // Copies nine fields, including the Active flag and the created and
                        // last-updated values, so callers see them as the data layer returned
                        // them. Any field not listed here does not reach the service object.
                        _objSO.LocationID=_objBE.LocationID;
            _objSO.UserToPrinterID=_objBE.UserToPrinterID;
            _objSO.UserName=_objBE.UserName;
            _objSO.Active=_objBE.Active;
            _objSO.CreatedBy=_objBE.CreatedBy;
            _objSO.CreatedOn=_objBE.CreatedOn;
            _objSO.LastUpdatedBy=_objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn=_objBE.LastUpdatedOn;
            _objSO.PrinterID=_objBE.PrinterID;
        }

        /// <summary>
        /// Translate a UserToPrinter Service Object to a Domain Object
        /// </summary>
        /// <param name="_objSO">UserToPrinter Service Object</param>
        /// <param name="_objBE">Referenced UserToPrinter Domain Object</param>
        private void TranslateServiceObjectToBusinessEntity(UserToPrinterSO _objSO, ref UserToPrinter _objBE)
        {
                        // This reverses the method above field for field. Active and the created
                        // and last-updated values come straight from the SO, so whatever the
                        // caller supplies, defaults included, reaches the data layer on insert,
                        // update and delete.
                        _objBE.LocationID=_objSO.LocationID;
            _objBE.UserToPrinterID=_objSO.UserToPrinterID;
            _objBE.UserName=_objSO.UserName;
            _objBE.Active=_objSO.Active;
            _objBE.CreatedBy=_objSO.CreatedBy;
            _objBE.CreatedOn=_objSO.CreatedOn;
            _objBE.LastUpdatedBy=_objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn=_objSO.LastUpdatedOn;
            _objBE.PrinterID=_objSO.PrinterID;
        }
    }
}
