-- 替身：Oracle 的数据字典视图（user_tables、user_tab_comments、user_tab_cols、user_col_comments），
-- 建在 MariaDB 的 information_schema 之上；名称按 Oracle 的习惯为大写。
create or replace sql security invoker view user_tables as
  select upper(table_name) as table_name
    from information_schema.tables
   where table_schema = database() and table_type = 'BASE TABLE';

create or replace sql security invoker view user_tab_comments as
  select upper(table_name) as table_name, table_comment as comments
    from information_schema.tables
   where table_schema = database();

create or replace sql security invoker view user_tab_cols as
  select upper(table_name) as table_name, upper(column_name) as column_name,
         upper(data_type) as data_type, ordinal_position as internal_column_id
    from information_schema.columns
   where table_schema = database();

create or replace sql security invoker view user_col_comments as
  select upper(table_name) as table_name, upper(column_name) as column_name, column_comment as comments
    from information_schema.columns
   where table_schema = database();
