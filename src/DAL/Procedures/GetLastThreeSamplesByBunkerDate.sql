-- The three latest samples before bunkerDateTo ('' or null: up to now) of jobs with the same work
-- type and terminal, in the division, leaving out excludeSampleID (DataItemWrapperService's report
-- data: the previous samples shown beside a job's own). A sample's date is its sampling date, else
-- its creation. A 0 work type, terminal or division does not filter.
drop function if exists GetLastThreeSamplesByBunkerDate(integer, integer, text, bigint, integer);
create or replace function GetLastThreeSamplesByBunkerDate(workTypeID integer, terminalID integer, bunkerDateTo text, excludeSampleID bigint, divisionID integer)
returns table ("SampleID" bigint, "ClientSampleNo" text, "JobID" bigint)
language plpgsql stable as $$
begin
    return query
    select s.sampleid::bigint, s.clientsampleno::text, s.jobid::bigint
    from sample s join job j on j.jobid = s.jobid
    where (coalesce($1, 0) = 0 or j.worktypeid = $1)
      and (coalesce($2, 0) = 0 or j.terminalid = $2)
      and (coalesce($5, 0) = 0 or s.divisionid = $5)
      and s.sampleid <> coalesce($4, 0)
      and coalesce(s.sampleingdate, s.createdon) <= coalesce(nullif(trim($3), '')::timestamp, now()::timestamp)
    order by coalesce(s.sampleingdate, s.createdon) desc, s.sampleid desc
    limit 3;
end $$;
