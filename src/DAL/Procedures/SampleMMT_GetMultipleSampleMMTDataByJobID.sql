-- JSON query SampleMMT.GetMultipleSampleMMTDataByJobID: querydata is {"JobID": n}; the result is the JSON
-- array of the job's MMT samples, each {"Sample": its sample row, "SampleMMT": its MMT row}, in sequence.
create or replace function SampleMMT_GetMultipleSampleMMTDataByJobID(querydata text)
returns text
language plpgsql as $$
declare
    found text;
begin
    execute 'select coalesce(json_agg(json_build_object(''Sample'', row_to_json(s), ''SampleMMT'', row_to_json(m))
                                      order by s.samplesequence, s.sampleid), ''[]'')::text
             from sample s join samplemmt m on m.sampleid = s.sampleid
             where s.jobid = ((coalesce(nullif($1, ''''), ''{}'')::json)->>''JobID'')::bigint'
    into found using querydata;
    return found;
end;
$$;
