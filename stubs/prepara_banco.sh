#!/usr/bin/env bash
# Starts the machine's PostgreSQL 15 cluster and (re)creates the ERP database "erp" (schema +
# the stand-in ERP's sample data) and the accounting database "prosolnfe", owned by the role
# monitor / senha monitor, on 127.0.0.1:5432.
set -euo pipefail
cd "$(dirname "$0")/.."
pg_ctlcluster 15 main start 2>/dev/null || pg_ctlcluster 15 main status >/dev/null
as_pg() { su postgres -c "$*"; }
as_pg "psql -q -c \"DO \\\$\\\$BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'monitor') THEN CREATE ROLE monitor LOGIN PASSWORD 'monitor'; END IF; END\\\$\\\$\""
# The accounting server: the program logs in with the role its code names.
as_pg "psql -q -c \"DO \\\$\\\$BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'USUARIO_BANCO') THEN CREATE ROLE \\\"USUARIO_BANCO\\\" LOGIN PASSWORD 'SENHA_BANCO'; END IF; END\\\$\\\$\""
for base in erp prosolnfe; do
  as_pg "dropdb --if-exists --force $base 2>/dev/null" && as_pg "createdb -O monitor $base"
done
PGPASSWORD=monitor psql -q -h 127.0.0.1 -U monitor -d erp -v ON_ERROR_STOP=1 -f db/schema.sql -f stubs/erp_exemplo.sql >/dev/null
PGPASSWORD=monitor psql -q -h 127.0.0.1 -U monitor -d prosolnfe -v ON_ERROR_STOP=1 -f db/prosolnfe.sql \
  -c 'GRANT ALL ON ALL TABLES IN SCHEMA public TO "USUARIO_BANCO"; GRANT ALL ON ALL SEQUENCES IN SCHEMA public TO "USUARIO_BANCO"' 
