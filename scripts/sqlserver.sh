#!/usr/bin/env bash
# Starts/stops the SQL Server stand-in (stubs/SqlServerStandIn, not the real product): its own
# PostgreSQL 15 cluster in .run/pg, then the TDS listener on 127.0.0.1:1433 (+ SQL Browser UDP 1434).
# Login it accepts: user $SQLSERVER_USER (default sa), password $SQLSERVER_PASSWORD (default StandIn#1433).
# Usage: bash scripts/sqlserver.sh start|stop
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
RUN="$ROOT/.run"
PGDIR="$RUN/pg"
# The postgres user must reach the cluster folder; where the clone lies in a folder it cannot
# enter (e.g. under /root), the cluster goes to a folder of its own under /tmp.
if [ "$(id -u)" = 0 ] && ! runuser -u postgres -- test -x "$ROOT" 2>/dev/null; then
  PGDIR="/tmp/sqlserver-standin-$(echo "$ROOT" | md5sum | cut -c1-8)"
fi
PGDATA="$PGDIR/data"
PGSOCK="$PGDIR/sock"
PGPORT="${STANDIN_PG_PORT:-54315}"
PGBIN=/usr/lib/postgresql/15/bin
PROJ="$ROOT/stubs/SqlServerStandIn/SqlServerStandIn.csproj"
EXE="$ROOT/stubs/SqlServerStandIn/bin/Debug/SqlServerStandIn.exe"
PIDFILE="$RUN/sqlserver-standin.pid"
LOG="$RUN/sqlserver-standin.log"
export SQLSERVER_USER="${SQLSERVER_USER:-sa}"
export SQLSERVER_PASSWORD="${SQLSERVER_PASSWORD:-StandIn#1433}"

as_pg() {
  if [ "$(id -u)" = 0 ]; then (cd / && runuser -u postgres -- "$@"); else "$@"; fi
}

port_open() { (exec 3<>/dev/tcp/127.0.0.1/"$1") 2>/dev/null; }

start_pg() {
  mkdir -p "$RUN" "$PGDIR" "$PGSOCK"
  if [ "$(id -u)" = 0 ]; then
    chmod 755 "$RUN"
    chown postgres: "$PGDIR" "$PGSOCK"
  fi
  if [ ! -f "$PGDATA/PG_VERSION" ]; then
    as_pg "$PGBIN/initdb" -D "$PGDATA" -U postgres --auth=trust --encoding=UTF8 --locale=C.UTF-8 >"$RUN/initdb.log"
  fi
  if ! as_pg "$PGBIN/pg_ctl" -D "$PGDATA" status >/dev/null 2>&1; then
    as_pg "$PGBIN/pg_ctl" -D "$PGDATA" -w -l "$PGDIR/postgres.log" \
      -o "-p $PGPORT -k $PGSOCK -c listen_addresses=127.0.0.1" start >/dev/null
  fi
}

start_standin() {
  if [ -f "$PIDFILE" ] && kill -0 "$(cat "$PIDFILE")" 2>/dev/null; then return 0; fi
  if [ ! -f "$EXE" ] || [ -n "$(find "$ROOT/stubs/SqlServerStandIn" -maxdepth 1 -name '*.cs' -newer "$EXE")" ]; then
    if ! out="$(dotnet build "$PROJ" -clp:ErrorsOnly 2>&1)"; then echo "$out" >&2; exit 1; fi
  fi
  LANG=de_DE.UTF-8 STANDIN_PG="Host=127.0.0.1;Port=$PGPORT;Username=postgres;Database=postgres" \
    nohup mono "$EXE" >"$LOG" 2>&1 &
  echo $! >"$PIDFILE"
  for _ in $(seq 1 120); do
    if port_open 1433; then return 0; fi
    if ! kill -0 "$(cat "$PIDFILE")" 2>/dev/null; then cat "$LOG" >&2; exit 1; fi
    sleep 0.5
  done
  echo "stand-in did not answer on 1433, see $LOG" >&2; exit 1
}

case "${1:-}" in
  start) start_pg; start_standin ;;
  stop)
    if [ -f "$PIDFILE" ]; then kill "$(cat "$PIDFILE")" 2>/dev/null || true; rm -f "$PIDFILE"; fi
    if [ -f "$PGDATA/PG_VERSION" ]; then as_pg "$PGBIN/pg_ctl" -D "$PGDATA" -m fast stop >/dev/null 2>&1 || true; fi ;;
  *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
