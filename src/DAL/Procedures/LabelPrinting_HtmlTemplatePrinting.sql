-- The JSON query LabelPrinting.HtmlTemplatePrinting (CommonService's label printing): querydata is a
-- label template's SQL, its parameters already filled in; its rows come back as a JSON array of
-- objects, one per label record (BelongsTo, RecordID and the template's tags as columns).
create or replace function LabelPrinting_HtmlTemplatePrinting(querydata text)
returns text language plpgsql as $$
declare
    result text;
begin
    if coalesce(trim(querydata), '') = '' then
        return '[]';
    end if;
    execute 'select coalesce(json_agg(t), ''[]'')::text from (' || regexp_replace(querydata, ';\s*$', '') || ') t' into result;
    return result;
end $$;
