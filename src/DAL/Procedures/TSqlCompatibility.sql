-- What given T-SQL relies on that PostgreSQL lacks: ISNULL(value, replacement), and comparing a bit
-- column with 1 or 0 (here a boolean with an integer: true = 1, false = 0).
-- ISNULL takes a replacement of another type, as T-SQL's does (ISNULL(bigint_column, 0),
-- ISNULL(numeric_column, 0), ISNULL('a', 'b')): its arguments are of a common type.
drop function if exists isnull(anyelement, anyelement);
create or replace function isnull(anycompatible, anycompatible) returns anycompatible
language sql immutable as 'select coalesce($1, $2)';

create or replace function tsql_boolean_equals_integer(boolean, integer) returns boolean
language sql immutable as 'select $1 = ($2 <> 0)';

do $$
begin
    if not exists (select 1 from pg_operator
                    where oprname = '=' and oprleft = 'boolean'::regtype and oprright = 'integer'::regtype) then
        create operator = (leftarg = boolean, rightarg = integer, function = tsql_boolean_equals_integer);
    end if;
end;
$$;
