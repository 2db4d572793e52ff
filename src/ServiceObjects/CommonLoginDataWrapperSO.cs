/*
 * Groups login-time data: single UserToRoleSO and UserProfileSO objects, a LoginHistoryID, and
 * lists of locations, favourites, functionalities, field templates and lookup types.
 */
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>What a client loads at login: the user, locations, favourites and the reference lists.</summary>
    public class CommonLoginDataWrapperSO
    {
        public UserToRoleSO UserToRoleSO { get; set; }
        public List<LocationSO> ActiveLocationSOList { get; set; }
        /// <summary>
        /// LoginHistoryID is a long that defaults to 0, so an instance that has not been filled
        /// cannot be told apart from one holding ID 0.
        /// </summary>
        public long LoginHistoryID { get; set; }
        /// <summary>
        /// Every list here starts null, not empty, until it is assigned.
        /// </summary>
        public List<ObjectXMLSO> UserFavouriteList { get; set; }
        public List<FunctionalitySO> FunctionalitySOList { get; set; }
        public UserProfileSO UserProfileSO { get; set; }
        public List<JobFieldTemplateSO> JobFieldTemplateSOList { get; set; }
        public List<DynamicFieldTemplateSO> DynamicFieldTemplateSOList { get; set; }
        public List<WorkTypeSO> WorkTypeSOList { get; set; }
        public List<StatusSO> StatusSOList { get; set; }
        public List<StatusTypeSO> StatusTypeSOList { get; set; }
        public List<UnitSO> UnitSOList { get; set; }
        public List<UnitTypeSO> UnitTypeSOList { get; set; }
        public List<JobTypeSO> JobTypeSOList { get; set; }
        public List<SampleTypeSO> SampleTypeSOList { get; set; }
        public List<SampleCategorySO> SampleCategorySOList { get; set; }
        public List<PrepAdminSO> PrepAdminMultipleLocationSOList { get; set; }
    }
}
