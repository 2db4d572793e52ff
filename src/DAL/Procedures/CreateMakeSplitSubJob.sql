-- A make-split sub job of a job for a client (JobSamplePreparationService.CreateMakeSplitSubJob):
-- a copy of the job under the client, with the job as its parent, and a copy of each of the job's
-- samples whose ClientSampleNo carries the client's split suffix. Returns the new job's id.
create or replace function CreateMakeSplitSubJob(jobID bigint, clientID integer, createdBy text)
returns table (ID bigint) language plpgsql as $$
#variable_conflict use_variable
declare
    jobColumns text;
    sampleColumns text;
    newJobID bigint;
begin
    select string_agg(quote_ident(c.column_name), ', ') into jobColumns from information_schema.columns c
     where c.table_schema = current_schema() and c.table_name = 'job'
       and c.column_name not in ('jobid', 'parentjobid', 'clientid', 'createdby', 'createdon');
    execute format('insert into job (%s, parentjobid, clientid, createdby, createdon) select %s, $1, $2, $3, localtimestamp from job where jobid = $1 returning jobid',
                   jobColumns, jobColumns)
       into newJobID using jobID, clientID, createdBy;
    select string_agg(quote_ident(c.column_name), ', ') into sampleColumns from information_schema.columns c
     where c.table_schema = current_schema() and c.table_name = 'sample'
       and c.column_name not in ('sampleid', 'jobid', 'clientsampleno', 'createdby', 'createdon');
    execute format('insert into sample (%s, jobid, clientsampleno, createdby, createdon) select %s, $1, coalesce(clientsampleno, '''') || $2, $3, localtimestamp'
                   || ' from sample where jobid = $4 order by sampleid', sampleColumns, sampleColumns)
      using newJobID, coalesce((select cl.splitsuffix from client cl where cl.clientid = CreateMakeSplitSubJob.clientID), ''), createdBy, jobID;
    return query select newJobID;
end;
$$;
