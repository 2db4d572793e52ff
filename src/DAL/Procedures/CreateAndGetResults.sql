-- Creates the results that the comma-separated tests lack, one per element of the test's scheme
-- (the test's suite), or with p_from 'JobElement' one per element that the job has for that
-- scheme; an element the test already has a result for (same symbol and digest) is skipped.
-- Returns every result of the tests.
drop function if exists CreateAndGetResults(text, text);
create function CreateAndGetResults(p_testids text, p_from text default 'Scheme')
returns setof result language plpgsql as $$
declare
    ids bigint[] := array(select trim(x)::bigint from unnest(string_to_array(coalesce(p_testids, ''), ',')) x where trim(x) <> '');
begin
    if lower(coalesce(p_from, 'Scheme')) = 'jobelement' then
        insert into result (locationid, jobid, sampleid, testid, elementid, digestcode, analysiscode, elementsymbol, elementname, reportedname,
                            detectionlimit, resultincrement, significantfigure, printworksheet, weightcolumn, allownegatives, reportorder,
                            equationid, originalunitid, reportedunitid, statusid, flags, catchweight, mindl, maxdl, createdby, createdon)
        select t.locationid, t.jobid, t.sampleid, t.testid, e.elementid, e.digestcode, e.analysiscode, e.elementsymbol, e.elementname, e.reportedname,
               e.detectionlimit, e.resultincrement, e.significantfigure, e.printworksheet, e.weightcolumn, e.allownegatives, e.reportorder,
               e.equationid, e.unitid, e.unitid, 1, 0, e.catchweight, e.mindl, e.maxdl, t.createdby, now()
          from test t
          join jobelement e on e.jobid = t.jobid and e.schemeid = t.suiteid
         where t.testid = any(ids)
           and not exists (select 1 from result r where r.testid = t.testid and r.elementsymbol = e.elementsymbol and r.digestcode is not distinct from e.digestcode)
         order by t.testid, e.reportorder, e.jobelementid;
    else
        insert into result (locationid, jobid, sampleid, testid, elementid, digestcode, analysiscode, elementsymbol, elementname, reportedname,
                            detectionlimit, resultincrement, significantfigure, printworksheet, weightcolumn, allownegatives, reportorder,
                            equationid, originalunitid, reportedunitid, statusid, flags, catchweight, mindl, maxdl, createdby, createdon)
        select t.locationid, t.jobid, t.sampleid, t.testid, e.elementid, e.digestcode, e.analysiscode, e.elementsymbol, e.elementname, e.reportedname,
               e.detectionlimit, e.resultincrement, e.significantfigure, e.printworksheet, e.weightcolumn, e.allownegatives, e.reportorder,
               e.equationid, e.unitid, coalesce(nullif(e.reportedunitid, 0), e.unitid), 1, 0, e.catchweight, e.mindl, e.maxdl, t.createdby, now()
          from test t
          join schemeelement e on e.schemeid = t.suiteid and coalesce(e.active, true)
         where t.testid = any(ids)
           and not exists (select 1 from result r where r.testid = t.testid and r.elementsymbol = e.elementsymbol and r.digestcode is not distinct from e.digestcode)
         order by t.testid, e.reportorder, e.schemeelementid;
    end if;
    return query select * from result where testid = any(ids) order by testid, reportorder, resultid;
end;
$$;
