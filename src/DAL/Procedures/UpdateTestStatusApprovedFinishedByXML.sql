-- Sets, for each <Test> of the XML (<JOB><Test><TestID/><LastUpdatedOn/><LastUpdatedBy/><StatusID/>
-- <DateApproved/><ApprovedBy/><DateFinished/><FinishedBy/></Test>...</JOB>, dates as
-- "yyyy/MM/dd hh:mm:ss AM"), the test's status and approval and finish details; an empty date
-- clears it. Returns the IDs of the tests updated.
drop function if exists UpdateTestStatusApprovedFinishedByXML(text);
create function UpdateTestStatusApprovedFinishedByXML(XML text)
returns table (testid bigint) language sql as $$
    with rows as (
        select (xpath('/Test/TestID/text()', n))[1]::text as testid,
               (xpath('/Test/LastUpdatedOn/text()', n))[1]::text as lastupdatedon,
               replace(replace(replace((xpath('/Test/LastUpdatedBy/text()', n))[1]::text, '&lt;', '<'), '&gt;', '>'), '&amp;', '&') as lastupdatedby,
               (xpath('/Test/StatusID/text()', n))[1]::text as statusid,
               (xpath('/Test/DateApproved/text()', n))[1]::text as dateapproved,
               replace(replace(replace((xpath('/Test/ApprovedBy/text()', n))[1]::text, '&lt;', '<'), '&gt;', '>'), '&amp;', '&') as approvedby,
               (xpath('/Test/DateFinished/text()', n))[1]::text as datefinished,
               replace(replace(replace((xpath('/Test/FinishedBy/text()', n))[1]::text, '&lt;', '<'), '&gt;', '>'), '&amp;', '&') as finishedby
          from unnest(xpath('/JOB/Test', UpdateTestStatusApprovedFinishedByXML.XML::xml)) n)
    update test t
       set statusid = trim(rows.statusid)::integer,
           dateapproved = to_timestamp(nullif(trim(rows.dateapproved), ''), 'YYYY/MM/DD HH12:MI:SS AM')::timestamp,
           approvedby = rows.approvedby,
           datefinished = to_timestamp(nullif(trim(rows.datefinished), ''), 'YYYY/MM/DD HH12:MI:SS AM')::timestamp,
           finishedby = rows.finishedby,
           lastupdatedon = coalesce(to_timestamp(nullif(trim(rows.lastupdatedon), ''), 'YYYY/MM/DD HH12:MI:SS AM')::timestamp, now()::timestamp),
           lastupdatedby = rows.lastupdatedby
      from rows
     where t.testid = trim(rows.testid)::bigint
    returning t.testid;
$$;
