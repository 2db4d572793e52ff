using System;
using System.Collections.Generic;
using System.Linq;
namespace BraveNor.LIMS.ServicesLibrary
{
    #region using declarations
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.BusinessLogic;
    using BraveNor.LIMS.ServiceObjects;
    using BraveNor.Utilities;
    #endregion

    /// <summary>
    /// Service facade over BuyerDataController that exposes Buyer records to remote clients as
    /// BuyerSO transfer objects. Every public method builds a fresh data controller per call, logs
    /// any exception through BVLogger and rethrows it with a bare throw, so callers see the
    /// original exception and stack trace after the log entry is written.
    /// </summary>
    public class BuyerService
    {
        #region Select methods
        /// <summary>
        /// Te funcion recupera un resgiter de la tabla Buyer escrita para ningun conflicto con WCF cagando el Business Entity -> mapiando al Service Object -> retornando sival objeto al consumidor de la funcion  
        /// </summary>
        /// <param name="id">a feee funcion recive una id la quera buscar en la tabla en este caso es el primery Key de la tabla </param>
        /// <returns> a funcion retorna nun Service Object , retorna un solo registro de la tabla</returns>
        public BuyerSO GetBuyerByID(int id)
        {
            // The SO is created before the try, so if GetOne throws, nothing is returned and the
            // caller gets the rethrown exception rather than an empty BuyerSO.
            BuyerSO _objSO = new BuyerSO();
            try
            {
                // The translator reads _objBE members without a null check, so if GetOne yields
                // null for an unknown id, this method throws and logs instead of returning an
                // empty object.
                Buyer _objBE = (new BuyerDataController().GetOne(id));
                //mappoing
                TranslateBuyerBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // Logging happens before the rethrow; removing the throw would hand callers a
                // half-filled or empty result with no sign of failure.
                BVLogger.LogException("Error in OblavanServiceLibrary BuyerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Te funcion recupera UN RANGO DE RESGISTERS   de la tabla Buyer escrita para ningun conflicto con WCF cagando el Business Entity -> mapiando al Service Object -> retornando sival objeto al consumidor de la funcion  
        /// </summary>
        /// <param name="id">a feee funcion recive una id la quera buscar en la tabla en este caso es el primery Key de la tabla </param>
        /// <returns> a funcion retorna nun Service Object , retorna *MULTIPLES REGISTROS* de la tabla</returns>
        public List<BuyerSO> GetManyBuyer(List<int> id)
        {
            // An empty id list or an empty result from GetMany returns an empty list, not null.
            List<BuyerSO> _objSOList = new List<BuyerSO>();
            try
            {
                // Output order and count follow whatever GetMany returns; duplicate or unknown ids
                // are not filtered here.
                List<Buyer> _objBEList = (new BuyerDataController().GetMany(id));
                //mappoing
                foreach (Buyer _item in _objBEList)
                {
                    // A new BuyerSO per row is required because the translator overwrites fields
                    // in place; reusing one instance would leave every list entry pointing at the
                    // last row.
                    BuyerSO _objSO = new BuyerSO();
                    TranslateBuyerBusinessEntityToServiceObject(_item, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BuyerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// a funcion retorna TODOS LOS REGISTROS DE LA TABLA
        /// </summary>
        /// <returns></returns>
        public List<BuyerSO> GetAllBuyer()
        {
            // Loads the whole table into memory and maps it row by row, so the cost grows with
            // table size.
            List<BuyerSO> _objSOList = new List<BuyerSO>();
            try
            {
                List<Buyer> _objBEList = (new BuyerDataController().GetAll());
                //mappoing
                foreach (Buyer _item in _objBEList)
                {
                    BuyerSO _objSO = new BuyerSO();
                    TranslateBuyerBusinessEntityToServiceObject(_item, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BuyerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }
        #endregion

        #region  Insert Methods
        /// <summary>
        /// recive un parame .. del ussy servie y lo mappea a un Business ENTy ... cagando el dataAccess la funcion inserta un Resgiter en la tabla ... y esto recupera los datos insertados y los puene en el ussy service pasado en la instrucction ..retorna este Ussy Service
        /// </summary>
        /// <param name="Buyer">UP</param>
        /// <returns> esta funcion retornara un sirvie objet entero cubierto conn todo los campoos de la tabla Buyer </returns>
        public BuyerSO InsertBuyer(BuyerSO Buyer)
        {
            try
            {
                //map into BusinessENtiti
                Buyer _objBE = new Buyer();
                // Every field, BuyerID and the audit columns included, is copied from the caller
                // into the entity handed to InsertOne.
                TranslateBuyerServiceObjectToBusinessEntity(Buyer, ref _objBE);
                //cll data acces layer
                Buyer _objBENew = (new BuyerDataController().InsertOne(_objBE));
                //map into Buyer Service Object and Return it to the WCF for returm to the consumer appp
                Buyer.CreatedBy = _objBENew.CreatedBy;
                // Only CreatedBy, CreatedOn and BuyerID are copied back from the inserted entity;
                // other columns keep the values the caller sent, so any other value set by the
                // data layer on insert is not reflected in the result.
                Buyer.CreatedOn = _objBENew.CreatedOn;
                // After this assignment the caller's own object carries the new key, because the
                // same instance is returned rather than a copy.
                Buyer.BuyerID = _objBENew.BuyerID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BuyerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the same instance that was passed in, now holding the values set above.
            return Buyer;
        }
        /// <summary>
        /// a funcion inserta Multiples Resgister en la Base D eDatos Usando la especiflicacion de teh DataMethod generica
        /// Working with Funcion List<> and Chenking every item fot the List return for avoid the conflecto between WCF and isp of the own type .. translanting manually for each type of creation class 
        /// </summary>
        /// <param name="Buyer"></param>
        /// <returns></returns>
        public List<BuyerSO> InsertManyBuyer(List<BuyerSO> Buyer)
        {
            // Unlike InsertBuyer, the result is rebuilt from the entities InsertMany returns, so
            // every mapped column reflects the data layer's result rather than the caller's input.
            List<BuyerSO> _objSOList = new List<BuyerSO>();
            try
            {
                //declarar as BUsines ENTity list to pass to DAC
                List<Buyer> _objBEList = new List<Buyer>();
                //boocle agin the Serivce Ojbect
                foreach (var item in Buyer)
                {
                    //create a new object BE ... calling the Translator usings its as referende the new objecto declate in this fucenction
                    Buyer _objBE = new Buyer();
                    // A null element in the input list makes the translator throw, which aborts
                    // the whole batch before InsertMany is called.
                    TranslateBuyerServiceObjectToBusinessEntity(item, ref _objBE);
                    // All entities are mapped before any database call, so a mapping failure
                    // inserts nothing.
                    _objBEList.Add(_objBE);
                }
                //after finish the o peration o mapping the list start the booclea again called the components data acces buyer controller
                foreach (Buyer _item in (new BuyerDataController().InsertMany(_objBEList)))
                {
                    //stock the betwinn DO and WCF in the se objec as return
                    BuyerSO _objSO = new BuyerSO();
                    // Fresh SO per returned row for the same reason as in GetManyBuyer.
                    TranslateBuyerBusinessEntityToServiceObject(_item, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BuyerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }
        #endregion

        #region Update Methods


        /// <summary>
        /// Converts the Buyer (from SO to BE) and updates it in one go
        /// </summary>
        /// <param name="Buyer">receive the ussy service </param>
        public void UpdateBuyer(BuyerSO Buyer)
        {
            // Nothing is returned; the caller keeps its own BuyerSO, and LastUpdatedOn and
            // LastUpdatedBy are not refreshed from the data layer.
            try
            {
                //instanciate the business enti to be fund with the translator method in order to pass the values of 1 object to the other
                Buyer _objBE = new Buyer();
                // All fields, including CreatedOn and CreatedBy, are passed through, so what
                // UpdateOne does with them decides whether the audit columns can be overwritten.
                TranslateBuyerServiceObjectToBusinessEntity(Buyer, ref _objBE);
                //call the dat come the parameter for update in the DB  with sp sent the variables the upto date the biz enty for ther tem evagara que la tabla exita y la id del registro pada para realizar la ejecuion del ubapdte query
                new BuyerDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BuyerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Converts the Buyers (from SO to BE) and updates them in many go
        /// </summary>
        /// <param name="Buyer">recibe de la WCF y es de tipo list</param>
        public void UpdateManyBuyer(List<BuyerSO> Buyer)
        {
            // The whole list is mapped first and sent in one UpdateMany call; a null element
            // aborts before any update is issued.
            try
            {
                //declarar Bizz Enti list to pass it to DAL ... evaluation of the List Object for update
                List<Buyer> _objBEList = new List<Buyer>();
                //Loop Look at every position of the list
                foreach (var item in Buyer)
                {
                    Buyer _objBE = new Buyer();
                    //put the translation method to exucte the method in the loop
                    TranslateBuyerServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                //call the method for alk the exection in the entire loop to be save in the list calling the controler in charge ot create the Query where will be isert in the DB
                new BuyerDataController().UpdateMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BuyerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        #region Remove methods
        /// <summary>
        /// 1. Convert Buyer (from SO to BE)
        /// 2. Delete Buyer
        /// </summary>
        /// <param name="Buyer"></param>
        public void DeleteBuyer(BuyerSO Buyer)
        {
            try
            {
                // Delete maps the full object even though only the key is likely to matter, so the
                // caller must supply at least a correct BuyerID.
                Buyer _objBE = new Buyer();
                TranslateBuyerServiceObjectToBusinessEntity(Buyer, ref _objBE);
                new BuyerDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BuyerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// 1. Convert Buyer (from SO to BE)
        /// 2. Delete Buyer
        /// </summary>
        /// <param name="Buyer"></param>
        public void DeleteManyBuyer(List<BuyerSO> Buyer)
        {
            try
            {
                // Built entirely before DeleteMany is called, so mapping errors delete nothing; an
                // empty input still calls DeleteMany with an empty list.
                List<Buyer> _objBEList = new List<Buyer>();

                //processing the ussy list servce ..implement as block of code to exucte atthe end of the son code the whole loop in the buyer
                foreach (var item in Buyer)
                {
                    Buyer _objBE = new Buyer();
                    TranslateBuyerServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                new BuyerDataController().DeleteMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BuyerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion Remove



        /// <summary>
        /// Search the Buyer with the Filter
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        
        public List<BuyerSO> BuyerSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Built inside the try, unlike the other methods, so the only exit paths are a
                // filled list or a rethrown exception.
                List<BuyerSO> result = new List<BuyerSO>();
                // The WCFSearchParameter goes to the data controller unchanged; this layer adds no
                // filtering or validation.
                foreach (var item in new BuyerDataController().Search(parameter))
                {
                    BuyerSO _objSO = new BuyerSO();
                    TranslateBuyerBusinessEntityToServiceObject(item, ref _objSO);
                    result.Add(_objSO);
                }

                return result;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BuyerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }









        #region Mapping Methods
        /// <summary>
        /// Recive como parametro del outsole bovie que tiene el sercice object ya con el resulto del qeury executado en la DB cagada en los DATA METHODS la funcion carga al servicio object usando este paramaetro que que ubo el servi ces. seted tado solo metodo
        /// </summary>
        /// <param name="_objBE">cuando  llama la funcion le pasa como parametro un outsole BusinessEntity done devria estar cargladato della consda del DB</param>
        /// <param name="_objSO"> este parmaeto tiene que llegar el sevice objete vacio a esperma de los datos del busine enti sian cargado</param>
        private void TranslateBuyerBusinessEntityToServiceObject(Buyer _objBE, ref BuyerSO _objSO)
        {
            // No null checks here: a null _objBE throws NullReferenceException, which the calling
            // method logs and rethrows. The ref modifier is not needed to fill fields of the
            // passed object, since it is never reassigned.
            _objSO.BuyerID = _objBE.BuyerID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.BuyerName = _objBE.BuyerName;
            _objSO.BuyerDescription = _objBE.BuyerDescription;
            _objSO.Active = _objBE.Active;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            // RCount is copied like any other column; it is carried through both directions
            // unchanged.
            _objSO.RCount = _objBE.RCount;
        }

        /// <summary>
        /// reciv como servie object el parametro del zonsole y carda le valores del BusinessEntity que contiene para  que llegue el Data Access se comonico a la base  para que este enyecte la funcion para ejecutar el qeyuery que sentencsia la inserion
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateBuyerServiceObjectToBusinessEntity(BuyerSO _objSO, ref Buyer _objBE)
        {
            // Mirror of the entity-to-SO mapping; a field added to one direction must be added to
            // the other, or it is lost on the round trip.
            _objBE.BuyerID = _objSO.BuyerID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.BuyerName = _objSO.BuyerName;
            _objBE.BuyerDescription = _objSO.BuyerDescription;
            _objBE.Active = _objSO.Active;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.RCount = _objSO.RCount;
        }
        #endregion





    }
}
