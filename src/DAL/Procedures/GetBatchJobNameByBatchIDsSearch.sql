-- For each batch in the comma-separated list, one row per job whose samples the batch holds: the
-- job's name and type, and the batch's first sample (lowest sequence) of that job: its client
-- sample number, barcode and category.
drop function if exists GetBatchJobNameByBatchIDsSearch(text);
create function GetBatchJobNameByBatchIDsSearch(batchIds text)
returns table (batchid bigint, jobname text, jobtypename text, firsttrialsample text, firstsamplebarcode bigint, firstsamplecategoryid integer)
language sql as $$
    select distinct on (o.batchid, j.jobid)
           o.batchid, j.jobname, jt.jobtypename, s.clientsampleno, s.samplebarcode, s.samplecategoryid
      from batchobjects o
      join sample s on s.sampleid = coalesce(o.sampleid, case when o.objecttype = 'Sample' then o.objectid end)
      join job j on j.jobid = s.jobid
      left join jobtype jt on jt.jobtypeid = j.jobtypeid
     where o.batchid::text = any(string_to_array(replace(coalesce(GetBatchJobNameByBatchIDsSearch.batchIds, ''), ' ', ''), ','))
     order by o.batchid, j.jobid, o.sequenceno nulls last, o.batchobjectsid;
$$;
