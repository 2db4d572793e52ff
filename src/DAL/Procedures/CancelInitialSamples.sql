-- When an update from outside says so (WillCancelInitialSamples), the job's initial samples, the
-- sampling requirements it was booked with (samples of the sample category 'SampleRequirement',
-- under the job's id or, as the OMS insert stores them, its negation),
-- are cancelled: they get the status named 'Cancelled' and the user and time of the change.
-- Returns the cancelled samples.
create or replace function CancelInitialSamples(jobID bigint, lastUpdatedBy text)
returns table (SampleID bigint) language plpgsql as $$
#variable_conflict use_column
declare cancelled integer := (select st.statusid from status st where st.statusname = 'Cancelled' order by st.statusid limit 1);
begin
    return query
    with cancelledsamples as (update sample s set statusid = coalesce(cancelled, s.statusid), lastupdatedby = CancelInitialSamples.lastUpdatedBy, lastupdatedon = now()
     where s.jobid in (CancelInitialSamples.jobID, -CancelInitialSamples.jobID)
       and s.samplecategoryid in (select c.samplecategoryid from samplecategory c where c.samplecategoryname = 'SampleRequirement')
    returning s.sampleid::bigint as id)
    select c.id from cancelledsamples c order by c.id;
end;
$$;
