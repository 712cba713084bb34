#!/usr/bin/env bash
# Arranca TorraNex con sus stand-ins: certificado de localhost (stubs/certs), base de datos PostgreSQL
# (stubs/db/preparar-db.sh), servidor de identidad (stubs/Identity, https://localhost:5001, en segundo plano) y los de
# stubs/stand-ins.sh; luego el servidor en https://localhost:7001 (entorno Development: Swagger y archivos estáticos de
# la compilación).
# Los argumentos pasan al servidor, p. ej.  ./start.sh --preparar-db true --sql-server localhost ...
# Ctrl+C detiene el servidor y el servidor de identidad.
set -euo pipefail
cd "$(dirname "$0")"

bash stubs/certs/make-cert.sh >/dev/null
bash stubs/db/preparar-db.sh

LOG_IDENTIDAD="${TMPDIR:-/tmp}/torranex-identity.log"
if curl -fsS https://localhost:5001/.well-known/openid-configuration >/dev/null 2>&1; then
    echo "Servidor de identidad ya activo en https://localhost:5001"
else
    dotnet build stubs/Identity/Identity.csproj -nologo -v q >/dev/null
    dotnet stubs/Identity/bin/Debug/net10.0/Identity.dll --contentRoot "$PWD/stubs/Identity" >"$LOG_IDENTIDAD" 2>&1 &
    PID_IDENTIDAD=$!
    trap 'kill "$PID_IDENTIDAD" 2>/dev/null || true' EXIT
    for _ in $(seq 1 120); do
        curl -fsS https://localhost:5001/.well-known/openid-configuration >/dev/null 2>&1 && break
        kill -0 "$PID_IDENTIDAD" 2>/dev/null || { cat "$LOG_IDENTIDAD" >&2; exit 1; }
        sleep 1
    done
    echo "Servidor de identidad en https://localhost:5001 (registro: $LOG_IDENTIDAD)"
fi

# Stand-ins de la api de quitar el fondo (http://localhost:5002), de la página del BCV (http://localhost:5003) y del
# terminal de marcaje (http://localhost:5004); siguen activos al detener el servidor: bash stubs/stand-ins.sh parar
bash stubs/stand-ins.sh

ASPNETCORE_ENVIRONMENT=Development dotnet run --project TorraNex --launch-profile https -- "$@"
