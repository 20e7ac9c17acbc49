#!/usr/bin/env bash
# Stands in for the Oracle server's set-up: makes, on this machine's PostgreSQL (installed and started
# where missing or down), the sample login SCOTT (password tiger) and database ORCL, with the Oracle
# dictionary (oracle-dictionary.sql) and the sample schema (sample-schema.sql), keeping the statements it runs
# (pg_stat_statements). Run as root; runs again safely.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
if ! compgen -G '/usr/lib/postgresql/*/bin/postgres' >/dev/null || ! command -v pg_lsclusters >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
cluster=$(pg_lsclusters -h | head -1)
if [ -z "$cluster" ]; then
  ver=$(ls /usr/lib/postgresql | sort -n | tail -1)  # the newest server installed
  pg_createcluster "$ver" main
  cluster=$(pg_lsclusters -h | head -1)
fi
read -r ver name port status _ <<<"$cluster"
if [ "$status" != "online" ]; then pg_ctlcluster "$ver" "$name" start; fi
psql() { runuser -u postgres -- env PGOPTIONS=-cclient_min_messages=warning psql -X -q -v ON_ERROR_STOP=1 -p "$port" "$@"; }
# the server keeps the statements it runs (pg_stat_statements), where the inspector's groups are read
case "$(psql -d postgres -tAc 'SHOW shared_preload_libraries')" in
  *pg_stat_statements*) ;;
  *) psql -d postgres -c "ALTER SYSTEM SET shared_preload_libraries = 'pg_stat_statements'"; pg_ctlcluster "$ver" "$name" restart ;;
esac
psql -d postgres <<'SQL'
SELECT 'CREATE ROLE scott LOGIN' WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'scott') \gexec
ALTER ROLE scott LOGIN PASSWORD 'tiger';
GRANT pg_read_all_stats TO scott;
SELECT 'CREATE DATABASE orcl OWNER scott' WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = 'orcl') \gexec
ALTER DATABASE orcl SET search_path = "$user", public, sys;
SQL
psql -d orcl -c 'CREATE SCHEMA IF NOT EXISTS scott AUTHORIZATION scott'
psql -d orcl -c 'CREATE EXTENSION IF NOT EXISTS pg_stat_statements'
psql -d orcl -f "$here/oracle-dictionary.sql"
psql -d orcl -f "$here/sample-schema.sql"
echo "PostgreSQL $ver/$name on port $port: database orcl, login scott/tiger@orcl"
