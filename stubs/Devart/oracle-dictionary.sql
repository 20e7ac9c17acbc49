-- Stands in for the Oracle data dictionary that the program reads through Devart's client: run once
-- (as a superuser) in the PostgreSQL database that the connection profile names. It makes, in schema
-- SYS (on every user's search path), the dictionary views, DUAL, SYS_CONTEXT and DBMS_XPLAN over
-- pg_catalog. Names are given as Oracle stores them: a PostgreSQL name in lower case (an unquoted
-- name) upper-cased, any other as it is. Values PostgreSQL has no counterpart for stay null.
DROP SCHEMA IF EXISTS sys CASCADE;
DROP SCHEMA IF EXISTS dbms_xplan CASCADE;
CREATE SCHEMA sys;
CREATE SCHEMA dbms_xplan;

CREATE FUNCTION sys.ora_name(n text) RETURNS text LANGUAGE sql IMMUTABLE
AS $$ SELECT CASE WHEN n = lower(n) THEN upper(n) ELSE n END $$;

-- The Oracle type of a column and its length, precision and scale.
CREATE FUNCTION sys.ora_type(t oid, m int) RETURNS text LANGUAGE sql STABLE AS $$
  SELECT CASE typname WHEN 'int2' THEN 'NUMBER' WHEN 'int4' THEN 'NUMBER' WHEN 'int8' THEN 'NUMBER'
    WHEN 'numeric' THEN 'NUMBER' WHEN 'float4' THEN 'BINARY_FLOAT' WHEN 'float8' THEN 'BINARY_DOUBLE'
    WHEN 'varchar' THEN 'VARCHAR2' WHEN 'bpchar' THEN 'CHAR' WHEN 'text' THEN 'CLOB' WHEN 'date' THEN 'DATE'
    WHEN 'timestamp' THEN 'TIMESTAMP(6)' WHEN 'timestamptz' THEN 'TIMESTAMP(6) WITH TIME ZONE'
    WHEN 'bytea' THEN 'BLOB' ELSE upper(format_type(t, NULL)) END FROM pg_type WHERE oid = t $$;
CREATE FUNCTION sys.ora_length(t oid, m int) RETURNS int LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN typname IN ('int2', 'int4', 'int8', 'numeric') THEN 22 WHEN typname IN ('varchar', 'bpchar') AND m > 4 THEN m - 4
    WHEN typname = 'date' THEN 7 WHEN typname LIKE 'timestamp%' THEN 11 WHEN typname IN ('text', 'bytea') THEN 4000
    WHEN typlen > 0 THEN typlen END FROM pg_type WHERE oid = t $$;
CREATE FUNCTION sys.ora_precision(t oid, m int) RETURNS int LANGUAGE sql IMMUTABLE
AS $$ SELECT CASE WHEN t = 'numeric'::regtype AND m >= 4 THEN ((m - 4) >> 16) & 65535 END $$;
CREATE FUNCTION sys.ora_scale(t oid, m int) RETURNS int LANGUAGE sql IMMUTABLE
AS $$ SELECT CASE WHEN t = 'numeric'::regtype AND m >= 4 THEN (m - 4) & 65535 WHEN t IN ('int2'::regtype, 'int4'::regtype, 'int8'::regtype) THEN 0 END $$;

-- The schemas (Oracle users) the session may see.
CREATE VIEW sys.ora_schemas AS
SELECT n.oid, n.nspname, sys.ora_name(n.nspname) AS owner FROM pg_namespace n
WHERE n.nspname NOT IN ('pg_catalog', 'information_schema', 'public', 'dbms_xplan') AND n.nspname NOT LIKE 'pg\_%'
  AND has_schema_privilege(n.oid, 'USAGE');

-- Tables, views and indexes with their statistics.
CREATE VIEW sys.ora_relations AS
SELECT c.oid, c.relname, c.relkind, c.relpages, c.relpersistence, c.reloptions, s.nspname, s.owner, sys.ora_name(c.relname) AS name,
  CASE WHEN c.reltuples >= 0 THEN c.reltuples::bigint END AS num_rows,
  CASE WHEN c.reltuples >= 0 THEN c.relpages END AS blocks,
  coalesce(upper(ts.spcname), (SELECT upper(spcname) FROM pg_tablespace t JOIN pg_database d ON d.dattablespace = t.oid WHERE d.datname = current_database())) AS tablespace_name,
  greatest(st.last_analyze, st.last_autoanalyze) AS last_analyzed
FROM pg_class c JOIN sys.ora_schemas s ON s.oid = c.relnamespace
LEFT JOIN pg_tablespace ts ON ts.oid = c.reltablespace
LEFT JOIN pg_stat_all_tables st ON st.relid = c.oid;

CREATE VIEW sys.dual AS SELECT 'X'::varchar(1) AS dummy;

CREATE VIEW sys.all_users AS
SELECT owner AS username, oid::bigint AS user_id, NULL::timestamp AS created, 'NO'::text AS common,
  CASE WHEN nspname = 'sys' THEN 'Y' ELSE 'N' END AS oracle_maintained
FROM sys.ora_schemas;

CREATE VIEW sys.all_objects AS
SELECT r.owner, r.name AS object_name, NULL::text AS subobject_name, r.oid::bigint AS object_id,
  CASE WHEN r.relkind IN ('r', 'p', 'm', 'i', 'I') THEN r.oid::bigint END AS data_object_id,
  CASE r.relkind WHEN 'v' THEN 'VIEW' WHEN 'm' THEN 'MATERIALIZED VIEW' WHEN 'i' THEN 'INDEX' WHEN 'I' THEN 'INDEX'
    WHEN 'S' THEN 'SEQUENCE' ELSE 'TABLE' END AS object_type,
  NULL::timestamp AS created, NULL::timestamp AS last_ddl_time, NULL::text AS "timestamp", 'VALID'::text AS status,
  CASE WHEN r.relpersistence = 't' THEN 'Y' ELSE 'N' END AS temporary, 'N'::text AS generated, 'N'::text AS secondary
FROM sys.ora_relations r WHERE r.relkind IN ('r', 'p', 'f', 'v', 'm', 'i', 'I', 'S')
UNION ALL
SELECT DISTINCT s.owner, sys.ora_name(p.proname), NULL::text, min(p.oid::bigint) OVER (PARTITION BY s.owner, p.proname, p.prokind), NULL::bigint,
  CASE p.prokind WHEN 'p' THEN 'PROCEDURE' ELSE 'FUNCTION' END, NULL::timestamp, NULL::timestamp, NULL::text, 'VALID', 'N', 'N', 'N'
FROM pg_proc p JOIN sys.ora_schemas s ON s.oid = p.pronamespace
WHERE p.prokind IN ('f', 'p') AND p.prorettype <> 'trigger'::regtype -- a trigger's function is its body
UNION ALL
SELECT r.owner, sys.ora_name(t.tgname), NULL::text, t.oid::bigint, NULL::bigint, 'TRIGGER', NULL::timestamp, NULL::timestamp, NULL::text,
  CASE WHEN t.tgenabled = 'D' THEN 'INVALID' ELSE 'VALID' END, 'N', 'N', 'N'
FROM pg_trigger t JOIN sys.ora_relations r ON r.oid = t.tgrelid WHERE NOT t.tgisinternal;

CREATE VIEW sys.all_all_tables AS
SELECT r.owner, r.name AS table_name, r.tablespace_name, NULL::text AS cluster_name, NULL::text AS iot_name, 'VALID'::text AS status,
  100 - coalesce((SELECT substr(o, 12)::int FROM unnest(r.reloptions) o WHERE o LIKE 'fillfactor=%'), 100) AS pct_free,
  NULL::int AS pct_used, NULL::int AS ini_trans, NULL::int AS max_trans, NULL::bigint AS initial_extent, NULL::bigint AS next_extent,
  NULL::int AS min_extents, NULL::int AS max_extents, NULL::int AS pct_increase, NULL::int AS freelists, NULL::int AS freelist_groups,
  CASE WHEN r.relpersistence = 'u' THEN 'NO' ELSE 'YES' END AS logging, 'N'::text AS backed_up, r.num_rows, r.blocks,
  NULL::bigint AS empty_blocks, NULL::bigint AS avg_space, NULL::bigint AS chain_cnt,
  CASE WHEN r.num_rows IS NOT NULL THEN (SELECT sum(ps.avg_width)::int FROM pg_stats ps WHERE ps.schemaname = r.nspname AND ps.tablename = r.relname) END AS avg_row_len,
  NULL::bigint AS avg_space_freelist_blocks, NULL::bigint AS num_freelist_blocks, '1'::text AS degree, '1'::text AS instances,
  'N'::text AS cache, 'ENABLED'::text AS table_lock, r.num_rows AS sample_size, r.last_analyzed,
  CASE WHEN r.relkind = 'p' THEN 'YES' ELSE 'NO' END AS partitioned, NULL::text AS iot_type, NULL::text AS object_id_type,
  NULL::text AS table_type_owner, NULL::text AS table_type, CASE WHEN r.relpersistence = 't' THEN 'Y' ELSE 'N' END AS temporary,
  'N'::text AS secondary, 'NO'::text AS nested, 'DEFAULT'::text AS buffer_pool, 'DISABLED'::text AS row_movement,
  CASE WHEN r.last_analyzed IS NOT NULL THEN 'YES' ELSE 'NO' END AS global_stats, 'NO'::text AS user_stats,
  CASE WHEN r.relpersistence = 't' THEN 'SYS$SESSION' END AS duration, 'DISABLED'::text AS skip_corrupt, 'YES'::text AS monitoring,
  NULL::text AS cluster_owner, 'DISABLED'::text AS dependencies, 'DISABLED'::text AS compression
FROM sys.ora_relations r WHERE r.relkind IN ('r', 'p', 'm');
CREATE VIEW sys.all_tables AS SELECT * FROM sys.all_all_tables;

CREATE VIEW sys.all_tab_cols AS
SELECT r.owner, r.name AS table_name, sys.ora_name(a.attname) AS column_name, sys.ora_type(a.atttypid, a.atttypmod) AS data_type,
  NULL::text AS data_type_mod, NULL::text AS data_type_owner, sys.ora_length(a.atttypid, a.atttypmod) AS data_length,
  sys.ora_precision(a.atttypid, a.atttypmod) AS data_precision, sys.ora_scale(a.atttypid, a.atttypmod) AS data_scale,
  CASE WHEN a.attnotnull THEN 'N' ELSE 'Y' END AS nullable,
  row_number() OVER (PARTITION BY a.attrelid ORDER BY a.attnum)::int AS column_id, pg_get_expr(d.adbin, d.adrelid) AS data_default,
  round(CASE WHEN ps.n_distinct >= 0 THEN ps.n_distinct ELSE -ps.n_distinct * r.num_rows END)::bigint AS num_distinct,
  NULL::bytea AS low_value, NULL::bytea AS high_value,
  (1 / nullif(CASE WHEN ps.n_distinct >= 0 THEN ps.n_distinct ELSE -ps.n_distinct * r.num_rows END, 0))::numeric AS density,
  round(ps.null_frac * r.num_rows)::bigint AS num_nulls, NULL::int AS num_buckets,
  CASE WHEN ps.attname IS NOT NULL THEN r.last_analyzed END AS last_analyzed, CASE WHEN ps.attname IS NOT NULL THEN r.num_rows END AS sample_size,
  ps.avg_width AS avg_col_len, CASE WHEN a.atttypmod > 4 AND a.atttypid IN ('varchar'::regtype, 'bpchar'::regtype) THEN a.atttypmod - 4 ELSE 0 END AS char_length,
  'NO'::text AS hidden_column, CASE WHEN a.attgenerated = 's' THEN 'YES' ELSE 'NO' END AS virtual_column,
  a.attnum::int AS segment_column_id, a.attnum::int AS internal_column_id
FROM pg_attribute a JOIN sys.ora_relations r ON r.oid = a.attrelid AND r.relkind IN ('r', 'p', 'f', 'v', 'm')
LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum
LEFT JOIN pg_stats ps ON ps.schemaname = r.nspname AND ps.tablename = r.relname AND ps.attname = a.attname
WHERE a.attnum > 0 AND NOT a.attisdropped;
CREATE VIEW sys.all_tab_columns AS SELECT * FROM sys.all_tab_cols;

CREATE VIEW sys.all_indexes AS
SELECT ir.owner, ir.name AS index_name,
  CASE WHEN am.amname <> 'btree' THEN upper(am.amname) WHEN x.indexprs IS NOT NULL THEN 'FUNCTION-BASED NORMAL' ELSE 'NORMAL' END AS index_type,
  tr.owner AS table_owner, tr.name AS table_name, 'TABLE'::text AS table_type,
  CASE WHEN x.indisunique THEN 'UNIQUE' ELSE 'NONUNIQUE' END AS uniqueness, 'DISABLED'::text AS compression,
  ir.tablespace_name, CASE WHEN ir.relpersistence = 'u' THEN 'NO' ELSE 'YES' END AS logging,
  NULL::int AS blevel, ir.blocks AS leaf_blocks, k.distinct_keys,
  greatest(1, round(ir.blocks / nullif(k.distinct_keys, 0)))::bigint AS avg_leaf_blocks_per_key,
  greatest(1, round(tr.blocks / nullif(k.distinct_keys, 0)))::bigint AS avg_data_blocks_per_key,
  round(tr.blocks + (1 - abs(k.correlation)) * (tr.num_rows - tr.blocks))::bigint AS clustering_factor,
  CASE WHEN x.indisvalid THEN 'VALID' ELSE 'UNUSABLE' END AS status, ir.num_rows, ir.num_rows AS sample_size, tr.last_analyzed,
  '1'::text AS degree, '1'::text AS instances, CASE WHEN ir.relkind = 'I' THEN 'YES' ELSE 'NO' END AS partitioned,
  CASE WHEN ir.relpersistence = 't' THEN 'Y' ELSE 'N' END AS temporary,
  CASE WHEN EXISTS (SELECT 1 FROM pg_constraint c WHERE c.conindid = x.indexrelid) THEN 'Y' ELSE 'N' END AS generated,
  'N'::text AS secondary, 'DEFAULT'::text AS buffer_pool, 'NO'::text AS user_stats,
  CASE WHEN tr.last_analyzed IS NOT NULL THEN 'YES' ELSE 'NO' END AS global_stats,
  CASE WHEN x.indexprs IS NOT NULL THEN 'ENABLED' END AS funcidx_status, 'NO'::text AS dropped, 'VISIBLE'::text AS visibility
FROM pg_index x JOIN sys.ora_relations ir ON ir.oid = x.indexrelid JOIN sys.ora_relations tr ON tr.oid = x.indrelid
JOIN pg_am am ON am.oid = (SELECT relam FROM pg_class WHERE oid = x.indexrelid)
LEFT JOIN LATERAL (
  SELECT CASE WHEN x.indisunique THEN ir.num_rows
    ELSE round(CASE WHEN ps.n_distinct >= 0 THEN ps.n_distinct ELSE -ps.n_distinct * tr.num_rows END)::bigint END AS distinct_keys,
    ps.correlation
  FROM (SELECT 1) one LEFT JOIN pg_attribute a ON x.indnkeyatts = 1 AND a.attrelid = x.indrelid AND a.attnum = x.indkey[0]
  LEFT JOIN pg_stats ps ON ps.schemaname = tr.nspname AND ps.tablename = tr.relname AND ps.attname = a.attname) k ON true;

CREATE VIEW sys.all_ind_columns AS
SELECT ir.owner AS index_owner, ir.name AS index_name, tr.owner AS table_owner, tr.name AS table_name,
  CASE WHEN k.attnum = 0 THEN 'SYS_NC' || lpad(k.pos::text, 5, '0') || '$' ELSE sys.ora_name(a.attname) END AS column_name,
  k.pos::int AS column_position, coalesce(sys.ora_length(a.atttypid, a.atttypmod), 0) AS column_length,
  CASE WHEN a.atttypmod > 4 AND a.atttypid IN ('varchar'::regtype, 'bpchar'::regtype) THEN a.atttypmod - 4 ELSE 0 END AS char_length,
  CASE WHEN x.indoption[k.pos - 1] & 1 = 1 THEN 'DESC' ELSE 'ASC' END AS descend, x.indexrelid AS index_oid
FROM pg_index x JOIN sys.ora_relations ir ON ir.oid = x.indexrelid JOIN sys.ora_relations tr ON tr.oid = x.indrelid
CROSS JOIN LATERAL unnest(x.indkey::int2[]) WITH ORDINALITY AS k(attnum, pos)
LEFT JOIN pg_attribute a ON a.attrelid = x.indrelid AND a.attnum = k.attnum
WHERE k.pos <= x.indnkeyatts;

CREATE VIEW sys.all_ind_expressions AS
SELECT index_owner, index_name, table_owner, table_name, pg_get_indexdef(index_oid, column_position, true) AS column_expression, column_position
FROM sys.all_ind_columns WHERE column_name LIKE 'SYS\_NC%$';

CREATE VIEW sys.all_views AS
SELECT r.owner, r.name AS view_name, length(pg_get_viewdef(r.oid, true)) AS text_length, ltrim(pg_get_viewdef(r.oid, true)) AS text,
  NULL::int AS type_text_length, NULL::text AS type_text, NULL::int AS oid_text_length, NULL::text AS oid_text,
  NULL::text AS view_type_owner, NULL::text AS view_type, NULL::text AS superview_name, 'N'::text AS editioning_view,
  CASE WHEN EXISTS (SELECT 1 FROM information_schema.views v WHERE v.table_schema = r.nspname AND v.table_name = r.relname AND v.is_updatable = 'YES') THEN 'N' ELSE 'Y' END AS read_only
FROM sys.ora_relations r WHERE r.relkind = 'v';

CREATE VIEW sys.all_mviews AS
SELECT r.owner, r.name AS mview_name, r.name AS container_name, ltrim(pg_get_viewdef(r.oid, true)) AS query,
  length(pg_get_viewdef(r.oid, true)) AS query_len, 'N'::text AS updatable, NULL::text AS update_log, NULL::text AS master_rollback_seg,
  NULL::text AS master_link, 'N'::text AS rewrite_enabled, 'NONE'::text AS rewrite_capability, 'DEMAND'::text AS refresh_mode,
  'COMPLETE'::text AS refresh_method, CASE WHEN m.ispopulated THEN 'IMMEDIATE' ELSE 'DEFERRED' END AS build_mode,
  'NO'::text AS fast_refreshable, CASE WHEN m.ispopulated THEN 'COMPLETE' ELSE 'NA' END AS last_refresh_type,
  NULL::timestamp AS last_refresh_date, CASE WHEN m.ispopulated THEN 'UNKNOWN' ELSE 'UNUSABLE' END AS staleness, 'VALID'::text AS compile_state
FROM sys.ora_relations r JOIN pg_matviews m ON m.schemaname = r.nspname AND m.matviewname = r.relname WHERE r.relkind = 'm';

CREATE VIEW sys.all_snapshots AS
SELECT owner, mview_name AS name, container_name AS table_name, NULL::text AS master_view, NULL::text AS master_owner, NULL::text AS master,
  NULL::text AS master_link, 'NO'::text AS can_use_log, 'NO'::text AS updatable, 'COMPLETE'::text AS refresh_method,
  last_refresh_date AS last_refresh, 0 AS error, 'REGENERATE'::text AS fr_operations, 'REGENERATE'::text AS cr_operations,
  refresh_method AS type, NULL::text AS next, NULL::timestamp AS start_with, NULL::int AS refresh_group, NULL::text AS update_trig,
  NULL::text AS update_log, query, NULL::text AS master_rollback_seg, refresh_mode, 'NO'::text AS prebuilt
FROM sys.all_mviews;

-- What views and materialized views read (their rewrite rules' dependencies) and what triggers fire on.
CREATE VIEW sys.all_dependencies AS
SELECT DISTINCT v.owner, v.name, CASE v.relkind WHEN 'm' THEN 'MATERIALIZED VIEW' ELSE 'VIEW' END AS type,
  t.owner AS referenced_owner, t.name AS referenced_name,
  CASE t.relkind WHEN 'v' THEN 'VIEW' WHEN 'm' THEN 'MATERIALIZED VIEW' ELSE 'TABLE' END AS referenced_type,
  NULL::text AS referenced_link_name, 'HARD'::text AS dependency_type
FROM pg_rewrite w JOIN sys.ora_relations v ON v.oid = w.ev_class
JOIN pg_depend d ON d.classid = 'pg_rewrite'::regclass AND d.objid = w.oid AND d.refclassid = 'pg_class'::regclass
JOIN sys.ora_relations t ON t.oid = d.refobjid AND t.oid <> v.oid
WHERE v.relkind IN ('v', 'm')
UNION ALL
SELECT r.owner, sys.ora_name(g.tgname), 'TRIGGER', r.owner, r.name, 'TABLE', NULL, 'HARD'
FROM pg_trigger g JOIN sys.ora_relations r ON r.oid = g.tgrelid WHERE NOT g.tgisinternal;

-- PostgreSQL has no synonyms: this answers no rows.
CREATE VIEW sys.all_synonyms AS
SELECT NULL::text AS owner, NULL::text AS synonym_name, NULL::text AS table_owner, NULL::text AS table_name, NULL::text AS db_link WHERE false;

-- Stored outlines: PostgreSQL keeps none, so they are stored here (written as CREATE OUTLINE would,
-- by a login granted INSERT); the signature comes from the statement's text.
CREATE TABLE sys.outlines (
  owner text NOT NULL DEFAULT sys.ora_name(current_user::text), name text PRIMARY KEY, category text NOT NULL DEFAULT 'DEFAULT',
  used text DEFAULT 'UNUSED', "timestamp" timestamp DEFAULT localtimestamp, version text DEFAULT current_setting('server_version'),
  sql_text text NOT NULL, signature bytea GENERATED ALWAYS AS (decode(md5(sql_text), 'hex')) STORED, compatible text DEFAULT 'COMPATIBLE',
  enabled text DEFAULT 'ENABLED', format text DEFAULT 'NORMAL', hints text);
CREATE VIEW sys.user_outlines AS
SELECT name, category, used, "timestamp", version, sql_text, signature, compatible, enabled, format
FROM sys.outlines WHERE owner = sys.ora_name(current_user::text);
CREATE VIEW sys.dba_outlines AS
SELECT owner, name, category, used, "timestamp", version, sql_text, signature, compatible, enabled, format FROM sys.outlines;

-- SQL translation profiles and their translations (as DBMS_SQL_TRANSLATOR keeps them), written by a
-- login granted INSERT on them.
CREATE TABLE sys.sql_translation_profiles (
  owner text NOT NULL DEFAULT sys.ora_name(current_user::text), profile_name text NOT NULL, translator text,
  foreign_sql_syntax text DEFAULT 'TRUE', translate_new_sql text DEFAULT 'TRUE', raise_translation_error text DEFAULT 'FALSE',
  log_translation_error text DEFAULT 'FALSE', trace_translation text DEFAULT 'FALSE', comments text, PRIMARY KEY (owner, profile_name));
CREATE TABLE sys.sql_translations (
  owner text NOT NULL, profile_name text NOT NULL, sql_text text NOT NULL, translated_text text,
  sql_id text GENERATED ALWAYS AS (lpad(to_hex(hashtextextended(sql_text, 0)), 16, '0')) STORED,
  hash_value bigint GENERATED ALWAYS AS (hashtext(sql_text)) STORED, enabled text DEFAULT 'TRUE',
  registration_time timestamp DEFAULT localtimestamp, parsing_schema_name text, comments text,
  PRIMARY KEY (owner, profile_name, sql_text), FOREIGN KEY (owner, profile_name) REFERENCES sys.sql_translation_profiles ON DELETE CASCADE);
CREATE VIEW sys.all_sql_translation_profiles AS SELECT * FROM sys.sql_translation_profiles;
CREATE VIEW sys.all_sql_translations AS SELECT * FROM sys.sql_translations;

-- The session's system privileges and roles, from what the PostgreSQL role may do.
CREATE VIEW sys.session_roles AS
SELECT sys.ora_name(r.rolname) AS role FROM pg_roles r
WHERE r.rolname <> current_user AND pg_has_role(current_user, r.oid, 'MEMBER')
UNION SELECT 'DBA' FROM pg_roles WHERE rolname = current_user AND rolsuper
UNION SELECT 'SELECT_CATALOG_ROLE' WHERE pg_has_role(current_user, 'pg_read_all_stats', 'MEMBER');
CREATE VIEW sys.session_privs AS
SELECT 'CREATE SESSION'::text AS privilege
UNION SELECT p FROM unnest(ARRAY['CREATE TABLE', 'CREATE VIEW', 'CREATE SEQUENCE', 'CREATE PROCEDURE', 'CREATE TRIGGER',
    'CREATE MATERIALIZED VIEW', 'CREATE TYPE']) p WHERE has_schema_privilege(current_schema(), 'CREATE')
UNION SELECT 'SELECT ANY DICTIONARY' WHERE pg_has_role(current_user, 'pg_read_all_stats', 'MEMBER')
UNION SELECT 'SELECT ANY TABLE' WHERE pg_has_role(current_user, 'pg_read_all_data', 'MEMBER')
UNION SELECT 'CREATE USER' FROM pg_roles WHERE rolname = current_user AND (rolcreaterole OR rolsuper)
UNION SELECT 'ADMINISTER SQL MANAGEMENT OBJECT' WHERE has_table_privilege('sys.sql_plan_baselines', 'INSERT')
UNION SELECT p FROM unnest(ARRAY['CREATE SQL TRANSLATION PROFILE', 'ALTER ANY SQL TRANSLATION PROFILE', 'TRANSLATE ANY SQL',
    'EXECUTE ON DBMS_SQL_TRANSLATOR']) p WHERE has_table_privilege('sys.sql_translations', 'INSERT')
UNION SELECT p FROM pg_roles, unnest(ARRAY['ALTER SYSTEM', 'CREATE ANY OUTLINE', 'ANALYZE ANY', 'ALTER ANY INDEX', 'SELECT ANY TABLE',
    'SELECT ANY DICTIONARY', 'ADMINISTER SQL MANAGEMENT OBJECT']) p WHERE rolname = current_user AND rolsuper;

-- The server's parameters, with the Oracle one the baseline pages read (set it per session with
-- SET oracle.optimizer_use_sql_plan_baselines = 'FALSE').
CREATE VIEW sys."v$parameter" AS
SELECT row_number() OVER (ORDER BY name)::int AS num, name, type, value, value AS display_value, isdefault,
  isses_modifiable, issys_modifiable, description
FROM (SELECT name, CASE vartype WHEN 'bool' THEN 1 WHEN 'string' THEN 2 WHEN 'enum' THEN 2 ELSE 3 END AS type,
        CASE vartype WHEN 'bool' THEN upper(setting) ELSE setting END AS value,
        CASE WHEN source = 'default' THEN 'TRUE' ELSE 'FALSE' END AS isdefault,
        CASE WHEN context = 'user' OR context = 'superuser' THEN 'TRUE' ELSE 'FALSE' END AS isses_modifiable,
        CASE WHEN context IN ('postmaster', 'internal') THEN 'FALSE' ELSE 'IMMEDIATE' END AS issys_modifiable, short_desc AS description
      FROM pg_settings
      UNION ALL
      SELECT 'optimizer_use_sql_plan_baselines', 1, upper(coalesce(nullif(current_setting('oracle.optimizer_use_sql_plan_baselines', true), ''), 'TRUE')),
        CASE WHEN coalesce(current_setting('oracle.optimizer_use_sql_plan_baselines', true), '') = '' THEN 'TRUE' ELSE 'FALSE' END,
        'TRUE', 'IMMEDIATE', 'use of SQL plan baselines for captured sql statements') p;

-- SQL plan baselines: PostgreSQL keeps none, so they are stored here (loaded by a DBA, as
-- DBMS_SPM would); the handle and signature come from the statement's text.
CREATE TABLE sys.sql_plan_baselines (
  signature bigint GENERATED ALWAYS AS (hashtextextended(sql_text, 0)) STORED,
  sql_handle text GENERATED ALWAYS AS ('SQL_' || lpad(to_hex(hashtextextended(sql_text, 0)), 16, '0')) STORED,
  sql_text text NOT NULL, plan_name text PRIMARY KEY, creator text DEFAULT sys.ora_name(current_user::text),
  origin text DEFAULT 'MANUAL-LOAD', parsing_schema_name text NOT NULL, description text, version text DEFAULT current_setting('server_version'),
  created timestamp DEFAULT localtimestamp, last_modified timestamp DEFAULT localtimestamp, last_executed timestamp, last_verified timestamp,
  enabled text DEFAULT 'YES', accepted text DEFAULT 'YES', fixed text DEFAULT 'NO', reproduced text DEFAULT 'YES', autopurge text DEFAULT 'YES',
  optimizer_cost numeric, module text, action text, executions bigint, elapsed_time bigint, cpu_time bigint, buffer_gets bigint,
  disk_reads bigint, direct_writes bigint, rows_processed bigint, fetches bigint, end_of_fetch_count bigint);
CREATE VIEW sys.dba_sql_plan_baselines AS SELECT * FROM sys.sql_plan_baselines;

-- SYS_CONTEXT('USERENV', ...): the session facts the program asks for.
CREATE FUNCTION sys.sys_context(namespace text, parameter text) RETURNS text LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN upper(namespace) <> 'USERENV' THEN NULL
    WHEN upper(parameter) IN ('CURRENT_SCHEMA', 'CURRENT_USER') THEN sys.ora_name(CASE WHEN upper(parameter) = 'CURRENT_SCHEMA' THEN current_schema() ELSE current_user END)
    WHEN upper(parameter) IN ('SESSION_USER', 'PROXY_USER') THEN sys.ora_name(session_user)
    WHEN upper(parameter) IN ('DB_NAME', 'INSTANCE_NAME', 'SERVICE_NAME') THEN upper(current_database())
    WHEN upper(parameter) = 'SID' THEN pg_backend_pid()::text
    WHEN upper(parameter) = 'SERVER_HOST' THEN coalesce(host(inet_server_addr()), 'localhost')
    WHEN upper(parameter) = 'LANGUAGE' THEN current_setting('lc_messages') END $$;

-- ALTER SESSION SET CURRENT_SCHEMA: the schema first on the search path; an unknown one is an error
-- and leaves the path as it was.
CREATE FUNCTION sys.set_current_schema(name text) RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_namespace WHERE nspname = name) THEN
    RAISE EXCEPTION 'user or schema % does not exist', sys.ora_name(name) USING ERRCODE = '3F000';
  END IF;
  RETURN set_config('search_path', quote_ident(name) || ', public, sys', false);
