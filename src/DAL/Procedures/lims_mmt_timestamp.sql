-- The MMT job service writes times into its calls as 'h:mm:ss tt dd-MMM-yyyy' (10:05:03 PM
-- 13-Dec-2026), which PostgreSQL's own date input does not read: this reads it, and any other
-- form PostgreSQL reads. Used by CancelOMSSamples and UpdateSampleReceivedByActivatedJob.
create or replace function lims_mmt_timestamp(value text)
returns timestamp language plpgsql immutable as $$
begin
    if value ~* '^\s*\d{1,2}:\d{2}:\d{2}\s*[AP]M\s+\d{1,2}-[A-Z]{3}-\d{4}\s*$' then
        return to_timestamp(trim(value), 'FMHH12:MI:SS AM DD-Mon-YYYY')::timestamp;
    end if;
    return nullif(trim(value), '')::timestamp;
end;
$$;
