-- Deletes the client links of the samples whose ids the comma-separated text lists (jobclient rows
-- with BelongsTo 'Sample' and the sample's id as RecordID); returns how many went.
create or replace function DeleteJobClientsBySampleIDs(sampleIDs text)
returns table (Deleted integer) language plpgsql as $$
declare n integer;
begin
    delete from jobclient where belongsto = 'Sample'
       and recordid = any(string_to_array(replace(DeleteJobClientsBySampleIDs.sampleIDs, ' ', ''), ','));
    get diagnostics n = row_count;
    return query select n;
end;
$$;
