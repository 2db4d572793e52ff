-- Records a login (CommonBatchLoadService.GetCommonLoginData, InsertLoginHistoryQueryProcessor) and
-- returns its new id as ID. The date comes as text ('yyyy-MM-dd HH:mm:ss'); an empty one is now.
drop function if exists InsertLoginHistory(text, integer, text, text);
create or replace function InsertLoginHistory(UserName text, LocationId integer, LoginDateTime text, ComputerName text)
returns table ("ID" bigint)
language sql as $$
    insert into loginhistory (username, locationid, logindatetime, computername)
    values ($1, $2, coalesce(nullif(trim($3), '')::timestamp, now()::timestamp), $4)
    returning loginhistoryid
$$;
