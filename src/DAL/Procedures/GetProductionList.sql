-- The production list of a laboratory: its jobs (by JobLocation, or the job's yard location) that
-- are not finished, with their client, product and grade names, sample and element counts and
-- age in days. Each filter given narrows it: jobnamepart (part of the job's name), clientids,
-- productids, gradeids, jobtypeids, jobstatus (status ids) and labsection (lab section ids, by
-- JobLabSection) as comma-separated lists; target dates (when istargetdate) and received dates
-- as ranges; clientsampleno (part of a sample's client number). divisionid is accepted and not
-- applied: a job's division is that of its location. sortby names the column to sort by
-- (jobid, jobname, clientname, datereceived, targetdate, age); the default is the production list
-- priority, then the job.
drop function if exists GetProductionList(integer, integer, text, text, text, text, text, text, boolean, timestamp, timestamp, text, timestamp, timestamp, text, text);
create or replace function GetProductionList(locationid integer, divisionid integer default null, jobnamepart text default null,
    clientids text default null, productids text default null, gradeids text default null, jobstatus text default null,
    labsection text default null, istargetdate boolean default false, targetdatefrom timestamp default null,
    targetdateto timestamp default null, clientsampleno text default null, jobreceiveddatefrom timestamp default null,
    jobreceiveddateto timestamp default null, sortby text default null, jobtypeids text default null)
returns table (jobid bigint, jobname text, clientid integer, clientname text, datereceived timestamp, datefinished timestamp,
    statusid integer, sampletypeid integer, productid integer, productname text, gradeid integer, gradename text,
    jobtypeid integer, targetdate timestamp, targetdateapprovedon timestamp, isreportmark boolean, productionlistpriority integer,
    estimateddaystofinish text, targetdaystofinish text, age text, jobsamplecount integer, jobelementcount integer,
    clientsamplecount integer, firstclientsampleno text, lastclientsampleno text)
language plpgsql as $$
declare
    ids_client integer[] := case when nullif(trim(clientids), '') is null then null else string_to_array(replace(clientids, ' ', ''), ',')::integer[] end;
    ids_product integer[] := case when nullif(trim(productids), '') is null then null else string_to_array(replace(productids, ' ', ''), ',')::integer[] end;
    ids_grade integer[] := case when nullif(trim(gradeids), '') is null then null else string_to_array(replace(gradeids, ' ', ''), ',')::integer[] end;
    ids_status integer[] := case when nullif(trim(jobstatus), '') is null then null else string_to_array(replace(jobstatus, ' ', ''), ',')::integer[] end;
    ids_labsection integer[] := case when nullif(trim(labsection), '') is null then null else string_to_array(replace(labsection, ' ', ''), ',')::integer[] end;
    ids_jobtype integer[] := case when nullif(trim(jobtypeids), '') is null then null else string_to_array(replace(jobtypeids, ' ', ''), ',')::integer[] end;
    sortcolumn text := lower(coalesce(nullif(trim(sortby), ''), 'priority'));
begin
    return query
    with list as (
        select j.jobid::bigint as jobid,
               (coalesce(j.jobprefix, '') || j.jobid::text || coalesce(j.jobsuffix, ''))::text as jobname,
               j.clientid::integer as clientid, c.clientname::text as clientname,
               j.datereceived::timestamp as datereceived, j.datefinished::timestamp as datefinished,
               j.statusid::integer as statusid, coalesce(j.sampletypeid, 0)::integer as sampletypeid,
               j.productid::integer as productid, p.productname::text as productname,
               j.gradeid::integer as gradeid, g.gradename::text as gradename, j.jobtypeid::integer as jobtypeid,
               j.targetdate::timestamp as targetdate, j.targetdateapprovedon::timestamp as targetdateapprovedon,
               coalesce(j.isreportmark, false) as isreportmark, coalesce(jl.productionlistpriority, j.productionlistpriority, 0)::integer as productionlistpriority,
               j.estimateddaystofinish::text as estimateddaystofinish, j.targetdaystofinish::text as targetdaystofinish,
               (case when j.datereceived is null then null else extract(day from now()::timestamp - j.datereceived)::integer::text end) as age,
               (select count(*) from sample s where s.jobid = j.jobid)::integer as jobsamplecount,
               (select count(*) from jobelement e where e.jobid = j.jobid)::integer as jobelementcount,
               (select count(distinct s.clientsampleno) from sample s where s.jobid = j.jobid)::integer as clientsamplecount,
               (select min(s.clientsampleno) from sample s where s.jobid = j.jobid)::text as firstclientsampleno,
               (select max(s.clientsampleno) from sample s where s.jobid = j.jobid)::text as lastclientsampleno
          from job j
          left join joblocation jl on jl.jobid = j.jobid and jl.locationid = GetProductionList.locationid
          left join client c on c.clientid = j.clientid
          left join product p on p.productid = j.productid
          left join grade g on g.gradeid = j.gradeid
         where (jl.jobid is not null or j.yardlocationid = GetProductionList.locationid)
           and j.datefinished is null
           and (ids_client is null or j.clientid = any(ids_client))
           and (ids_product is null or j.productid = any(ids_product))
           and (ids_grade is null or j.gradeid = any(ids_grade))
           and (ids_status is null or j.statusid = any(ids_status))
           and (ids_jobtype is null or j.jobtypeid = any(ids_jobtype))
           and (ids_labsection is null or exists (select 1 from joblabsection ls where ls.jobid = j.jobid and ls.labsectionid = any(ids_labsection)))
           and (not coalesce(istargetdate, false) or ((targetdatefrom is null or j.targetdate >= targetdatefrom) and (targetdateto is null or j.targetdate <= targetdateto)))
           and (jobreceiveddatefrom is null or j.datereceived >= jobreceiveddatefrom)
           and (jobreceiveddateto is null or j.datereceived <= jobreceiveddateto)
           and (nullif(trim(GetProductionList.clientsampleno), '') is null or exists (select 1 from sample s where s.jobid = j.jobid and s.clientsampleno ilike '%' || trim(GetProductionList.clientsampleno) || '%'))
    )
    select l.* from list l
     where nullif(trim(jobnamepart), '') is null or l.jobname ilike '%' || trim(jobnamepart) || '%'
     order by case sortcolumn when 'jobname' then l.jobname when 'clientname' then l.clientname end,
              case sortcolumn when 'datereceived' then l.datereceived when 'targetdate' then l.targetdate end,
              case sortcolumn when 'age' then l.age::integer end desc,
              case when sortcolumn = 'priority' then l.productionlistpriority end,
              l.jobid;
end;
$$;
