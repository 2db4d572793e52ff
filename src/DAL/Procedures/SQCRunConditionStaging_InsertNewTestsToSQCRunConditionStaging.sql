-- The JSON query SQCRunConditionStaging.InsertNewTestsToSQCRunConditionStaging: queues each test of
-- testIds (once, and not again while it waits unprocessed) for the SQC run-condition check, in the
-- division divisionId, created by userId; sampleIds names the tests' samples and is not stored. Gives
-- the rows queued as a JSON array.
create or replace function SQCRunConditionStaging_InsertNewTestsToSQCRunConditionStaging(querydata text)
returns text language plpgsql as $$
declare
    q jsonb := coalesce(nullif(querydata, ''), '{}')::jsonb;
    result text;
begin
    with added as (
        insert into sqcrunconditionstaging (testid, status, divisionid, flags, createdon, createdby)
        select distinct t.value::bigint, 'New', (q->>'divisionId')::integer, 0, now()::timestamp, q->>'userId'
        from jsonb_array_elements_text(case when jsonb_typeof(q->'testIds') = 'array' then q->'testIds' else '[]'::jsonb end) t
        where not exists (select 1 from sqcrunconditionstaging s
                          where s.testid = t.value::bigint and s.processedon is null)
        returning *)
    select coalesce(json_agg(a order by a.sqcrunconditionstagingid), '[]')::text into result from added a;
    return result;
end
$$;
