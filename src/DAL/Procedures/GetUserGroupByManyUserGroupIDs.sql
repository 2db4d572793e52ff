-- The user groups whose IDs the comma-separated list names (UserGroupService.GetUserGroupByManyUserGroupIDs);
-- entries that are not IDs match nothing.
create or replace function GetUserGroupByManyUserGroupIDs(userGroupIDs text)
returns setof usergroup language sql stable as $$
    select * from usergroup
    where usergroupid::text = any(select trim(v) from unnest(string_to_array(coalesce(userGroupIDs, ''), ',')) v)
    order by usergroupid;
$$;
