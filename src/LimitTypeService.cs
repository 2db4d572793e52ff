using System;
using System.Collections.Generic;

using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
/// <summary>
/// Service facade over LimitTypeDataController with the same shape as LanguageService. Each call
/// logs any exception through Utilities.BVLogger.LogException and then rethrows it with "throw;",
/// so failures still reach the caller.
/// </summary>
public class LimitTypeService
{

#region Select methods
    /// <summary>
    /// Search a LimitType object base on LimitTypeID
    /// </summary>
    /// <param name="id"> LimitTypeID</param>
    /// <returns> LimitType object</returns>
public LimitTypeSO GetLimitTypeByLimitTypeID(int id)
{
  // Invoke Select method
  LimitTypeSO objSO = new LimitTypeSO();
  try
  {
    // If GetOne returns null, the translate call skips the copy and an empty LimitTypeSO is
    // returned in place of null.
    LimitType objBE = new LimitTypeDataController().GetOne(id);
    TranslateLimitTypeBusinessEntityToServiceObject(objBE, ref objSO);
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LimitTypeService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  // A bare throw keeps the original stack trace for the caller after logging.
  throw;
  }
  return objSO;
}

/// <summary>
/// Search LimitType objects
/// </summary>
/// <param name="id"> ListLimitTypeID </param>
/// <returns> List of LimitType objects </returns>
public List<LimitTypeSO> GetManyLimitType(List<int> id)
{
  List<LimitTypeSO> LimitType = new List<LimitTypeSO>();
  try
  {
    // Mapping is done one item at a time, so the result follows the order and count that GetMany
    // returns.
    List<LimitType> objBE = new LimitTypeDataController().GetMany(id);
    foreach(var itemBE in objBE)
    {
      var itemSO = new LimitTypeSO();
      TranslateLimitTypeBusinessEntityToServiceObject(itemBE, ref itemSO);
      LimitType.Add(itemSO);
    }
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LimitTypeService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
  return LimitType;
}

/// <summary>
/// Search for all LimitType
/// </summary>
/// <returns> List of LimitType objects </returns>
public List<LimitTypeSO> GetAllLimitType()
{
  List<LimitTypeSO> LimitType = new List<LimitTypeSO>();
  try
  {
    List<LimitType> objBE = new LimitTypeDataController().GetAll();
    foreach(var itemBE in objBE)
    {
      var itemSO = new LimitTypeSO();
      TranslateLimitTypeBusinessEntityToServiceObject(itemBE, ref itemSO);
      LimitType.Add(itemSO);
    }
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LimitTypeService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
  return LimitType;
}
#endregion


#region Insert methods
/// <summary>
/// Create a LimitType in the database
/// </summary>
/// <param name="LimitType"> LimitType to create </param>
/// <returns> LimitType </returns>
public LimitTypeSO InsertLimitType(LimitTypeSO LimitType)
{
  try
  {
    LimitType LimitTypeinput = new LimitType();
    // After the insert only CreatedBy, CreatedOn and LimitTypeID are written back onto the
    // caller's object. Other fields keep the values the caller passed in, even if InsertOne set
    // something else.
    TranslateLimitTypeServiceObjectToBusinessEntity(LimitType, ref LimitTypeinput);
    LimitType objBE = new LimitTypeDataController().InsertOne(LimitTypeinput);
    LimitType.CreatedBy = objBE.CreatedBy;
    LimitType.CreatedOn = objBE.CreatedOn;
    LimitType.LimitTypeID = objBE.LimitTypeID;
    
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LimitTypeService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
  return LimitType;
}

/// <summary>
/// Create LimitTypes in the database
/// </summary>
/// <param name="LimitType"> List of LimitTypes to create </param>
/// <returns> List of LimitTypes created </returns>
public List<LimitTypeSO> InsertManyLimitType(List<LimitTypeSO> LimitType)
{
  List<LimitTypeSO> LimitTypereturn = new List<LimitTypeSO>();
  try
  {
    List<LimitType> objBE = new List<LimitType>();
    foreach(var itemSO in LimitType)
    {
      var itemBE = new LimitType();
      TranslateLimitTypeServiceObjectToBusinessEntity(itemSO , ref itemBE);
      objBE.Add(itemBE);
    }
    // The returned list is built from what InsertMany hands back, not from the input objects, so
    // the caller gets new objects holding the values it returns.
    List<LimitType> listBE = new LimitTypeDataController().InsertMany(objBE);

    foreach(var itemBE in listBE)
    {
      var itemSO = new LimitTypeSO();
      TranslateLimitTypeBusinessEntityToServiceObject(itemBE, ref itemSO);
      LimitTypereturn.Add(itemSO);
    }
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LimitTypeService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
  return LimitTypereturn;
}
#endregion

#region Update methods
/// <summary>
/// Update a LimitType in the database
/// </summary>
/// <param name="LimitType"> LimitType to update </param>
public void UpdateLimitType(LimitTypeSO LimitType)
{
  try
  {
    LimitType LimitTypeinput = new LimitType();
    // All fields, including the created audit fields, pass through to UpdateOne exactly as the
    // caller supplied them.
    TranslateLimitTypeServiceObjectToBusinessEntity(LimitType, ref LimitTypeinput);
    new LimitTypeDataController().UpdateOne(LimitTypeinput);
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LimitTypeService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
}

/// <summary>
/// Update LimitTypes in the database
/// </summary>
/// <param name="LimitType"> List of LimitTypes to update </param>
public void UpdateManyLimitType(List<LimitTypeSO> LimitType)
{
  try
  {
    List<LimitType> objBE = new List<LimitType>();
    foreach(var itemSO in LimitType)
    {
      var itemBE = new LimitType();
      TranslateLimitTypeServiceObjectToBusinessEntity(itemSO, ref itemBE);
      objBE.Add(itemBE);
    } 
    new LimitTypeDataController().UpdateMany(objBE);
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LimitTypeService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
}
#endregion

#region Delete methods
/// <summary>
/// Delete a LimitType in the database
/// </summary>
/// <param name="LimitType"> LimitType to delete </param>
public void DeleteLimitType(LimitTypeSO LimitType)
{
  // Invoke Delete method
  try
  {
    LimitType LimitTypeinput = new LimitType();
    // The complete object, not only LimitTypeID, is translated and given to DeleteOne.
    TranslateLimitTypeServiceObjectToBusinessEntity(LimitType, ref LimitTypeinput);
    new LimitTypeDataController().DeleteOne(LimitTypeinput);
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LimitTypeService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
}

/// <summary>
/// Delete a list of LimitType in the database
/// </summary>
/// <param name="LimitType"> LimitType list to delete </param>
public void DeleteManyLimitType(List<LimitTypeSO> LimitType)
{
  // Invoke Delete method
  try
  {
    List<LimitType> objBE = new List<LimitType>();
    foreach(var itemSO in LimitType)
    {
      var itemBE = new LimitType();
      TranslateLimitTypeServiceObjectToBusinessEntity(itemSO, ref itemBE);
      objBE.Add(itemBE);
    }
    new LimitTypeDataController().DeleteMany(objBE);
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LimitTypeService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
}

#endregion

#region Search Methods

/// <summary>
/// Search an LimitType object base on search parameters
/// </summary>
/// <param name="parameter"> LimitType parameter</param>
/// <returns> LimitTypeSO</returns>
public List<LimitTypeSO> LimitTypeSearch(WCFSearchParameter parameter)
{
  try
  {
    // The list is built and returned inside the try. Any exception from Search or from the mapping
    // is logged and rethrown.
    List<LimitTypeSO> objSO = new List<LimitTypeSO>();
    List<LimitType> objBE = new LimitTypeDataController().Search(parameter);
    foreach(var itemBE in objBE)
    {
      var itemSO = new LimitTypeSO();
      TranslateLimitTypeBusinessEntityToServiceObject(itemBE, ref itemSO);
      objSO.Add(itemSO);
    }
    return objSO;
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LimitTypeService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
}
#endregion

#region Private Methods BusinessEntity to ServiceObject
  /// <summary>
  /// Copies all twelve fields from the record onto the service object, and does nothing if either
  /// argument is null. Condition, ConditionColour, AppliesTo and ReportedName travel as they are,
  /// with no checks. A new field must be added here and in the reverse method, or it is silently
  /// lost in that direction.
  /// </summary>
  private void TranslateLimitTypeBusinessEntityToServiceObject(LimitType _objBE, ref LimitTypeSO _objSO)
    {
      if ( _objBE != null && _objSO != null)
    {
      _objSO.RCount = _objBE.RCount;
      _objSO.LimitTypeID = _objBE.LimitTypeID;
      _objSO.LimitTypeName = _objBE.LimitTypeName;
      _objSO.Condition = _objBE.Condition;
      _objSO.ConditionColour = _objBE.ConditionColour;
      _objSO.AppliesTo = _objBE.AppliesTo;
      _objSO.Flags = _objBE.Flags;
      _objSO.CreatedBy = _objBE.CreatedBy;
      _objSO.CreatedOn = _objBE.CreatedOn;
      _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
      _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
      _objSO.ReportedName = _objBE.ReportedName;
    }
  }
#endregion

#region Private Methods ServiceObject to BusinessEntity
    /// <summary>
    /// Reverse of the method above. Keep both field lists identical so that a read-modify-write
    /// round trip does not drop data.
    /// </summary>
    private void TranslateLimitTypeServiceObjectToBusinessEntity(LimitTypeSO _objSO, ref LimitType _objBE)
    {
      if ( _objBE != null && _objSO != null)
    {
      _objBE.RCount = _objSO.RCount;
      _objBE.LimitTypeID = _objSO.LimitTypeID;
      _objBE.LimitTypeName = _objSO.LimitTypeName;
      _objBE.Condition = _objSO.Condition;
      _objBE.ConditionColour = _objSO.ConditionColour;
      _objBE.AppliesTo = _objSO.AppliesTo;
      _objBE.Flags = _objSO.Flags;
      _objBE.CreatedBy = _objSO.CreatedBy;
      _objBE.CreatedOn = _objSO.CreatedOn;
      _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
      _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
      _objBE.ReportedName = _objSO.ReportedName;
    }
  }
#endregion
}
}
