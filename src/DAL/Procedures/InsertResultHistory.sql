-- Records the current value of every result of the job under the audit, keyed
-- "JobID.SampleID.ElementSymbol" (the key GetResultHistory reads).
create or replace function InsertResultHistory(JobId bigint, AuditId bigint)
returns void language sql as $$
    insert into resulthistory (jobsampleelement, auditid, formatedentry, originalunitid, resultid, lastupdatedby, lastupdatedon, entry, text)
    select r.jobid || '.' || r.sampleid || '.' || r.elementsymbol, InsertResultHistory.AuditId, r.formatedentry, r.originalunitid,
           r.resultid, r.lastupdatedby, now(), r.entry, r.text
      from result r
     where r.jobid = InsertResultHistory.JobId;
$$;
