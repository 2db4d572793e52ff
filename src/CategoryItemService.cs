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
    /// Service facade over CategoryItemDataController for CategoryItem records, with the same
    /// pattern as the Buyer service: new controller per call, log then rethrow. It adds a batch XML
    /// processing method, and its translators skip silently on null input instead of throwing.
    /// </summary>
    public class CategoryItemService
    {
        #region Select methods
        /// <summary>
        /// Te funcion recupera un resgiter de la tabla CategoryItem escrita para ningun conflicto con WCF cagando el Business Entity -> mapiando al Service Object -> retornando sival objeto al consumidor de la funcion  
        /// </summary>
        /// <param name="id">a feee funcion recive una id la quera buscar en la tabla en este caso es el primery Key de la tabla </param>
        /// <returns> a funcion retorna nun Service Object , retorna un solo registro de la tabla</returns>
        public CategoryItemSO GetCategoryItemByCategoryItemID(int id)
        {
            // If GetOne returns null, the translator's null check skips all copying, so an unknown
            // id returns a default CategoryItemSO with no exception; callers must check the ID
            // rather than catch an error.
            CategoryItemSO _objSO = new CategoryItemSO();
            try
            {
                CategoryItem _objBE = (new CategoryItemDataController().GetOne(id));
                //mappoing
                TranslateCategoryItemBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CategoryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Te funcion recupera UN RANGO DE RESGISTERS   de la tabla CategoryItem escrita para ningun conflicto con WCF cagando el Business Entity -> mapiando al Service Object -> retornando sival objeto al consumidor de la funcion  
        /// </summary>
        /// <param name="id">a feee funcion recive una id la quera buscar en la tabla en este caso es el primery Key de la tabla </param>
        /// <returns> a funcion retorna nun Service Object , retorna *MULTIPLES REGISTROS* de la tabla</returns>
        public List<CategoryItemSO> GetManyCategoryItem(List<int> id)
        {
            List<CategoryItemSO> _objSOList = new List<CategoryItemSO>();
            try
            {
                // A null list from GetMany would make the foreach throw; an empty list gives an
                // empty result.
                List<CategoryItem> _objBEList = (new CategoryItemDataController().GetMany(id));
                //mappoing
                foreach (CategoryItem _item in _objBEList)
                {
                    // One new SO per row; a null row would be silently returned as a
                    // default-valued object because of the translator's null guard.
                    CategoryItemSO _objSO = new CategoryItemSO();
                    TranslateCategoryItemBusinessEntityToServiceObject(_item, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CategoryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// a funcion retorna TODOS LOS REGISTROS DE LA TABLA
        /// </summary>
        /// <returns></returns>
        public List<CategoryItemSO> GetAllCategoryItem()
        {
            List<CategoryItemSO> _objSOList = new List<CategoryItemSO>();
            try
            {
                // Whole-table read with one SO allocation per row.
                List<CategoryItem> _objBEList = (new CategoryItemDataController().GetAll());
                //mappoing
                foreach (CategoryItem _item in _objBEList)
                {
                    CategoryItemSO _objSO = new CategoryItemSO();
                    TranslateCategoryItemBusinessEntityToServiceObject(_item, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CategoryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }
        #endregion

        #region  Insert Methods
        /// <summary>
        /// recive un parame .. del ussy servie y lo mappea a un Business ENTy ... cagando el dataAccess la funcion inserta un Resgiter en la tabla ... y esto recupera los datos insertados y los puene en el ussy service pasado en la instrucction ..retorna este Ussy Service
        /// </summary>
        /// <param name="CategoryItem">UP</param>
        /// <returns> esta funcion retornara un sirvie objet entero cubierto conn todo los campoos de la tabla CategoryItem </returns>
        public CategoryItemSO InsertCategoryItem(CategoryItemSO CategoryItem)
        {
            try
            {
                //map into BusinessENtiti
                CategoryItem _objBE = new CategoryItem();
                // If CategoryItem is null, the translator does nothing and an all-default entity
                // is passed to InsertOne, yet the lines below then throw on the null argument
                // after the insert call has already run.
                TranslateCategoryItemServiceObjectToBusinessEntity(CategoryItem, ref _objBE);
                //cll data acces layer
                CategoryItem _objBENew = (new CategoryItemDataController().InsertOne(_objBE));
                //map into CategoryItem Service Object and Return it to the WCF for returm to the consumer appp
                CategoryItem.CreatedBy = _objBENew.CreatedBy;
                CategoryItem.CreatedOn = _objBENew.CreatedOn;
                // The caller's instance is updated in place and returned as is.
                CategoryItem.CategoryItemID = _objBENew.CategoryItemID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CategoryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return CategoryItem;
        }
        /// <summary>
        /// a funcion inserta Multiples Resgister en la Base D eDatos Usando la especiflicacion de teh DataMethod generica
        /// Working with Funcion List<> and Chenking every item fot the List return for avoid the conflecto between WCF and isp of the own type .. translanting manually for each type of creation class 
        /// </summary>
        /// <param name="CategoryItem"></param>
        /// <returns></returns>
        public List<CategoryItemSO> InsertManyCategoryItem(List<CategoryItemSO> CategoryItem)
        {
            // The result comes from what InsertMany returns, not from the input list, so its
            // length and order follow the data layer.
            List<CategoryItemSO> _objSOList = new List<CategoryItemSO>();
            try
            {
                //declarar as BUsines ENTity list to pass to DAC
                List<CategoryItem> _objBEList = new List<CategoryItem>();
                //boocle agin the Serivce Ojbect
                foreach (var item in CategoryItem)
                {
                    //create a new object BE ... calling the Translator usings its as referende the new objecto declate in this fucenction
                    CategoryItem _objBE = new CategoryItem();
                    // A null item does not throw here; it becomes a default-valued entity and is
                    // still added to the batch.
                    TranslateCategoryItemServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                //after finish the o peration o mapping the list start the booclea again called the components data acces CategoryItem controller
                foreach (CategoryItem _item in (new CategoryItemDataController().InsertMany(_objBEList)))
                {
                    //stock the betwinn DO and WCF in the se objec as return
                    CategoryItemSO _objSO = new CategoryItemSO();
                    TranslateCategoryItemBusinessEntityToServiceObject(_item, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CategoryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }
        #endregion

        #region Update Methods


        /// <summary>
        /// Converts the CategoryItem (from SO to BE) and updates it in one go
        /// </summary>
        /// <param name="CategoryItem">receive the ussy service </param>
        public void UpdateCategoryItem(CategoryItemSO CategoryItem)
        {
            try
            {
                //instanciate the business enti to be fund with the translator method in order to pass the values of 1 object to the other
                CategoryItem _objBE = new CategoryItem();
                // A null argument yields a default entity being sent to UpdateOne rather than an
                // exception from this layer.
                TranslateCategoryItemServiceObjectToBusinessEntity(CategoryItem, ref _objBE);
                //call the dat come the parameter for update in the DB  with sp sent the variables the upto date the biz enty for ther tem evagara que la tabla exita y la id del registro pada para realizar la ejecuion del ubapdte query
                new CategoryItemDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CategoryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Converts the CategoryItems (from SO to BE) and updates them in many go
        /// </summary>
        /// <param name="CategoryItem">recibe de la WCF y es de tipo list</param>
        public void UpdateManyCategoryItem(List<CategoryItemSO> CategoryItem)
        {
            try
            {
                //declarar Bizz Enti list to pass it to DAL ... evaluation of the List Object for update
                List<CategoryItem> _objBEList = new List<CategoryItem>();
                //Loop Look at every position of the list
                foreach (var item in CategoryItem)
                {
                    CategoryItem _objBE = new CategoryItem();
                    //put the translation method to exucte the method in the loop
                    TranslateCategoryItemServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                //call the method for alk the exection in the entire loop to be save in the list calling the controler in charge ot create the Query where will be isert in the DB
                new CategoryItemDataController().UpdateMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CategoryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        #region Remove methods
        /// <summary>
        /// 1. Convert CategoryItem (from SO to BE)
        /// 2. Delete CategoryItem
        /// </summary>
        /// <param name="CategoryItem"></param>
        public void DeleteCategoryItem(CategoryItemSO CategoryItem)
        {
            try
            {
                CategoryItem _objBE = new CategoryItem();
                // With a null argument a default entity, with a zero CategoryItemID, is handed to
                // DeleteOne.
                TranslateCategoryItemServiceObjectToBusinessEntity(CategoryItem, ref _objBE);
                new CategoryItemDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CategoryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// 1. Convert CategoryItem (from SO to BE)
        /// 2. Delete CategoryItem
        /// </summary>
        /// <param name="CategoryItem"></param>
        public void DeleteManyCategoryItem(List<CategoryItemSO> CategoryItem)
        {
            try
            {
                // The whole list is mapped before DeleteMany, so it runs once with every entity,
                // including default ones from null elements.
                List<CategoryItem> _objBEList = new List<CategoryItem>();

                //processing the ussy list servce ..implement as block of code to exucte atthe end of the son code the whole loop in the CategoryItem
                foreach (var item in CategoryItem)
                {
                    CategoryItem _objBE = new CategoryItem();
                    TranslateCategoryItemServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                new CategoryItemDataController().DeleteMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CategoryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion Remove



        /// <summary>
        /// Search the CategoryItem with the Filter
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>

        public List<CategoryItemSO> CategoryItemSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<CategoryItemSO> result = new List<CategoryItemSO>();
                // The search parameter is passed through unchanged; result order is whatever
                // Search returns.
                foreach (var item in new CategoryItemDataController().Search(parameter))
                {
                    CategoryItemSO _objSO = new CategoryItemSO();
                    TranslateCategoryItemBusinessEntityToServiceObject(item, ref _objSO);
                    result.Add(_objSO);
                }

                return result;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CategoryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }



        /// <summary>
        /// Process an XML representing a CategoryItem insert
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<CategoryItemSO> ProcessManyCategoryItemXML(List<CategoryItemSO> items)
        {
            // Maps the incoming items to entities, runs them as one batch through the data
            // controller, and returns the controller's resulting rows mapped back, so the output
            // may differ in count and values from the input.
            List<CategoryItemSO> _objSOList = new List<CategoryItemSO>();
            try
            {
                List<CategoryItem> _objBEList = new List<CategoryItem>();
                foreach (CategoryItemSO item in items)
                {
                    CategoryItem _objBE = new CategoryItem();
                    TranslateCategoryItemServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                // The data controller receives the full list in one call; no per-item processing
                // happens in this layer.
                foreach (var _item in new CategoryItemDataController().ProcessManyCategoryItemXML(_objBEList))
                {
                    CategoryItemSO _objSO = new CategoryItemSO();
                    TranslateCategoryItemBusinessEntityToServiceObject(_item, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                // The log text names a different service class than this one, so log searches by
                // class name will not find this method under CategoryItemService.
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        #region Mapping Methods
        /// <summary>
        /// Recive como parametro del outsole bovie que tiene el sercice object ya con el resulto del qeury executado en la DB cagada en los DATA METHODS la funcion carga al servicio object usando este paramaetro que que ubo el servi ces. seted tado solo metodo
        /// </summary>
        /// <param name="_objBE">cuando  llama la funcion le pasa como parametro un outsole BusinessEntity done devria estar cargladato della consda del DB</param>
        /// <param name="_objSO"> este parmaeto tiene que llegar el sevice objete vacio a esperma de los datos del busine enti sian cargado</param>
        private void TranslateCategoryItemBusinessEntityToServiceObject(CategoryItem _objBE, ref CategoryItemSO _objSO)
        {
            // The guard means a null on either side leaves the target untouched without any error;
            // see GetCategoryItemByCategoryItemID for the effect of this on a missing record.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
            _objSO.CategoryItemID= _objBE.CategoryItemID;
            _objSO.CategoryID= _objBE.CategoryID;
            _objSO.BelongTo= _objBE.BelongTo;
            _objSO.RecordID= _objBE.RecordID;
            _objSO.CreatedOn= _objBE.CreatedOn;
            _objSO.CreatedBy= _objBE.CreatedBy;
            _objSO.LastUpdatedOn= _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy= _objBE.LastUpdatedBy;
            // ActionRequired is carried both ways like the stored columns, so a value set by the
            // data layer reaches the client and a value sent by the client reaches the data layer.
            _objSO.ActionRequired = _objBE.ActionRequired;
            } 
        }

        /// <summary>
        /// reciv como servie object el parametro del zonsole y carda le valores del BusinessEntity que contiene para  que llegue el Data Access se comonico a la base  para que este enyecte la funcion para ejecutar el qeyuery que sentencsia la inserion
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateCategoryItemServiceObjectToBusinessEntity(CategoryItemSO _objSO, ref CategoryItem _objBE)
        {
            // Same silent-skip rule as the reverse mapping: a null SO leaves the freshly created
            // entity at its defaults, and that entity is still handed to the data layer.
            if (_objBE != null && _objSO != null) {
                _objBE.RCount = _objSO.RCount;
            _objBE.CategoryItemID= _objSO.CategoryItemID;
            _objBE.CategoryID= _objSO.CategoryID;
            _objBE.BelongTo= _objSO.BelongTo;
            _objBE.RecordID= _objSO.RecordID;
            _objBE.CreatedOn= _objSO.CreatedOn;
            _objBE.CreatedBy= _objSO.CreatedBy;
            _objBE.LastUpdatedOn= _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy= _objSO.LastUpdatedBy;
            // Field list must stay in step with the entity-to-SO mapping above, or a value is lost
            // on the round trip.
            _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion





    }
}
