-- For each job of the JSON list ('[12,15]'): the highest sample sequence stored and the number of samples
-- (SampleService.GetNextSampleSequenceByJobIDList takes the larger, plus one, as the next sequence).
create or replace function GetNextSampleSequenceByJobIDList(JobIDList text)
returns table ("JobID" bigint, "MaxSequence" integer, "SampleCount" integer)
language plpgsql as $$
begin
    return query
    select j.id, max(s.samplesequence)::integer, count(s.sampleid)::integer
    from (select distinct value::bigint as id from json_array_elements_text(coalesce(nullif(JobIDList, ''), '[]')::json)) j
    left join sample s on s.jobid = j.id
    group by j.id
    order by j.id;
end;
$$;
