-- The user group details whose column fieldName (UserGroupDetailID, UserGroupID or UserName) holds
-- one of the comma-separated values in fieldIDs (UserGroupDetailService.GetUserGroupDetailByFieldIDs,
-- UserGroupService.GetUserGroupByManyUserGroupIDs). Another field name finds nothing; so does an empty list.
create or replace function GetUserGroupDetailByFieldIDs(fieldIDs text, fieldName text)
returns setof usergroupdetail language plpgsql stable as $$
begin
    if lower(coalesce(fieldName, '')) not in ('usergroupdetailid', 'usergroupid', 'username') then
        return;
    end if;
    return query execute format(
        'select * from usergroupdetail where %I::text = any(select trim(v) from unnest(string_to_array($1, '','')) v) order by usergroupdetailid',
        lower(fieldName)) using coalesce(fieldIDs, '');
end $$;
