-- Deletes an OP job and everything recorded under it, before the job is loaded again from outside:
-- its samples' results, tests, containers and client links, its samples, its notes ("Job.{id}"),
-- clients, locations, its jobop row and its job row. Returns how many samples went.
create or replace function DeleteJobOPData(jobID bigint)
returns table (Deleted integer) language plpgsql as $$
declare n integer;
begin
    delete from result r where r.jobid = DeleteJobOPData.jobID;
    delete from test t where t.jobid = DeleteJobOPData.jobID;
    delete from samplecontainer c where c.sampleid in (select s.sampleid from sample s where s.jobid = DeleteJobOPData.jobID);
    delete from jobclient jc where jc.jobid = DeleteJobOPData.jobID;
    delete from note nt where nt.belongsto = 'Job.' || DeleteJobOPData.jobID;
    delete from sample s where s.jobid = DeleteJobOPData.jobID;
    get diagnostics n = row_count;
    delete from joblocation l where l.jobid = DeleteJobOPData.jobID;
    delete from jobop o where o.jobid = DeleteJobOPData.jobID;
    delete from job j where j.jobid = DeleteJobOPData.jobID;
    return query select n;
end;
$$;
