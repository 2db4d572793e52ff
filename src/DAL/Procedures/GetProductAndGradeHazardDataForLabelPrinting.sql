-- The hazard data that labels print for each record (CommonService's PDF labels): for samples
-- (belongsTo 'Sample', recordIDs a comma-separated list of sample ids), the UN number of the
-- sample's product grade or else of its product, the severity and up to six hazards (HZ1..HZ6,
-- 0 where there are fewer) linked to the product grade ('ProductGrade') or the product ('Product')
-- through hazardobject, grade hazards first. A record with no product gives no row; other kinds
-- of record give none.
drop function if exists GetProductAndGradeHazardDataForLabelPrinting(text, text);
create or replace function GetProductAndGradeHazardDataForLabelPrinting(belongsTo text, recordIDs text)
returns table ("BelongsTo" text, "RecordID" text, "UNNumber" text, "Severity" text,
               "HZ1" integer, "HZ2" integer, "HZ3" integer, "HZ4" integer, "HZ5" integer, "HZ6" integer)
language plpgsql stable as $$
begin
    if lower(coalesce(belongsTo, '')) <> 'sample' then
        return;
    end if;
    return query
    with s as (
        select x.sampleid, x.productid, x.productgradeid
        from sample x
        where x.sampleid::text = any(select trim(v) from unnest(string_to_array(coalesce(recordIDs, ''), ',')) v)
          and coalesce(x.productid, 0) > 0
    ), h as (
        select s.sampleid, ho.hazardid::integer as hazardid, ho.severity::text as severity,
               row_number() over (partition by s.sampleid order by case when ho.belongsto = 'ProductGrade' then 0 else 1 end, ho.hazardobjectid) as n
        from s join hazardobject ho
          on ho.active and ((ho.belongsto = 'ProductGrade' and ho.recordid::text = s.productgradeid::text) or (ho.belongsto = 'Product' and ho.recordid::text = s.productid::text))
    )
    select 'Sample'::text, s.sampleid::text,
           coalesce(nullif(pg.unnumber, ''), p.unnumber)::text,
           (select h.severity from h where h.sampleid = s.sampleid and h.severity is not null order by h.n limit 1)::text,
           coalesce((select h.hazardid from h where h.sampleid = s.sampleid and h.n = 1), 0),
           coalesce((select h.hazardid from h where h.sampleid = s.sampleid and h.n = 2), 0),
           coalesce((select h.hazardid from h where h.sampleid = s.sampleid and h.n = 3), 0),
           coalesce((select h.hazardid from h where h.sampleid = s.sampleid and h.n = 4), 0),
           coalesce((select h.hazardid from h where h.sampleid = s.sampleid and h.n = 5), 0),
           coalesce((select h.hazardid from h where h.sampleid = s.sampleid and h.n = 6), 0)
    from s
    join product p on p.productid = s.productid
    left join productgrade pg on pg.productgradeid = s.productgradeid
    order by s.sampleid;
end $$;
