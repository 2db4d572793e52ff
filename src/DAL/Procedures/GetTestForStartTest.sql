-- The tests waiting to be started, with their sample, job, scheme and status (SampleService.GetTestForStartTest,
-- whose callers pass the filters: a location, a test status, an analyst, a job, a sample; null does not filter).
-- Columns that a table may lack here come through to_jsonb, as null.
drop function if exists GetTestForStartTest(integer, integer, text, bigint, bigint);
create or replace function GetTestForStartTest(LocationID integer default null, StatusID integer default null,
    AssignedTo text default null, JobID bigint default null, SampleID bigint default null)
returns table ("SampleID" bigint, "JobID" bigint, "TestID" bigint, "SuiteID" integer, "LocationID" integer, "StatusID" integer,
    "JobName" text, "ClientSampleNo" text, "AssignedTo" text, "EnteredBy" text, "ReleasedBy" text, "ApprovedBy" text,
    "DateAssigned" timestamp, "AnalysisRequiredOn" timestamp, "DateReceived" timestamp, "DateStarted" timestamp,
    "TestMethod" text, "LabSectionName" text, "TestStatusName" text, "SchemeName" text, "InstrumentName" text,
    "SampleReceivedDate" timestamp, "InspectionLocationName" text, "SampleReportedOn" timestamp, "SampleReportedBy" text,
    "SampleingDate" timestamp, "RCount" integer)
language plpgsql as $$
begin
    return query
    select s.sampleid, s.jobid, (to_jsonb(t)->>'testid')::bigint, (to_jsonb(t)->>'suiteid')::integer,
           (to_jsonb(t)->>'locationid')::integer, (to_jsonb(t)->>'statusid')::integer,
           to_jsonb(j)->>'jobname', s.clientsampleno, to_jsonb(t)->>'assignedto', to_jsonb(t)->>'enteredby',
           to_jsonb(t)->>'releasedby', to_jsonb(t)->>'approvedby', (to_jsonb(t)->>'dateassigned')::timestamp,
           (to_jsonb(t)->>'analysisrequiredon')::timestamp, (to_jsonb(j)->>'datereceived')::timestamp,
           (to_jsonb(t)->>'datestarted')::timestamp, coalesce(to_jsonb(t)->>'testmethod', to_jsonb(t)->>'analysiscode'),
           null::text, st.statusname, sc.schemename, i.instrumentname, s.receivedon, il.inspectionlocationname,
           s.reportedon, s.reportedby, s.sampleingdate, (count(*) over ())::integer
    from test t
    join sample s on s.sampleid = (to_jsonb(t)->>'sampleid')::bigint
    left join job j on j.jobid = s.jobid
    left join status st on st.statusid = (to_jsonb(t)->>'statusid')::integer
    left join scheme sc on sc.schemeid = (to_jsonb(t)->>'suiteid')::integer
    left join instrument i on i.instrumentid = (to_jsonb(t)->>'instrumentid')::integer
    left join inspectionlocation il on il.inspectionlocationid = (to_jsonb(j)->>'inspectionlocationid')::integer
    where (to_jsonb(t)->>'datestarted') is null
      and (GetTestForStartTest.LocationID is null or (to_jsonb(t)->>'locationid')::integer = GetTestForStartTest.LocationID)
      and (GetTestForStartTest.StatusID is null or (to_jsonb(t)->>'statusid')::integer = GetTestForStartTest.StatusID)
      and (GetTestForStartTest.AssignedTo is null or to_jsonb(t)->>'assignedto' = GetTestForStartTest.AssignedTo)
      and (GetTestForStartTest.JobID is null or s.jobid = GetTestForStartTest.JobID)
      and (GetTestForStartTest.SampleID is null or s.sampleid = GetTestForStartTest.SampleID)
    order by s.jobid, s.samplesequence, s.sampleid;
end;
$$;
