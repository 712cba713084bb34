#!/usr/bin/env bash
# Stand-in for the product's SQL Server database: (re)creates the PostgreSQL database `mivonex` from nothing
# (tables of the five EF models, getdate(), row-version triggers, Vista* views, table functions, seed).
# Idempotent: drops and recreates the database. Run as root (starts the cluster if needed) or as a user
# who can reach PostgreSQL on localhost as postgres/postgres.
# Connection string used by everything: Server=localhost;Database=mivonex;User ID=postgres;Password=postgres
set -euo pipefail
cd "$(dirname "$0")"
CADENA="${MIVONEX_CONEXION:-Server=localhost;Database=mivonex;User ID=postgres;Password=postgres}"

if [ "$(id -u)" = 0 ] && command -v pg_lsclusters >/dev/null; then
  pg_lsclusters | grep -q online || pg_ctlcluster 15 main start
  runuser -u postgres -- psql -qc "ALTER USER postgres PASSWORD 'postgres'" >/dev/null
fi
for _ in $(seq 30); do PGPASSWORD=postgres psql -h localhost -U postgres -d postgres -qAtc 'SELECT 1' >/dev/null 2>&1 && break; sleep 1; done

PGPASSWORD=postgres psql -h localhost -U postgres -d postgres -v ON_ERROR_STOP=1 -q <<'SQL'
DROP DATABASE IF EXISTS mivonex WITH (FORCE);
CREATE DATABASE mivonex;
SQL

dotnet run --project PrepararDb.csproj -c Release -- "$CADENA"
