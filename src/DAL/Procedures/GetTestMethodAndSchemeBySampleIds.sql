-- The test methods (schemes) and test items (scheme elements) on each of the samples (ids given
-- comma-separated, '12,40'): one row per test of a sample and element of its scheme that has a
-- result on that test; a test without such results gives one row with a null element.
create or replace function GetTestMethodAndSchemeBySampleIds(sampleids text)
returns table (sampleid bigint, schemeid integer, schemeelementid integer)
language plpgsql as $$
declare
    ids bigint[] := coalesce(array(select trim(x)::bigint from unnest(string_to_array(coalesce(sampleids, ''), ',')) x where trim(x) <> ''), '{}');
begin
    return query
    select distinct t.sampleid::bigint, t.suiteid::integer, se.schemeelementid::integer
      from test t
      left join schemeelement se on se.schemeid = t.suiteid
           and exists (select 1 from result r where r.testid = t.testid and r.elementid = se.elementid)
     where t.sampleid = any(ids)
     order by 1, 2, 3;
end;
$$;
