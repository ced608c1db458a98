#!/bin/bash
# Starts the local PostgreSQL cluster if it is down, creates the program's database and loads
# db/schema.sql. It matches ConnectionSettings: 127.0.0.1:5432, database, user and password
# zenvavan. Safe to run again.
set -e
cd "$(dirname "$0")"
pg_lsclusters -h | while read -r version cluster port status rest; do
  [ "$status" = online ] && continue
  # A down server's socket lock file is stale, but the PID in it may now be another process's.
  pg_isready -q -h /var/run/postgresql -p "$port" || rm -f "/var/run/postgresql/.s.PGSQL.$port.lock"
  pg_ctlcluster "$version" "$cluster" start
done
as_postgres() { if [ "$(id -un)" = postgres ]; then "$@"; else su postgres -c "$(printf '%q ' "$@")"; fi; }
as_postgres psql -v ON_ERROR_STOP=1 -q -c "do \$\$ begin
  if not exists (select from pg_roles where rolname = 'zenvavan') then
    create role zenvavan login password 'zenvavan';
  end if; end \$\$;"
if [ -z "$(as_postgres psql -tAc "select 1 from pg_database where datname = 'zenvavan'")" ]; then
  as_postgres createdb -O zenvavan zenvavan
fi
PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=zenvavan psql -h 127.0.0.1 -p 5432 -U zenvavan -d zenvavan -v ON_ERROR_STOP=1 -q -f schema.sql
