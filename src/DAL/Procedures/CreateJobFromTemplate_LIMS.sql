-- Creating a job from a template (JobService.CreateJobFromTemplate): the service clones the
-- template's job with everything under it into one XML document whose records carry negative
-- placeholder ids:
--   <Jobs><Job>...</Job><JobClients><JobClient/>...</JobClients><Notes><Note/>...</Notes>
--   <Invoices><Invoice>...<InvoiceDetail/>...</Invoice></Invoices><Samples><Sample/>...</Samples>
--   <SampleToSpecs/><Tests/><Results/><ResultAdditionalUnits/><ResultSpecLimits/></Jobs>
-- and this function stores them all, each record under the new ids of the records it names, and
-- returns the new job's id with its division and location. The job's kind gets its own row too
-- (division 3 OP, 4 Verifuel, 5 MMT, 6 Food). Record kinds whose table this database lacks are skipped.

-- The leaf elements of an XML record as a JSON object of lower-case column names to text ('' is
-- null; the text comes back from xpath escaped, and is unescaped). A name given twice (the job's
-- ClientOrderNO and the verifuel part's ClientOrderNo, say) keeps its first element.
create or replace function lims_xml_fields(rec xml)
returns jsonb language sql immutable as $$
    select coalesce(jsonb_object_agg(lower((xpath('local-name(/*)', e))[1]::text), nullif(replace(replace(replace(replace(replace((xpath('string(/*)', e))[1]::text,
           '&lt;', '<'), '&gt;', '>'), '&quot;', '"'), '&apos;', ''''), '&amp;', '&'), '') order by n desc), '{}'::jsonb)
      from unnest(xpath('/*/*', rec)) with ordinality x(e, n)
     where coalesce(array_length(xpath('/*/*', e), 1), 0) = 0;
$$;

-- Inserts a record into the table from JSON fields (the key column is left to the database) and
-- returns the new key, or null when there is no such table.
create or replace function lims_insert_fields(tbl text, keycol text, fields jsonb)
returns bigint language plpgsql as $$
declare
    cols text;
    newid bigint;
begin
    if to_regclass(tbl) is null then return null; end if;
    select string_agg(quote_ident(c.column_name), ', ' order by c.ordinal_position) into cols
      from information_schema.columns c
     where c.table_schema = current_schema() and c.table_name = tbl
       and c.column_name <> coalesce(keycol, '') and fields ? c.column_name;
    if cols is null then return null; end if;
    execute format('insert into %I (%s) select %s from jsonb_populate_record(null::%I, $1) returning %s',
                   tbl, cols, cols, tbl, coalesce(quote_ident(keycol), 'null::bigint'))
       into newid using fields;
    return newid;
end;
$$;

-- Replaces the value of a field by its new id from the map (old id as text to new id), if mapped.
create or replace function lims_remap(fields jsonb, field text, map jsonb)
returns jsonb language sql immutable as $$
    select case when map ? (fields ->> field) then fields || jsonb_build_object(field, map ->> (fields ->> field)) else fields end;
$$;

create or replace function CreateJobFromTemplate_LIMS(jobXML text)
returns table (NewJobID bigint, DivisionID smallint, LocationID integer) language plpgsql as $$
#variable_conflict use_column
declare
    doc xml := xmlparse(document CreateJobFromTemplate_LIMS.jobXML);
    job jsonb := lims_xml_fields((xpath('/Jobs/Job', doc))[1]);
    newjob bigint;
    jobdivision smallint;
    joblocation integer;
    jobs jsonb;
    samples jsonb := '{}';
    tests jsonb := '{}';
    results jsonb := '{}';
    invoices jsonb := '{}';
    rec xml;
    f jsonb;
    newid bigint;
begin
    newjob := lims_insert_fields('job', 'jobid', job - 'jobid');
    jobs := jsonb_build_object(coalesce(job ->> 'jobid', ''), newjob::text);
    select j.divisionid, j.locationid into jobdivision, joblocation from job j where j.jobid = newjob;
    perform lims_insert_fields(k.tbl, null, (job - 'jobid') || jsonb_build_object('jobid', newjob))
       from (values (3, 'jobop'), (4, 'jobverifuel'), (5, 'jobmmt'), (6, 'jobfood')) k(division, tbl)
      where k.division = jobdivision;

    foreach rec in array xpath('/Jobs/Samples/Sample', doc) loop
        f := lims_xml_fields(rec);
        newid := lims_insert_fields('sample', 'sampleid', (f - 'sampleid') || jsonb_build_object('jobid', newjob));
        samples := samples || jsonb_build_object(coalesce(f ->> 'sampleid', ''), newid::text);
    end loop;
    foreach rec in array xpath('/Jobs/SampleToSpecs/SampleToSpec', doc) loop
        perform lims_insert_fields('sampletospec', 'sampletospecid', lims_remap(lims_xml_fields(rec) - 'sampletospecid', 'sampleid', samples) || jsonb_build_object('jobid', newjob));
    end loop;
    foreach rec in array xpath('/Jobs/Tests/Test', doc) loop
        f := lims_xml_fields(rec);
        newid := lims_insert_fields('test', 'testid', lims_remap(f - 'testid', 'sampleid', samples) || jsonb_build_object('jobid', newjob));
        tests := tests || jsonb_build_object(coalesce(f ->> 'testid', ''), newid::text);
    end loop;
    foreach rec in array xpath('/Jobs/Results/Result', doc) loop
        f := lims_xml_fields(rec);
        newid := lims_insert_fields('result', 'resultid',
            lims_remap(lims_remap(f - 'resultid', 'sampleid', samples), 'testid', tests) || jsonb_build_object('jobid', newjob));
        results := results || jsonb_build_object(coalesce(f ->> 'resultid', ''), newid::text);
    end loop;
    foreach rec in array xpath('/Jobs/ResultAdditionalUnits/ResultAdditionalUnit', doc) loop
        perform lims_insert_fields('resultadditionalunit', 'resultadditionalunitid', lims_remap(lims_xml_fields(rec) - 'resultadditionalunitid', 'resultid', results));
    end loop;
    foreach rec in array xpath('/Jobs/ResultSpecLimits/ResultSpecLimit', doc) loop
        perform lims_insert_fields('resultspeclimit', 'resultspeclimitid', lims_remap(lims_xml_fields(rec) - 'resultspeclimitid', 'resultid', results));
    end loop;

    foreach rec in array xpath('/Jobs/JobClients/JobClient', doc) loop
        f := lims_xml_fields(rec) || jsonb_build_object('jobid', newjob);
        f := case when f ->> 'belongsto' = 'Sample' then lims_remap(f, 'recordid', samples) else lims_remap(f, 'recordid', jobs) end;
        perform lims_insert_fields('jobclient', null, f);
    end loop;
    foreach rec in array xpath('/Jobs/Notes/Note', doc) loop
        perform lims_insert_fields('note', 'noteid', lims_xml_fields(rec) - 'noteid' || jsonb_build_object('belongsto', 'Job.' || newjob));
    end loop;
    foreach rec in array xpath('/Jobs/Invoices/Invoice', doc) loop
        f := lims_xml_fields(rec);
        newid := lims_insert_fields('invoice', 'invoiceid', lims_remap(f - 'invoiceid', 'parentjobid', jobs));
        invoices := invoices || jsonb_build_object(coalesce(f ->> 'invoiceid', ''), newid::text);
    end loop;
    foreach rec in array xpath('/Jobs/Invoices/Invoice/InvoiceDetail', doc) loop
        perform lims_insert_fields('invoicedetail', 'invoicedetailid',
            lims_remap(lims_remap(lims_xml_fields(rec) - 'invoicedetailid', 'invoiceid', invoices), 'recordid', tests) || jsonb_build_object('jobid', newjob));
    end loop;

    return query select newjob, jobdivision, joblocation;
end;
$$;
