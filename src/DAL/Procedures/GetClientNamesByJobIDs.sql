-- The client names of the jobs whose ids the comma-separated text lists: the job's own client and
-- the clients linked to the job itself (jobclient rows that belong to no sample or other record),
-- one row a job and name (JobOPService.JobOPSearch reads JobID and ClientName).
create or replace function GetClientNamesByJobIDs(jobIds text)
returns table (JobID bigint, ClientName text) language plpgsql as $$
#variable_conflict use_column
begin
    return query
    select distinct x.jobid::bigint, x.clientname::text from (
        select j.jobid, c.clientname from job j join client c on c.clientid = j.clientid
         where j.jobid = any(string_to_array(GetClientNamesByJobIDs.jobIds, ',')::bigint[])
        union
        select jc.jobid, coalesce(nullif(jc.reportedclientname, ''), c.clientname) from jobclient jc left join client c on c.clientid = jc.clientid
         where jc.jobid = any(string_to_array(GetClientNamesByJobIDs.jobIds, ',')::bigint[]) and coalesce(jc.belongsto, 'Job') = 'Job'
    ) x where x.clientname is not null
    order by 1, 2;
end;
$$;
