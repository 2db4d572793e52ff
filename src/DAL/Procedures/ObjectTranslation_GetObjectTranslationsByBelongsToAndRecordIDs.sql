-- JSON query ObjectTranslation.GetObjectTranslationsByBelongsToAndRecordIDs: querydata is a JSON array of
-- {"belongsTo": ..., "recordID": ...} pairs; the result is the JSON array of those records' translations.
create or replace function ObjectTranslation_GetObjectTranslationsByBelongsToAndRecordIDs(querydata text)
returns text
language plpgsql as $$
declare
    found text;
begin
    execute 'select coalesce(json_agg(t order by t.objecttranslationid), ''[]'')::text from objecttranslation t
             where exists (select 1 from json_array_elements(coalesce(nullif($1, ''''), ''[]'')::json) p
                           where t.belongsto = p->>''belongsTo'' and t.recordid::text = p->>''recordID'')'
    into found using querydata;
    return found;
end;
$$;
