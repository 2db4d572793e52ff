/*
 * Gathers the reference data a client needs at login into one CommonLoginDataWrapperSO by running
 * many service lookups in parallel. When itemsToLoad is "All", it first loads the user and
 * permissions synchronously, then derives the location and the list of location IDs that the tasks
 * later read. A parent task starts child tasks attached to it, and each child writes a different
 * property of the shared result. A single Wait returns only after every attached child finishes.
 */
using System;
using System.Collections.Generic;
using Utilities = BraveNor.Utilities;
using DAL = BraveNor.LIMS.DAL;
using ServiceObjects = BraveNor.LIMS.ServiceObjects;
using System.Linq;
using System.ServiceModel;
using System.Data;
using System.Threading.Tasks;
using Newtonsoft.Json;

using System.Data.SqlClient;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class CommonBatchLoadService
    {
        /// <summary>
        /// With the default arguments, only the shared lookup lists are loaded. User, login
        /// history, favourites, functionality and profile are filled only when itemsToLoad equals
        /// "All" exactly, since the comparison is case-sensitive.
        /// </summary>
        public ServiceObjects.CommonLoginDataWrapperSO GetCommonLoginData(short divisionID, int locationID, string userName = "", string itemsToLoad = "", DateTime? loginDateTime = null, string computerName = "", List<int> userAssignedLocationIDs = null)
        {
            try
            {
                ServiceObjects.CommonLoginDataWrapperSO result = new ServiceObjects.CommonLoginDataWrapperSO();


                if (itemsToLoad == "All")
                {
                    result.UserToRoleSO = new UserAuthenticationService().GetUserWithPermissions(divisionID, userName);
                    // A list supplied by the caller is appended to rather than replaced, so the
                    // caller also sees the added IDs.
                    if (userAssignedLocationIDs == null)
                    {
                        userAssignedLocationIDs = new List<int>();
                    }
                    if (result.UserToRoleSO != null)
                    {
                        // Chooses the location in this order: the user's DefaultLocationID, else
                        // the first UserLocations entry, else the locationID argument. For
                        // example, with no default and locations [5, 7], the result is 5.
                        locationID = result.UserToRoleSO.DefaultLocationID.GetValueOrDefault(result.UserToRoleSO.UserLocations != null && result.UserToRoleSO.UserLocations.Count > 0 ? result.UserToRoleSO.UserLocations[0].LocationID : locationID);
                        var userLocations = result.UserToRoleSO.UserLocations;
                        // A found user always gets 99999 in the list. It is added alone when the
                        // user has no locations, and otherwise before the user's own IDs unless it
                        // is already among them. For example, [5, 7] gives [99999, 5, 7], while
                        // [99999, 5] stays [99999, 5].
                        if (userLocations == null || userLocations.Count == 0)
                        {
                            userAssignedLocationIDs.Add(99999);

                        }
                        else
                        {
                            var wildcardLocation = userLocations.Find(l => l.LocationID == 99999);
                            if (wildcardLocation == null)
                            {
                                userAssignedLocationIDs.Add(99999);
                            }
                            foreach (var loc in userLocations)
                            {
                                userAssignedLocationIDs.Add(loc.LocationID);
                            }
                        }
                    }
                }
                // Every task started with AttachedToParent inside this body, including the ones in
                // the "All" branch, must finish before Wait returns. An exception in a child
                // surfaces through Wait inside an AggregateException.
                Task.Factory.StartNew(() =>
                {
                    if (itemsToLoad == "All")
                    {
                        Task.Factory.StartNew(() =>
                        {
                            List<ServiceObjects.LocationSO> activeLocationSOList = new LocationService().GetAllLocations();
                            if (activeLocationSOList != null && activeLocationSOList.Count > 0)
                            {
                                // Only active locations are kept, and the locationID adjusted
                                // above is then looked up among them.
                                result.ActiveLocationSOList = activeLocationSOList.Where(l => l.Active == true).ToList();

                                var selectedLocation = result.ActiveLocationSOList.Find(l => l.LocationID == locationID);
                                // Stays 99999 when the chosen location is inactive or absent, so
                                // the login history always gets a location value.
                                var selectedLocationID = 99999;
                                if (selectedLocation != null)
                                {
                                    selectedLocationID = selectedLocation.LocationID;
                                }
                                // The invariant culture and fixed pattern make the date text
                                // independent of server regional settings. Without loginDateTime,
                                // the current UTC time is used.
                                string login_date_sql = loginDateTime.HasValue ?
                                        loginDateTime.Value.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) :
                                        DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                // Single quotes in userName and computerName are doubled so each
                                // value stays inside its quoted T-SQL literal.
                                string parameterizedSpInvoke = String.Format(@"exec dbo.InsertLoginHistory @UserName='{0}', @LocationId={1}, @LoginDateTime='{2}', @ComputerName='{3}'",
                                                               (userName ?? string.Empty).Replace("'", "''"),
                                                               selectedLocationID,
                                                               login_date_sql,
                                                               (computerName ?? string.Empty).Replace("'", "''"));
                                // The statement text is handed to GenericSearchILSQL as the third
                                // SearchObjects entry, after two empty strings.
                                ServiceObjects.WCFSearchParameter parameter = new ServiceObjects.WCFSearchParameter
                                {

                                    SearchStrings = new string[] { "ID" },
                                    SearchObjects = new object[] { string.Empty, string.Empty, parameterizedSpInvoke }
                                };
                                CommonService _commonService = new CommonService();
                                // When the first result of a returned item is non-null, it becomes
                                // LoginHistoryID through Convert.ToInt64. If several items return
                                // a value, the last one wins.
                                foreach (ServiceObjects.ILSQLSO ilsqlso in _commonService.GenericSearchILSQL(parameter))
                                {
                                    if (((List<object>)ilsqlso.Results)[0] != null)
                                    {
                                        result.LoginHistoryID = Convert.ToInt64(((List<object>)ilsqlso.Results)[0]);
                                    }
                                }
                            }
                        }, TaskCreationOptions.AttachedToParent);
                        Task.Factory.StartNew(() =>
                        {
                            // For user u1 the name becomes "FavouriteFunctionality.u1", which goes
                            // into the second SearchStrings slot.
                            string xmlname = string.Format("{0}.{1}", "FavouriteFunctionality", userName);
                            ServiceObjects.WCFSearchParameter favsParam = new ServiceObjects.WCFSearchParameter();
                            favsParam.SearchInts = new int?[] { null, 13, null, null, null, null, null, null };
                            favsParam.SearchStrings = new string[] { null, xmlname, null, null };
                            favsParam.SearchDates = new DateTime?[] { null, null, null, null };
                            result.UserFavouriteList = new ObjectXMLService().ObjectXMLSearch(favsParam);
                        }, TaskCreationOptions.AttachedToParent);
                        Task.Factory.StartNew(() =>
                        {
                            List<ServiceObjects.FunctionalitySO> functionalities = new UserAuthenticationService().GetAllFunctionality();
                            // A null or empty functionality list, like a null profile below,
                            // leaves that property at the wrapper's initial value.
                            if (functionalities != null && functionalities.Count > 0)
                            {
                                result.FunctionalitySOList = functionalities;
                            }
                        }, TaskCreationOptions.AttachedToParent);
                        Task.Factory.StartNew(() =>
                        {
                            ServiceObjects.UserProfileSO defaultJobUserProfile = new UserProfileService().GetDefaultProfileAndUserProfile(28, userName);
                            if (defaultJobUserProfile != null)
                            {
                                result.UserProfileSO = defaultJobUserProfile;
                            }
                        }, TaskCreationOptions.AttachedToParent);
                    }
                    // These lookups run for every itemsToLoad value, and no two tasks assign the
                    // same member of result.
                    Task.Factory.StartNew(() =>
                    {
                        result.JobFieldTemplateSOList =
                            new JobFieldTemplateService().GetAllJobFieldTemplate().Where(x => x.Active == true).ToList();
                    }, TaskCreationOptions.AttachedToParent);
                    Task.Factory.StartNew(() =>
                    {
                        result.DynamicFieldTemplateSOList = new DynamicFieldTemplateService().GetAllDynamicFieldTemplate();
                    }, TaskCreationOptions.AttachedToParent);
                    Task.Factory.StartNew(() =>
                    {
                        result.WorkTypeSOList = new WorkTypeService().GetAllWorkType();
                    }, TaskCreationOptions.AttachedToParent);
                    Task.Factory.StartNew(() =>
                    {
                        result.StatusSOList = new StatusService().GetAllStatus();
                    }, TaskCreationOptions.AttachedToParent);
                    Task.Factory.StartNew(() =>
                    {
                        result.StatusTypeSOList = new StatusService().GetAllStatusTypes();
                    }, TaskCreationOptions.AttachedToParent);
                    Task.Factory.StartNew(() =>
                    {
                        result.UnitSOList = new CommonService().GetAllUnits();
                    }, TaskCreationOptions.AttachedToParent);
                    Task.Factory.StartNew(() =>
                    {
                        result.UnitTypeSOList = new UnitTypeService().GetAllUnitType();
                    }, TaskCreationOptions.AttachedToParent);
                    Task.Factory.StartNew(() =>
                    {
                        result.JobTypeSOList = new JobService().GetAllJobType();
                    }, TaskCreationOptions.AttachedToParent);
                    Task.Factory.StartNew(() =>
                    {
                        result.SampleTypeSOList = new SampleTypeService().GetAllSampleType();
                    }, TaskCreationOptions.AttachedToParent);
                    Task.Factory.StartNew(() =>
                    {
                        result.SampleCategorySOList = new SampleCategoryService().GetAllSampleCategorys().Where(x => x.Active == true).ToList();
                    }, TaskCreationOptions.AttachedToParent);
                    Task.Factory.StartNew(() =>
                    {
                        // The list is null only when the caller passed null and itemsToLoad was
                        // not "All". An empty list, which happens when no user was found, also
                        // skips the search.
                        if (userAssignedLocationIDs != null && userAssignedLocationIDs.Count > 0)
                        {
                            // Joined without spaces, so [99999, 5, 7] becomes "99999,5,7" in the
                            // third SearchStrings slot.
                            string userAssignedLocationIDsCSV = string.Join(",", userAssignedLocationIDs);
                            ServiceObjects.WCFSearchParameter prepAdminParam = new ServiceObjects.WCFSearchParameter();
                            prepAdminParam.SearchInts = new int?[] { null, null, null, null };
                            prepAdminParam.SearchStrings = new string[] { null, null, userAssignedLocationIDsCSV };
                            prepAdminParam.SearchObjects = new object[] { true };
                            result.PrepAdminMultipleLocationSOList = new CommonService().PrepAdminSearch(prepAdminParam);
                        }
                    }, TaskCreationOptions.AttachedToParent);
                }).Wait();
                // Reached only after Wait returns, so every property set by a child task is
                // already in place.
                return result;
            }
            catch (Exception ex)
            {
                // Failures from child tasks arrive here wrapped in an AggregateException and are
                // logged and rethrown in that form.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonBatchLoadService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //Error occurred in wcfservicelib which was un caught. rethrow the same so that client side can log this exception
                throw;
            }
        }
    }
}
