-- The chart data points of the chart sets listed in the JSON {"ChartSetIDs": [...]}, each with its chart
-- data and sequence (GetLastChartDataPointsByChartSetIDsAndCountQueryProcessor keeps the last few of each
-- chart data), in chart data and sequence order; only active points.
create or replace function GetChartDataPointsForPrintingQCByChartSetIDs(queryString text)
returns table (ChartDataPointID bigint, ChartDataID bigint, Sequence integer) language sql stable as $$
    select p.chartdatapointid, p.chartdataid, p.sequence
    from chartdatapoint p
    where p.active
      and p.chartsetid in (select value::bigint from jsonb_array_elements_text(coalesce(nullif(queryString, ''), '{}')::jsonb->'ChartSetIDs'))
    order by p.chartdataid, p.sequence, p.chartdatapointid
$$;
