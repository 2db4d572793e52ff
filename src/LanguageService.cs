using System;
using System.Collections.Generic;

using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
/// <summary>
/// Service facade over LanguageDataController that maps each Language record to a LanguageSO and
/// back. Every public method logs any exception through Utilities.BVLogger.LogException and then
/// rethrows it with "throw;" so the caller still sees the original stack trace.
/// </summary>
public class LanguageService
{

#region Select methods
    /// <summary>
    /// Search a Language object base on LanguageID
    /// </summary>
    /// <param name="id"> LanguageID</param>
    /// <returns> Language object</returns>
public LanguageSO GetLanguageByLanguageID(int id)
{
  // Invoke Select method
  LanguageSO objSO = new LanguageSO();
  try
  {
    // If GetOne returns null, the translate call skips the copy and the caller gets a fresh
    // LanguageSO with default fields, not null.
    Language objBE = new LanguageDataController().GetOne(id);
    TranslateLanguageBusinessEntityToServiceObject(objBE, ref objSO);
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LanguageService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  // A bare throw keeps the original stack trace, while "throw ex" would reset it to this line.
  throw;
  }
  return objSO;
}

/// <summary>
/// Search Language objects
/// </summary>
/// <param name="id"> ListLanguageID </param>
/// <returns> List of Language objects </returns>
public List<LanguageSO> GetManyLanguage(List<int> id)
{
  List<LanguageSO> Language = new List<LanguageSO>();
  try
  {
    // Items are mapped one by one, so the returned list keeps the order and count that GetMany
    // returns.
    List<Language> objBE = new LanguageDataController().GetMany(id);
    foreach(var itemBE in objBE)
    {
      var itemSO = new LanguageSO();
      TranslateLanguageBusinessEntityToServiceObject(itemBE, ref itemSO);
      Language.Add(itemSO);
    }
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LanguageService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
  return Language;
}

/// <summary>
/// Search for all Language
/// </summary>
/// <returns> List of Language objects </returns>
public List<LanguageSO> GetAllLanguage()
{
  List<LanguageSO> Language = new List<LanguageSO>();
  try
  {
    List<Language> objBE = new LanguageDataController().GetAll();
    foreach(var itemBE in objBE)
    {
      var itemSO = new LanguageSO();
      TranslateLanguageBusinessEntityToServiceObject(itemBE, ref itemSO);
      Language.Add(itemSO);
    }
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LanguageService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
  return Language;
}
#endregion


#region Insert methods
/// <summary>
/// Create a Language in the database
/// </summary>
/// <param name="Language"> Language to create </param>
/// <returns> Language </returns>
public LanguageSO InsertLanguage(LanguageSO Language)
{
  try
  {
    Language Languageinput = new Language();
    // Only CreatedBy, CreatedOn and LanguageID are copied back after the insert, and they are
    // written into the caller's own object. Any other value that InsertOne sets on the record does
    // not reach the caller.
    TranslateLanguageServiceObjectToBusinessEntity(Language, ref Languageinput);
    Language objBE = new LanguageDataController().InsertOne(Languageinput);
    Language.CreatedBy = objBE.CreatedBy;
    Language.CreatedOn = objBE.CreatedOn;
    Language.LanguageID = objBE.LanguageID;
    
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LanguageService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
  return Language;
}

/// <summary>
/// Create Languages in the database
/// </summary>
/// <param name="Language"> List of Languages to create </param>
/// <returns> List of Languages created </returns>
public List<LanguageSO> InsertManyLanguage(List<LanguageSO> Language)
{
  List<LanguageSO> Languagereturn = new List<LanguageSO>();
  try
  {
    List<Language> objBE = new List<Language>();
    foreach(var itemSO in Language)
    {
      var itemBE = new Language();
      TranslateLanguageServiceObjectToBusinessEntity(itemSO , ref itemBE);
      objBE.Add(itemBE);
    }
    // The result is rebuilt from what InsertMany returns, not from the input list, so the caller
    // gets new objects carrying the values that InsertMany hands back.
    List<Language> listBE = new LanguageDataController().InsertMany(objBE);

    foreach(var itemBE in listBE)
    {
      var itemSO = new LanguageSO();
      TranslateLanguageBusinessEntityToServiceObject(itemBE, ref itemSO);
      Languagereturn.Add(itemSO);
    }
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LanguageService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
  return Languagereturn;
}
#endregion

#region Update methods
/// <summary>
/// Update a Language in the database
/// </summary>
/// <param name="Language"> Language to update </param>
public void UpdateLanguage(LanguageSO Language)
{
  try
  {
    Language Languageinput = new Language();
    TranslateLanguageServiceObjectToBusinessEntity(Language, ref Languageinput);
    // The whole object is translated, audit fields included, so the update receives whatever
    // CreatedOn and CreatedBy the caller sent.
    new LanguageDataController().UpdateOne(Languageinput);
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LanguageService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
}

/// <summary>
/// Update Languages in the database
/// </summary>
/// <param name="Language"> List of Languages to update </param>
public void UpdateManyLanguage(List<LanguageSO> Language)
{
  try
  {
    List<Language> objBE = new List<Language>();
    foreach(var itemSO in Language)
    {
      var itemBE = new Language();
      TranslateLanguageServiceObjectToBusinessEntity(itemSO, ref itemBE);
      objBE.Add(itemBE);
    } 
    new LanguageDataController().UpdateMany(objBE);
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LanguageService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
}
#endregion

#region Delete methods
/// <summary>
/// Delete a Language in the database
/// </summary>
/// <param name="Language"> Language to delete </param>
public void DeleteLanguage(LanguageSO Language)
{
  // Invoke Delete method
  try
  {
    Language Languageinput = new Language();
    // Delete maps the full object, not just LanguageID, and hands the record to DeleteOne.
    TranslateLanguageServiceObjectToBusinessEntity(Language, ref Languageinput);
    new LanguageDataController().DeleteOne(Languageinput);
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LanguageService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
}

/// <summary>
/// Delete a list of Language in the database
/// </summary>
/// <param name="Language"> Language list to delete </param>
public void DeleteManyLanguage(List<LanguageSO> Language)
{
  // Invoke Delete method
  try
  {
    List<Language> objBE = new List<Language>();
    foreach(var itemSO in Language)
    {
      var itemBE = new Language();
      TranslateLanguageServiceObjectToBusinessEntity(itemSO, ref itemBE);
      objBE.Add(itemBE);
    }
    new LanguageDataController().DeleteMany(objBE);
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LanguageService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
}

#endregion

#region Search Methods

/// <summary>
/// Search an Language object base on search parameters
/// </summary>
/// <param name="parameter"> Language parameter</param>
/// <returns> LanguageSO</returns>
public List<LanguageSO> LanguageSearch(WCFSearchParameter parameter)
{
  try
  {
    // Unlike the Get methods, the list is built inside the try and returned from it; the result is
    // the same.
    List<LanguageSO> objSO = new List<LanguageSO>();
    List<Language> objBE = new LanguageDataController().Search(parameter);
    foreach(var itemBE in objBE)
    {
      var itemSO = new LanguageSO();
      TranslateLanguageBusinessEntityToServiceObject(itemBE, ref itemSO);
      objSO.Add(itemSO);
    }
    return objSO;
  }
  catch(Exception ex)
  {
    Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LanguageService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
  throw;
  }
}
#endregion

#region Private Methods BusinessEntity to ServiceObject
  /// <summary>
  /// Copies every field from the record onto the service object. It does nothing when either side
  /// is null. A field added to Language or LanguageSO must be added here and in the reverse method,
  /// or it is silently dropped in that direction.
  /// </summary>
  private void TranslateLanguageBusinessEntityToServiceObject(Language _objBE, ref LanguageSO _objSO)
    {
      if ( _objBE != null && _objSO != null)
    {
      _objSO.RCount = _objBE.RCount;
      _objSO.LanguageID = _objBE.LanguageID;
      _objSO.LanguageName = _objBE.LanguageName;
      _objSO.Flags = _objBE.Flags;
      _objSO.CreatedOn = _objBE.CreatedOn;
      _objSO.CreatedBy = _objBE.CreatedBy;
      _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
      _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
      _objSO.LanguageCode = _objBE.LanguageCode;
    }
  }
#endregion

#region Private Methods ServiceObject to BusinessEntity
    /// <summary>
    /// Mirror of the method above. The two field lists must stay in step so that an object read and
    /// written back keeps all its fields.
    /// </summary>
    private void TranslateLanguageServiceObjectToBusinessEntity(LanguageSO _objSO, ref Language _objBE)
    {
      if ( _objBE != null && _objSO != null)
    {
      _objBE.RCount = _objSO.RCount;
      _objBE.LanguageID = _objSO.LanguageID;
      _objBE.LanguageName = _objSO.LanguageName;
      _objBE.Flags = _objSO.Flags;
      _objBE.CreatedOn = _objSO.CreatedOn;
      _objBE.CreatedBy = _objSO.CreatedBy;
      _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
      _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
      _objBE.LanguageCode = _objSO.LanguageCode;
    }
  }
#endregion
}
}
