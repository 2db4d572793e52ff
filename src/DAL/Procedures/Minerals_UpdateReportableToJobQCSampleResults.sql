-- Minerals: after samples are copied to a job, the results of its QC samples (categories listed, '3,2,4')
-- take the Reportable setting that the job's other samples have for the same element (the most common one).
create or replace function Minerals_UpdateReportableToJobQCSampleResults(jobID bigint, sampleCategoryIDs text)
returns void
language plpgsql as $$
begin
    update result r
    set reportable = e.reportable
    from sample qc,
         (select distinct on (rr.elementsymbol) rr.elementsymbol, rr.reportable
          from result rr join sample ss on ss.sampleid = rr.sampleid
          where ss.jobid = Minerals_UpdateReportableToJobQCSampleResults.jobID
            and coalesce(ss.samplecategoryid, 0) <> all (string_to_array(sampleCategoryIDs, ',')::integer[])
          group by rr.elementsymbol, rr.reportable
          order by rr.elementsymbol, count(*) desc, rr.reportable) e
    where qc.sampleid = r.sampleid
      and qc.jobid = Minerals_UpdateReportableToJobQCSampleResults.jobID
      and qc.samplecategoryid = any (string_to_array(sampleCategoryIDs, ',')::integer[])
      and r.elementsymbol = e.elementsymbol;
end;
$$;
