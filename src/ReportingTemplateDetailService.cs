/*
 * Moves reporting template detail records between service objects and business entities, passing
 * each request to a new ReportingTemplateDetailDataController. Each data operation maps its input
 * objects to entities field by field, calls one controller method, and maps any returned entities
 * back into new service objects. The only shared logic is the pair of Translate methods at the
 * end, so a field added to both types must be mapped in both. No state lives between calls. Each
 * data operation catches any exception, logs it through BVLogger with one fixed message, and
 * rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities; using BraveNor.LIMS.DAL.BusinessLogic; using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
public class ReportingTemplateDetailService
{
/// <summary>
/// If GetOne returns null, the translate guard skips every assignment and the caller gets a new,
/// default-valued object rather than null.
/// </summary>
public ReportingTemplateDetailSO GetReportingTemplateDetailByReportingTemplateDetailID(int id)
{
ReportingTemplateDetailSO _result = new ReportingTemplateDetailSO();

try
{
ReportingTemplateDetail result = new ReportingTemplateDetailDataController().GetOne(id);
TranslateReportingTemplateDetailBusinessEntityToServiceObject(result, ref _result);
}
catch (Exception ex)
{
// The message text is identical in every method of this class, so the logged exception's stack
// trace is what shows which operation failed.
BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateDetailService Class -> " + "BraveNor.LIMS.ServicesLibrary", ex);
// A bare throw rethrows the same exception with its original stack, so callers see the
// controller's failure and not one raised here.
throw;
}

return _result;
}

/// <summary>
/// The whole id list goes to the controller in one GetMany call. The result order and length are
/// whatever that call yields, one new service object per entity.
/// </summary>
public List<ReportingTemplateDetailSO> GetManyReportingTemplateDetail(List<int> id)
{
List<ReportingTemplateDetailSO> _result = new List<ReportingTemplateDetailSO>();

try
{
foreach (ReportingTemplateDetail item in new ReportingTemplateDetailDataController().GetMany(id))
{
ReportingTemplateDetailSO _item = new ReportingTemplateDetailSO();
TranslateReportingTemplateDetailBusinessEntityToServiceObject(item, ref _item);
_result.Add(_item);
}
}
catch (Exception ex)
{
BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateDetailService Class -> " + "BraveNor.LIMS.ServicesLibrary", ex);
throw;
}

return _result;
}

public List<ReportingTemplateDetailSO> GetAllReportingTemplateDetail()
{
List<ReportingTemplateDetailSO> _result = new List<ReportingTemplateDetailSO>();

try
{
foreach (ReportingTemplateDetail item in new ReportingTemplateDetailDataController().GetAll())
{
ReportingTemplateDetailSO _item = new ReportingTemplateDetailSO();
TranslateReportingTemplateDetailBusinessEntityToServiceObject(item, ref _item);
_result.Add(_item);
}
}
catch (Exception ex)
{
BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateDetailService Class -> " + "BraveNor.LIMS.ServicesLibrary", ex);
throw;
}

return _result;
}

/// <summary>
/// Returns the same instance the caller passed in, updated in place, rather than a copy built from
/// the stored entity.
/// </summary>
public ReportingTemplateDetailSO InsertReportingTemplateDetail(ReportingTemplateDetailSO ReportingTemplateDetail)
{
try
{
ReportingTemplateDetail _ReportingTemplateDetail = new ReportingTemplateDetail();
TranslateReportingTemplateDetailServiceObjectToBusinessEntity(ReportingTemplateDetail, ref _ReportingTemplateDetail);
ReportingTemplateDetail result = new ReportingTemplateDetailDataController().InsertOne(_ReportingTemplateDetail);
// Only the creator, creation time and new ID are copied back from the inserted entity. Any other
// values the controller sets on insert, such as update stamps, do not reach the caller's object.
ReportingTemplateDetail.CreatedBy = result.CreatedBy;
ReportingTemplateDetail.CreatedOn = result.CreatedOn;
ReportingTemplateDetail.ReportingTemplateDetailID = result.ReportingTemplateDetailID;
}
catch (Exception ex)
{
BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateDetailService Class -> " + "BraveNor.LIMS.ServicesLibrary", ex);
throw;
}

return ReportingTemplateDetail;
}
/// <summary>
/// Unlike the single insert, this builds new service objects from the controller's result, so the
/// caller's input objects are not updated. The output list reflects what InsertMany returns, not
/// the input order.
/// </summary>
public List<ReportingTemplateDetailSO> InsertManyReportingTemplateDetail(List<ReportingTemplateDetailSO> ReportingTemplateDetail)
{
List<ReportingTemplateDetailSO> _result = new List<ReportingTemplateDetailSO>();

try
{
List<ReportingTemplateDetail> _ReportingTemplateDetail = new List<ReportingTemplateDetail>();

// A null input list throws on enumeration, and that exception goes through the same
// log-and-rethrow path.
foreach (ReportingTemplateDetailSO items in ReportingTemplateDetail)
{
ReportingTemplateDetail _items = new ReportingTemplateDetail();
TranslateReportingTemplateDetailServiceObjectToBusinessEntity(items, ref _items);
_ReportingTemplateDetail.Add(_items);
}

// All mapped entities are sent in one InsertMany call rather than one insert per item.
foreach (ReportingTemplateDetail item in new ReportingTemplateDetailDataController().InsertMany(_ReportingTemplateDetail))
{
ReportingTemplateDetailSO _item = new ReportingTemplateDetailSO();
TranslateReportingTemplateDetailBusinessEntityToServiceObject(item, ref _item);
_result.Add(_item);
}
}
catch (Exception ex)
{
BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateDetailService Class -> " + "BraveNor.LIMS.ServicesLibrary", ex);
throw;
}

return _result;
}

/// <summary>
/// Every mapped field, including the created and last-updated audit fields, is passed to UpdateOne
/// exactly as the caller set it.
/// </summary>
public void UpdateReportingTemplateDetail(ReportingTemplateDetailSO ReportingTemplateDetail)
{
try
{
ReportingTemplateDetail _ReportingTemplateDetail = new ReportingTemplateDetail();
TranslateReportingTemplateDetailServiceObjectToBusinessEntity(ReportingTemplateDetail, ref _ReportingTemplateDetail);
new ReportingTemplateDetailDataController().UpdateOne(_ReportingTemplateDetail);
}
catch (Exception ex)
{
BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateDetailService Class -> " + "BraveNor.LIMS.ServicesLibrary", ex);
throw;
}
}

public void UpdateManyReportingTemplateDetail(List<ReportingTemplateDetailSO> ReportingTemplateDetail)
{
try
{
List<ReportingTemplateDetail> _ReportingTemplateDetail = new List<ReportingTemplateDetail>();

foreach (ReportingTemplateDetailSO item in ReportingTemplateDetail)
{
ReportingTemplateDetail _item = new ReportingTemplateDetail();
TranslateReportingTemplateDetailServiceObjectToBusinessEntity(item, ref _item);
_ReportingTemplateDetail.Add(_item);
}

// The whole batch goes to the controller in one UpdateMany call. Nothing is returned, so callers
// get no refreshed values.
new ReportingTemplateDetailDataController().UpdateMany(_ReportingTemplateDetail);
}
catch (Exception ex)
{
BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateDetailService Class -> " + "BraveNor.LIMS.ServicesLibrary", ex);
throw;
}
}

/// <summary>
/// DeleteOne receives a full entity built from the service object, not just its ID.
/// </summary>
public void DeleteReportingTemplateDetail(ReportingTemplateDetailSO ReportingTemplateDetail)
{
try
{
ReportingTemplateDetail _ReportingTemplateDetail = new ReportingTemplateDetail();
TranslateReportingTemplateDetailServiceObjectToBusinessEntity(ReportingTemplateDetail, ref _ReportingTemplateDetail);
new ReportingTemplateDetailDataController().DeleteOne(_ReportingTemplateDetail);
}
catch (Exception ex)
{
BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateDetailService Class -> " + "BraveNor.LIMS.ServicesLibrary", ex);
throw;
}
}

public void DeleteManyReportingTemplateDetail(List<ReportingTemplateDetailSO> ReportingTemplateDetail)
{
try
{
List<ReportingTemplateDetail> _ReportingTemplateDetail = new List<ReportingTemplateDetail>();

foreach (ReportingTemplateDetailSO item in ReportingTemplateDetail)
{
ReportingTemplateDetail _item = new ReportingTemplateDetail();
TranslateReportingTemplateDetailServiceObjectToBusinessEntity(item, ref _item);
_ReportingTemplateDetail.Add(_item);
}

// The whole batch goes to the controller in one DeleteMany call, after every item has been
// translated.
new ReportingTemplateDetailDataController().DeleteMany(_ReportingTemplateDetail);
}
catch (Exception ex)
{
BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateDetailService Class -> " + "BraveNor.LIMS.ServicesLibrary", ex);
throw;
}
}

/// <summary>
/// The search parameter is passed to the controller untouched. The return sits inside the try, so a
/// failure while translating results is logged as well.
/// </summary>
public List<ReportingTemplateDetailSO> ReportingTemplateDetailSearch(WCFSearchParameter parameter)
{
try
{
List<ReportingTemplateDetailSO> _result = new List<ReportingTemplateDetailSO>();

foreach (ReportingTemplateDetail item in new ReportingTemplateDetailDataController().Search(parameter))
{
ReportingTemplateDetailSO _item = new ReportingTemplateDetailSO();
TranslateReportingTemplateDetailBusinessEntityToServiceObject(item, ref _item);
_result.Add(_item);
}

return _result;
}
catch (Exception ex)
{
BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateDetailService Class -> " + "BraveNor.LIMS.ServicesLibrary", ex);
throw;
}
}

/// <summary>
/// Follows the same shape as InsertManyReportingTemplateDetail: translate all items, make one
/// controller call over the whole batch, then build fresh service objects from what it yields.
/// </summary>
public List<ReportingTemplateDetailSO> ProcessManyReportingTemplateDetailXML(List<ReportingTemplateDetailSO> items)
{
List<ReportingTemplateDetailSO> _result = new List<ReportingTemplateDetailSO>();

try
{
List<ReportingTemplateDetail> _items = new List<ReportingTemplateDetail>();

foreach (ReportingTemplateDetailSO item in items)
{
ReportingTemplateDetail _item = new ReportingTemplateDetail();
TranslateReportingTemplateDetailServiceObjectToBusinessEntity(item, ref _item);
_items.Add(_item);
}


foreach (ReportingTemplateDetail item in new ReportingTemplateDetailDataController().ProcessManyReportingTemplateDetailXML(_items))
{
ReportingTemplateDetailSO _item = new ReportingTemplateDetailSO();
TranslateReportingTemplateDetailBusinessEntityToServiceObject(item, ref _item);
_result.Add(_item);
}
}
catch (Exception ex)
{
BVLogger.LogException("Error in OblavanServiceLibrary ReportingTemplateDetailService Class -> " + "BraveNor.LIMS.ServicesLibrary", ex);
throw;
}

return _result;
}

/// <summary>
/// Does nothing if either argument is null. The ref target is never reassigned, so the caller must
/// create the destination object first and receives it filled in. It assigns the same fifteen
/// properties, in the same order, as the reverse mapping below.
/// </summary>
public void TranslateReportingTemplateDetailBusinessEntityToServiceObject(ReportingTemplateDetail _objBE, ref ReportingTemplateDetailSO _objSO)
{
if (!ReferenceEquals(_objBE, null) && !ReferenceEquals(_objSO, null))
{
_objSO.RCount = _objBE.RCount;
_objSO.ReportingTemplateDetailID = _objBE.ReportingTemplateDetailID;
_objSO.ReportingTemplateID = _objBE.ReportingTemplateID;
_objSO.DetailType = _objBE.DetailType;
_objSO.Sequence = _objBE.Sequence;
_objSO.BelongsTo = _objBE.BelongsTo;
_objSO.RecordID = _objBE.RecordID;
_objSO.Value1 = _objBE.Value1;
_objSO.Value2 = _objBE.Value2;
_objSO.Flags = _objBE.Flags;
_objSO.CreatedOn = _objBE.CreatedOn;
_objSO.CreatedBy = _objBE.CreatedBy;
_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
_objSO.ActionRequired = _objBE.ActionRequired;
}
}
/// <summary>
/// The mirror of the mapping above. Every insert, update, delete and batch operation depends on it,
/// so a property left out here would never reach the controller.
/// </summary>
public void TranslateReportingTemplateDetailServiceObjectToBusinessEntity(ReportingTemplateDetailSO _objSO, ref ReportingTemplateDetail _objBE)
{
if (!ReferenceEquals(_objBE, null) && !ReferenceEquals(_objSO, null))
{
_objBE.RCount = _objSO.RCount;
_objBE.ReportingTemplateDetailID = _objSO.ReportingTemplateDetailID;
_objBE.ReportingTemplateID = _objSO.ReportingTemplateID;
_objBE.DetailType = _objSO.DetailType;
_objBE.Sequence = _objSO.Sequence;
_objBE.BelongsTo = _objSO.BelongsTo;
_objBE.RecordID = _objSO.RecordID;
_objBE.Value1 = _objSO.Value1;
_objBE.Value2 = _objSO.Value2;
_objBE.Flags = _objSO.Flags;
_objBE.CreatedOn = _objSO.CreatedOn;
_objBE.CreatedBy = _objSO.CreatedBy;
_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
_objBE.ActionRequired = _objSO.ActionRequired;
}
}
}
}
