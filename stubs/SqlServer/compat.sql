-- Stand-in for SQL Server's built-in behaviour, installed once into the PostgreSQL database that
-- stubs/SqlServer/start creates: schemas dbo and sys, T-SQL's implicit conversions as operators and
-- casts, the T-SQL functions the program calls, and the catalog views it reads.
-- The translator in SqlTranslator.cs stays syntactic; what depends on types is decided here.

create extension if not exists citext;               -- every text column: case-insensitive like the server's CI collation
create schema if not exists dbo;
create schema if not exists sys;
do $$ begin
  execute format('alter database %I set search_path = dbo, public', current_database());
end $$;
set search_path = dbo, public;

-- bit columns take 0/1 as SQL Server's bit does
update pg_cast set castcontext = 'a' where castsource = 'int4'::regtype and casttarget = 'bool'::regtype;
create function public.tsql_bit_eq(boolean, integer) returns boolean immutable language sql as 'select $1 = ($2 <> 0)';
create function public.tsql_bit_ne(boolean, integer) returns boolean immutable language sql as 'select $1 <> ($2 <> 0)';
create operator public.= (leftarg = boolean, rightarg = integer, function = public.tsql_bit_eq);
create operator public.<> (leftarg = boolean, rightarg = integer, function = public.tsql_bit_ne);

-- string + string
create operator public.+ (leftarg = text, rightarg = text, function = textcat);
create function public.tsql_cat(citext, citext) returns citext immutable language sql as 'select ($1::text || $2::text)::citext';
create operator public.+ (leftarg = citext, rightarg = citext, function = public.tsql_cat);

-- text against numbers: the text is converted to a number ('' is 0), as SQL Server does
create function public.tsql_num(text) returns numeric immutable language sql as
  $$select case when btrim($1) = '' then 0 else btrim($1)::numeric end$$;
do $$
declare
  op text; fn text;
  ops text[][] := array[['=','eq','='],['<>','ne','<>'],['<','lt','<'],['>','gt','>'],['<=','le','<='],['>=','ge','>='],
                        ['+','add','+'],['-','sub','-'],['*','mul','*'],['/','div','/']];
  rt text;
begin
  for i in 1 .. array_length(ops, 1) loop
    rt := case when ops[i][1] in ('+','-','*','/') then 'numeric' else 'boolean' end;
    execute format('create function public.tsql_tn_%s(text, numeric) returns %s immutable language sql as %L',
                   ops[i][2], rt, 'select public.tsql_num($1) ' || ops[i][3] || ' $2');
    execute format('create function public.tsql_nt_%s(numeric, text) returns %s immutable language sql as %L',
                   ops[i][2], rt, 'select $1 ' || ops[i][3] || ' public.tsql_num($2)');
    execute format('create operator public.%s (leftarg = text, rightarg = numeric, function = public.tsql_tn_%s)', ops[i][1], ops[i][2]);
    execute format('create operator public.%s (leftarg = numeric, rightarg = text, function = public.tsql_nt_%s)', ops[i][1], ops[i][2]);
  end loop;
end $$;

-- datetime arithmetic: datetime - datetime compared with a number of days, datetime +/- days
do $$
declare ops text[] := array['=','<>','<','>','<=','>='];
  names text[] := array['eq','ne','lt','gt','le','ge'];
begin
  for i in 1 .. 6 loop
    execute format('create function public.tsql_iv_%s(interval, numeric) returns boolean immutable language sql as %L',
                   names[i], 'select extract(epoch from $1) / 86400 ' || ops[i] || ' $2');
    execute format('create operator public.%s (leftarg = interval, rightarg = numeric, function = public.tsql_iv_%s)', ops[i], names[i]);
  end loop;
end $$;
create function public.tsql_ts_add(timestamp, numeric) returns timestamp immutable language sql as $$select $1 + $2 * interval '1 day'$$;
create function public.tsql_ts_sub(timestamp, numeric) returns timestamp immutable language sql as $$select $1 - $2 * interval '1 day'$$;
create operator public.+ (leftarg = timestamp, rightarg = numeric, function = public.tsql_ts_add);
create operator public.- (leftarg = timestamp, rightarg = numeric, function = public.tsql_ts_sub);

-- functions
create function public.getdate() returns timestamp stable language sql as 'select statement_timestamp()::timestamp(3)';
create function public.newid() returns uuid volatile language sql as 'select gen_random_uuid()';
create function public.isnull(anycompatible, anycompatible) returns anycompatible immutable language sql as 'select coalesce($1, $2)';
create function public.len(text) returns integer immutable language sql as 'select length(rtrim($1))';
create function public.isnumeric(text) returns integer immutable language sql as
  $$select case when $1 ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' then 1 else 0 end$$;
