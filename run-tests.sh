#!/usr/bin/env bash
# Builds everything and runs the tests against the prepared PostgreSQL database (stubs/db).
set -euo pipefail
cd "$(dirname "$0")"
bash stubs/db/preparar-db.sh
dotnet test Backend.sln --nologo "$@"
