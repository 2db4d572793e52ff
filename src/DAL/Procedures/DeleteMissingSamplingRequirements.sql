-- A job's sampling requirements are its samples of the sample category 'SampleRequirement', under
-- the job's id or, as the OMS insert stores them, its negation. After
-- an update from outside, the requirements that are not among the samples the update named (the
-- comma-separated exceptSampleIds) are deleted with their results, tests, containers and client
-- links. Returns how many went.
create or replace function DeleteMissingSamplingRequirements(jobID bigint, exceptSampleIds text)
returns table (Deleted integer) language plpgsql as $$
declare
    kept bigint[] := coalesce(string_to_array(nullif(replace(DeleteMissingSamplingRequirements.exceptSampleIds, ' ', ''), ''), ',')::bigint[], '{}');
    gone bigint[];
begin
    select coalesce(array_agg(s.sampleid), '{}') into gone from sample s
     where s.jobid in (DeleteMissingSamplingRequirements.jobID, -DeleteMissingSamplingRequirements.jobID) and not (s.sampleid = any(kept))
       and s.samplecategoryid in (select c.samplecategoryid from samplecategory c where c.samplecategoryname = 'SampleRequirement');
    delete from result r where r.sampleid = any(gone);
    delete from test t where t.sampleid = any(gone);
    delete from samplecontainer c where c.sampleid = any(gone);
    delete from jobclient jc where jc.belongsto = 'Sample' and jc.recordid = any(gone::text[]);
    delete from sample s where s.sampleid = any(gone);
    return query select coalesce(array_length(gone, 1), 0);
end;
$$;
