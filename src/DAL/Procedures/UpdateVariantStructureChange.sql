-- A structure change of a test method variant (a scheme): changemethod 'Add' (or 'Insert')
-- brings the listed scheme elements (comma-separated ids, only those of the scheme) back into it
-- (active), 'Remove' (or 'Delete') takes them out (inactive) without deleting their rows; the
-- scheme is stamped as updated. Another change method is refused.
create or replace function UpdateVariantStructureChange(schemeid integer, schemeelementids text, changemethod text)
returns void language plpgsql as $$
declare
    ids integer[] := coalesce(array(select trim(x)::integer from unnest(string_to_array(coalesce(schemeelementids, ''), ',')) x where trim(x) <> ''), '{}');
    makeactive boolean;
begin
    case lower(trim(coalesce(changemethod, '')))
        when 'add', 'insert' then makeactive := true;
        when 'remove', 'delete' then makeactive := false;
        else raise exception 'UpdateVariantStructureChange: unknown change method "%"', changemethod;
    end case;
    update schemeelement se set active = makeactive
     where se.schemeid = UpdateVariantStructureChange.schemeid and se.schemeelementid = any(ids);
    update scheme s set lastupdatedon = now()::timestamp where s.schemeid = UpdateVariantStructureChange.schemeid;
end;
$$;
