-- How far each unfinished job of a laboratory has got, per test method (DigestCode/AnalysisCode)
-- of its results there: results entered and not yet entered (ResultsIN/NOTIN), the same for the
-- weights (results with a weight column), and for check samples (results of a standard: the
-- Check* counts); Determin is the number of determinations (elements), UpdatedOn the latest
-- change, Stage 'Complete' when nothing is left to enter, else 'In progress'.
create or replace function GetJobDigestStatistic(locationid integer)
returns table (jobid bigint, digestcode text, analysiscode text, resultsin text, resultsnotin text, weightsin text,
    weightsnotin text, checkresultsin text, checkresultsnotin text, checkweightsin text, checkweightsnotin text,
    determin text, updatedon timestamp, stage text)
language plpgsql as $$
begin
    return query
    select r.jobid::bigint, r.digestcode::text, r.analysiscode::text,
           count(*) filter (where r.standardid is null and nullif(trim(r.entry), '') is not null)::text,
           count(*) filter (where r.standardid is null and nullif(trim(r.entry), '') is null)::text,
           count(*) filter (where r.standardid is null and nullif(trim(r.weightcolumn), '') is not null and nullif(trim(r.entry), '') is not null)::text,
           count(*) filter (where r.standardid is null and nullif(trim(r.weightcolumn), '') is not null and nullif(trim(r.entry), '') is null)::text,
           count(*) filter (where r.standardid is not null and nullif(trim(r.entry), '') is not null)::text,
           count(*) filter (where r.standardid is not null and nullif(trim(r.entry), '') is null)::text,
           count(*) filter (where r.standardid is not null and nullif(trim(r.weightcolumn), '') is not null and nullif(trim(r.entry), '') is not null)::text,
           count(*) filter (where r.standardid is not null and nullif(trim(r.weightcolumn), '') is not null and nullif(trim(r.entry), '') is null)::text,
           count(distinct r.elementid)::text,
           max(coalesce(r.lastupdatedon, r.createdon))::timestamp,
           (case when count(*) filter (where nullif(trim(r.entry), '') is null) = 0 then 'Complete' else 'In progress' end)::text
      from result r
      join job j on j.jobid = r.jobid
     where r.locationid = GetJobDigestStatistic.locationid and j.datefinished is null
     group by r.jobid, r.digestcode, r.analysiscode
     order by r.jobid, r.digestcode, r.analysiscode;
end;
$$;
