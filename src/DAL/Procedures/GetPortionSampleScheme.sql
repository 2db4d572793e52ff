-- The schemes of the job's samples: one row per test, with the sample's SourceSystemSampleID and the
-- test's scheme (SuiteID); SampleMMTService gives the new portions of those samples the same schemes.
create or replace function GetPortionSampleScheme(jobID bigint)
returns table ("SourceSystemSampleID" text, "SchemeID" integer)
language plpgsql as $$
begin
    return query
    select s.sourcesystemsampleid::text, t.suiteid
    from sample s join test t on t.sampleid = s.sampleid
    where s.jobid = GetPortionSampleScheme.jobID and s.sourcesystemsampleid is not null
    order by s.sampleid, t.sequenceno, t.testid;
end;
$$;
