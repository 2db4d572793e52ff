-- Sets, for each <Test> of the XML (<JOB><Test><TestID/><LastUpdatedOn/><LastUpdatedBy/>
-- <AnalysisLocationID/></Test>...</JOB>), the location the test is analysed at. Returns the IDs
-- of the tests updated.
drop function if exists UpdateTestAnalysisLocationIDByXML(text);
create function UpdateTestAnalysisLocationIDByXML(XML text)
returns table (testid bigint) language sql as $$
    with rows as (
        select (xpath('/Test/TestID/text()', n))[1]::text as testid,
               (xpath('/Test/LastUpdatedOn/text()', n))[1]::text as lastupdatedon,
               replace(replace(replace((xpath('/Test/LastUpdatedBy/text()', n))[1]::text, '&lt;', '<'), '&gt;', '>'), '&amp;', '&') as lastupdatedby,
               (xpath('/Test/AnalysisLocationID/text()', n))[1]::text as analysislocationid
          from unnest(xpath('/JOB/Test', UpdateTestAnalysisLocationIDByXML.XML::xml)) n)
    update test t
       set analysislocationid = trim(rows.analysislocationid)::integer,
           lastupdatedon = coalesce(to_timestamp(nullif(trim(rows.lastupdatedon), ''), 'YYYY/MM/DD HH12:MI:SS AM')::timestamp, now()::timestamp),
           lastupdatedby = rows.lastupdatedby
      from rows
     where t.testid = trim(rows.testid)::bigint
    returning t.testid;
$$;
