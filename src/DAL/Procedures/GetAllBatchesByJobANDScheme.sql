-- The batches that hold tests of the job for the scheme (the test's suite).
drop function if exists GetAllBatchesByJobANDScheme(bigint, integer);
create function GetAllBatchesByJobANDScheme(jobID bigint, schemeID integer)
returns table (batchid bigint)
language sql as $$
    select distinct o.batchid
      from batchobjects o
      join test t on t.testid = o.objectid and o.objecttype = 'Test'
     where t.jobid = GetAllBatchesByJobANDScheme.jobID
       and t.suiteid = GetAllBatchesByJobANDScheme.schemeID
     order by o.batchid;
$$;
