/*
 * Provides get, insert, update, delete and search operations for client consolidation request
 * detail records, each tying a consolidation request id to a work type id. Each public method
 * creates a ClientConsolidationReqDetailDataController and converts between service objects and
 * business entities with the two private translators. It then makes one controller call. No fields
 * are kept, so calls are independent, and exceptions are logged through BVLogger with a fixed
 * message and rethrown.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    #region ClientConsolidationReqDetail Service Library

  /// <summary>
  /// Unlike the checklist service, this class has no bulk XML processing method, and its
  /// translators copy only four fields and check nothing for null.
  /// </summary>
  public class ClientConsolidationReqDetailService
  {

    #region ClientConsolidationReqDetail GET methods

    /// <summary>
    /// Returns a pre-created service object filled from the entity. The translator here has no null
    /// check, so a null result from GetOne throws inside the try, is logged and is rethrown instead
    /// of producing a default object.
    /// </summary>
    public ClientConsolidationReqDetailSO GetClientConsolidationReqDetailByClientConsolidationReqDetailID(int id)
    {
      ClientConsolidationReqDetailSO _objSO = new ClientConsolidationReqDetailSO();
      try
      {
        ClientConsolidationReqDetail _objBE = new ClientConsolidationReqDetailDataController().GetOne(id);

        TranslateClientConsolidationReqDetailBusinessEntityToServiceObject(_objBE, ref _objSO);

      }
      catch (Exception e)
      {
        BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
        // Rethrowing with a bare throw keeps the original stack trace for the caller.
        throw;
      }
      return _objSO;
    }
    /// <summary>
    /// Builds one new service object per entity the controller yields, in that order. The list's
    /// length depends on what the controller yields, not on the id count.
    /// </summary>
    public List<ClientConsolidationReqDetailSO> GetManyClientConsolidationReqDetail(List<int> id)
    {
      List<ClientConsolidationReqDetailSO> listSO = new List<ClientConsolidationReqDetailSO>();

      try
      {
        foreach (ClientConsolidationReqDetail _objBE in new ClientConsolidationReqDetailDataController().GetMany(id))
        {
          ClientConsolidationReqDetailSO _objSO = new ClientConsolidationReqDetailSO();

          TranslateClientConsolidationReqDetailBusinessEntityToServiceObject(_objBE, ref _objSO);

          listSO.Add(_objSO);
        }
      }
      catch (Exception e)
      {
        BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
        throw;
      }

      return listSO;
    }
    /// <summary>
    /// Maps every entity GetAll yields; when it yields nothing, the result is an empty list rather
    /// than null.
    /// </summary>
    public List<ClientConsolidationReqDetailSO> GetAllClientConsolidationReqDetail()
    {
      List<ClientConsolidationReqDetailSO> listSO = new List<ClientConsolidationReqDetailSO>();

      try
      {
        foreach (ClientConsolidationReqDetail _objBE in new ClientConsolidationReqDetailDataController().GetAll())
        {
          ClientConsolidationReqDetailSO _objSO = new ClientConsolidationReqDetailSO();

          TranslateClientConsolidationReqDetailBusinessEntityToServiceObject(_objBE, ref _objSO);

          listSO.Add(_objSO);
        }
      }
      catch (Exception e)
      {
        BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
        throw;
      }

      return listSO;
    }
    #endregion

    #region ClientConsolidationReqDetail INSERT methods
    /// <summary>
    /// Inserts one record and copies only the new id back onto the caller's object, which is then
    /// returned. No audit fields are copied because this translator maps none.
    /// </summary>
    public ClientConsolidationReqDetailSO InsertClientConsolidationReqDetail(ClientConsolidationReqDetailSO ClientConsolidationReqDetail)
    {
      try
      {
        ClientConsolidationReqDetail _objBE = new ClientConsolidationReqDetail();

        TranslateClientConsolidationReqDetailServiceObjectToBusinessEntity(ClientConsolidationReqDetail, ref _objBE);

        // The entity returned by InsertOne replaces the local one, and its id is what the caller
        // receives.
        _objBE = new ClientConsolidationReqDetailDataController().InsertOne(_objBE);

        ClientConsolidationReqDetail.ClientConsolidationReqDetailID = _objBE.ClientConsolidationReqDetailID;
      }
      catch (Exception e)
      {
        BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
        throw;
      }

      return ClientConsolidationReqDetail;
    }
    /// <summary>
    /// Returns new service objects built from the controller's results rather than updating the
    /// inputs, so callers must read ids from the returned list.
    /// </summary>
    public List<ClientConsolidationReqDetailSO> InsertManyClientConsolidationReqDetail(List<ClientConsolidationReqDetailSO> ClientConsolidationReqDetail)
    {
      List<ClientConsolidationReqDetailSO> listSO = new List<ClientConsolidationReqDetailSO>();

      try
      {
        List<ClientConsolidationReqDetail> list = new List<ClientConsolidationReqDetail>();

        // All items are translated before the single InsertMany call. A null item throws here
        // because this translator does not check for null, so InsertMany is never reached.
        foreach (ClientConsolidationReqDetailSO _objSO in ClientConsolidationReqDetail)
        {
          ClientConsolidationReqDetail _objBE = new ClientConsolidationReqDetail();

          TranslateClientConsolidationReqDetailServiceObjectToBusinessEntity(_objSO, ref _objBE);

          list.Add(_objBE);
        }

        foreach (ClientConsolidationReqDetail _objBE in new ClientConsolidationReqDetailDataController().InsertMany(list))
        {
          ClientConsolidationReqDetailSO _objSO = new ClientConsolidationReqDetailSO();

          TranslateClientConsolidationReqDetailBusinessEntityToServiceObject(_objBE, ref _objSO);

          listSO.Add(_objSO);
        }
      }
      catch (Exception e)
      {
        BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
        throw;
      }

      return listSO;
    }

    #endregion

    #region ClientConsolidationReqDetail UPDATE methods

    /// <summary>
    /// Sends all four mapped fields, id included, to UpdateOne and reads nothing back.
    /// </summary>
    public void UpdateClientConsolidationReqDetail(ClientConsolidationReqDetailSO ClientConsolidationReqDetail)
    {
      try
      {
        ClientConsolidationReqDetail _objBE = new ClientConsolidationReqDetail();
        TranslateClientConsolidationReqDetailServiceObjectToBusinessEntity(ClientConsolidationReqDetail, ref _objBE);
        new ClientConsolidationReqDetailDataController().UpdateOne(_objBE);
      }
      catch (Exception e)
      {
        BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
        throw;
      }
    }

    /// <summary>
    /// Translates the whole list first, then makes a single UpdateMany call.
    /// </summary>
    public void UpdateManyClientConsolidationReqDetail(List<ClientConsolidationReqDetailSO> ClientConsolidationReqDetail)
    {
      try
      {
        List<ClientConsolidationReqDetail> list = new List<ClientConsolidationReqDetail>();

        foreach (ClientConsolidationReqDetailSO _objSO in ClientConsolidationReqDetail)
        {
          ClientConsolidationReqDetail _objBE = new ClientConsolidationReqDetail();
          TranslateClientConsolidationReqDetailServiceObjectToBusinessEntity(_objSO, ref _objBE);
          list.Add(_objBE);
        }

        new ClientConsolidationReqDetailDataController().UpdateMany(list);
      }
      catch (Exception e)
      {
        BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
        throw;
      }
    }

    #endregion

    #region ClientConsolidationReqDetail DELETE methods

    /// <summary>
    /// Passes a full translated entity, not only the id, to DeleteOne.
    /// </summary>
    public void DeleteClientConsolidationReqDetail(ClientConsolidationReqDetailSO ClientConsolidationReqDetail)
    {
      try
      {
        ClientConsolidationReqDetail _objBE = new ClientConsolidationReqDetail();
        TranslateClientConsolidationReqDetailServiceObjectToBusinessEntity(ClientConsolidationReqDetail, ref _objBE);
        new ClientConsolidationReqDetailDataController().DeleteOne(_objBE);
      }
      catch (Exception e)
      {
        BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
        throw;
      }
    }

    /// <summary>
    /// Follows the same translate-first, single-call pattern as the bulk update, ending in
    /// DeleteMany.
    /// </summary>
    public void DeleteManyClientConsolidationReqDetail(List<ClientConsolidationReqDetailSO> ClientConsolidationReqDetail)
    {
      try
      {
        List<ClientConsolidationReqDetail> list = new List<ClientConsolidationReqDetail>();

        foreach (ClientConsolidationReqDetailSO _objSO in ClientConsolidationReqDetail)
        {
          ClientConsolidationReqDetail _objBE = new ClientConsolidationReqDetail();
          TranslateClientConsolidationReqDetailServiceObjectToBusinessEntity(_objSO, ref _objBE);
          list.Add(_objBE);
        }

        new ClientConsolidationReqDetailDataController().DeleteMany(list);
      }
      catch (Exception e)
      {
        BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
        throw;
      }

    }

    #endregion



    /// <summary>
    /// Hands the search parameter to the controller unchanged and maps each result. Returning
    /// inside the try keeps mapping errors within the logged path.
    /// </summary>
    public List<ClientConsolidationReqDetailSO> ClientConsolidationReqDetailSearch(WCFSearchParameter parameter)
    {
      try
      {
        List<ClientConsolidationReqDetailSO> list = new List<ClientConsolidationReqDetailSO>();

        foreach (ClientConsolidationReqDetail _objBE in new ClientConsolidationReqDetailDataController().Search(parameter))
        {
          ClientConsolidationReqDetailSO _objSO = new ClientConsolidationReqDetailSO();

          TranslateClientConsolidationReqDetailBusinessEntityToServiceObject(_objBE, ref _objSO);

          list.Add(_objSO);
        }

        return list;

      }
      catch (Exception e)
      {
        BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
        throw;
      }
    }

    #region Translate Objects Methods

    /// <summary>
    /// Copies RCount, the detail id, the request id and the work type id. The reverse translator
    /// mirrors these four, so a new property must be added to both. Both arguments must be
    /// non-null.
    /// </summary>
    private void TranslateClientConsolidationReqDetailBusinessEntityToServiceObject(ClientConsolidationReqDetail _objBE, ref ClientConsolidationReqDetailSO _objSO)
    {
      _objSO.RCount = _objBE.RCount;
      _objSO.ClientConsolidationReqDetailID = _objBE.ClientConsolidationReqDetailID;
      _objSO.ClientConsolidationReqID = _objBE.ClientConsolidationReqID;
      _objSO.WorkTypeID = _objBE.WorkTypeID;
    }

    /// <summary>
    /// Runs before every controller call. With no null check, a null service object or entity
    /// throws NullReferenceException, which the calling method logs and rethrows.
    /// </summary>
    private void TranslateClientConsolidationReqDetailServiceObjectToBusinessEntity(ClientConsolidationReqDetailSO _objSO, ref ClientConsolidationReqDetail _objBE)
    {
      _objBE.RCount = _objSO.RCount;
      _objBE.ClientConsolidationReqDetailID = _objSO.ClientConsolidationReqDetailID;
      _objBE.ClientConsolidationReqID = _objSO.ClientConsolidationReqID;
      _objBE.WorkTypeID = _objSO.WorkTypeID;
    }
    #endregion
  }
  #endregion
}
