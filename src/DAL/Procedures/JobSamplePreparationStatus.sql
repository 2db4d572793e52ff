-- The procedures behind JobSamplePreparationService's preparation screens. Their columns come back
-- in the types that the service unboxes (bigint job ids, integer counts, boolean flags).

-- Each oven of the location with the job drying in it (the job's latest oven entry that has not
-- finished), its priority and client, when it went in and for how many minutes it has dried.
create or replace function GetOvenDetails(locationID integer)
returns table (OvenID integer, OvenName text, JobName text, JobID bigint, PriorityStatusID integer, ClientName text, OvenInTime timestamp, DryingTime integer)
language sql as $$
    select o.ovenid, coalesce(o.ovenname, ''), coalesce(j.jobname, ''), t.jobid, j.prioritystatusid, coalesce(c.clientname, ''),
           t.startdate, (extract(epoch from (localtimestamp - t.startdate)) / 60)::integer
      from oven o
      left join lateral (select * from jobtooven x where x.ovenid = o.ovenid and x.finishdate is null order by x.startdate desc nulls last limit 1) t on true
      left join job j on j.jobid = t.jobid
      left join client c on c.clientid = j.clientid
     where o.locationid = GetOvenDetails.locationID and coalesce(o.active, true)
     order by o.ovenname, o.ovenid;
$$;

-- The jobs in preparation whose sizing or preparation is not complete, oldest first: their
-- progress, age in days, client, number of samples, and 1 under Fire when the job has a priority.
create or replace function GetAllFromJobSamplePrepStatus()
returns table (JobID bigint, JobName text, SamplePrepSizingComplete boolean, SamplePrepPcComplete integer, DateReceived timestamp,
               Age integer, ClientID integer, ClientName text, SampleCount integer, Fire integer)
language sql as $$
    select j.jobid, coalesce(j.jobname, ''), coalesce(j.sampleprepsizingcomplete, false), j.sampleprepPcComplete, j.datereceived,
           coalesce(current_date - j.datereceived::date, 0), j.clientid, coalesce(c.clientname, ''),
           (select count(*) from sample s where s.jobid = j.jobid)::integer, case when coalesce(j.prioritystatusid, 0) > 0 then 1 else 0 end
      from job j left join client c on c.clientid = j.clientid
     where exists (select 1 from jobsamplepreparation p where p.jobid = j.jobid)
       and (not coalesce(j.sampleprepsizingcomplete, false) or coalesce(j.sampleprepPcComplete, 0) < 100)
     order by j.datereceived nulls last, j.jobid;
$$;

-- The jobs whose preparation names a sieve specification and whose sizing is not done, at the
-- location when one is given, with the sample chosen for sizing.
create or replace function GetAllJobsRequiringPrepSiveSearch(locationID integer default null)
returns table (JobID bigint, JobName text, DateReceived timestamp, SampleSelected text)
language sql as $$
    select distinct j.jobid, coalesce(j.jobname, ''), j.datereceived, j.sampleprepsizesampleno
      from jobsamplepreparation p join job j on j.jobid = p.jobid
     where coalesce(p.sievespecification, '') <> '' and not coalesce(j.sampleprepsizingcomplete, false)
       and (GetAllJobsRequiringPrepSiveSearch.locationID is null or p.preparationlocationid = GetAllJobsRequiringPrepSiveSearch.locationID)
     order by j.datereceived, j.jobid;
$$;

-- Per client, the samples and jobs booked ahead (jobs with a prebook order) at the location.
create or replace function GetClientPrebookSummary(LocationID integer)
returns table (ClientID integer, ClientName text, SampleCount integer, JobCount integer)
language sql as $$
    select c.clientid, coalesce(c.clientname, ''), coalesce(sum(n.samples), 0)::integer, count(j.jobid)::integer
      from job j join client c on c.clientid = j.clientid
      cross join lateral (select count(*) as samples from sample s where s.jobid = j.jobid) n
     where j.prebooksummaryorder is not null and c.locationid = GetClientPrebookSummary.LocationID
     group by c.clientid, c.clientname
     order by c.clientname;
$$;

-- The weights of the samples of the chosen jobs (a comma-separated list of job ids or client ids,
-- a received-date range given as dd/MM/yyyy text, and the location of their preparation), read
-- from the sample column weightColumn and grouped by whole units: per job and group the number of
-- samples and the total, least, greatest and mean weight, with the job's number of samples.
create or replace function GetWeightDistribution(weightColumn text, LocationID integer, jobCollection text default null, clientCollection text default null,
                                                 jobDateFrom text default null, jobDateTo text default null)
returns table (JobID bigint, JobName text, JobDecription text, ClientID integer, ClientName text, WeightGroup integer, SampleCount integer,
               GroupTotal numeric, GroupMin numeric, GroupMax numeric, GroupAverage numeric, ClientSamplesCount integer)
language plpgsql as $$
begin
    return query execute format(
        'select w.jobid, coalesce(j.jobname, ''''), coalesce(j.jobdescription, ''''), j.clientid, coalesce(c.clientname, ''''), w.grp, count(*)::integer,
                sum(w.weight), min(w.weight), max(w.weight), avg(w.weight),
                (select count(*) from sample x where x.jobid = w.jobid)::integer
           from (select s.jobid, nullif(s.%1$I::text, '''')::numeric as weight, floor(nullif(s.%1$I::text, '''')::numeric)::integer as grp from sample s) w
           join job j on j.jobid = w.jobid left join client c on c.clientid = j.clientid
          where w.weight is not null
            and ($1 is null or w.jobid = any(string_to_array($1, '','')::bigint[]))
            and ($2 is null or j.clientid = any(string_to_array($2, '','')::integer[]))
            and ($3 is null or j.datereceived >= to_date($3, ''DD/MM/YYYY''))
            and ($4 is null or j.datereceived < to_date($4, ''DD/MM/YYYY'') + 1)
            and exists (select 1 from jobsamplepreparation p where p.jobid = w.jobid and p.preparationlocationid = $5)
          group by w.jobid, j.jobname, j.jobdescription, j.clientid, c.clientname, w.grp
          order by w.jobid, w.grp', lower(weightColumn))
    using jobCollection, clientCollection, jobDateFrom, jobDateTo, LocationID;
end;
$$;
