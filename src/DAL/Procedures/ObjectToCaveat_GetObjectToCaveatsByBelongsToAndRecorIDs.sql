-- JSON query ObjectToCaveat.GetObjectToCaveatsByBelongsToAndRecorIDs: querydata is a JSON array of
-- {"belongsTo": ..., "recordID": ...} pairs; the result is the JSON array of the caveat links of those records.
create or replace function ObjectToCaveat_GetObjectToCaveatsByBelongsToAndRecorIDs(querydata text)
returns text
language plpgsql as $$
declare
    found text;
begin
    execute 'select coalesce(json_agg(o order by o.objecttocaveatid), ''[]'')::text from objecttocaveat o
             where exists (select 1 from json_array_elements(coalesce(nullif($1, ''''), ''[]'')::json) p
                           where o.belongsto = p->>''belongsTo'' and o.recordid::text = p->>''recordID'')'
    into found using querydata;
    return found;
end;
$$;
