using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Custom functions are granted to a role or a user through ObjectCustomFunction rows (Type
    /// 'Role' with the role ID as Value, or 'User' with the user name). Search positions, as
    /// UserAuthenticationService uses them: SearchInts[0] the role, [1] the custom function, [2]
    /// the location; SearchStrings[0] the name, [1] the description, [2] the user (SearchInts[3]
    /// being the comparison for it: 3, equal, is the only one its callers use).
    /// </summary>
    public class CustomFunctionDataController : DataController<CustomFunction>
    {
        public override List<CustomFunction> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            object[] objects = parameter == null ? null : parameter.SearchObjects as object[];
            if (objects != null && objects.Length > 2 && objects[2] is string sql && sql.Trim().Length > 0)
                return base.Search(parameter, dbTransaction);
            int?[] ints = (parameter == null ? null : parameter.SearchInts) ?? new int?[0];
            string[] strings = (parameter == null ? null : parameter.SearchStrings) ?? new string[0];
            var values = new
            {
                roleID = ints.Length > 0 ? ints[0] : null,
                customFunctionID = ints.Length > 1 ? ints[1] : null,
                locationID = ints.Length > 2 ? ints[2] : null,
                name = strings.Length > 0 ? strings[0] : null,
                description = strings.Length > 1 ? strings[1] : null,
                userName = strings.Length > 2 ? strings[2] : null
            };
            return Query(
                "select * from customfunction c where (@customFunctionID::integer is null or c.customfunctionid = @customFunctionID) "
                + "and (@locationID::integer is null or c.locationid = @locationID) "
                + "and (@name::text is null or c.customfunctionname = @name) and (@description::text is null or c.description = @description) "
                + "and (@roleID::integer is null or exists (select 1 from objectcustomfunction o where o.customfunctionid = c.customfunctionid "
                + "and lower(o.type) = 'role' and o.value = @roleID::text)) "
                + "and (@userName::text is null or exists (select 1 from objectcustomfunction o where o.customfunctionid = c.customfunctionid "
                + "and lower(o.type) = 'user' and lower(o.value) = lower(@userName))) "
                + "order by c.customfunctionid", values, dbTransaction);
        }
    }
}
