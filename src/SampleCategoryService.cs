/*
 * Converts sample category data between service objects (SampleCategorySO) and business entities
 * (SampleCategory) and hands each request to a SampleCategoryDataController. Every public method
 * creates its own controller, so no state carries from one call to the next. Read methods convert
 * entities to service objects, and write methods convert service objects to entities, using the
 * two private translators. Every public method logs any exception through BVLogger and rethrows
 * it, so callers still receive the original failure.
 */
using System; using System.Data; using System.Linq; using System.ServiceModel; using System.IO;using BraveNor.LIMS.ServiceObjects; using System.Collections.Generic;using BraveNor.LIMS.DAL.BusinessLogic;using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;
namespace BraveNor.LIMS.ServicesLibrary
{
public class SampleCategoryService
{

#region SampleCategory Methods
///<summary>
/// Method to get one SampleCategory according to id
///</summary>
///<param name="id">Parameter for SampleCategoryID</param>
/// <returns>SampleCategoryServiceObject</returns>
public SampleCategorySO GetSampleCategoryByID(int id)
{
    // The service object is created before the try so the translator can fill it in place. If
    // GetOne returns null, the translator's first property read throws a NullReferenceException,
    // which is logged and rethrown like any other error.
    SampleCategorySO sampleCategorySO = new SampleCategorySO();
    try
    {
        SampleCategoryDataController dataController = new SampleCategoryDataController();
        SampleCategory sampleCategory = dataController.GetOne(id);
        TranslateSampleCategoryBEToSO(sampleCategory, ref sampleCategorySO);
        return sampleCategorySO;
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary SampleCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        // A bare throw rethrows the same exception with its original stack trace, so logging here
        // does not hide where the failure started.
        throw;
    }
}

///<summary>
/// Method to get many SampleCategory
///</summary>
///<param name="id">Parameter for List of SampleCategoryId</param>
/// <returns>List of SampleCategoryServiceObject</returns>
public List<SampleCategorySO> GetManySampleCategorys(List<int> id)
{
    // The result has one entry per entity that GetMany returns, in that order. Nothing checks it
    // against the requested ids, so its length and order need not match the id list.
    List<SampleCategorySO> sampleCategoryList = new List<SampleCategorySO>();
    try
    {
        SampleCategoryDataController dataController = new SampleCategoryDataController();
        List<SampleCategory> sampleCategory = dataController.GetMany(id);
        SampleCategorySO sampleCategorySO;
        foreach (SampleCategory item in sampleCategory)
        {
            // Each pass needs a new object because the list stores references. Reusing one
            // instance would leave every entry pointing at the same object, holding the last
            // item's values.
            sampleCategorySO = new SampleCategorySO();
            TranslateSampleCategoryBEToSO(item, ref sampleCategorySO);
            sampleCategoryList.Add(sampleCategorySO);
        }
        return sampleCategoryList;
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary SampleCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
}
/// <summary>
/// Method to get all SampleCategory
/// </summary>
/// <returns>List of SampleCategoryServiceObject</returns>
public List<SampleCategorySO> GetAllSampleCategorys()
{
    // When GetAll returns no rows, the caller gets this empty list rather than null.
    List<SampleCategorySO> sampleCategorySOs = new List<SampleCategorySO>();

    try
    {
        SampleCategoryDataController sampleCategoryController = new SampleCategoryDataController();
        List<SampleCategory> sampleCategorys = sampleCategoryController.GetAll();
        foreach (SampleCategory item in sampleCategorys)
        {
            SampleCategorySO sampleCategorySO = new SampleCategorySO();
            TranslateSampleCategoryBEToSO(item, ref sampleCategorySO);
            sampleCategorySOs.Add(sampleCategorySO);
        }
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary SampleCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
    return sampleCategorySOs;
}

///<summary>
/// Method to insert SampleCategory
///</summary>
///<param name="sampleCategory">Parameter for SampleCategoryServiceObject</param>
/// <returns>SampleCategoryServiceObject</returns>
public SampleCategorySO InsertSampleCategory(SampleCategorySO sampleCategory)
{
    try
    {
        // The local has the same name as its type. C# still reads SampleCategory as the type in a
        // declaration, as in the insertedSampleCategory line below.
        SampleCategory SampleCategory = new SampleCategory();
        TranslateSampleCategorySOToBE(sampleCategory, ref SampleCategory);
        SampleCategoryDataController dataController = new SampleCategoryDataController();
        SampleCategory insertedSampleCategory = dataController.InsertOne(SampleCategory);
        // Only CreatedBy, CreatedOn and SampleCategoryID are copied back from the inserted entity.
        // Any other value the data layer sets is not reflected in the result.
        sampleCategory.CreatedBy = insertedSampleCategory.CreatedBy;
        sampleCategory.CreatedOn = insertedSampleCategory.CreatedOn;
        sampleCategory.SampleCategoryID = insertedSampleCategory.SampleCategoryID;
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary SampleCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
    // The method returns the caller's own object, now carrying the new id. A caller that keeps its
    // reference sees the id without using the return value.
    return sampleCategory;
}

///<summary>
/// Method to insert many SampleCategorys
///</summary>
///<param name="sampleCategorys">Parameter for List fo SampleCategoryServiceObject</param>
/// <returns>List of SampleCategoryServiceObject</returns>
public List<SampleCategorySO> InsertManySampleCategorys(List<SampleCategorySO> sampleCategorys)
{
    // Unlike the single insert, this method builds new service objects from the controller's
    // result and leaves the caller's input objects unchanged.
    List<SampleCategorySO> insertedSampleCategories = new List<SampleCategorySO>();
    try
    {
        List<SampleCategory> SampleCategoryList = new List<SampleCategory>();
        // All items are translated before any data access. A null element throws here, so the
        // batch stops before InsertMany runs.
        foreach (SampleCategorySO item in sampleCategorys)
        {
            SampleCategory sampleCategory = new SampleCategory();
            TranslateSampleCategorySOToBE(item, ref sampleCategory);
            SampleCategoryList.Add(sampleCategory);
        }
        SampleCategoryDataController dataController = new SampleCategoryDataController();
        List<SampleCategory> insertedCollection = dataController.InsertMany(SampleCategoryList);
        SampleCategorySO SampleCategoryServiceObject;
        // The returned list follows the count and order of the collection that InsertMany returns,
        // not the input list.
        foreach (SampleCategory item in insertedCollection)
        {
            SampleCategoryServiceObject = new SampleCategorySO();
            TranslateSampleCategoryBEToSO(item, ref SampleCategoryServiceObject);
            insertedSampleCategories.Add(SampleCategoryServiceObject);
        }
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary SampleCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
    return insertedSampleCategories;
}

///<summary>
/// Method to Update SampleCategory
///</summary>
///<param name="sampleCategory">Parameter for SampleCategoryServiceObject</param>
/// <returns>void</returns>
public void UpdateSampleCategory(SampleCategorySO sampleCategory)
{
    try
    {
        // The entity receives every field of the service object, including the audit fields and
        // the id. Nothing is copied back, so the caller's object keeps whatever values it had.
        SampleCategory SampleCategory = new SampleCategory();
        TranslateSampleCategorySOToBE(sampleCategory, ref SampleCategory);
        SampleCategoryDataController dataController = new SampleCategoryDataController();
        dataController.UpdateOne(SampleCategory);
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary SampleCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
}

///<summary>
/// Method to Update many SampleCategorys
///</summary>
///<param name="sampleCategorys">Parameter for List of SampleCategoryServiceObject</param>
/// <returns>void</returns>
public void UpdateManySampleCategorys(List<SampleCategorySO> sampleCategorys)
{
    try
    {
        List<SampleCategory> SampleCategoryList = new List<SampleCategory>();
        // Every item is translated first, and then the whole list goes to the controller in a
        // single UpdateMany call. A null element fails before any update is issued.
        foreach (SampleCategorySO item in sampleCategorys)
        {
            SampleCategory sampleCategory = new SampleCategory();
            TranslateSampleCategorySOToBE(item, ref sampleCategory);
            SampleCategoryList.Add(sampleCategory);
        }
        SampleCategoryDataController dataController = new SampleCategoryDataController();
        dataController.UpdateMany(SampleCategoryList);
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary SampleCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
}

///<summary>
/// Method to Delete SampleCategory
///</summary>
///<param name="sampleCategory">Parameter for SampleCategoryServiceObject</param>
/// <returns>void</returns>
public void DeleteSampleCategory(SampleCategorySO sampleCategory)
{
    try
    {
        // The full entity is passed to DeleteOne, not just its id.
        SampleCategory SampleCategory = new SampleCategory();
        TranslateSampleCategorySOToBE(sampleCategory, ref SampleCategory);
        SampleCategoryDataController dataController = new SampleCategoryDataController();
        dataController.DeleteOne(SampleCategory);
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary SampleCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
}

///<summary>
/// Method to Delete many SampleCategorys
///</summary>
///<param name="sampleCategorys">Parameter for List of SampleCategoryServiceObject</param>
/// <returns>void</returns>
public void DeleteManySampleCategorys(List<SampleCategorySO> sampleCategorys)
{
    try
    {
        List<SampleCategory> SampleCategoryList = new List<SampleCategory>();
        // Same pattern as the batch update: translate everything first, then make one DeleteMany
        // call with the complete list.
        foreach (SampleCategorySO item in sampleCategorys)
        {
            SampleCategory sampleCategory = new SampleCategory();
            TranslateSampleCategorySOToBE(item, ref sampleCategory);
            SampleCategoryList.Add(sampleCategory);
        }
        SampleCategoryDataController dataController = new SampleCategoryDataController();
        dataController.DeleteMany(SampleCategoryList);
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary SampleCategoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
}
#endregion

#region Search Methods

///<summary>
/// Method to Search many SampleCategory
///</summary>
///<param name="parameter">Parameter for the search criteria</param>
/// <returns>List of SampleCategoryServiceObject</returns>
public List<SampleCategorySO> SampleCategorySearch(WCFSearchParameter parameter)
{
    try
    {
        List<SampleCategorySO> sampleCategoryListSO = new List<SampleCategorySO>();
        SampleCategoryDataController sampleCategoryDC = new SampleCategoryDataController();

        // Filtering, using the criteria in the parameter, happens in the controller. This method
        // only converts the entities it gets back.
        List<SampleCategory> sampleCategoryBEList = sampleCategoryDC.Search(parameter);

        foreach (SampleCategory item in sampleCategoryBEList)
        {
            SampleCategorySO sampleCategorySO = new SampleCategorySO();
            TranslateSampleCategoryBEToSO(item, ref sampleCategorySO);
            sampleCategoryListSO.Add(sampleCategorySO);
        }
        return sampleCategoryListSO;
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
}

#endregion

#region Private Methods
///<summary>
/// Method to Translate SampleCategory BusineassEntities to ServiceObject
///</summary>
///<param name="sampleCategory">Parameter for SampleCategory BusinessEntity</param>
///<param name="sampleCategorySO">Parameter for SampleCategoryServiceObject</param>
/// <returns>void</returns>
private static void TranslateSampleCategoryBEToSO(SampleCategory sampleCategory, ref SampleCategorySO sampleCategorySO)
{
    // Copies the same eleven properties that the reverse translator copies. A property added to
    // either type must be added to both methods, or it is dropped without error on the way
    // through. Neither argument is checked for null.
    sampleCategorySO.RCount = sampleCategory.RCount;
    sampleCategorySO.Active = sampleCategory.Active;
    sampleCategorySO.CreatedBy = sampleCategory.CreatedBy;
    sampleCategorySO.CreatedOn = sampleCategory.CreatedOn;
    sampleCategorySO.LastUpdatedBy = sampleCategory.LastUpdatedBy;
    sampleCategorySO.LastUpdatedOn = sampleCategory.LastUpdatedOn;
    sampleCategorySO.SampleCategoryDescription = sampleCategory.SampleCategoryDescription;
    sampleCategorySO.LocationID = sampleCategory.LocationID;
    sampleCategorySO.SampleCategoryID = sampleCategory.SampleCategoryID;
    sampleCategorySO.SampleCategoryName = sampleCategory.SampleCategoryName;
    sampleCategorySO.SampleCategoryFlags = sampleCategory.SampleCategoryFlags;
}

///<summary>
/// Method to Translate SampleCategory ServiceObject to BusineassEntities
///</summary>
///<param name="sampleCategorySO">Parameter for SampleCategoryServiceObject</param>
///<param name="sampleCategory">Parameter for SampleCategory BusinessEntity</param>
/// <returns>void</returns>
private static void TranslateSampleCategorySOToBE(SampleCategorySO sampleCategorySO, ref SampleCategory sampleCategory)
{
    // The caller's CreatedBy, CreatedOn and SampleCategoryID are copied as given. For an insert,
    // the values the controller returns then replace these three on the service object.
    sampleCategory.RCount = sampleCategorySO.RCount;
    sampleCategory.Active = sampleCategorySO.Active;
    sampleCategory.CreatedBy = sampleCategorySO.CreatedBy;
    sampleCategory.CreatedOn = sampleCategorySO.CreatedOn;
    sampleCategory.LastUpdatedBy = sampleCategorySO.LastUpdatedBy;
    sampleCategory.LastUpdatedOn = sampleCategorySO.LastUpdatedOn;
    sampleCategory.SampleCategoryDescription = sampleCategorySO.SampleCategoryDescription;
    sampleCategory.LocationID = sampleCategorySO.LocationID;
    sampleCategory.SampleCategoryID = sampleCategorySO.SampleCategoryID;
    sampleCategory.SampleCategoryName = sampleCategorySO.SampleCategoryName;
    sampleCategory.SampleCategoryFlags = sampleCategorySO.SampleCategoryFlags;
}
#endregion
}
}
