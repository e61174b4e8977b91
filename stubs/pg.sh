#!/bin/bash
# Starts the private PostgreSQL 15 cluster on 127.0.0.1:5433 if it isn't running, and creates the
# database ixvofen anew with the schema (src/Data/schema.sql). The caller seeds it.
set -e
cd "$(dirname "$0")/.."
BIN=/usr/lib/postgresql/15/bin
DIR=${IXVOFEN_PGDATA:-/tmp/ixvofen-pg}
PORT=5433
if [ ! -f "$DIR/PG_VERSION" ]; then
  mkdir -p "$DIR" && chown postgres "$DIR" && chmod 700 "$DIR"
  runuser -u postgres -- "$BIN/initdb" -D "$DIR" -A trust -E UTF8 --locale=C.UTF-8 >/dev/null
fi
if ! runuser -u postgres -- "$BIN/pg_ctl" -D "$DIR" status >/dev/null 2>&1; then
  runuser -u postgres -- "$BIN/pg_ctl" -D "$DIR" -l "$DIR/server.log" -w \
    -o "-p $PORT -k $DIR -c listen_addresses=127.0.0.1" start >/dev/null
fi
export PGOPTIONS="-c client_min_messages=warning"
PSQL="psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p $PORT"
$PSQL -U postgres -d postgres -tc "SELECT 1 FROM pg_roles WHERE rolname='ixvofen'" | grep -q 1 \
  || $PSQL -U postgres -d postgres -c "CREATE ROLE ixvofen LOGIN PASSWORD 'ixvofen'"
$PSQL -U postgres -d postgres -c "DROP DATABASE IF EXISTS ixvofen WITH (FORCE)" -c "CREATE DATABASE ixvofen OWNER ixvofen"
$PSQL -U ixvofen -d ixvofen -f src/Data/schema.sql
