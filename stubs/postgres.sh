# Stand-in for the consolidated Oracle database (sourced by test.sh and start.sh): installs what
# is missing, starts a PostgreSQL cluster of its own on 127.0.0.1 (trust authentication, so any
# password of the connection strings is taken), creates the role brateto_consolidado and the
# database consolidado, loads db/consolidado.sql and stubs/decode.sql, and exports CONSOLIDADO_PG.
PG_PORT=${PG_PORT:-5433}
PG_DIR=${PG_DIR:-/tmp/conciliacion-pg}
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! ls /usr/lib/postgresql/*/bin/initdb >/dev/null 2>&1; then
    apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-complete xvfb xauth postgresql
fi
PG_BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
if [ ! -f "$PG_DIR/PG_VERSION" ]; then
    mkdir -p "$PG_DIR" && chown postgres "$PG_DIR"
    runuser -u postgres -- "$PG_BIN/initdb" -D "$PG_DIR" --auth=trust -E UTF8 --locale=C.UTF-8 >/dev/null
fi
runuser -u postgres -- "$PG_BIN/pg_ctl" -D "$PG_DIR" status >/dev/null ||
    runuser -u postgres -- "$PG_BIN/pg_ctl" -D "$PG_DIR" -l "$PG_DIR/log" -w start \
        -o "-p $PG_PORT -c listen_addresses=127.0.0.1 -k $PG_DIR" >/dev/null
pg() { psql -h 127.0.0.1 -p "$PG_PORT" -v ON_ERROR_STOP=1 -q -X "$@"; }
pg -U postgres -tAc "SELECT 1 FROM pg_roles WHERE rolname = 'brateto_consolidado'" | grep -q 1 ||
    pg -U postgres -c "CREATE ROLE brateto_consolidado LOGIN"
pg -U postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'consolidado'" | grep -q 1 ||
    pg -U postgres -c "CREATE DATABASE consolidado OWNER brateto_consolidado"
pg -U brateto_consolidado -d consolidado -f db/consolidado.sql -f stubs/decode.sql
export CONSOLIDADO_PG=127.0.0.1:$PG_PORT