END $$;

-- DBMS_XPLAN.DISPLAY_SQL_PLAN_BASELINE: the baseline's header and the plan PostgreSQL makes of its
-- statement in its parsing schema.
CREATE FUNCTION dbms_xplan.display_sql_plan_baseline(sql_handle text DEFAULT NULL, plan_name text DEFAULT NULL, format text DEFAULT 'TYPICAL')
RETURNS TABLE (plan_table_output text) LANGUAGE plpgsql AS $$
DECLARE b record; line text; sep text := repeat('-', 80); path text := current_setting('search_path');
BEGIN
  FOR b IN SELECT * FROM sys.sql_plan_baselines p
           WHERE (display_sql_plan_baseline.sql_handle IS NULL OR p.sql_handle = display_sql_plan_baseline.sql_handle)
             AND (display_sql_plan_baseline.plan_name IS NULL OR p.plan_name = display_sql_plan_baseline.plan_name) ORDER BY p.plan_name
  LOOP
    plan_table_output := sep; RETURN NEXT;
    plan_table_output := 'SQL handle: ' || b.sql_handle; RETURN NEXT;
    plan_table_output := 'SQL text: ' || b.sql_text; RETURN NEXT;
    plan_table_output := sep; RETURN NEXT;
    plan_table_output := 'Plan name: ' || b.plan_name; RETURN NEXT;
    plan_table_output := format('Enabled: %s     Fixed: %s      Accepted: %s     Origin: %s', b.enabled, b.fixed, b.accepted, b.origin); RETURN NEXT;
    plan_table_output := sep; RETURN NEXT;
    PERFORM set_config('search_path', quote_ident(lower(b.parsing_schema_name)) || ', public, sys', true);
    BEGIN
      FOR line IN EXECUTE 'EXPLAIN ' || b.sql_text LOOP
        plan_table_output := line; RETURN NEXT;
      END LOOP;
    EXCEPTION WHEN OTHERS THEN
      plan_table_output := 'The plan cannot be made: ' || SQLERRM; RETURN NEXT;
    END;
    PERFORM set_config('search_path', path, true);
  END LOOP;
END $$;

GRANT USAGE ON SCHEMA sys, dbms_xplan TO PUBLIC;
GRANT SELECT ON ALL TABLES IN SCHEMA sys TO PUBLIC;
