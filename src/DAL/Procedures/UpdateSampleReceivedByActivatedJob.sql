-- When an MMT job that is already activated is updated, its samples that are not received yet
-- are received as the job was activated: the received status, time and user. Returns them.
create or replace function UpdateSampleReceivedByActivatedJob(jobID bigint, sampleReceivedStatusID integer, receivedOn text, receivedBy text)
returns table (SampleID bigint) language plpgsql as $$
#variable_conflict use_column
declare
    received timestamp := coalesce(lims_mmt_timestamp(UpdateSampleReceivedByActivatedJob.receivedOn), now()::timestamp);
begin
    return query
    with receivedsamples as (
        update sample s set statusid = UpdateSampleReceivedByActivatedJob.sampleReceivedStatusID, receivedon = received,
                            receivedby = UpdateSampleReceivedByActivatedJob.receivedBy
         where s.jobid = UpdateSampleReceivedByActivatedJob.jobID and s.receivedon is null
        returning s.sampleid::bigint as id)
    select r.id from receivedsamples r order by r.id;
end;
$$;
