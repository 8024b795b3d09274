#!/usr/bin/env bash
# TidterminalServer
#   ./run.sh test          bygger och kör testerna mot en egen PostgreSQL
#   ./run.sh start [PORT]  startar servern i host-stand-in:en på tcp://127.0.0.1:PORT (förval 8085)
# Installerar Mono och PostgreSQL 15 från Debians paket där de saknas, startar (eller återanvänder)
# en PostgreSQL på 127.0.0.1:$PGPORT med data i $PGDATA_DIR och laddar schemat src/Databas/Tidterminal.sql.
set -euo pipefail
cd "$(dirname "$0")"

PGBIN=/usr/lib/postgresql/15/bin
PGDATA_DIR=${PGDATA_DIR:-${TMPDIR:-/tmp}/tidterminal-pgdata}
export PGHOST=127.0.0.1 PGPORT=${PGPORT:-55432} PGUSER=postgres
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
ALIAS=3f1c2a9e-5b7d-4e08-9a61-2c4d8e0f7b35

if ! command -v mono >/dev/null || [ ! -x "$PGBIN/initdb" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete postgresql-15
fi

as_postgres() { runuser -u postgres -- "$@"; }
if [ ! -f "$PGDATA_DIR/PG_VERSION" ]; then
  mkdir -p "$PGDATA_DIR" && chown postgres "$PGDATA_DIR"
  as_postgres "$PGBIN/initdb" -D "$PGDATA_DIR" -U postgres --auth=trust >/dev/null
fi
# Svarar ingen server på porten är låsfilerna kvar från en avbruten körning (PID:en kan vara återanvänd).
if ! "$PGBIN/pg_isready" -q; then
  rm -f "$PGDATA_DIR/postmaster.pid" "$PGDATA_DIR"/.s.PGSQL.*
  as_postgres "$PGBIN/pg_ctl" -D "$PGDATA_DIR" -l "$PGDATA_DIR/server.log" -w \
    -o "-h 127.0.0.1 -p $PGPORT -k $PGDATA_DIR" start >/dev/null
fi

# Skapar databasen $1 med schemat om den saknas.
database() {
  psql -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = '$1'" | grep -q 1 ||
    { createdb "$1" && psql -q -v ON_ERROR_STOP=1 -d "$1" -f src/Databas/Tidterminal.sql; }
}

case "${1:-}" in
  test)
    dropdb --if-exists tidterminal_test
    database tidterminal_test
    PGDATABASE=tidterminal_test dotnet test tests/TidterminalServer.Tests
    ;;
  start)
    database tidterminal
    settings=${TMPDIR:-/tmp}/tidterminal-settings.xml
    echo "<CydemexServerSettings><Alias Guid=\"$ALIAS\" Server=\"$PGHOST,$PGPORT\" Database=\"tidterminal\" User=\"$PGUSER\" Password=\"\" /></CydemexServerSettings>" > "$settings"
    dotnet build stubs/Host -v quiet -nologo
    exec mono stubs/Host/bin/Debug/net48/Cydemex.TalroZa.ServerHost.exe "${2:-8085}" "$settings"
    ;;
  *)
    echo "Användning: $0 test | start [PORT]" >&2
    exit 2
    ;;
esac
