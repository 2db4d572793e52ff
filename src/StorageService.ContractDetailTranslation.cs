/*
 * Copies a contract detail from its service-object form onto a business entity, field by field,
 * with no conversion, checks or defaults. Any entity property not assigned below keeps whatever
 * value it already had.
 */
using BraveNor.LIMS.ServiceObjects;
using DB = BraveNor.LIMS.DAL.BusinessLogic;
using BE = BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class StorageService
    {
        #region Translation methods
        /// <summary>
        /// Contract Details
        /// </summary>
        private void TranslateContractDetailServiceObjectToBusinessEntity(ContractDetailSO _objSO, ref BE.ContractDetail _objBE)
        {
            // The entity must already exist: it is only filled in, never created, so a null entity
            // fails on this first assignment.
            _objBE.RCount = _objSO.RCount;
            _objBE.ContractDetailID = _objSO.ContractDetailID;
            _objBE.ContractID = _objSO.ContractID;
            _objBE.CostItemCategoryID = _objSO.CostItemCategoryID;
            _objBE.CostItemUnitID = _objSO.CostItemUnitID;
            _objBE.CostCode = _objSO.CostCode;
            _objBE.CostDesc = _objSO.CostDesc;
            _objBE.CostAmount = _objSO.CostAmount;
            _objBE.ObjectVal = _objSO.ObjectVal;
            _objBE.ObjectType = _objSO.ObjectType;
            _objBE.ObjectKey = _objSO.ObjectKey;
            _objBE.Active = _objSO.Active;
            // Audit values are taken from the service object as given, not set from the current
            // user or clock here.
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.Flags = _objSO.Flags;
            _objBE.CostItemID = _objSO.CostItemID;
            // Discount and its type are copied separately; CostAmount above is not adjusted by
            // them.
            _objBE.Discount = _objSO.Discount;
            _objBE.DiscountType = _objSO.DiscountType;
            _objBE.FlexItemNumber = _objSO.FlexItemNumber;
        }
        #endregion Translation methods
    }
}
