-- Puts the weights captured for a job back on its results: each result of the job takes the entry
-- of its latest captured weighing detail. p_elementxml (<JOB><Element><ElementSymbol>Cu</ElementSymbol></Element>...</JOB>)
-- limits this to those elements; null restores every element.
create or replace function ReStoreWeight(p_jobid bigint, p_elementxml text)
returns void language sql as $$
    update result r
       set entry = d.entry, formatedentry = coalesce(d.formattedentry, d.entry), lastupdatedon = now()
      from (select distinct on (dd.resultid) dd.resultid, dd.entry, dd.formattedentry
              from weighingdatadetail dd
              join weighingdata w on w.weighingdataid = dd.weighingdataid
             where w.jobid = p_jobid
             order by dd.resultid, dd.captureddatetime desc nulls last, dd.weighingdatadetailid desc) d
     where r.resultid = d.resultid
       and r.jobid = p_jobid
       and (p_elementxml is null
            or r.elementsymbol in (select trim(x::text) from unnest(xpath('/JOB/Element/ElementSymbol/text()', p_elementxml::xml)) x));
$$;
