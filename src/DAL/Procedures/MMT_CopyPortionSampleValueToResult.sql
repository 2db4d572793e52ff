-- The portions of an MMT job's samples (samples with a ParentSampleID) carry their value (the
-- catch weight) on the sample only; once the results are made, it is copied to each result of the
-- portion. Returns the results that took it.
create or replace function MMT_CopyPortionSampleValueToResult(jobID bigint)
returns table (ResultID bigint) language plpgsql as $$
#variable_conflict use_column
begin
    return query
    with copied as (
        update result r set catchweight = s.catchweigth from sample s
         where r.sampleid = s.sampleid and s.jobid = MMT_CopyPortionSampleValueToResult.jobID
           and s.parentsampleid is not null and s.catchweigth is not null
        returning r.resultid::bigint as id)
    select c.id from copied c order by c.id;
end;
$$;
