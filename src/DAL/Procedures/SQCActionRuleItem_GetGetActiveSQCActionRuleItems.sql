-- The JSON query SQCActionRuleItem.GetGetActiveSQCActionRuleItems: every active action rule item of an
-- active rule, with its rule's stage (ActionRuleStageID) and its action's name (ActionName), as a JSON
-- array. The JSON given does not filter.
create or replace function SQCActionRuleItem_GetGetActiveSQCActionRuleItems(querydata text)
returns text language sql stable as $$
    select coalesce(json_agg(t order by t.sqcactionruleid, t.sequence, t.sqcactionruleitemid), '[]')::text
    from (
        select i.sqcactionruleitemid, i.sqcactionruleid, i.datapointtypeid, i.sqcactionid, i.expression, i.sequence,
               i.active, i.flags, i.createdon, i.createdby, i.lastupdatedon, i.lastupdatedby,
               r.stageid as actionrulestageid, a.name as actionname
        from sqcactionruleitem i
        join sqcactionrule r on r.sqcactionruleid = i.sqcactionruleid
        left join sqcaction a on a.sqcactionid = i.sqcactionid
        where i.active and r.active
    ) t
$$;
