-- Deletes the containers of a sample; returns how many went.
create or replace function DeleteSampleContainerBySampleID(sampleID bigint)
returns table (Deleted integer) language plpgsql as $$
declare n integer;
begin
    delete from samplecontainer c where c.sampleid = DeleteSampleContainerBySampleID.sampleID;
    get diagnostics n = row_count;
    return query select n;
end;
$$;
