-- The lab sections of the jobs (ids given comma-separated, '12,15'), with their analysis data:
-- TotalScheme is the number of the job's tests whose scheme is of the section's suite lab section
-- (SuiteLabSectionID, else its LabSectionID), TotalReportable the results of those tests that
-- are entered and reportable (Reportable not N/No/False/0), TotalApproved those of them with a
-- status past entry (StatusID above 1).
create or replace function GetManyJobLabSectionWithAnalysisDataByManyJobIDs(jobids text)
returns table (joblabsectionid bigint, jobid bigint, labsectionid integer, lastupdatedon timestamp, lastupdatedby text,
    createdon timestamp, createdby text, targetdate timestamp, totalscheme integer, suitelabsectionid integer, reason text,
    flags integer, totalreportable integer, totalapproved integer)
language plpgsql as $$
declare
    ids bigint[] := coalesce(array(select trim(x)::bigint from unnest(string_to_array(coalesce(jobids, ''), ',')) x where trim(x) <> ''), '{}');
begin
    return query
    select ls.joblabsectionid::bigint, ls.jobid::bigint, ls.labsectionid::integer, ls.lastupdatedon::timestamp, ls.lastupdatedby::text,
           ls.createdon::timestamp, ls.createdby::text, ls.targetdate::timestamp,
           (select count(*) from test t join scheme s on s.schemeid = t.suiteid
             where t.jobid = ls.jobid and s.labsectionid = coalesce(ls.suitelabsectionid, ls.labsectionid))::integer,
           ls.suitelabsectionid::integer, ls.reason::text, ls.flags::integer,
           (select count(*) from result r join test t on t.testid = r.testid join scheme s on s.schemeid = t.suiteid
             where t.jobid = ls.jobid and s.labsectionid = coalesce(ls.suitelabsectionid, ls.labsectionid)
               and nullif(trim(r.entry), '') is not null and lower(coalesce(trim(r.reportable), 'y')) not in ('n', 'no', 'false', '0'))::integer,
           (select count(*) from result r join test t on t.testid = r.testid join scheme s on s.schemeid = t.suiteid
             where t.jobid = ls.jobid and s.labsectionid = coalesce(ls.suitelabsectionid, ls.labsectionid)
               and nullif(trim(r.entry), '') is not null and lower(coalesce(trim(r.reportable), 'y')) not in ('n', 'no', 'false', '0')
               and coalesce(r.statusid, 0) > 1)::integer
      from joblabsection ls
     where ls.jobid = any(ids)
     order by ls.jobid, ls.joblabsectionid;
end;
$$;
