-- After an MMT job is updated from OMS, the job's samples that the update no longer names (not
-- among the comma-separated exceptSampleIds; all of them when it is empty) are deleted with their
-- results, tests, containers and client links. Returns how many went.
create or replace function DeleteMissingSamplesForMMT(jobID bigint, exceptSampleIds text)
returns table (Deleted integer) language plpgsql as $$
declare
    kept bigint[] := coalesce(string_to_array(nullif(replace(DeleteMissingSamplesForMMT.exceptSampleIds, ' ', ''), ''), ',')::bigint[], '{}');
    gone bigint[];
begin
    select coalesce(array_agg(s.sampleid), '{}') into gone from sample s
     where s.jobid = DeleteMissingSamplesForMMT.jobID and not (s.sampleid = any(kept));
    delete from result r where r.sampleid = any(gone);
    delete from test t where t.sampleid = any(gone);
    delete from samplecontainer c where c.sampleid = any(gone);
    delete from jobclient jc where jc.belongsto = 'Sample' and jc.recordid = any(gone::text[]);
    delete from sample s where s.sampleid = any(gone);
    return query select coalesce(array_length(gone, 1), 0);
end;
$$;
