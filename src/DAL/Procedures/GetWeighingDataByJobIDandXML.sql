-- The job's weighing records; with p_elementxml (<JOB><Element><ElementSymbol>Cu</ElementSymbol></Element>...</JOB>),
-- only those that captured any of the listed elements.
create or replace function GetWeighingDataByJobIDandXML(p_jobid bigint, p_elementxml text)
returns setof weighingdata language sql as $$
    select w.*
      from weighingdata w
     where w.jobid = p_jobid
       and (p_elementxml is null
            or exists (select 1 from weighingdatadetail d
                        where d.weighingdataid = w.weighingdataid
                          and d.elementsymbol in (select trim(x::text) from unnest(xpath('/JOB/Element/ElementSymbol/text()', p_elementxml::xml)) x)))
     order by w.weighingdataid;
$$;