create function public.isnumeric(numeric) returns integer immutable language sql as 'select case when $1 is null then 0 else 1 end';
create function public.isdate(text) returns integer stable language plpgsql as
  $$begin perform $1::timestamp; return case when $1 is null then 0 else 1 end; exception when others then return 0; end$$;

-- date parts: the translator passes the datepart keyword as a string
create function public.tsql_part(text) returns text immutable language sql as $$
  select case lower($1)
    when 'yy' then 'year' when 'yyyy' then 'year' when 'qq' then 'quarter' when 'q' then 'quarter'
    when 'mm' then 'month' when 'm' then 'month' when 'dy' then 'dayofyear' when 'y' then 'dayofyear'
    when 'dd' then 'day' when 'd' then 'day' when 'wk' then 'week' when 'ww' then 'week'
    when 'dw' then 'weekday' when 'hh' then 'hour' when 'mi' then 'minute' when 'n' then 'minute'
    when 'ss' then 'second' when 's' then 'second' when 'ms' then 'millisecond' else lower($1) end$$;
-- datediff counts the boundaries crossed, as SQL Server does
create function public.datediff(text, timestamp, timestamp) returns integer immutable language sql as $$
  select case public.tsql_part($1)
    when 'year' then extract(year from $3) - extract(year from $2)
    when 'quarter' then (extract(year from $3) - extract(year from $2)) * 4 + extract(quarter from $3) - extract(quarter from $2)
    when 'month' then (extract(year from $3) - extract(year from $2)) * 12 + extract(month from $3) - extract(month from $2)
    when 'week' then (($3::date - extract(dow from $3)::int) - ($2::date - extract(dow from $2)::int)) / 7
    when 'hour' then (extract(epoch from date_trunc('hour', $3)) - extract(epoch from date_trunc('hour', $2))) / 3600
    when 'minute' then (extract(epoch from date_trunc('minute', $3)) - extract(epoch from date_trunc('minute', $2))) / 60
    when 'second' then extract(epoch from date_trunc('second', $3)) - extract(epoch from date_trunc('second', $2))
    when 'millisecond' then round(extract(epoch from $3 - $2) * 1000)
    else $3::date - $2::date end::integer$$;
create function public.dateadd(text, integer, timestamp) returns timestamp immutable language sql as $$
  select case public.tsql_part($1)
    when 'quarter' then $3 + $2 * interval '3 month' when 'week' then $3 + $2 * interval '7 day'
    when 'dayofyear' then $3 + $2 * interval '1 day' when 'weekday' then $3 + $2 * interval '1 day'
    else $3 + $2 * ('1 ' || public.tsql_part($1))::interval end$$;
create function public.datepart(text, timestamp) returns integer immutable language sql as $$
  select case public.tsql_part($1)
    when 'dayofyear' then extract(doy from $2) when 'weekday' then extract(dow from $2) + 1
    when 'millisecond' then extract(milliseconds from $2)::int % 1000 when 'second' then floor(extract(second from $2))
    else date_part(public.tsql_part($1), $2) end::integer$$;

-- CONVERT(char type, value, style) and CONVERT(datetime, text, style)
create function public.tsql_convert_text(timestamp, integer) returns citext immutable language sql as $$
  select case $2
    when 1 then to_char($1, 'MM/DD/YY') when 101 then to_char($1, 'MM/DD/YYYY')
    when 3 then to_char($1, 'DD/MM/YY') when 103 then to_char($1, 'DD/MM/YYYY')
    when 4 then to_char($1, 'DD.MM.YY') when 104 then to_char($1, 'DD.MM.YYYY')
    when 5 then to_char($1, 'DD-MM-YY') when 105 then to_char($1, 'DD-MM-YYYY')
    when 108 then to_char($1, 'HH24:MI:SS') when 112 then to_char($1, 'YYYYMMDD')
    when 20 then to_char($1, 'YYYY-MM-DD HH24:MI:SS') when 120 then to_char($1, 'YYYY-MM-DD HH24:MI:SS')
    when 21 then to_char($1, 'YYYY-MM-DD HH24:MI:SS.MS') when 121 then to_char($1, 'YYYY-MM-DD HH24:MI:SS.MS')
    when 23 then to_char($1, 'YYYY-MM-DD') when 126 then to_char($1, 'YYYY-MM-DD"T"HH24:MI:SS.MS')
    else to_char($1, 'Mon ') || lpad(extract(day from $1)::text, 2) || to_char($1, ' YYYY ')
         || lpad(to_char($1, 'FMHH12:MI'), 5) || to_char($1, 'AM') end::citext$$;
