-- Deletes an MMT job and everything recorded under it, before the job is loaded again from OMS:
-- its samples' results, tests, containers and client links, its samples, its lab sections, report
-- controls, hazards (BelongsTo 'Job'), notes ("Job.{id}"), clients, locations, its jobmmt row and
-- its job row. Returns how many samples went.
create or replace function DeleteJobMMTData(jobID bigint)
returns table (Deleted integer) language plpgsql as $$
declare n integer;
begin
    delete from result r where r.jobid = DeleteJobMMTData.jobID;
    delete from test t where t.jobid = DeleteJobMMTData.jobID;
    delete from samplecontainer c where c.sampleid in (select s.sampleid from sample s where s.jobid = DeleteJobMMTData.jobID);
    delete from jobclient jc where jc.jobid = DeleteJobMMTData.jobID;
    delete from sample s where s.jobid = DeleteJobMMTData.jobID;
    get diagnostics n = row_count;
    delete from joblabsection l where l.jobid = DeleteJobMMTData.jobID;
    delete from jobreportcontrol rc where rc.jobid = DeleteJobMMTData.jobID;
    delete from hazardobject h where h.belongsto = 'Job' and h.recordid::text = DeleteJobMMTData.jobID::text;
    delete from note nt where nt.belongsto = 'Job.' || DeleteJobMMTData.jobID;
    delete from joblocation l where l.jobid = DeleteJobMMTData.jobID;
    delete from jobmmt m where m.jobid = DeleteJobMMTData.jobID;
    delete from job j where j.jobid = DeleteJobMMTData.jobID;
    return query select n;
end;
$$;
