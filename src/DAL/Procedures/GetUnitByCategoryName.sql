-- The active units whose unit type is named categoryName (DataItemWrapperService.GetUnitByCategoryName:
-- "Unit Container" gives the container capacity units). UnitAbbrevation is spelled as the caller binds it.
drop function if exists GetUnitByCategoryName(text);
create or replace function GetUnitByCategoryName(categoryName text)
returns table ("UnitID" integer, "LocationID" integer, "UnitAbbrevation" text, "UnitName" text, "UnitTypeID" integer)
language plpgsql stable as $$
begin
    return query
    select u.unitid::integer, u.locationid::integer, u.unitabbreviation::text, u.unitname::text, u.unittypeid::integer
    from unit u join unittype t on t.unittypeid = u.unittypeid
    where t.unittypename = $1 and u.active
    order by u.unitname, u.unitid;
end $$;
