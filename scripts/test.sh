#!/usr/bin/env bash
# Build mọi thứ và chạy mọi test với một PostgreSQL tạm trên 127.0.0.1 (xóa khi xong).
set -euo pipefail
cd "$(dirname "$0")/.."
. scripts/pg.sh
port=${TEST_PGPORT:-55432}
data=$(mktemp -d /tmp/hosservices-test-pg.XXXXXX)
export SCM_DIR=$(mktemp -d /tmp/hosservices-test-scm.XXXXXX)
out=$PWD/tests/HosServices.Tests/bin/Release/net48
# các chương trình phụ mà test đã chạy và còn để lại cũng kết thúc theo lần chạy
trap 'pkill -f "$out/" || true; as_pg "$PGBIN/pg_ctl" -D "$data" -m immediate stop >/dev/null 2>&1; rm -rf "$data" "$SCM_DIR"' EXIT
pg_up "$data" "$port"
q "$port" postgres -c 'CREATE DATABASE hosservices_test'
q "$port" hosservices_test -f db/schema.sql
dotnet build tests/HosServices.Tests -c Release -nologo -v q
export TEST_PGPORT=$port PATH="$PWD/stubs/Win32:$PATH"
xvfb-run -a sh -c 'openbox & exec mono "$0" "$@"' "$out/HosServices.Tests.exe" "$@"
