-- Deletes the tests of a sample (with their results) except those whose ids the comma-separated
-- text lists (the tests the sample still has); returns how many tests went.
create or replace function DeleteSampleTestBySampleID(sampleID bigint, exceptedTestIds text)
returns table (Deleted integer) language plpgsql as $$
declare
    kept bigint[] := coalesce(string_to_array(nullif(replace(DeleteSampleTestBySampleID.exceptedTestIds, ' ', ''), ''), ',')::bigint[], '{}');
    n integer;
begin
    delete from result r where r.sampleid = DeleteSampleTestBySampleID.sampleID and not (r.testid = any(kept));
    delete from test t where t.sampleid = DeleteSampleTestBySampleID.sampleID and not (t.testid = any(kept));
    get diagnostics n = row_count;
    return query select n;
end;
$$;
