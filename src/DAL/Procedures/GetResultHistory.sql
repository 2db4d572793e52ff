-- The history of one job/sample/element (key "JobID.SampleID.ElementSymbol"), newest first: the
-- audit under which each value was recorded, the value and its unit.
drop function if exists GetResultHistory(text);
create function GetResultHistory(jobSampleElement text)
returns table (auditid bigint, formatedentry text, originalunitid integer)
language sql as $$
    select h.auditid, h.formatedentry, h.originalunitid
      from resulthistory h
     where h.jobsampleelement = GetResultHistory.jobSampleElement
     order by h.lastupdatedon desc nulls last, h.auditid desc;
$$;
