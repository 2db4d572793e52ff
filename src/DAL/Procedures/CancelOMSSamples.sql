-- An MMT job updated from OMS sends, for each of its existing samples, the schemes the sample is
-- still assigned to (notForSchemeIDs, comma-separated): the sample's tests of any other scheme
-- (SuiteID) are cancelled, with the status named 'Cancelled' when there is one, and the time and
-- user of the update. Returns the cancelled tests.
create or replace function CancelOMSSamples(sampleID bigint, notForSchemeIDs text, lastUpdatedOn text, lastUpdatedBy text)
returns table (TestID bigint) language plpgsql as $$
#variable_conflict use_column
declare
    kept integer[] := coalesce(string_to_array(nullif(replace(CancelOMSSamples.notForSchemeIDs, ' ', ''), ''), ',')::integer[], '{}');
    cancelled integer := (select st.statusid from status st where st.statusname = 'Cancelled' order by st.statusid limit 1);
    updatedon timestamp := coalesce(lims_mmt_timestamp(CancelOMSSamples.lastUpdatedOn), now()::timestamp);
begin
    return query
    with cancelledtests as (
        update test t set statusid = coalesce(cancelled, t.statusid), cancelledon = updatedon, cancelledby = CancelOMSSamples.lastUpdatedBy,
                          lastupdatedon = updatedon, lastupdatedby = CancelOMSSamples.lastUpdatedBy
         where t.sampleid = CancelOMSSamples.sampleID and not (t.suiteid = any(kept)) and t.cancelledon is null
        returning t.testid::bigint as id)
    select c.id from cancelledtests c order by c.id;
end;
$$;
