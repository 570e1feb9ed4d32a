#!/usr/bin/env bash
# Starts PostgreSQL where it is not running and makes the role that the pcinvnetory connection
# string names, with its password and the right to create databases, where it is missing.
# The database itself is left to the application's initializer.
set -e
pg_lsclusters -h | while read -r version cluster port status rest; do
    [ "$status" = online ] || pg_ctlcluster "$version" "$cluster" start
done
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -v role=pcinventory <<'SQL'
SELECT NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = :'role') AS missing \gset
\if :missing
CREATE ROLE :"role" LOGIN CREATEDB PASSWORD :'role';
\endif
SQL
