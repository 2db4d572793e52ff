/*
 * Handles product reads, writes, searches and bulk XML processing by converting between the
 * service-side ProductSO and the data-layer Product entity and handing the work to a
 * ProductDataController. The class has no fields, so no state carries over between calls, and each
 * method creates its own controller. Inputs go through
 * TranslateProductServiceObjectToBusinessEntity before reaching the controller, and entities
 * coming back go through TranslateProductBusinessEntityToServiceObject. Every public method
 * catches any exception, logs it through BVLogger with a fixed message, and rethrows it to the
 * caller.
 */
using BVS = BraveNor.LIMS.DAL.BusinessLogic;
using BVBE = BraveNor.LIMS.DAL.BusinessEntities;
using BVSO = BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless, so one instance can serve any number of calls; nothing has to be called before
    /// anything else.
    /// </summary>
    public class ProductService
    {
        /// <summary>
        /// Looks up one product by id and returns it as a ProductSO.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.ProductSO GetProductByProductID(int id)
        {
            // Created before the lookup, so if GetOne returns null the translator skips the copy
            // and the caller gets this blank ProductSO with default property values instead of
            // null.
            ProductSO BE_ProductSO = new ProductSO();
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.ProductDataController objProduct = new BraveNor.LIMS.DAL.BusinessLogic.ProductDataController();
                BraveNor.LIMS.DAL.BusinessEntities.Product BE_Product = objProduct.GetOne(id);
                // The translator fills the existing BE_ProductSO in place; it never replaces the
                // reference.
                TranslateProductBusinessEntityToServiceObject(BE_Product, ref BE_ProductSO);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProductService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace after logging, so callers still see
                // the controller's exception.
                throw;
            }
            return BE_ProductSO;
        }

        /// <summary>
        /// Fetches the products for a list of ids; the id list is passed to the controller
        /// unchanged, and the result order and count are whatever GetMany yields.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ProductSO> GetManyProduct(List<int> id)
        {
            List<ProductSO> ListProductSO = new List<ProductSO>();
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.ProductDataController objProduct = new BraveNor.LIMS.DAL.BusinessLogic.ProductDataController();
                // Each entity gets its own new ProductSO, so list entries never share an instance;
                // a null entity still adds a blank ProductSO because the translator skips null
                // input.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.Product BE_Product in objProduct.GetMany(id))
                {
                    ProductSO BE_ProductSO = new ProductSO();
                    TranslateProductBusinessEntityToServiceObject(BE_Product, ref BE_ProductSO);
                    ListProductSO.Add(BE_ProductSO);

                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProductService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ListProductSO;
        }

        /// <summary>
        /// Returns every product the controller's GetAll yields, translated one by one in the same
        /// way as GetManyProduct.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ProductSO> GetAllProduct()
        {
            List<ProductSO> ListProductSO = new List<ProductSO>();
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.ProductDataController objProduct = new BraveNor.LIMS.DAL.BusinessLogic.ProductDataController();
                foreach (BraveNor.LIMS.DAL.BusinessEntities.Product BE_Product in objProduct.GetAll())
                {
                    ProductSO BE_ProductSO = new ProductSO();
                    TranslateProductBusinessEntityToServiceObject(BE_Product, ref BE_ProductSO);
                    ListProductSO.Add(BE_ProductSO);

                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProductService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ListProductSO;
        }

        /// <summary>
        /// Inserts one product and returns the same ProductSO instance the caller passed in, not a
        /// new one.
        /// </summary>
        public ProductSO InsertProduct(ProductSO Product)
        {
            try
            {

                BVBE.Product BE_Product = new BVBE.Product();
                // Product must not be null: the translator would skip it and InsertOne would get a
                // blank entity, and the copy-back below dereferences it anyway.
                TranslateProductServiceObjectToBusinessEntity(Product, ref BE_Product);
                BVS.ProductDataController objBVS = new BVS.ProductDataController();
                BVBE.Product result = objBVS.InsertOne(BE_Product);
                // Only CreatedBy, CreatedOn and ProductID are copied back from the stored row; any
                // other value the insert may have changed, such as LastUpdatedOn, stays as the
                // caller sent it.
                Product.CreatedBy = result.CreatedBy;
                Product.CreatedOn = result.CreatedOn;
                Product.ProductID = result.ProductID;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProductService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Product;
        }

        /// <summary>
        /// Bulk insert; unlike InsertProduct it builds new ProductSO objects from what InsertMany
        /// returns, so the caller's list is left untouched and every returned field reflects the
        /// controller's result.
        /// </summary>
        public List<ProductSO> InsertManyProduct(List<ProductSO> Product)
        {
            var lstProductSO = new List<ProductSO>();
            try
            {
                // All items are translated before the controller is created, so the controller
                // receives one complete list in the caller's order.
                List<BVBE.Product> ListProductBE = new List<BVBE.Product>();
                foreach (ProductSO ProductSingle in Product)
                {
                    BVBE.Product BE_Product = new BVBE.Product();
                    TranslateProductServiceObjectToBusinessEntity(ProductSingle, ref BE_Product);
                    ListProductBE.Add(BE_Product);
                }
                BVS.ProductDataController objBVS = new BVS.ProductDataController();
                List<BVBE.Product> lstresult = objBVS.InsertMany(ListProductBE);

                // The output is built from the controller's list, not the input, so its length and
                // order follow what InsertMany returns.
                foreach (BVBE.Product item in lstresult)
                {
                    ProductSO result = new ProductSO();

                    TranslateProductBusinessEntityToServiceObject(item, ref result);

                    lstProductSO.Add(result);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProductService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstProductSO;
        }

        /// <summary>
        /// Sends the whole translated object, including the audit fields the caller supplied, to
        /// UpdateOne; nothing is returned and the caller's object is not refreshed.
        /// </summary>
        public void UpdateProduct(BraveNor.LIMS.ServiceObjects.ProductSO Product)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Product BE_Product = new BraveNor.LIMS.DAL.BusinessEntities.Product();
                TranslateProductServiceObjectToBusinessEntity(Product, ref BE_Product);
                BraveNor.LIMS.DAL.BusinessLogic.ProductDataController objProduct = new BraveNor.LIMS.DAL.BusinessLogic.ProductDataController();
                objProduct.UpdateOne(BE_Product);

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProductService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Bulk form of UpdateProduct: translates every item, then makes a single UpdateMany call
        /// with the full list.
        /// </summary>
        public void UpdateManyProduct(List<BraveNor.LIMS.ServiceObjects.ProductSO> Product)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Product> ListProductBE = new List<BraveNor.LIMS.DAL.BusinessEntities.Product>();
                foreach (BraveNor.LIMS.ServiceObjects.ProductSO ProductSingle in Product)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Product BE_Product = new BraveNor.LIMS.DAL.BusinessEntities.Product();
                    TranslateProductServiceObjectToBusinessEntity(ProductSingle, ref BE_Product);
                    ListProductBE.Add(BE_Product);
                }
                BraveNor.LIMS.DAL.BusinessLogic.ProductDataController objProduct = new BraveNor.LIMS.DAL.BusinessLogic.ProductDataController();
                objProduct.UpdateMany(ListProductBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProductService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the full ProductSO and passes the entity to DeleteOne; which fields the
        /// controller uses to find the row is decided there.
        /// </summary>
        public void DeleteProduct(BraveNor.LIMS.ServiceObjects.ProductSO Product)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Product BE_Product = new BraveNor.LIMS.DAL.BusinessEntities.Product();
                TranslateProductServiceObjectToBusinessEntity(Product, ref BE_Product);
                BraveNor.LIMS.DAL.BusinessLogic.ProductDataController objProduct = new BraveNor.LIMS.DAL.BusinessLogic.ProductDataController();
                objProduct.DeleteOne(BE_Product);

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProductService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Bulk form of DeleteProduct: builds the whole entity list first, then makes one
        /// DeleteMany call.
        /// </summary>
        public void DeleteManyProduct(List<BraveNor.LIMS.ServiceObjects.ProductSO> Product)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Product> ListProductBE = new List<BraveNor.LIMS.DAL.BusinessEntities.Product>();
                foreach (BraveNor.LIMS.ServiceObjects.ProductSO ProductSingle in Product)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Product BE_Product = new BraveNor.LIMS.DAL.BusinessEntities.Product();
                    TranslateProductServiceObjectToBusinessEntity(ProductSingle, ref BE_Product);
                    ListProductBE.Add(BE_Product);
                }
                BraveNor.LIMS.DAL.BusinessLogic.ProductDataController objProduct = new BraveNor.LIMS.DAL.BusinessLogic.ProductDataController();
                objProduct.DeleteMany(ListProductBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProductService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs a search with the WCFSearchParameter passed through unchanged and returns the
        /// matches as ProductSO objects.
        /// </summary>
        public List<ProductSO> ProductSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ProductSO> ListSO = new List<ProductSO>();
                BraveNor.LIMS.DAL.BusinessLogic.ProductDataController objMDataController = new BraveNor.LIMS.DAL.BusinessLogic.ProductDataController();
                List<BraveNor.LIMS.DAL.BusinessEntities.Product> ListBE = objMDataController.Search(parameter);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.Product ProductSingle in ListBE)
                {
                    ProductSO M = new ProductSO();
                    TranslateProductBusinessEntityToServiceObject(ProductSingle, ref M);
                    ListSO.Add(M);
                }
                // Returns from inside the try, so the only way out without a result is the logged
                // rethrow below.
                return ListSO;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ProductService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same translate, call and translate-back shape as InsertManyProduct, but routes the list
        /// through the controller's ProcessManyProductXML; the returned list is built fresh from
        /// the controller's output.
        /// </summary>
        public List<BVSO.ProductSO> ProcessManyProductXML(List<BVSO.ProductSO> items)
        {
            var lstProductSO = new List<BVSO.ProductSO>();
            try
            {
                List<BVBE.Product> ListProductBE = new List<BVBE.Product>();
                foreach (BVSO.ProductSO ProductSingle in items)
                {
                    BVBE.Product BE_Product = new BVBE.Product();
                    TranslateProductServiceObjectToBusinessEntity(ProductSingle, ref BE_Product);
                    ListProductBE.Add(BE_Product);
                }
                BVS.ProductDataController objBVS = new BVS.ProductDataController();
                List<BVBE.Product> lstresult = objBVS.ProcessManyProductXML(ListProductBE);

                foreach (BVBE.Product item in lstresult)
                {
                    BVSO.ProductSO result = new BVSO.ProductSO();

                    TranslateProductBusinessEntityToServiceObject(item, ref result);

                    lstProductSO.Add(result);
                }
            }
            catch (Exception ex)
            {
                // The log text here differs from the text the other methods use, so log searches
                // on the ProductService message will not match failures from this method.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstProductSO;
        }
        /// <summary>
        /// Copies all seventeen properties from the entity onto the ProductSO, including RCount and
        /// the created and updated audit fields; if either argument is null it returns without
        /// touching anything.
        /// </summary>
        public static void TranslateProductBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.Product _objBE, ref BraveNor.LIMS.ServiceObjects.ProductSO _objSO)
        {
            // The null check makes the copy a silent no-op instead of throwing, which is why
            // callers create the target object first and may end up with a blank one.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ProductID = _objBE.ProductID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.ProductName = _objBE.ProductName;
                _objSO.ProductDescription = _objBE.ProductDescription;
                _objSO.ProductCategory = _objBE.ProductCategory;
                _objSO.ProductSubCategory = _objBE.ProductSubCategory;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.UNNumber = _objBE.UNNumber;
                _objSO.PackingGroup = _objBE.PackingGroup;
                _objSO.ProductClass = _objBE.ProductClass;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the method above, copying the same seventeen properties from the ProductSO
        /// onto the entity; a null on either side again leaves everything unchanged.
        /// </summary>
        public static void TranslateProductServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.ProductSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.Product _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ProductID = _objSO.ProductID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.ProductName = _objSO.ProductName;
                _objBE.ProductDescription = _objSO.ProductDescription;
                _objBE.ProductCategory = _objSO.ProductCategory;
                _objBE.ProductSubCategory = _objSO.ProductSubCategory;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                // Audit values such as CreatedOn and CreatedBy come straight from the ProductSO,
                // so whatever the caller sends reaches the controller unless the controller
                // overwrites it.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.UNNumber = _objSO.UNNumber;
                _objBE.PackingGroup = _objSO.PackingGroup;
                _objBE.ProductClass = _objSO.ProductClass;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