create function public.tsql_convert_text(text, integer) returns citext immutable language sql as 'select $1::citext';
create function public.tsql_convert_text(numeric, integer) returns citext immutable language sql as 'select $1::text::citext';
create function public.tsql_convert_text(boolean, integer) returns citext immutable language sql as
  $$select case when $1 then '1' else '0' end::citext$$;
create function public.tsql_convert_text(uuid, integer) returns citext immutable language sql as 'select upper($1::text)::citext';
create function public.tsql_convert_datetime(text, integer) returns timestamp immutable language sql as $$
  select case when $2 in (3, 103, 4, 104, 5, 105) then
      to_date(split_part(btrim($1), ' ', 1), case when $2 < 100 then 'DD/MM/YY' else 'DD/MM/YYYY' end)
      + coalesce(nullif(split_part(btrim($1), ' ', 2), '')::time, '00:00')
    when $2 in (1, 101) then
      to_date(split_part(btrim($1), ' ', 1), case when $2 < 100 then 'MM/DD/YY' else 'MM/DD/YYYY' end)
      + coalesce(nullif(split_part(btrim($1), ' ', 2), '')::time, '00:00')
    when $2 = 112 then to_date(btrim($1), 'YYYYMMDD')::timestamp
    else btrim($1)::timestamp end$$;
create function public.tsql_convert_datetime(timestamp, integer) returns timestamp immutable language sql as 'select $1';
-- TRY_CONVERT(type, value, style): the translator passes the value as text and a NULL of the type
create function public.tsql_try_convert(value text, style integer, target anyelement) returns anyelement stable language plpgsql as $$
begin
  if style <> 0 and pg_typeof(target) = 'timestamp'::regtype then
    target := public.tsql_convert_datetime(value, style);
  else
    execute format('select %L::%s', value, pg_typeof(target)) into target;
  end if;
  return target;
exception when others then return null;
end$$;

-- catalog: object_id, col_length, sys.columns, sys.types
create function public.object_id(text, text default null) returns integer stable language sql as
  $$select to_regclass(lower(replace(replace($1, '[', ''), ']', '')))::oid::integer$$;
create function public.col_length(text, text) returns integer stable language sql as $$
  select case when a.attlen > 0 then a.attlen::integer when a.atttypmod > 4 then a.atttypmod - 4 else -1 end
  from pg_attribute a
  where a.attrelid = public.object_id($1) and a.attname = lower($2) and a.attnum > 0 and not a.attisdropped$$;
create view sys.types as
  select t.oid::integer as user_type_id, t.oid::integer as system_type_id,
    (case t.typname when 'citext' then 'nvarchar' when 'text' then 'nvarchar' when 'varchar' then 'varchar'
      when 'int4' then 'int' when 'int8' then 'bigint' when 'int2' then 'smallint' when 'bool' then 'bit'
      when 'timestamp' then 'datetime' when 'numeric' then 'decimal' when 'uuid' then 'uniqueidentifier'
      when 'float8' then 'float' when 'float4' then 'real' else t.typname::text end)::citext as name
  from pg_type t;
create view sys.columns as
  select a.attrelid::integer as object_id, a.attname::citext as name, a.attnum::integer as column_id,
    a.atttypid::integer as user_type_id, a.atttypid::integer as system_type_id,
    (case when a.attlen > 0 then a.attlen::integer when a.atttypmod > 4 then a.atttypmod - 4 else -1 end)::smallint as max_length,
    not a.attnotnull as is_nullable, null::citext as collation_name, false as is_computed, false as is_identity
  from pg_attribute a join pg_class c on c.oid = a.attrelid
  where a.attnum > 0 and not a.attisdropped and c.relkind in ('r', 'v');

-- '' given to a number column in INSERT ... VALUES: SQL Server reads it as 0. The translator types a bare ''
-- in a VALUES list as tsql_blank, which becomes 0 in a number column and '' in a text one.
create type public.tsql_blank as enum ('');
do $$
declare t text;
begin
  foreach t in array array['smallint', 'integer', 'bigint', 'numeric', 'real', 'double precision'] loop
    execute format('create function public.%s(public.tsql_blank) returns %s immutable language sql as %L',
                   'tsql_blank_' || replace(t, ' ', '_'), t, 'select 0');
    execute format('create cast (public.tsql_blank as %s) with function public.%s(public.tsql_blank) as assignment',
                   t, 'tsql_blank_' || replace(t, ' ', '_'));
  end loop;
end $$;

-- a bit column in a UNION with the number 0 or 1 comes back as int, as SQL Server's type precedence gives
create function public.tsql_bit_int(boolean) returns integer immutable language sql as 'select $1::integer';
create function public.tsql_bit_int(anyelement) returns anyelement immutable language sql as 'select $1';
