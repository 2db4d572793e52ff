-- Sets each listed sample's FinalCondition and FinalConditionColor from its sample specs: the condition of
-- its latest spec row that has one (SampleDataController.UpdateFinalSampleCondition); samples with none keep theirs.
create or replace function UpdateFinalSampleCondition(sampleIDs bigint[])
returns void
language plpgsql as $$
begin
    update sample s
    set finalcondition = c.condition, finalconditioncolor = c.conditioncolour
    from (select distinct on (ss.sampleid) ss.sampleid, ss.condition, ss.conditioncolour
          from samplespec ss
          where ss.sampleid = any(sampleIDs) and ss.condition is not null
          order by ss.sampleid, ss.samplespecid desc) c
    where s.sampleid = c.sampleid;
end;
$$;
