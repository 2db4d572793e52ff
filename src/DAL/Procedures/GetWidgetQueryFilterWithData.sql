-- The active query filters of a widget, for one user: each filter's Data is the JSON array of the
-- values that the user has saved for it (WidgetFilterUser.FilterValues on the user's dashboard
-- widgets), null when there are none. The business unit does not narrow filters kept here.
drop function if exists GetWidgetQueryFilterWithData(integer, text, text);
create or replace function GetWidgetQueryFilterWithData(p_widgetid integer, p_username text, p_businessunitcode text)
returns table (widgetqueryfilterid integer, widgetid integer, parameterdisplayname text, parametername text,
    selectiontype text, controltype text, active boolean, createdby text, lastupdatedby text, data text,
    createdon timestamp, lastupdatedon timestamp)
language sql stable as $$
    select f.widgetqueryfilterid, f.widgetid, f.parameterdisplayname, f.parametername, f.selectiontype, f.controltype,
           f.active, f.createdby, f.lastupdatedby,
           (select json_agg(u.filtervalues order by u.widgetfilteruserid)::text
              from widgetfilteruser u
              join dashboardwidgetuser d on d.dashboardwidgetuserid = u.dashboardwidgetuserid
             where u.widgetqueryfilterid = f.widgetqueryfilterid and u.active and d.username = p_username) as data,
           f.createdon, f.lastupdatedon
    from widgetqueryfilter f
    where f.widgetid = p_widgetid and f.active
    order by f.widgetqueryfilterid
$$;
