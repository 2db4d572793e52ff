-- The JSON query ResultSpec.InsertOrUpdateReportFormatForResultSpec (ResultSpecService.
-- InsertOrUpdateReportFormatForResultSpecByJson): for each item of the JSON array (ResultID, SpecID,
-- SpecVersionNo, SpecName, CreatedBy, CreatedOn, ReportFormat; the first item of a result and spec
-- counts), the result's spec rows of that spec take the report format, updated by CreatedBy at
-- CreatedOn; a result that has no row for the spec gets one. Gives the rows written as a JSON array.
create or replace function ResultSpec_InsertOrUpdateReportFormatForResultSpec(querydata text)
returns text language plpgsql as $$
declare
    items jsonb := coalesce(nullif(querydata, ''), '[]')::jsonb;
    result text;
begin
    with given as (
        select distinct on ((i->>'ResultID')::bigint, (i->>'SpecID')::integer)
               (i->>'ResultID')::bigint as resultid, (i->>'SpecID')::integer as specid, i->>'SpecVersionNo' as specversionno,
               i->>'SpecName' as specname, i->>'CreatedBy' as createdby,
               coalesce((i->>'CreatedOn')::timestamp, now()::timestamp) as createdon, i->>'ReportFormat' as reportformat
          from jsonb_array_elements(case when jsonb_typeof(items) = 'array' then items else '[]'::jsonb end) with ordinality as e(i, n)
         order by (i->>'ResultID')::bigint, (i->>'SpecID')::integer, n),
    updated as (
        update resultspec r set reportformat = g.reportformat, lastupdatedby = g.createdby, lastupdatedon = g.createdon
          from given g
         where r.resultid = g.resultid and r.specid = g.specid
        returning r.*),
    inserted as (
        insert into resultspec (resultid, specid, specversionno, specname, specelementlimitid, subgroupid, flags, unitid, createdby, createdon, reportformat)
        select g.resultid, g.specid, g.specversionno, g.specname, 0, 0, 0, 0, g.createdby, g.createdon, g.reportformat
          from given g
         where not exists (select 1 from resultspec r where r.resultid = g.resultid and r.specid = g.specid)
        returning *)
    select coalesce(json_agg(w order by w.resultspecid), '[]')::text into result
      from (select * from updated union all select * from inserted) w;
    return result;
end
$$;
