#!/usr/bin/env bash
# Installs what is missing, starts the database stand-in (stubs/postgres.sh), builds, and runs
# all tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
. stubs/postgres.sh
dotnet build tests/Conciliacion.Tests -c Release -v q -nologo
xvfb-run -a dotnet test tests/Conciliacion.Tests -c Release --no-build
