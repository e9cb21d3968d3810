#!/bin/bash
# Part of the SQL Server stand-in: starts the local PostgreSQL, creates the login "sulistat"
# (password "sulistat") and the database "SuliStat" where they are missing, and loads
# stubs/sqlserver.sql and the schema. It can be run again.
set -e
cd "$(dirname "$0")/.."
pg_lsclusters -h | while read -r version cluster port status rest; do
	[ "$status" = online ] || pg_ctlcluster "$version" "$cluster" start
done
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 <<'SQL'
SELECT 'CREATE ROLE sulistat LOGIN CREATEDB PASSWORD ''sulistat'''
WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'sulistat') \gexec
SELECT 'CREATE DATABASE "SuliStat" OWNER sulistat ENCODING ''UTF8'' TEMPLATE template0'
WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'SuliStat') \gexec
SQL
PGPASSWORD=sulistat PGCLIENTENCODING=UTF8 PGOPTIONS="-c client_min_messages=warning" psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U sulistat -d SuliStat \
	-f stubs/sqlserver.sql -f SuliStat/SuliStat.sql
