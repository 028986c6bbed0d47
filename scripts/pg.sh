# Dùng chung cho test.sh và start.sh: chạy lệnh PostgreSQL dưới user postgres khi đang là root.
PGBIN=${PGBIN:-$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)}
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
# pg_up DATA PORT: tạo cụm (một lần) và chạy nó trên 127.0.0.1:PORT nếu chưa chạy
pg_up() {
  if [ ! -f "$1/PG_VERSION" ]; then
    mkdir -p "$1"; [ "$(id -u)" = 0 ] && chown postgres "$1"
    as_pg "$PGBIN/initdb" -D "$1" -A trust -U postgres -E UTF8 >/dev/null
  fi
  as_pg "$PGBIN/pg_ctl" -D "$1" status >/dev/null 2>&1 ||
    as_pg "$PGBIN/pg_ctl" -D "$1" -l "$1/log" -w -o "-p $2 -k $1 -c listen_addresses=127.0.0.1" start >/dev/null
}
# psql trên 127.0.0.1:PORT: q PORT [DB] [psql args...]
q() { local port=$1 db=$2; shift 2; psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$port" -U postgres -d "$db" "$@"; }
