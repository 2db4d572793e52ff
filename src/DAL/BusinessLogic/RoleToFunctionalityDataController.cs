/*
 * Answers role-to-functionality searches with one joined query in which every filter is optional.
 * If the caller puts a non-blank string in the third search object, the base search handles the
 * call unchanged instead. A missing parameter, array or slot becomes a null filter, so a null
 * parameter returns every link.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// A role's functionalities. Search (role ID first, functionality ID second, the module name
    /// as first string) returns each link with its functionality's and module's names, in module order.
    /// </summary>
    public class RoleToFunctionalityDataController : DataController<RoleToFunctionality>
    {
        public override List<RoleToFunctionality> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            object[] objects = parameter == null ? null : parameter.SearchObjects as object[];
            if (objects != null && objects.Length > 2 && objects[2] is string sql && sql.Trim().Length > 0)
                return base.Search(parameter, dbTransaction);
            int?[] ints = parameter == null ? null : parameter.SearchInts;
            string[] strings = parameter == null ? null : parameter.SearchStrings;
            // With SearchInts [5], roleID is 5 and functionalityID is null, so all of role 5's
            // links come back, whatever their module.
            int? roleID = ints != null && ints.Length > 0 ? ints[0] : null;
            int? functionalityID = ints != null && ints.Length > 1 ? ints[1] : null;
            string moduleName = strings != null && strings.Length > 0 ? strings[0] : null;
            // The ::integer and ::text casts give each parameter a type even when it is null. The
            // left joins keep links whose functionality or module row is missing; their names come
            // back null, and those rows sort after the others.
            return Query(
                "select rf.roletofunctionalityid, rf.roleid, rf.functionalityid, rf.flags, rf.createdby, rf.createdon, rf.lastupdatedby, rf.lastupdatedon, "
                + "m.modulename, f.functionalityname, f.description as functionalitydescription, m.sequenceno "
                + "from roletofunctionality rf left join functionality f on f.functionalityid = rf.functionalityid "
                + "left join module m on m.moduleid = f.moduleid "
                + "where (@roleID::integer is null or rf.roleid = @roleID) and (@functionalityID::integer is null or rf.functionalityid = @functionalityID) "
                + "and (@moduleName::text is null or m.modulename = @moduleName) "
                + "order by m.sequenceno, m.moduleid, rf.roletofunctionalityid",
                new { roleID, functionalityID, moduleName }, dbTransaction);
        }
    }
}
