/*
 * Provides create, read, update, delete, batch and search operations for ObjectTranslation
 * records. It maps ObjectTranslationSO to and from BusinessEntities.ObjectTranslation and sends
 * each database call through a new ObjectTranslationDataController. Reads run the controller and
 * then translate; writes translate and then run the controller, with batch inserts translating the
 * returned entities back. There are no fields, so calls are independent, and each public method
 * logs failures with BVLogger and rethrows them unchanged. Besides the IDs, the mapping carries
 * the translation text, its language, location and field name, flags, and the created and
 * last-updated audit values.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
public class ObjectTranslationService
{
#region Methods
public ObjectTranslationSO GetObjectTranslationByObjectTranslationID(int id)
{
    // The SO is created up front so that a null entity from GetOne yields an SO with default
    // values instead of null.
    ObjectTranslationSO so = new ObjectTranslationSO();
    try
    {
        BusinessEntities.ObjectTranslation be = new ObjectTranslationDataController().GetOne(id);
        TranslateObjectTranslationBusinessEntityToServiceObject(be, ref so);
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary ObjectTranslationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
    return so;
}
//For Many record fetch 
public List<ObjectTranslationSO> GetManyObjectTranslation(List<int> id)
{
    // One SO per entity GetMany returns, in the order returned.
    List<ObjectTranslationSO> sos = new List<ObjectTranslationSO>();
    try
    {
        List<BusinessEntities.ObjectTranslation> bes = new ObjectTranslationDataController().GetMany(id);
        foreach (BusinessEntities.ObjectTranslation be in bes)
        {
            ObjectTranslationSO so = new ObjectTranslationSO();
            TranslateObjectTranslationBusinessEntityToServiceObject(be, ref so);
            sos.Add(so);
        }
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary ObjectTranslationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
    return sos;
}
//For get All record
public List<ObjectTranslationSO> GetAllObjectTranslation()
{
    // Maps every record GetAll returns; an empty result gives an empty list.
    List<ObjectTranslationSO> sos = new List<ObjectTranslationSO>();
    try
    {
        List<BusinessEntities.ObjectTranslation> bes = new ObjectTranslationDataController().GetAll();
        foreach (BusinessEntities.ObjectTranslation be in bes)
        {
            ObjectTranslationSO so = new ObjectTranslationSO();
            TranslateObjectTranslationBusinessEntityToServiceObject(be, ref so);
            sos.Add(so);
        }
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary ObjectTranslationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
    return sos;
}
//For single value insert
public ObjectTranslationSO InsertObjectTranslation(ObjectTranslationSO ObjectTranslation)
{
    // Inserts one translation and copies three values back onto the caller's own object:
    // CreatedBy, CreatedOn and ObjectTranslationID. LastUpdatedOn, LastUpdatedBy and every other
    // field stay as the caller sent them, and the same object is returned.
    try
    {
        BusinessEntities.ObjectTranslation be = new BusinessEntities.ObjectTranslation();
        TranslateObjectTranslationServiceObjectToBusinessEntity(ObjectTranslation, ref be);
        BusinessEntities.ObjectTranslation return_BE = new ObjectTranslationDataController().InsertOne(be);
        ObjectTranslation.CreatedBy = return_BE.CreatedBy;
        ObjectTranslation.CreatedOn = return_BE.CreatedOn;
        ObjectTranslation.ObjectTranslationID = return_BE.ObjectTranslationID;
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary ObjectTranslationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
    return ObjectTranslation;
}

//For Many record insert 
public List<ObjectTranslationSO> InsertManyObjectTranslation(List<ObjectTranslationSO> ObjectTranslation)
{
    // Batch insert returns new SOs built from the entities InsertMany gives back, so the audit
    // values come with them and the input objects are not modified.
    List<ObjectTranslationSO> sos = new List<ObjectTranslationSO>();
    try
    {
        List<BusinessEntities.ObjectTranslation> bes = new List<BusinessEntities.ObjectTranslation>();
        foreach (ObjectTranslationSO so in ObjectTranslation)
        {
            BusinessEntities.ObjectTranslation be = new BusinessEntities.ObjectTranslation();
            TranslateObjectTranslationServiceObjectToBusinessEntity(so, ref be);
            bes.Add(be);
        }
        List<BusinessEntities.ObjectTranslation> return_BEs = new ObjectTranslationDataController().InsertMany(bes);
        foreach (BusinessEntities.ObjectTranslation be in return_BEs)
        {
            ObjectTranslationSO so = new ObjectTranslationSO();
            TranslateObjectTranslationBusinessEntityToServiceObject(be, ref so);
            sos.Add(so);
        }
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary ObjectTranslationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
    return sos;
}

//For update single record
public void UpdateObjectTranslation(ObjectTranslationSO ObjectTranslation)
{
    try
    {
        // All thirteen fields go into the entity, including CreatedOn and CreatedBy, so UpdateOne
        // receives whatever creation values the SO carries.
        BusinessEntities.ObjectTranslation be = new BusinessEntities.ObjectTranslation();
        TranslateObjectTranslationServiceObjectToBusinessEntity(ObjectTranslation, ref be);
        new ObjectTranslationDataController().UpdateOne(be);
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary ObjectTranslationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
}

//For update many record
public void UpdateManyObjectTranslation(List<ObjectTranslationSO> ObjectTranslation)
{
    try
    {
        // Every item is translated before the single UpdateMany call.
        List<BusinessEntities.ObjectTranslation> bes = new List<BusinessEntities.ObjectTranslation>();
        foreach (ObjectTranslationSO so in ObjectTranslation)
        {
            BusinessEntities.ObjectTranslation be = new BusinessEntities.ObjectTranslation();
            TranslateObjectTranslationServiceObjectToBusinessEntity(so, ref be);
            bes.Add(be);
        }
        new ObjectTranslationDataController().UpdateMany(bes);
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary ObjectTranslationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
}


//For Single record delete
public void DeleteObjectTranslation(ObjectTranslationSO ObjectTranslation)
{
    try
    {
        // DeleteOne receives a full entity built from the SO.
        BusinessEntities.ObjectTranslation be = new BusinessEntities.ObjectTranslation();
        TranslateObjectTranslationServiceObjectToBusinessEntity(ObjectTranslation, ref be);
        new ObjectTranslationDataController().DeleteOne(be);
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary ObjectTranslationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
}

//For delete many record
public void DeleteManyObjectTranslation(List<ObjectTranslationSO> ObjectTranslation)
{
    try
    {
        List<BusinessEntities.ObjectTranslation> bes = new List<BusinessEntities.ObjectTranslation>();
        foreach (ObjectTranslationSO so in ObjectTranslation)
        {
            BusinessEntities.ObjectTranslation be = new BusinessEntities.ObjectTranslation();
            TranslateObjectTranslationServiceObjectToBusinessEntity(so, ref be);
            bes.Add(be);
        }
        new ObjectTranslationDataController().DeleteMany(bes);
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary ObjectTranslationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
}


//parameterised serach
public List<ObjectTranslationSO> ObjectTranslationSearch(WCFSearchParameter parameter)
{
    try
    {
        // The search parameter goes to the controller unchanged. Building and returning the list
        // inside the try gives the same outcome as elsewhere, because the catch rethrows.
        List<ObjectTranslationSO> sos = new List<ObjectTranslationSO>();
        List<BusinessEntities.ObjectTranslation> bes = new ObjectTranslationDataController().Search(parameter);
        foreach (BusinessEntities.ObjectTranslation be in bes)
        {
            ObjectTranslationSO so = new ObjectTranslationSO();
            TranslateObjectTranslationBusinessEntityToServiceObject(be, ref so);
            sos.Add(so);
        }
        return sos;
    }
    catch (Exception ex)
    {
        BVLogger.LogException("Error in OblavanServiceLibrary ObjectTranslationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
        throw;
    }
}

/// <summary>
/// Copies all thirteen fields from entity to SO when both are non-null; otherwise it returns
/// without touching the target. The ref parameter is never reassigned, so the caller's object is
/// filled in place.
/// </summary>
private void TranslateObjectTranslationBusinessEntityToServiceObject(BusinessEntities.ObjectTranslation _objBE, ref ObjectTranslationSO _objSO)
{
    if (_objBE != null && _objSO != null)
    {
        _objSO.RCount = _objBE.RCount; 
        _objSO.ObjectTranslationID = _objBE.ObjectTranslationID; 
        _objSO.LanguageID = _objBE.LanguageID; 
        _objSO.BelongsTo = _objBE.BelongsTo; 
        _objSO.RecordID = _objBE.RecordID; 
        _objSO.Translation = _objBE.Translation; 
        _objSO.LocationID = _objBE.LocationID; 
        _objSO.FieldName = _objBE.FieldName; 
        _objSO.Flags = _objBE.Flags; 
        _objSO.CreatedOn = _objBE.CreatedOn; 
        _objSO.CreatedBy = _objBE.CreatedBy; 
        _objSO.LastUpdatedOn = _objBE.LastUpdatedOn; 
        _objSO.LastUpdatedBy = _objBE.LastUpdatedBy; 
    }
}

/// <summary>
/// Reverse copy with the same null rule. Unlike its counterpart in this class, this one is public,
/// so other code can use it to build entities from service objects.
/// </summary>
public void TranslateObjectTranslationServiceObjectToBusinessEntity(ObjectTranslationSO _objSO, ref BusinessEntities.ObjectTranslation _objBE)
{
    if (_objBE != null && _objSO != null)
    {
        _objBE.RCount = _objSO.RCount; 
        _objBE.ObjectTranslationID = _objSO.ObjectTranslationID; 
        _objBE.LanguageID = _objSO.LanguageID; 
        _objBE.BelongsTo = _objSO.BelongsTo; 
        _objBE.RecordID = _objSO.RecordID; 
        _objBE.Translation = _objSO.Translation; 
        _objBE.LocationID = _objSO.LocationID; 
        _objBE.FieldName = _objSO.FieldName; 
        _objBE.Flags = _objSO.Flags; 
        _objBE.CreatedOn = _objSO.CreatedOn; 
        _objBE.CreatedBy = _objSO.CreatedBy; 
        _objBE.LastUpdatedOn = _objSO.LastUpdatedOn; 
        _objBE.LastUpdatedBy = _objSO.LastUpdatedBy; 
    }
}


#endregion

}
}
