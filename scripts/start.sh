#!/usr/bin/env bash
# Build và mở HosServices với PostgreSQL cục bộ trên 127.0.0.1:5433 (cụm và CSDL tạo một lần).
set -euo pipefail
cd "$(dirname "$0")/.."
. scripts/pg.sh
dotnet build src -c Release -nologo -v q
data=${HOSSERVICES_PGDATA:-/var/tmp/hosservices-pgdata}
pg_up "$data" 5433
if [ -z "$(q 5433 postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'hosservices'")" ]; then
  q 5433 postgres -c 'CREATE DATABASE hosservices'
  q 5433 hosservices -f db/schema.sql
fi
export PATH="$PWD/stubs/Win32:$PATH"
exe=src/bin/Release/net48/HosServices.exe
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe"; else exec xvfb-run -a mono "$exe"; fi
