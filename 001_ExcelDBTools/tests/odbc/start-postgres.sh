#!/usr/bin/env bash
# Starts the local PostgreSQL cluster (Debian's postgresql package) and makes the tests' database
# exceldbtools_test, owned by user exceldbtools (password exceldbtools), from sample.sql.
set -euo pipefail
cd "$(dirname "$0")"
read -r version cluster _ < <(pg_lsclusters --no-header | head -1)
pg_ctlcluster "$version" "$cluster" start || true
for i in $(seq 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
DROP DATABASE IF EXISTS exceldbtools_test;
DROP ROLE IF EXISTS exceldbtools;
CREATE ROLE exceldbtools LOGIN PASSWORD 'exceldbtools';
CREATE DATABASE exceldbtools_test OWNER exceldbtools;
SQL
PGPASSWORD=exceldbtools psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U exceldbtools exceldbtools_test -f sample.sql
