-- Copies results of the job into its result report (resultreporting), replacing the rows copied
-- from the same results before: the results listed in p_resultids, or else those of the job's
-- samples of category p_samplecategoryid or of the comma-separated categories in p_list.
drop function if exists ResultReportInsert(bigint, integer, text, text[]);
create function ResultReportInsert(p_jobid bigint, p_samplecategoryid integer, p_list text, p_resultids text[])
returns void language plpgsql as $$
begin
    create temporary table if not exists resultreport_chosen (resultid bigint) on commit drop;
    delete from resultreport_chosen;
    insert into resultreport_chosen
    select r.resultid
      from result r
      join sample s on s.sampleid = r.sampleid
     where r.jobid = p_jobid
       and (case when p_resultids is not null then r.resultid::text = any(p_resultids)
                 else s.samplecategoryid = p_samplecategoryid
                      or s.samplecategoryid::text = any(string_to_array(replace(coalesce(p_list, ''), ' ', ''), ',')) end);
    delete from resultreporting where jobid = p_jobid and oldresultid in (select resultid from resultreport_chosen);
    insert into resultreporting (locationid, jobid, sampleid, elementid, digestcode, analysiscode, elementsymbol, entry, originalunitid, reportedunitid,
                                 formatedentry, equationid, elementname, reportedname, reportable, detectionlimit, resultincrement, significantfigure,
                                 printworksheet, weightcolumn, allownegatives, reportorder, flags, appliedequation, statusid, standardid,
                                 createdby, createdon, clientsampleno, oldresultid, samplecategoryid, sampleflags, samplesequence)
    select r.locationid, r.jobid, r.sampleid, r.elementid, r.digestcode, r.analysiscode, r.elementsymbol, r.entry, r.originalunitid, r.reportedunitid,
           r.formatedentry, r.equationid, r.elementname, r.reportedname, r.reportable, r.detectionlimit, r.resultincrement, r.significantfigure,
           r.printworksheet, r.weightcolumn, r.allownegatives, r.reportorder, r.flags, r.appliedequation, r.statusid, r.standardid,
           r.createdby, now(), s.clientsampleno, r.resultid, s.samplecategoryid, s.flags::text, s.samplesequence
      from result r
      join sample s on s.sampleid = r.sampleid
     where r.resultid in (select resultid from resultreport_chosen)
     order by s.samplesequence, r.reportorder, r.resultid;
end;
$$;
