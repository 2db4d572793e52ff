-- After an OP job's samples change, its sampling requirements (samples of the sample category
-- 'SampleRequirement', under the job's id or, as the OMS insert stores them, its negation) are
-- numbered again in the order they were made: SampleSequence 1, 2, ...
-- Returns the requirements with their numbers.
create or replace function UpdateSampleRequirementSamples(jobID bigint)
returns table (SampleID bigint, SampleSequence integer) language plpgsql as $$
#variable_conflict use_column
begin
    return query
    with numbered as (
        select s.sampleid, (row_number() over (order by s.sampleid))::integer as seq from sample s
         where s.jobid in (UpdateSampleRequirementSamples.jobID, -UpdateSampleRequirementSamples.jobID)
           and s.samplecategoryid in (select c.samplecategoryid from samplecategory c where c.samplecategoryname = 'SampleRequirement'))
    , updated as (update sample s set samplesequence = n.seq from numbered n where s.sampleid = n.sampleid
    returning s.sampleid::bigint as id, s.samplesequence::integer as seq)
    select u.id, u.seq from updated u order by u.seq;
end;
$$;
