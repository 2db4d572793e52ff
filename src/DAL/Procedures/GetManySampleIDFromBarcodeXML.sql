-- The samples named by barcode and job: XML is <JOB><SampleBarcode><Barcode>b</Barcode><Job>job name</Job></SampleBarcode>...</JOB>
-- (SampleMillService.GetManySampleIDFromBarcodeXML). One row per sample whose barcode and job's name match a pair.
create or replace function GetManySampleIDFromBarcodeXML("xml" text)
returns table ("SampleID" bigint, "Barcode" bigint)
language plpgsql as $$
begin
    return query
    select distinct s.sampleid, s.samplebarcode
    from xmltable('/JOB/SampleBarcode' passing xmlparse(document "xml")
                  columns barcode text path 'Barcode', jobname text path 'Job') p
    join sample s on s.samplebarcode::text = trim(both E' \r\n\t' from p.barcode)
    join job j on j.jobid = s.jobid and j.jobname = trim(both E' \r\n\t' from p.jobname)
    order by s.sampleid;
end;
$$;
