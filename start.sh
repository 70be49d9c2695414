#!/usr/bin/env bash
# Starts Conciliacion with its stand-ins: PostgreSQL with db/ (stubs/postgres.sh), the Zunify
# API stand-in on 127.0.0.1 (stubs/zunify-api), then the program, under xvfb-run without DISPLAY.
set -euo pipefail
cd "$(dirname "$0")"
. stubs/postgres.sh
dotnet build src/Conciliacion.csproj -c Release -v q -nologo
ZUNIFY_PORT=${ZUNIFY_PORT:-8089}
ZUNIFY_AUTH=${ZUNIFY_AUTH:-Bearer demo}
python3 stubs/zunify-api/server.py "$ZUNIFY_PORT" "$ZUNIFY_AUTH" "${ZUNIFY_CHARGES:-stubs/zunify-api/cargos.txt}" &
trap 'kill $!' EXIT
# FrmZunify sends ZWHA's value as the Authorization and takes ZWHD's as the base URL.
pg -U brateto_consolidado -d consolidado -v auth="$ZUNIFY_AUTH" -v url="http://127.0.0.1:$ZUNIFY_PORT" <<'SQL'
DELETE FROM brateto_consolidado.cg_parameters WHERE parameter IN ('ZWHA', 'ZWHD');
INSERT INTO brateto_consolidado.cg_parameters VALUES ('ZWHA', :'auth');
INSERT INTO brateto_consolidado.cg_parameters VALUES ('ZWHD', :'url');
SQL
if [ -n "${DISPLAY:-}" ]; then
    mono src/bin/Release/net48/Conciliacion.exe
else
    xvfb-run -a mono src/bin/Release/net48/Conciliacion.exe
fi
