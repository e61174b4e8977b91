#!/bin/bash
# Starts or stops IxvoFen with its stand-ins:
#   bash run.sh start   builds, starts PostgreSQL (127.0.0.1:5433), creates the database, schema and seed,
#                       starts the stand-in banks (127.0.0.1:18080) and the service under mono-service
#   bash run.sh stop    stops the service (OnStop), the stand-in and PostgreSQL
set -e
cd "$(dirname "$0")"
RUN=$PWD/.run
OUT=$PWD/src/bin/Debug/net48
STANDIN=$PWD/stubs/BankStandIn/bin/Debug/net48
DB="Host=127.0.0.1;Port=5433;Database=ixvofen;Username=ixvofen;Password=ixvofen"
export LANG=tr_TR.UTF-8 TZ=${TZ:-$(bash stubs/tz.sh)} MONO_IOMAP=all
mkdir -p "$RUN"
case "$1" in
  start)
    dotnet build src -nologo -v q -clp:ErrorsOnly
    dotnet build stubs/BankStandIn -nologo -v q -clp:ErrorsOnly
    LANG=C.UTF-8 bash stubs/pg.sh
    mono "$STANDIN/BankStandIn.exe" seed "$DB"
    nohup mono "$STANDIN/BankStandIn.exe" serve >"$RUN/standin.log" 2>&1 &
    echo $! >"$RUN/standin.pid"
    sleep 1
    mono-service -l:"$RUN/ixvofen.lock" -d:"$OUT" -m:IxvoFen "$OUT/IxvoFen.exe"
    echo "IxvoFen started; Serilog files: $OUT/Logs/BankaEntegrasyon/"
    ;;
  stop)
    if [ -f "$RUN/ixvofen.lock" ]; then
      pid=$(cat "$RUN/ixvofen.lock"); kill "$pid" 2>/dev/null || true
      while kill -0 "$pid" 2>/dev/null; do sleep 1; done
      rm -f "$RUN/ixvofen.lock"
    fi
    [ -f "$RUN/standin.pid" ] && kill "$(cat "$RUN/standin.pid")" 2>/dev/null || true
    rm -f "$RUN/standin.pid"
    runuser -u postgres -- /usr/lib/postgresql/15/bin/pg_ctl -D "${IXVOFEN_PGDATA:-/tmp/ixvofen-pg}" stop -m fast >/dev/null 2>&1 || true
    echo "IxvoFen stopped"
    ;;
  *) echo "usage: bash run.sh start|stop"; exit 2 ;;
esac
