/*
 * Maps currency records between the data-layer Currency entity and the service-layer CurrencySO,
 * and offers get, insert, update, delete and search operations over CurrencyDataController. Each
 * public method creates its own controller and converts inbound service objects to entities with a
 * private translator. It then makes one controller call and converts any returned entities into
 * new service objects. The class keeps no state between calls, so the methods can be called in any
 * order. Every public method logs an exception through BVLogger and rethrows it, so callers still
 * see the exception the data layer raised.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, so a shared instance and a fresh one behave the same; each method
    /// builds the controller it needs.
    /// </summary>
    public class CurrencyService
    {
        /// <summary>
        /// Translate Currency Business Entity To ServiceObject.
        /// </summary>
        /// <param name="_objBE">BraveNor.LIMS.DAL.BusinessEntities.Currency _objBE</param>
        /// <param name="_objSO">ref BraveNor.LIMS.ServiceObjects.CurrencySO _objSO</param>


        private void TranslateCurrencyBusinessEntityToServiceObject(Currency _objBE, ref CurrencySO _objSO)
        {
            // Does nothing when either argument is null and leaves the target as it was. So if
            // GetOne returns null, GetCurrencyByCurrencyID hands back a default-constructed
            // CurrencySO instead of null.
            if ((_objBE != null) && (_objSO != null))
            {
                // RCount is copied with the record fields, so it travels with every translated
                // object in both directions.
                _objSO.RCount = _objBE.RCount;
                	
			
				// Copies all eleven record fields one to one. A field added to both Currency and
				// CurrencySO must be added here and in the reverse translator, or that direction
				// will not carry it.
				_objSO.CurrencyID  = _objBE.CurrencyID ;
				_objSO.CurrencyName  = _objBE.CurrencyName ;
				_objSO.CurrencySymbol  = _objBE.CurrencySymbol ;
				_objSO.ISOCode  = _objBE.ISOCode ;
				_objSO.Description  = _objBE.Description ;
				_objSO.Active  = _objBE.Active ;
				_objSO.Flags  = _objBE.Flags ;
				_objSO.LastUpdatedOn  = _objBE.LastUpdatedOn ;
				_objSO.LastUpdatedBy  = _objBE.LastUpdatedBy ;
				_objSO.CreatedOn  = _objBE.CreatedOn ;
				_objSO.CreatedBy  = _objBE.CreatedBy ;
				


            }
        }


        /// <summary>
        /// Translate Currency ServiceObject To Business Entity.
        /// </summary>
        /// <param name="_objSO"> BraveNor.LIMS.ServiceObjects.CurrencySO _objSO</param>
        /// <param name="_objBE"> ref BraveNor.LIMS.DAL.BusinessEntities.Currency _objBE</param>


        private void TranslateCurrencyServiceObjectToBusinessEntity(CurrencySO _objSO, ref Currency _objBE)
        {
            // Follows the same null rule as the forward translator: a null argument makes this a
            // no-op, so the entity sent to the controller keeps its default values.
            if ((_objBE != null) && (_objSO != null))
            {
                _objBE.RCount = _objSO.RCount;
                	
			
				// Mirrors the forward copy field for field, so a record passed through both
				// translators keeps the same values.
				_objBE.CurrencyID  = _objSO.CurrencyID ;
				_objBE.CurrencyName  = _objSO.CurrencyName ;
				_objBE.CurrencySymbol  = _objSO.CurrencySymbol ;
				_objBE.ISOCode  = _objSO.ISOCode ;
				_objBE.Description  = _objSO.Description ;
				_objBE.Active  = _objSO.Active ;
				_objBE.Flags  = _objSO.Flags ;
				_objBE.LastUpdatedOn  = _objSO.LastUpdatedOn ;
				_objBE.LastUpdatedBy  = _objSO.LastUpdatedBy ;
				_objBE.CreatedOn  = _objSO.CreatedOn ;
				_objBE.CreatedBy  = _objSO.CreatedBy ;
				

            }
        }

        /// <summary>
        /// Get the Currency  By CurrencyID.
        /// </summary>
        /// <param name="id">int ID</param>
        /// <returns>BraveNor.LIMS.ServiceObjects.CurrencySO object</returns>
        public CurrencySO GetCurrencyByCurrencyID(int id)
        {
            // Created before the try so there is a value to return after it. The translator fills
            // it in place through the ref parameter.
            CurrencySO objSO = new CurrencySO();
            try
            {
                CurrencyDataController objDC = new CurrencyDataController();
                Currency objBE;
                objBE = objDC.GetOne(id);
                TranslateCurrencyBusinessEntityToServiceObject(objBE, ref objSO);
                
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                // A bare throw rethrows the same exception with its stack trace intact after
                // logging, so the caller still receives the failure.
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Get the Many Currency.
        /// </summary>
        /// <param name="id">List<int> ID</param>
        /// <returns>List<BraveNor.LIMS.ServiceObjects.CurrencySO> object</returns>
        public List<CurrencySO> GetManyCurrency(List<int> id)
        {
            // When GetMany returns an empty list, the caller gets an empty list rather than null.
            List<CurrencySO> objSOList = new List<CurrencySO>();
            try
            {
                CurrencyDataController objDC = new CurrencyDataController();
                List<Currency> objBEList;
                objBEList = objDC.GetMany(id);
                // Results keep the order the controller returned them in, and each entity gets its
                // own new CurrencySO.
                foreach (Currency objBE in objBEList)
                {
                    CurrencySO objSO = new CurrencySO();
                    TranslateCurrencyBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
            return objSOList;
        }

        /// <summary>
        /// Get the All Currency.
        /// </summary>
        /// <returns>List<BraveNor.LIMS.ServiceObjects.CurrencySO> object</returns>
        public List<CurrencySO> GetAllCurrency()
        {
            List<CurrencySO> objSOList = new List<CurrencySO>();
            try
            {
                CurrencyDataController objDC = new CurrencyDataController();
                List<Currency> objBEList;
                // GetAll takes no filter, so the result covers whatever the controller returns for
                // the whole set.
                objBEList = objDC.GetAll();
                foreach (Currency objBE in objBEList)
                {
                    CurrencySO objSO = new CurrencySO();
                    TranslateCurrencyBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
            return objSOList;
        }

        /// <summary>
        /// Inserts an  Currency.
        /// </summary>
        /// <param name="Currency">BraveNor.LIMS.ServiceObjects.CurrencySO Currency</param>
        /// <returns>BraveNor.LIMS.ServiceObjects.CurrencySO object</returns>
        public CurrencySO InsertCurrency(CurrencySO Currency)
        {
            try
            {
                // A fresh entity is filled from every field of the caller's object, RCount
                // included, before it goes to the controller.
                Currency objBE = new Currency();
                TranslateCurrencyServiceObjectToBusinessEntity(Currency, ref objBE);
                CurrencyDataController objDC = new CurrencyDataController();
                // objBE is replaced by the entity InsertOne returns, and the copy-back below reads
                // only that returned entity.
                objBE = objDC.InsertOne(objBE);
                // Only CreatedBy, CreatedOn and CurrencyID are copied back onto the caller's own
                // object. All its other fields stay as sent, even if the insert changed them on
                // the entity.
                Currency.CreatedBy = objBE.CreatedBy;
                Currency.CreatedOn = objBE.CreatedOn;
                Currency.CurrencyID = objBE.CurrencyID;
			}
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
            // Returns the same instance that was passed in, now carrying the three copied-back
            // values, not a new object.
            return Currency;
        }


        /// <summary>
        /// Inserts Many  Currency.
        /// </summary>
        /// <param name="Currency">List<BraveNor.LIMS.ServiceObjects.CurrencySO> Currency </param>
        /// <returns> List<BraveNor.LIMS.ServiceObjects.CurrencySO> object </returns>
        public List<CurrencySO> InsertManyCurrency(List<CurrencySO> Currency)
        {
            List<CurrencySO> CurrencyListResult = new List<CurrencySO>();
            try
            {
                List<Currency> objBEList = new List<Currency>();
                // Every input is translated before the controller is called, so the whole batch
                // reaches InsertMany in a single call.
                foreach (CurrencySO objSO in Currency)
                {
                    Currency objBE = new Currency();
                    TranslateCurrencyServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                CurrencyDataController objDC = new CurrencyDataController();
                List<Currency> outputobjBEList;
                outputobjBEList = objDC.InsertMany(objBEList);
                // Unlike InsertCurrency, the results are new CurrencySO objects built from the
                // entities InsertMany returns. The caller's input objects are not updated, and
                // every returned field comes from the controller's output.
                foreach (Currency objBE in outputobjBEList)
                {
                    CurrencySO objSO = new CurrencySO();
                    TranslateCurrencyBusinessEntityToServiceObject(objBE, ref objSO);
                    CurrencyListResult.Add(objSO);
                }
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
            return CurrencyListResult;
        }

        /// <summary>
        /// Updates an  Currency.
        /// </summary>
        /// <param name="Currency">BraveNor.LIMS.ServiceObjects.CurrencySO Currency</param>
        public void UpdateCurrency(CurrencySO Currency)
        {
            try
            {
                Currency objBE = new Currency();
                // UpdateOne receives an entity with every field from the caller's object,
                // including CreatedOn and CreatedBy. Nothing is returned, and the caller's object
                // is left unchanged.
                TranslateCurrencyServiceObjectToBusinessEntity(Currency, ref objBE);
                CurrencyDataController objDC = new CurrencyDataController();
                objDC.UpdateOne(objBE);
			}
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
        }

        /// <summary>
        /// Updates Many  Currency.
        /// </summary>
        /// <param name="Currency">List<BraveNor.LIMS.ServiceObjects.CurrencySO> Currency </param>
        public void UpdateManyCurrency(List<CurrencySO> Currency)
        {
            try
            {
                List<Currency> objBEList = new List<Currency>();
                // All items are translated first and sent in one UpdateMany call. An exception
                // while building the list means UpdateMany is never reached.
                foreach (CurrencySO objSO in Currency)
                {
                    Currency objBE = new Currency();
                    TranslateCurrencyServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                CurrencyDataController objDC = new CurrencyDataController();
                objDC.UpdateMany(objBEList);
			}
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
        }

        /// <summary>
        /// Deletes an Currency.
        /// </summary>
        /// <param name="Currency">BraveNor.LIMS.ServiceObjects.CurrencySO Currency</param>
        public void DeleteCurrency(CurrencySO Currency)
        {
            try
            {
                Currency objBE = new Currency();
                // The whole record is translated, not only CurrencyID, and DeleteOne receives all
                // of it.
                TranslateCurrencyServiceObjectToBusinessEntity(Currency, ref objBE);
                CurrencyDataController objDC = new CurrencyDataController();
                objDC.DeleteOne(objBE);
			}
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
        }

        /// <summary>
        /// Deletes Many  Currency.
        /// </summary>
        /// <param name="Currency">List<BraveNor.LIMS.ServiceObjects.CurrencySO> Currency </param>
        public void DeleteManyCurrency(List<CurrencySO> Currency)
        {
            try
            {
                List<Currency> objBEList = new List<Currency>();
                // Builds the full batch before one DeleteMany call, so nothing is deleted if
                // building the list fails.
                foreach (CurrencySO objSO in Currency)
                {
                    Currency objBE = new Currency();
                    TranslateCurrencyServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                CurrencyDataController objDC = new CurrencyDataController();
                objDC.DeleteMany(objBEList);
			}
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
        }
		
		 /// <summary>
        /// Search Currency.
        /// </summary>
        /// <param name="parameter">BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter </param>
        public List<CurrencySO> CurrencySearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is built and returned inside the try, so the method either returns the
                // fully translated list or rethrows; no partial list reaches the caller.
                List<CurrencySO> outList = new List<CurrencySO>();
                CurrencyDataController objDC = new CurrencyDataController();
                // The search parameter goes to the controller as received; this method adds no
                // filtering of its own.
                List<Currency> result = objDC.Search(parameter);
                
                
                foreach (Currency objBE in result)
                {
                    CurrencySO objSO = new CurrencySO();
                    TranslateCurrencyBusinessEntityToServiceObject(objBE, ref objSO);
                    outList.Add(objSO);
                }

                return outList;
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
        }
    }




}
