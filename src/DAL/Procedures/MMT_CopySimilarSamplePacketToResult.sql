-- With extra trial variants, the portions of one sample (same ParentSampleID) are similar: a result
-- of a portion that has no packet value (catch weight) takes the one of the same element in a
-- sibling portion that has it. Returns the results that took one.
create or replace function MMT_CopySimilarSamplePacketToResult(jobID bigint)
returns table (ResultID bigint) language plpgsql as $$
#variable_conflict use_column
begin
    return query
    with packets as (
        select distinct on (s.parentsampleid, r.elementsymbol) s.parentsampleid, r.elementsymbol, r.catchweight
          from result r join sample s on s.sampleid = r.sampleid
         where s.jobid = MMT_CopySimilarSamplePacketToResult.jobID and s.parentsampleid is not null and r.catchweight is not null
         order by s.parentsampleid, r.elementsymbol, r.resultid),
    copied as (
        update result r set catchweight = p.catchweight from sample s, packets p
         where r.sampleid = s.sampleid and s.jobid = MMT_CopySimilarSamplePacketToResult.jobID and r.catchweight is null
           and p.parentsampleid = s.parentsampleid and p.elementsymbol = r.elementsymbol
        returning r.resultid::bigint as id)
    select c.id from copied c order by c.id;
end;
$$;
